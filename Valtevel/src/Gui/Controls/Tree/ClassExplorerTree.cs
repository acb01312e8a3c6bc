/*
 * Reflection-driven tree nodes for browsing assemblies, their types and those types' properties.
 * Each node derives from BufferedNode and fills its children in ResolveNode. A node built with
 * Resolved false still has children to produce, while Resolved true marks a node with nothing to
 * load. AssemblyNode adds TypeNodes, and TypeNode adds PropertyNodes. PropertyListNode and
 * ReferenceNode hand their property's type and a display handler to
 * ClassExplorerTree.ResolveProperties. PropertyNode.PropertyKey turns a node's position under
 * reference and property nodes into a dotted key.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using DevComponents.AdvTree;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls.Tree
{
    public class PropertyListNode : BufferedNode
    {
        public PropertyInfo PropertyInfo { get; private set; }

        public ClassExplorerTree.DisplayPropertyHandler DisplayHandler { get; set; }

        public PropertyListNode(PropertyInfo info, ClassExplorerTree.DisplayPropertyHandler displayHandler)
        {
            this.Text = info.Name;
            this.Image = Properties.Resources.FormatListNumbered_16x16;
            DisplayHandler = displayHandler;
            PropertyInfo = info;
            // The node stays unresolved so that its children can be produced later from the
            // property's type.
            this.Resolved = false;
        }

        protected override void ResolveNode()
        {

            // The children come from the declared PropertyType, not from any runtime value, and
            // the handler is passed down unchanged.
            foreach (Node n in ClassExplorerTree.ResolveProperties(PropertyInfo.PropertyType, true, DisplayHandler))
            {
                this.Nodes.Add(n);
            }
        }

    }



    public class ValueCell : Cell
    {
        

        public ValueCell()
        {
            
        }
    }




    public class AssemblyNode : BufferedNode
    {
        public Assembly Assembly { get; private set; }
        public bool ResolveProperties { get; set; }
        public List<Type> FilterTypes { get; private set; }//Null if no filtering

        public AssemblyNode(Assembly assembly, Type filterType)
        {
            Assembly = assembly;
            this.Text = assembly.GetName().Name;
            FilterTypes = new List<Type> { filterType };
            this.Image = Properties.Resources.FolderSpecial_16x16;
            ResolveProperties = false;
        }

        /// <summary>
        /// Returns true at the first filter type for which ClassTools.IsInstanceOf holds; an empty
        /// list gives false.
        /// </summary>
        public bool IsTypeMatch(Type type)
        {
            foreach (Type t in FilterTypes)
            {
                if (ClassTools.IsInstanceOf(type, t))
                    return true;
            }
            return false;
        }
        protected override void ResolveNode()
        {
            // Clearing first keeps a repeated resolve from adding each type twice.
            this.Nodes.Clear();
            // Types are sorted by simple name, so same-named types from different namespaces end
            // up side by side. GetTypes throws ReflectionTypeLoadException if any type fails to
            // load.
            foreach (Type t in Assembly.GetTypes().OrderBy((key) => key.Name))
            {
                if (FilterTypes == null || IsTypeMatch(t))
                {
                    // ResolveProperties decides whether each TypeNode will later list its
                    // properties.
                    TypeNode tn = new TypeNode(t, ResolveProperties);
                    this.Nodes.Add(tn);
                }
            }
        }

    }

    /// <summary>
    /// DEPRECATED
    /// </summary>
    public class _DEPR_FolderNode : BufferedNode
    {
        public _DEPR_FolderNode(string name)
        {

            this.Image = Properties.Resources.Folder_16x16;
            this.Resolved = true;
        }

        protected override void ResolveNode()
        {

        }
    }










    public class PropertyNode : BufferedNode
    {
        public string Prefix { get; set; }
        public PropertyInfo PropertyInfo { get; private set; }

        public PropertyNode(PropertyInfo info)
        {
            this.Text = info.Name;

            this.Image = Properties.Resources.property_16x16;
            PropertyInfo = info;
            Prefix = "";
            // A property node is a leaf, so it starts out resolved.
            this.Resolved = true;
        }

        public PropertyNode(string prefix, PropertyInfo info)
        {
            // For prefix "Address" and property City, the caption becomes "Address.City".
            this.Text = prefix + "." + info.Name;
            this.Image = Properties.Resources.property_16x16;
            PropertyInfo = info;
            Prefix = prefix;
            this.Resolved = true;
        }

        public bool AllowExport => true;

        /// <summary>
        /// Walks up the parents while they are PropertyNode or ReferenceNode, prepending each
        /// parent's Text with a dot. For a ReferenceNode Customer above a PropertyNode Name this
        /// yields "Customer.Name". The walk stops at a TypeNode or PropertyListNode, so their
        /// captions are left out.
        /// </summary>
        public string PropertyKey {
            get
            {
                Node currentNode = this;
                string keyChain = Text;
                while (currentNode.Parent is PropertyNode || currentNode.Parent is ReferenceNode)
                {
                    currentNode = currentNode.Parent;
                    keyChain = currentNode.Text + "." + keyChain;
                }
                return keyChain;
            }
        }




        protected override void ResolveNode()
        {
        }
    }

    /// <summary>
    /// Uses the same lazy expansion as PropertyListNode, but with a class icon and internal
    /// visibility.
    /// </summary>
    class ReferenceNode : BufferedNode
    {
        public PropertyInfo PropertyInfo { get; private set; }

        public ClassExplorerTree.DisplayPropertyHandler DisplayHandler { get; set; }

        public ReferenceNode(PropertyInfo info, ClassExplorerTree.DisplayPropertyHandler displayHandler)
        {
            this.Text = info.Name;
            this.Image = Properties.Resources.Apps_16x16;
            DisplayHandler = displayHandler;
            PropertyInfo = info;
            this.Resolved = false;
        }

        protected override void ResolveNode()
        {

            foreach (Node n in ClassExplorerTree.ResolveProperties(PropertyInfo.PropertyType, true, DisplayHandler))
            {
                this.Nodes.Add(n);
            }

        }
    }

    public class TypeNode : BufferedNode
    {
        public Type Type { get; private set; }

        public TypeNode(Type type, bool resolveProperties)
        {

            Type = type;

            this.Text = type.Name;
            // With resolveProperties false the node starts out resolved, so it is treated as
            // having no properties to load.
            this.Resolved = !resolveProperties;
            this.Image = Properties.Resources.Apps_16x16;
        }

        /// <summary>
        /// Fügt die einzelnen Namen der Eigenschaften dem Baum als Kindknoten des Rootelements hinzu.
        /// </summary>
        protected override void ResolveNode()
        {

            // Only properties with a public getter are listed, sorted by name, each as a leaf
            // PropertyNode without a prefix.
            foreach (PropertyInfo inf in Type.GetProperties().OrderBy((key) => key.Name).Where((p) => p.GetMethod != null && p.GetMethod.IsPublic))
            {

                PropertyNode pn = new PropertyNode(inf);
                this.Nodes.Add(pn);
            }
        }
    }

}
