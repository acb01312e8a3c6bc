using DevComponents.AdvTree;
using Valtevel.Core.Data;
using Valtevel.Core.Tools;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Gui.Controls.Modules
{
    public class PanModuleNode : Node, IKeyNode
    {
        public PanModule Module { get; private set; }
        public Core.Model.UserModule UserModule { get { return Module.UserModule; } }

        #region CONSTRUCTORS
        public PanModuleNode(string name, PanModule module) : base()
        {
            Key = module.Module.ModuleForm;

            ModuleName = name;
            SetText = name;
            Module = module;
            base.Image = Module.ModuleImage;
        }
        #endregion

        #region PROPERTIES
        public string Key { get; set; }
        public string ModuleName { get; set; }

        public Core.Model.Module ErpModule { get { return Core.Model.Module.GetByMainform(Module.GetType().FullName); } }

        public string SetText { set { base.Text = "<font size='10'>" + value + "</font>"; } }

        /// <summary>
        /// Alle Nodes rekursiv
        /// </summary>
        public List<Node> AllNodes
        {
            get
            {
                return this.GetAllNodes();
            }
        }
        #endregion

        #region FUNCTIONS
        public void SetData<T>(IEnumerable<T> data, string displayMember) where T : IPersistent
        {
            Nodes.Clear();
            foreach (var d in data)
            {
                var node = new PersistentObjectNode(d, displayMember);
                Nodes.Add(node);
            }
        }

        public void SetData<T>(IEnumerable<T> data) where T : IPersistent
        {
            Nodes.Clear();
            foreach (var d in data)
            {
                var node = new PersistentObjectNode(d);
                Nodes.Add(node);
            }
        }

        public void SetData<T>(IEnumerable<T> data, string displayMember, string childrenProperty) where T : IPersistent
        {
            Nodes.Clear();
            foreach (var d in data)
            {
                var node = new PersistentObjectNode(d, displayMember, childrenProperty);
                Nodes.Add(node);
            }
        }

        public void SetData<T>(IEnumerable<T> data, string displayMember, string childrenProperty, System.Drawing.Image image) where T : IPersistent
        {
            Nodes.Clear();
            foreach (var d in data)
            {
                var node = new PersistentObjectNode(d, displayMember, childrenProperty);
                node.Image = image;
                Nodes.Add(node);
            }
        }

        public T GetSelectedObject<T>() where T : IPersistent
        {
            T result = default(T);

            if (TreeControl != null)
            {
                var node = TreeControl.SelectedNode;

                if (AllNodes.Contains(node))
                {
                    if (node is PersistentObjectNode)
                        if (((PersistentObjectNode)node).PersistentObject is T)
                            result = (T)((PersistentObjectNode)node).PersistentObject;
                }
            }

            return result;
        }

        public PersistentObject GetSelectedObject()
        {
            var node = TreeControl.SelectedNode;
            PersistentObject result = null;

            if (AllNodes.Contains(node))
            {
                PersistentObjectNode persNode = node as PersistentObjectNode;

                if (persNode != null)
                    result = (PersistentObject)persNode.PersistentObject;
            }

            return result;
        }

        public bool SelectObject(PersistentObject obj)
        {
            return SelectObject(Nodes, obj);
        }

        public bool SelectObject(NodeCollection nodes, PersistentObject obj)
        {
            bool result = false;

            foreach (Node node in nodes)
            {
                if (node is PersistentObjectNode && ((PersistentObjectNode)node).PersistentObject == obj)
                {
                    TreeControl.SelectedNode = node;
                    result = true;
                    break;
                }
            }

            if (!result)
            {
                foreach (Node node in nodes)
                {
                    if (node.Nodes.Count > 0)
                    {
                        result = SelectObject(node.Nodes, obj);
                        if (result)
                            break;
                    }
                }
            }

            return result;
        }

        public Node FindNodeOfObj(PersistentObject obj)
        {
            return FindNodeOfObj(Nodes, obj);
        }

        public Node FindNodeOfObj(NodeCollection nodes, PersistentObject obj)
        {
            Node result = null;
            foreach (Node node in nodes)
            {
                if (node is PersistentObjectNode && ((PersistentObjectNode)node).PersistentObject == obj)
                {
                    result = node;
                    break;
                }
            }

            if (result == null)
            {
                foreach (Node node in nodes)
                {
                    if (node.Nodes.Count > 0)
                    {
                        result = FindNodeOfObj(node.Nodes, obj);
                        if (result != null)
                            break;
                    }
                }
            }

            return result;
        }
        #endregion

        #region OVERRIDES
        protected override void OnNodeDoubleClick(System.EventArgs e)
        {
            if (Module.AllowPopout)
                Module.Popout(null);

            base.OnNodeDoubleClick(e);
        }
        #endregion
    }
}
