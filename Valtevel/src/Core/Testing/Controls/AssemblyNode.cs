/*
 * Tree node that lists the test case types of one assembly. On construction it takes the
 * assembly's simple name as its label, expands itself and fills its child nodes immediately. Each
 * public, non-abstract type, sorted by name, that matches the filter list becomes a TestNode.
 */
using System;
using System.Windows.Forms;
using Valtevel.Tools;
using Valtevel.Gui.Controls.Tree;
using System.Collections.Generic;
using System.Linq;
using DevComponents.AdvTree;
using System.Reflection;

namespace Valtevel.Core.Testing.Controls
{
    public class AssemblyNode : BufferedNode
    {
        public Assembly Assembly { get; private set; }
        public List<Type> FilterTypes { get; private set; }

        public AssemblyNode(Assembly assembly)
        {
            Assembly = assembly;
            Text = assembly.GetName().Name;
            // The filter list starts with PanTestCase as its only entry, so IsInstanceOf against
            // it decides which types are listed.
            FilterTypes = new List<Type>() { typeof(PanTestCase) };
            Image = Properties.Resources.Folder_16x16;
            Expand();
            ResolveNode();
        }

        /// <summary>
        /// Returns true as soon as any filter matches; an empty filter list matches nothing.
        /// </summary>
        public bool IsTypeMatch(Type type)
        {
            foreach (Type filter in FilterTypes)
            {
                if (type.IsInstanceOf(filter))
                {
                    return true;
                }
            }
            return false;
        }

        protected override void ResolveNode()
        {
            // Clearing first lets a repeated resolve rebuild the list instead of appending
            // duplicates.
            Nodes.Clear();
            foreach (var type in Assembly.GetTypes().Where(key => !key.IsAbstract && key.IsPublic).OrderBy(key => key.Name))
            {
                if(FilterTypes == null || IsTypeMatch(type))
                {
                    // Creating a TestNode instantiates the type, so a type whose construction
                    // throws is silently left out of the tree.
                    try
                    {
                        TestNode node = new TestNode(type);
                        Nodes.Add(node);
                    }
                    catch { }
                }
            }
        }
    }
}
