using System.Collections;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls.Tree
{
    /// <summary>
    /// Tree node showing one persistent object: its text is the value at DisplayPath (or the
    /// object's ToString), its children the objects in the list at ChildrenPath.
    /// </summary>
    public class PersistentObjectNode : BufferedNode
    {
        public IPersistent PersistentObject { get; private set; }

        public string DisplayPath { get; set; }

        public string ChildrenPath { get; set; }

        public ContextMenuStrip ContextMenuStrip { get; set; }

        public PersistentObjectNode(IPersistent obj) : this(obj, null, null)
        {
        }

        public PersistentObjectNode(IPersistent obj, string displayPath) : this(obj, displayPath, null)
        {
        }

        public PersistentObjectNode(IPersistent obj, string displayPath, string childrenPath)
        {
            PersistentObject = obj;
            DisplayPath = displayPath;
            ChildrenPath = childrenPath;
            Refresh();
            if (!string.IsNullOrEmpty(childrenPath))
                Resolved = !(ClassTools.Resolve(obj, childrenPath) is IEnumerable children) || !children.GetEnumerator().MoveNext();
        }

        /// <summary>
        /// Shows the object's current text.
        /// </summary>
        public void Refresh()
        {
            object text = string.IsNullOrEmpty(DisplayPath) ? PersistentObject : ClassTools.Resolve(PersistentObject, DisplayPath);
            Text = text?.ToString() ?? "";
        }

        protected override void ResolveNode()
        {
            if (string.IsNullOrEmpty(ChildrenPath)) return;
            if (ClassTools.Resolve(PersistentObject, ChildrenPath) is IEnumerable children)
                foreach (IPersistent child in children)
                    Nodes.Add(new PersistentObjectNode(child, DisplayPath, ChildrenPath));
        }
    }
}
