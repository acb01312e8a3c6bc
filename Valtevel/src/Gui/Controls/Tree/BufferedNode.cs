using System.Collections.Generic;
using DevComponents.AdvTree;
using Valtevel.Core.Tools;

namespace Valtevel.Gui.Controls.Tree
{
    /// <summary>
    /// Tree node whose children are made on first expansion: while Resolved is false it holds one
    /// placeholder child so the tree shows an expand button; Resolve replaces it with the children
    /// ResolveNode adds.
    /// </summary>
    public class BufferedNode : Node
    {
        private bool _resolved;
        private Node _placeholder;

        public BufferedNode()
        {
            Resolved = false;
        }

        public BufferedNode(string text) : this()
        {
            Text = text;
        }

        /// <summary>
        /// All nodes below this node.
        /// </summary>
        public List<Node> AllNodes => ControlTools.GetAllNodes(this);

        public bool Resolved
        {
            get { return _resolved; }
            set
            {
                _resolved = value;
                if (!value && Nodes.Count == 0)
                    Nodes.Add(_placeholder = new Node { Text = "..." });
                else if (value && _placeholder != null && Nodes.Contains(_placeholder))
                    Nodes.Remove(_placeholder);
            }
        }

        /// <summary>
        /// Makes the children unless they are made already; force makes them again.
        /// </summary>
        public void Resolve(bool force)
        {
            if (_resolved && !force) return;
            Nodes.Clear();
            _resolved = true;
            ResolveNode();
        }

        protected virtual void ResolveNode()
        {
        }
    }
}
