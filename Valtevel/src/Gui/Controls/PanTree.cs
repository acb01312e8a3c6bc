/*
 * Extends the AdvTree control so its nodes can wrap persistent objects. The SetData overloads and
 * Init build PersistentObjectNode roots. The lookup, selection and removal methods then find nodes
 * by the object they hold, walking the flattened pre-order list from All. Selection is scoped by
 * the nearest PanModuleNode ancestor; PushExpandedObjects and PopExpandedObjects record and
 * restore that selection, together with the expanded paths, around a reload. Column header clicks
 * re-sort every level in place, and the tree can also be exported as an HTML table styled by the
 * shared Css, rendered to a bitmap, filtered by text and sized to its content; user sizes, font
 * and column widths persist per module.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using System.Collections;
using Valtevel.Tools;
using Valtevel.Core.Data;
using Valtevel.Core.Tools;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Gui.Controls.Modules;
using Valtevel.Gui.Forms;
using Valtevel.Extensions;
using ColumnHeader = DevComponents.AdvTree.ColumnHeader;

namespace Valtevel.Gui.Controls
{
    public class PanTree : AdvTree, IPersistentControl, IDataMapper
    {
        [DefaultValue(true)]
        [Category("User Properties")]
        public bool UserPropertiesEnabled { get; set; }= true;

        /// <summary>
        /// Explicit interface member that forwards the mapper's name to the control's own Name, so
        /// both views read and write the same value.
        /// </summary>
        string IDataMapper.Name { get { return base.Name; } set { base.Name = value; } }

        [DefaultValue(false)]
        [Category("Behavior")]
        public bool ClickDeselectsNode { get; set; } = false;

        [Category("Functions")]
        public bool AutosizeNodes { get; set; } =false;

        /// <summary>
        /// Shared by every instance and built lazily by the Css getter, so a set through the static
        /// property changes the stylesheet for all trees.
        /// </summary>
        private static string _Css = null;
        /// <summary>
        /// Menu offered when neither the tree nor the selected node supplies its own. It is created
        /// for this tree in the constructor and can be replaced through SetDefaultContextMenu.
        /// </summary>
        private PanTreeContextMenu _ContextMenu = null;
        /// <summary>
        /// True while the tree's ContextMenuStrip has been swapped for a node's own strip. It keeps
        /// _OwnMenuStrip from being overwritten by a node strip when two such nodes are selected in
        /// a row.
        /// </summary>
        private bool _NodeStripActive = false;
        /// <summary>
        /// The tree's own strip, saved when a node's strip replaces it and put back when a node
        /// without one is selected.
        /// </summary>
        private ContextMenuStrip _OwnMenuStrip = null;

        [Category("Appeareance")]
        public int? FrozenColumnIndex { get; set; }

        [Category("Appeareance")]
        public Image EmptyTreeBackgroundImage { get; set; }

        /// <summary>
        /// Hides the base property so that assigning a node that holds a persistent object selects
        /// the first node in All holding the same object under the same module node. If no such
        /// node exists, the current selection is left untouched. Nodes without an object, and null,
        /// go straight to the base.
        /// </summary>
        public new Node SelectedNode
        {
            get { return base.SelectedNode; }
            set {
                if(value is PersistentObjectNode && ((PersistentObjectNode)value).PersistentObject != null)
                {
                    foreach(PersistentObjectNode n in All.OfType<PersistentObjectNode>())
                    {
                        if(n.PersistentObject == ((PersistentObjectNode)value).PersistentObject)
                        {
                            // Both sides are compared by their nearest PanModuleNode ancestor. The
                            // same object listed under two modules therefore resolves to the copy
                            // under the assigned node's module, and two nodes with no module
                            // ancestor both give null and match.
                            if(GetModuleNode(n) == GetModuleNode(value))
                            {
                                base.SelectedNode = n;
                                break;
                            }
                        }
                    }
                }
                else
                    base.SelectedNode = value;
            }
        }

        public List<Node> AllNodes
        {
            get
            {
                return ControlTools.GetAllNodes(this);
            }
        }

        /// <summary>
        /// Sort state for OrderBy: the direction of the last sort and the header it was applied to,
        /// so a repeated click on the same header can flip the direction.
        /// </summary>
        private OrderMode orderMode = OrderMode.Asc;
        private ColumnHeader orderColumn = null;

        private bool loading = false;

        /// <summary>
        /// Node selected by the previous click, used by InvokeNodeClick to recognise a second click
        /// on the same node.
        /// </summary>
        private Node LastClickedNode = null;

        public Node LoadingNode = new Node();

        public bool EmptyClickDeselects = false; 

        public PanTree()
        {
            this.SystemDragDrop = false;
            FrozenColumnIndex = null;
            // Buffered nodes are resolved through this hook before an expansion, so their children
            // can be filled only when first opened.
            this.BeforeExpand += ExpandBufferedNode;
            _ContextMenu = new PanTreeContextMenu(this);
        }

        public void SetDefaultContextMenu(PanTreeContextMenu menu)
        {
            _ContextMenu = menu;
        }

        /// <summary>
        /// While loading, the tree turns light gray and is disabled so the user can't act on
        /// half-filled data. Clearing the flag restores white and enables it.
        /// </summary>
        public bool Loading
        {
            get { return loading; }
            set
            {
                if (value)
                    BackColor = Color.LightGray;
                else
                    BackColor = Color.White;
                loading = value;
                Enabled = !value;
            }
        }

        [Browsable(false)]
        public IPersistent OwningObj { get; set; }

        [Category("Data Mapping")]
        public string PropertyLabel { get; set; }

        [Category("Data Mapping")]
        public string PropertyName { get; set; }

        [Category("Data Mapping")]
        public string PropertyDescription { get; set; }

        [Category("Data Mapping")]
        public string PropertyNodeDisplayName { get; set; }

        [Category("Data Mapping")]
        public string PropertyNodeChildren { get; set; }

        [Category("Data Mapping")]
        public bool ReadOnly { get; set; }

        [Category("Functions")]
        public bool SystemDragDrop { get; set; }
        
        [Browsable(false)]
        public bool IsDirty
        {
            get { return false; }
        }

        [Browsable(false)]
        public string DiffString
        {
            get { return ""; }
        }

        /// <summary>
        /// Stores the owner, then rebuilds the root level only when both PropertyName and owner are
        /// set. It resolves that property on the owner, casts the result to IList and adds one
        /// PersistentObjectNode per element, using the configured display and children properties.
        /// With either missing, the existing nodes stay.
        /// </summary>
        public void Init(PanDataPanel panel, IPersistent owner)
        {
            OwningObj = owner;
            if (this.PropertyName != null && owner != null)
            {
                IList nodeObjs = (IList)owner.Resolve(this.PropertyName);
                base.Nodes.Clear();
                foreach (IPersistent o in nodeObjs)
                {
                    PersistentObjectNode n = new PersistentObjectNode(o, this.PropertyNodeDisplayName, this.PropertyNodeChildren);
                    base.Nodes.Add(n);
                }
            }
        }

        public List<T> GetNodes<T>()
        {
            return Nodes.OfType<T>().ToList();
        }

        #region USER PROPERTIES

        /// <summary>
        /// Width and height are clamped to zero or more. Each column is keyed by its header text,
        /// so two columns with the same text share one stored width and the later one wins.
        /// </summary>
        public void SaveUserProperties(string module)
        {
            UserControlProperties prop = Globals.User.GetUserProperty(module, this, "Properties");
            prop["Width"] = Math.Max(0, this.Width);
            prop["Height"] = Math.Max(0, this.Height);
            prop["Font"] = this.Font;
            if (this.Columns.Count > 0)
            {
                foreach (ColumnHeader col in this.Columns)
                {
                    prop["Column_" + col.Text + ".Width"] = col.Width.Absolute;
                }
            }
            prop.Save();
        }


        /// <summary>
        /// Every value falls back to the control's current one when nothing was stored, so a first
        /// run leaves size, font and column widths unchanged.
        /// </summary>
        public void LoadUserProperties(string module)
        {
            UserControlProperties prop = Globals.User.GetUserProperty(module, this, "Properties");
            int height = prop.GetInt("Height", this.Height);
            this.Width = Math.Max(0, prop.GetInt("Width", this.Width));
            this.Height = Math.Max(0, height);
            this.Font = prop.Get<Font>("Font", this.Font);
            if (this.Columns.Count > 0)
            {
                foreach (ColumnHeader col in this.Columns)
                {
                    col.Width.Absolute = prop.GetInt("Column_" + col.Text + ".Width", col.Width.Absolute);
                }
            }
        }
        
        #endregion

        #region EXPORT HTML

        /// <summary>
        /// Builds the default stylesheet on first read and caches it in _Css; assigning null makes
        /// the next read rebuild the default. The root, node_N and leaf_N classes match the row
        /// classes that ResolveHtml emits.
        /// </summary>
        public static string Css
        {
            get
            {
                if (_Css == null)
                {
                    string str = "";

                    str += "<style>\n";
                    str += "body { font-family: \"Helvetica Neue\", Helvetica, Arial, sans-serif; }\r\n";
                    str += "p { font-family: \"Helvetica Neue\", Helvetica, Arial, sans-serif; }\r\n";
                    str += "h1 { font-family: \"Helvetica Neue\", Helvetica, Arial, sans-serif; text-decoration: underline; font-size: 16px; }\r\n";
                    str += ".pivot { border-collapse: collapse; border: 1px solid #000; }\r\n";
                    str += ".pivot th { border-bottom: 1px solid #000; padding: 6px 10px; }\r\n";
                    str += ".pivot td, th { border-right: 1px solid #000; padding: 2px 5px; }\r\n";
                    str += "td.axis { text-align: left; width: 250px; }\r\n";
                    str += "td.value { text-align: right; width: 120px; }\r\n";
                    str += "table thead tr { background: #003333; color: #ffffff; }\r\n";

                    str += ".root td { font-weight: bold; border-bottom: 1px solid #000; padding: 5px; }\r\n";
                    str += ".node_1 td { background: #123652; color: #ffffff; border-bottom: 1px solid #000; border-top: 1px solid #000; }\r\n";
                    str += ".node_2 td { background: #3E7213; color: #ffffff; border-bottom: 1px solid #000; border-top: 1px solid #000; }\r\n";
                    str += ".node_3 td { background: #496D89; color: #ffffff; border-bottom: 1px solid #000; border-top: 1px solid #000; }\r\n";
                    str += ".node_4 td { background: #8ABD5F; color: #ffffff; border-bottom: 1px solid #000; border-top: 1px solid #000; }\r\n";

                    str += ".leaf_1 td { background: #D7DEDB; }\r\n";
                    str += ".leaf_2 td { }\r\n";

                    str += "</style>\r\n";

                    _Css = str;
                }
                return _Css;
            }
            set {
                _Css = value;
            }
        }

        public void Apply(IPersistent obj)
        {

        }

        /// <summary>
        /// Walks every node at every depth through All and calls Refresh on each one that wraps a
        /// persistent object; other nodes are skipped.
        /// </summary>
        public virtual void RefreshNodes()
        {
            foreach (Node node in this.All)
            {
                if (node is PersistentObjectNode)
                {
                    ((PersistentObjectNode)node).Refresh();
                }
            }
        }

        /// <summary>
        /// Node that stands for one path segment in GetFolder. Dir holds the segment and is what
        /// lookups match on, while Text starts out equal to it.
        /// </summary>
        public class FolderNode : Node
        {
            public string Dir { get; set; }

            public FolderNode(string dir)
            {
                this.Text = dir;
                this.Dir = dir;
                this.Image = Properties.Resources.Folder_16x16;
            }

        }

        public NodeCollection GetFolder(string folder)
        {
            return GetFolder(this.Nodes, folder);
        }

        
        public void RefreshSelectedNode()
        {
            PersistentObjectNode node = this.SelectedNode as PersistentObjectNode;
            if (node != null)
            {
                node.Refresh();
            }
        }

        /// <summary>
        /// Splits the path on '/' and walks down from root, reusing the first FolderNode whose Dir
        /// equals each segment and creating one when none does. It returns the children of the last
        /// folder. For example, "a/b" on an empty root creates folder a with folder b under it and
        /// returns b's Nodes; a second call reuses both. Null or empty returns root itself, and
        /// non-folder nodes with the same text are never matched.
        /// </summary>
        public NodeCollection GetFolder(NodeCollection root, string folder)
        {
            NodeCollection nodes = null;
            if (folder == null || folder == "")
                nodes = root;
            else
            {
                string[] subDirs = folder.Split('/');
                NodeCollection preNodes = root;
                FolderNode preNode = null;
                foreach (string subFolder in subDirs)
                {
                    bool templateFolder = false;
                    foreach (Node node in preNodes)
                    {
                        if (node is FolderNode)
                        {
                            if (((FolderNode)node).Dir == subFolder)
                            {
                                templateFolder = true;
                                preNode = (FolderNode)node;
                                break;
                            }
                        }
                    }
                    if (!templateFolder)
                    {
                        preNode = new FolderNode(subFolder);
                        preNodes.Add(preNode);
                    }
                    preNodes = preNode.Nodes;
                }
                nodes = preNode.Nodes;
            }
            return nodes;
        }

        public string Html
        {
            get { return GetHtml(-1); }
        }

        /// <summary>
        /// Length of the longest root-to-leaf chain, counting roots as 1; an empty tree gives 0.
        /// </summary>
        public int Depth
        {
            get { return GetTreeDepth(this.Nodes, 0); }
        }

        #endregion

        #region METODOS
        
        /// <summary>
        /// Every root node and the images of its cells are handed to MemoryTools.Observe before
        /// anything is removed.
        /// </summary>
        public virtual void Clear()
        {
            foreach (Node n in this.Nodes)
            {
                foreach (Cell c in n.Cells)
                    MemoryTools.Observe(c.Images, "PanTree - CellImage");
                MemoryTools.Observe(n, "PanTree - Node");
            }

            if (PanConfig.FullClearOnPanTree)
            {
                // The roots are copied out first because the node collection is cleared before
                // they are disposed.
                List<Node> nodes = new List<Node>();
                List<Cell> cells;
                foreach (Node n in this.Nodes)
                    nodes.Add(n);
                this.Nodes.Clear();
                foreach (Node n in nodes)
                {
                    cells = new List<Cell>();
                    foreach (Cell c in n.Cells)
                        cells.Add(c);
                    n.Dispose();
                    // The cells were copied before the node was disposed, so each can still be
                    // reached here. Their image lists are disposed with AutoDispose set, then the
                    // cell itself.
                    foreach (Cell c in cells)
                    {
                        c.Images.AutoDispose = true;
                        c.Images.Dispose();
                        c.Dispose();
                    }
                    n.Cells.Clear();
                }
            }
            else
                this.Nodes.Clear();
        }

        /// <summary>
        /// Moves through root nodes and wraps at the end. With three roots and index 1 selected it
        /// picks index 2, and from index 2 it wraps to (2 + 1) % 3 = 0. With nothing selected the
        /// first root is taken.
        /// </summary>
        public void SelectNextNode()
        {
            if (this.Nodes.Count > 0)
            {
                if (this.SelectedNode == null)
                    this.SelectedNode = this.Nodes[0];
                else
                {
                    int next = (this.SelectedNode.Index + 1) % this.Nodes.Count;
                    this.SelectedNode = this.Nodes[next];
                }
            }
        }

        /// <summary>
        /// Mirror of SelectNextNode: from index 0 it wraps to Count - 1, for example index 2 with
        /// three roots. With nothing selected it picks the last root.
        /// </summary>
        public void SelectPrevNode()
        {
            if (this.Nodes.Count > 0)
            {
                if (this.SelectedNode == null)
                    this.SelectedNode = this.Nodes[this.Nodes.Count - 1];
                else
                {
                    int next = (this.SelectedNode.Index == 0 ? this.Nodes.Count : this.SelectedNode.Index) - 1;
                    this.SelectedNode = this.Nodes[next];
                }
            }
        }

        /// <summary>
        /// Wraps the single object in a one-element list so the root level is rebuilt exactly as
        /// for a collection.
        /// </summary>
        public virtual void SetData<T>(T data) where T:IPersistent
        {
            SetData<T>(new List<T>() { data });
        }

        /// <summary>
        /// Each SetData variant clears the root level first, so it replaces rather than appends.
        /// </summary>
        public virtual void SetData<T>(IEnumerable<T> data) where T:IPersistent
        {
            this.Nodes.Clear();
            foreach (T obj in data)
            {
                PersistentObjectNode node = new PersistentObjectNode(obj);
                this.Nodes.Add(node);
            }
        }

        public void SetData<T>(IEnumerable<T> data, string displayMember, string childrenProperty) where T: IPersistent
        {
            this.Nodes.Clear();
            foreach (T obj in data)
            {
                PersistentObjectNode node = new PersistentObjectNode(obj, displayMember, childrenProperty);
                this.Nodes.Add(node);
            }
        }

        public void SetDataWithPath<T>(IEnumerable<T> data, string childrenPath, string displayMember = null, string displayPath = null) where T: IPersistent
        {
            this.Nodes.Clear();
            foreach (T obj in data)
            {
                PersistentObjectNode node = new PersistentObjectNode(obj, displayMember);
                node.ChildrenPath = childrenPath;
                node.DisplayPath = displayPath;
                this.Nodes.Add(node);
            }
        }

        /// <summary>
        /// The callback builds the node for each object. A null result skips that object, so the
        /// callback can also filter.
        /// </summary>
        public void SetData<T>(IEnumerable<T> data, Func<T, Node> parent) where T:IPersistent
        {
            this.Nodes.Clear();
            foreach (T obj in data)
            {
                Node node = parent(obj);
                if (node != null)
                    this.Nodes.Add(node);
            }
        }

        #endregion

        #region FUNCIONES DE BUSQUEDA

        /// <summary>
        /// Scans every node at every depth in pre-order and returns the first one that wraps
        /// exactly this instance, compared by reference; null when none does.
        /// </summary>
        public Node GetNode(object obj)
        {
            Node ret = null;
            foreach (Node node in this.All)
            {
                if (node is PersistentObjectNode && ((PersistentObjectNode)node).PersistentObject == obj)
                {
                    ret = node;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Looks only at root nodes, so objects held by child nodes are not included; nodes whose
        /// object isn't a T are left out.
        /// </summary>
        public List<T> GetObjects<T>() where T : IPersistent
        {
            return (from n in this.Nodes.OfType<PersistentObjectNode>() where n.PersistentObject is T select (T)n.PersistentObject).ToList();
        }

        public List<T> GetSelectedObjects<T>() where T : IPersistent
        {
            return (from n in this.SelectedNodes.OfType<PersistentObjectNode>() where n.PersistentObject is T select (T)n.PersistentObject).ToList();
        }

        /// <summary>
        /// Returns default(T) unless exactly one node is selected and it wraps an object of type T.
        /// A multi-selection yields default even when its first node matches.
        /// </summary>
        public T GetSelectedObject<T>() where T : IPersistent
        {
            T ret = default(T);
            if (this.SelectedNodes.Count == 1)
            {
                Node node = this.SelectedNode;
                if (node is PersistentObjectNode)
                {
                    if (((PersistentObjectNode)node).PersistentObject is T)
                        ret = (T)((PersistentObjectNode)node).PersistentObject;
                }
            }
            return ret;
        }

        public IPersistent GetSelectedObject()
        {
            Node node = this.SelectedNode;
            IPersistent obj = null;
            if (node is PersistentObjectNode)
                obj = ((PersistentObjectNode)node).PersistentObject;
            return obj;
        }

        /// <summary>
        /// A null object clears the selection. Otherwise the first node in pre-order holding the
        /// same instance is selected, restricted to nodes under moduleNode when one is given. Any
        /// exception thrown while searching or selecting is swallowed.
        /// </summary>
        public void SelectObject(IPersistent obj, PanModuleNode moduleNode = null)
        {
            try
            {
                if (obj == null)
                    SelectedNode = null;
                else
                    foreach (Node node in this.All)
                    {
                        if (node is PersistentObjectNode && (PersistentObject)((PersistentObjectNode)node).PersistentObject == obj)
                        {
                            if (moduleNode == null || GetModuleNode(node) == moduleNode)
                            {
                                SelectedNode = node;
                                break;
                            }
                        }
                    }
            }
            catch { }
        }

        public void SelectObjects(List<PersistentObject> objects)
        {
            this.SelectedNodes.Clear();
            foreach (Node node in this.All)
                if (node is PersistentObjectNode && objects.Contains((PersistentObject)((PersistentObjectNode)node).PersistentObject))
                {
                    this.SelectedNodes.Add(node);
                    break;
                }
        }

        public PersistentObjectNode GetNodeForObject(PersistentObject obj)
        {
            PersistentObjectNode ret = null;
            foreach (Node node in this.All)
            {
                if (node is PersistentObjectNode && (PersistentObject)((PersistentObjectNode)node).PersistentObject == (IPersistent)obj)
                {
                    ret = (PersistentObjectNode)node;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// All returns a new list, so removing nodes during the loop doesn't disturb the iteration.
        /// Every node holding the instance is removed, not just the first.
        /// </summary>
        public void RemoveObject(PersistentObject obj)
        {
            foreach (Node node in this.All)
            {
                if (node is PersistentObjectNode && (PersistentObject)((PersistentObjectNode)node).PersistentObject == (IPersistent)obj)
                {
                    node.Remove();
                }
            }
        }

        /// <summary>
        /// Builds a fresh pre-order list on every read: each root, then its whole subtree, then the
        /// next root. Callers may change the tree while looping over the result, and each read
        /// repeats the full walk.
        /// </summary>
        public List<Node> All
        {
            get
            {
                List<Node> nodes = new List<Node>();
                foreach (Node node in this.Nodes)
                {
                    nodes.Add(node);
                    AddSubtree(nodes, node);
                }
                return nodes;
            }
        }

        #endregion

        #region FUNCIONES DE DESPLAZAMIENTO
        
        public void Expand(int level)
        {
            ExpandCollection(this.Nodes, level);
        }

        /// <summary>
        /// Level counts the depths to open: 1 expands the given nodes, 2 also their children, and
        /// zero or less does nothing.
        /// </summary>
        public void ExpandCollection(NodeCollection root, int level)
        {
            if (level > 0)
            {
                foreach (Node node in root)
                {
                    node.Expand();
                    if (level > 1)
                        ExpandCollection(node.Nodes, level - 1);
                }
            }
        }

        public void AddSubtree(List<Node> collection, Node root)
        {
            foreach (Node node in root.Nodes)
            {
                collection.Add(node);
                AddSubtree(collection, node);
            }
        }

        #endregion

        #region GENERAR HTML

        /// <summary>
        /// Writes a header row from the column texts, then the body from ResolveHtml, starting at
        /// depth 1 with the full tree depth. A negative maxDepth exports every level.
        /// </summary>
        public string GetHtml(int maxDepth)
        {
            string html = "";

            html += "<table class='pivot'>\n";
            html += "  <thead>\r\n";
            html += "    <tr>\r\n";
            foreach (ColumnHeader col in this.Columns)
                html += "      <th>" + col.Text + "</th>\r\n";
            html += "    </tr>\r\n";
            html += "  </thead>\r\n";

            html += "  <tbody>\r\n";
            html += ResolveHtml(this.Nodes, 1, maxDepth, this.Depth);
            html += "  </tbody>\r\n";

            html += "</table>\r\n";

            return html;
        }

        /// <summary>
        /// Rows get a class by depth. Depth 1 is "root"; the deepest level alternates "leaf_1" and
        /// "leaf_2" within each sibling run; anything between gets "node_" plus its distance from
        /// the bottom, so with a tree depth of 4, depth 2 is node_2 and depth 3 is node_1. The axis
        /// indent is depth * 20 - 15 pixels, so 5px at depth 1 and 45px at depth 3.
        /// </summary>
        public string ResolveHtml(NodeCollection nodes, int depth, int maxDepth, int treeDepth)
        {
            string html = "";
            string padding = "    ";

            if (depth <= maxDepth || maxDepth < 0)
            {
                bool alternate = true;
                foreach (Node node in nodes)
                {
                    string style = "";
                    if (depth == 1)
                        style = "root";
                    else if (depth == treeDepth)
                    {
                        style = "leaf_" + (alternate ? "1" : "2");
                        alternate = !alternate;
                    }
                    else
                        style = "node_" + (treeDepth - depth).ToString();

                    html += padding + "<tr class='" + style + "'>\r\n";
                    foreach (Cell cell in node.Cells)
                    {

                        if (cell is ValueCell)
                            html += padding + "  <td class='value'>" + cell.Text + "</td>\r\n";
                        else
                            html += padding + "  <td class='axis' style='padding: 0 0 0 " + ((depth * 20) - 15).ToString() + "px;'>" + cell.Text + "</td>\r\n";
                    }
                    html += padding + "</tr>\r\n";

                    // Children are emitted only below maxDepth: with maxDepth 2, rows at depth 2
                    // are written but their children are not.
                    if (node.Nodes.Count > 0 && (depth < maxDepth || maxDepth < 0))
                    {
                        html += ResolveHtml(node.Nodes, depth + 1, maxDepth, treeDepth);
                    }
                }
            }

            return html;
        }

        #endregion

        /// <summary>
        /// Walks from the node itself up through its parents and returns the first PanModuleNode,
        /// which may be the node itself. It returns null for a null node or when no ancestor is
        /// one.
        /// </summary>
        public PanModuleNode GetModuleNode(Node node)
        {
            PanModuleNode ret = null;
            for(Node n=node;n!=null;n=n.Parent)
            {
                if(n is PanModuleNode)
                {
                    ret = (PanModuleNode)n;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Snapshot filled by PushExpandedObjects and read back by PopExpandedObjects. It holds
        /// object references and path strings rather than nodes, so it can be matched against a
        /// rebuilt tree.
        /// </summary>
        private PersistentObject _SelectedObject = null;
        private PanModuleNode _SelectedModuleNode = null;
        private List<PersistentObject> _SelectedObjects = new List<PersistentObject>();
        private List<string> _ExpandedNodes = new List<string>();

        /// <summary>
        /// Records the selected object, its module node, the objects of every selected node and the
        /// expanded paths. Call it before rebuilding the tree and PopExpandedObjects afterwards.
        /// </summary>
        public void PushExpandedObjects()
        {
            _SelectedObjects.Clear();
            _SelectedObject = SelectedNode is PersistentObjectNode ? (PersistentObject)((PersistentObjectNode)SelectedNode).PersistentObject : null;
            _SelectedModuleNode = GetModuleNode(SelectedNode);
            foreach (Node node in this.SelectedNodes)
            {
                if (node is PersistentObjectNode)
                {
                    _SelectedObjects.Add((PersistentObject)((PersistentObjectNode)node).PersistentObject);
                }
            }
            PushExpandedNodes();
        }

        /// <summary>
        /// Expansion is restored before selection. The selection comes back only when both an
        /// object and a module node were recorded, so a selected node outside any module node stays
        /// unselected.
        /// </summary>
        public void PopExpandedObjects()
        {
            PopExpandedNodes();
            if (_SelectedObject != null && _SelectedModuleNode != null)
                SelectObject(_SelectedObject, _SelectedModuleNode);
        }


        /// <summary>
        /// Stores each expanded node as a path of keys from its root joined by "=&gt;", using the
        /// IKeyNode key where a node has one and its text otherwise. For example, an expanded child
        /// "Lines" under root "Orders" is stored as "Orders=&gt;Lines".
        /// </summary>
        public void PushExpandedNodes()
        {
            _ExpandedNodes.Clear();
            foreach (Node node in this.All)
            {
                if (node.Expanded)
                {
                    Node parent = node.Parent;
                    string txt = (node as IKeyNode)?.Key ?? node.Text;
                    while (parent != null)
                    {
                        txt = ((parent as IKeyNode)?.Key ?? parent.Text) + "=>" + txt;
                        parent = parent.Parent;
                    }
                    _ExpandedNodes.Add(txt);

                }
            }
        }

        /// <summary>
        /// For each stored path, rebuilds the list from All and expands every node whose path
        /// matches, so several nodes with identical paths all expand. Paths were saved in
        /// pre-order, so a parent is expanded before its children's paths are looked up. Nodes
        /// added by an earlier expansion are also seen by later paths.
        /// </summary>
        public void PopExpandedNodes()
        {
            foreach (string node in _ExpandedNodes.ToList())
            {
                foreach (Node n in this.All.ToList())
                {
                    Node parent = n.Parent;
                    string txt = (n as IKeyNode)?.Key ?? n.Text;
                    while (parent != null)
                    {
                        txt = ((parent as IKeyNode)?.Key ?? parent.Text) + "=>" + txt;
                        parent = parent.Parent;
                    }
                    if (txt == node)
                        n.Expand();
                }
            }
        }

        #region TECNIC

        /// <summary>
        /// Returns the depth passed in for an empty collection, otherwise the greatest depth among
        /// the subtrees. A root with one child and no grandchildren gives GetTreeDepth(roots, 0) =
        /// 2.
        /// </summary>
        private int GetTreeDepth(NodeCollection nodes, int depth)
        {
            int ret = depth;
            if (nodes.Count == 0)
                return depth;
            else
            {
                foreach (Node node in nodes)
                {
                    int r = GetTreeDepth(node.Nodes, depth + 1);
                    if (r > ret)
                        ret = r;
                }
            }
            return ret;
        }

        private void ExpandBufferedNode(object sender, AdvTreeNodeEventArgs args)
        {
            if (args.Node is BufferedNode)
                ((BufferedNode)args.Node).Resolve(false);
        }

        /// <summary>
        /// Keyboard search is switched off while the base handles the key press, then switched back
        /// on only if it had been on before.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            bool oldKeySearch = KeyboardSearchEnabled;
            KeyboardSearchEnabled = false;
            base.OnKeyPress(e);
            if (oldKeySearch)
                KeyboardSearchEnabled = oldKeySearch;
        }
        #endregion

        /// <summary>
        /// Renders the whole content, not just the visible part. The control is detached from its
        /// parent, shrunk to 50 by 50, then grown from the scroll bar maxima one pixel at a time
        /// until each scroll bar disappears, and drawn at that size. Afterwards the original size
        /// and parent come back and the control is docked to fill.
        /// </summary>
        public Image GetImage()
        {
            Control parent = this.Parent;
            Graphics g = this.CreateGraphics();
            Bitmap img;

            int height = this.Height;
            int width = this.Width;
            int pixelDistance = 1;

            this.Height = 50;
            this.Width = 50;
            this.Parent = null;
            this.Dock = DockStyle.None;
            this.Refresh();


            if (this.VScrollBar != null)
            {
                this.Height = this.VScrollBar.Maximum;
                while (this.VScrollBar != null && this.VScrollBar.Visible)
                    this.Height += pixelDistance;
            }

            if (this.HScrollBar != null)
            {
                this.Width = this.HScrollBar.Maximum;
                while (this.HScrollBar != null && this.HScrollBar.Visible)
                    this.Width += pixelDistance;
            }

            img = new Bitmap(this.Width, this.Height);
            this.DrawToBitmap(img, new Rectangle(0, 0, this.Width, this.Height));

            this.Height = height;
            this.Width = width;
            this.Parent = parent;
            this.Dock = DockStyle.Fill;
            this.Refresh();

            return img;
        }

        public void AutosizeColumns()
        {
            AutosizeColumns(10, null);
        }

        /// <summary>
        /// Starts every column at minWidth, then measures the visible root-level cells of each
        /// column and keeps the widest, clamped to maxWidth when one is given. A column is never
        /// narrower than its header text, plus the indent for the first column.
        /// </summary>
        public void AutosizeColumns(int minWidth, int? maxWidth)
        {
            bool first = true;
            Dictionary<ColumnHeader, int> width = new Dictionary<ColumnHeader, int>();
            int currentColumn = 0;
            foreach (ColumnHeader col in this.Columns)
                width[col] = minWidth;

            foreach (ColumnHeader col in this.Columns)
            {
                int maxTextLength = 0;
                foreach (Node node in this.Nodes)
                {
                    // Only root nodes are measured; the cells of their children are not
                    // considered.
                    if (node.IsVisible && node.Cells.Count > currentColumn)
                    {
                        Cell cell = node.Cells[currentColumn];
                        string text = cell.Text.Replace("<br/>", "\r\n");
                        // Skips texts more than five characters shorter than the longest one
                        // measured so far in this column. After a 20-character winner, a
                        // 14-character text is not measured, while a 16-character one still is.
                        if (text.Length > maxTextLength - 5)
                        {
                            int size = (int)GraphicTools.GetFontSize(this.Font, text).Width;
                            // The first column also holds the indent and expand button, so it gets
                            // Indent + ExpandWidth - 11 extra pixels. A node image adds its width
                            // plus 10, and the cell's normal style adds its right margin.
                            if (currentColumn == 0) size += this.Indent + this.ExpandWidth - 11;
                            if (node.Image != null) size += node.Image.Width + 10;
                            if (cell.StyleNormal != null)
                                size += cell.StyleNormal.MarginRight;

                            if (size > width[col])
                            {
                                width[col] = size;
                                maxTextLength = text.Length;
                            }
                        }
                    }
                }
                currentColumn++;
            }
            foreach (ColumnHeader col in this.Columns)
            {
                if (maxWidth != null)
                    col.Width.Absolute = Math.Min(maxWidth.Value, width[col]);
                else
                    col.Width.Absolute = width[col];
                SizeF txt = GraphicTools.GetFontSize(this.Font, col.Text);
                int txtLength = (int)Math.Ceiling(txt.Width);
                txtLength += first ? this.Indent : 0;
                if (col.Width.Absolute < txtLength)
                    col.Width.Absolute = txtLength;
                first = false;
            }
        }

        /// <summary>
        /// Lets each column size itself through the library, then widens it to at least its header
        /// text, plus the indent for the first column.
        /// </summary>
        public void AutosizeColumnsOld()
        {
            bool first = true;
            foreach (ColumnHeader col in this.Columns)
            {
                col.AutoSize();
                SizeF txt = GraphicTools.GetFontSize(this.Font, col.Text);
                int txtLength = (int)Math.Ceiling(txt.Width);
                txtLength += first ? this.Indent : 0;
                if (col.Width.Absolute < txtLength)
                    col.Width.Absolute = txtLength;
                first = false;
            }
        }

        /// <summary>
        /// A click on an empty area, where no node is found at that height, clears the selection.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            Node node = GetNodeAt(e.Y);
            if (node == null)
            {
                SelectedNode = null;
            }
        }

        #region DRAG & DROP

        /// <summary>
        /// Drags that carry the "UntrustedDragDrop" format get no handling here. For any other
        /// drag, SystemDragDrop decides whether the DragOver handlers are invoked directly or the
        /// base AdvTree drag handling runs.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            if (!drgevent.Data.GetFormats().Contains("UntrustedDragDrop"))
            {
                if (SystemDragDrop)
                    this.InvokeEvents("DragOver", this, drgevent);
                else
                    base.OnDragOver(drgevent);
            }
        }

        #endregion

        #region LISTENERS

        /// <summary>
        /// Every mouse down on a header sorts by that column, after the base has handled it.
        /// </summary>
        protected override void OnColumnHeaderMouseDown(object sender, MouseEventArgs e)
        {
            base.OnColumnHeaderMouseDown(sender, e);
            OrderBy((ColumnHeader)sender);
        }

        #endregion

        #region FUNCIONES DE BUSQUEDA
        
        public Node FindNodeOfObj(PersistentObject obj)
        {
            return FindNodeOfObj(this.Nodes, obj);
        }

        /// <summary>
        /// Checks all nodes of this level before descending, then searches each child collection in
        /// order. A match among siblings therefore wins over a deeper one, but a deep match under
        /// the first sibling wins over a shallower one in a later sibling's subtree.
        /// </summary>
        public Node FindNodeOfObj(NodeCollection nodes, PersistentObject obj)
        {
            Node ret = null;
            foreach (Node node in nodes)
                if (node is PersistentObjectNode && (PersistentObject)((PersistentObjectNode)node).PersistentObject == (IPersistent)obj)
                {
                    ret = node;
                    break;
                }
            if (ret == null)
                foreach (Node node in nodes)
                    if (node.Nodes.Count > 0)
                    {
                        ret = FindNodeOfObj(node.Nodes, obj);
                        if (ret != null) break;
                    }
            return ret;
        }

        /// <summary>
        /// Case-insensitive substring search through AllNodes that starts just after the selected
        /// node, or at the start when nothing is selected. It does not wrap around: when every
        /// match lies before the selection, it returns null.
        /// </summary>
        public Node SearchNode(string txt)
        {
            Node from = SelectedNode;
            bool overFrom = from == null ? true : false;
            foreach (Node n in AllNodes)
            {
                if (n == from)
                    overFrom = true;
                else if (overFrom && n.Text.ToLower().Contains(txt.ToLower()))
                    return n;
            }
            return null;
        }

        /// <summary>
        /// When the selection is a T, the search starts after it. If nothing matches after it, the
        /// last matching T found before the selection is returned instead. When the selection is
        /// not a T, or is null, every node is searched from the start.
        /// </summary>
        public T SearchNode<T>(string txt) where T : Node
        {
            Node from = SelectedNode;
            T wild = default(T);
            bool overFrom = from != null && from is T ? false : true;
            foreach (Node n in AllNodes)
            {
                if (n == from)
                    overFrom = true;
                else if (n.Text.ToLower().Contains(txt.ToLower()) && n is T)
                {
                    if (overFrom)
                        return (T)n;
                    wild = n as T;
                }
            }
            return wild;
        }

        #endregion

        #region FILTER

        /// <summary>
        /// Case-insensitive. A leaf stays visible only when its text contains the filter; a node
        /// with children stays visible when its text does or any child stays visible. Returns
        /// whether any node of this collection stayed visible. An empty filter matches every text
        /// and shows all nodes.
        /// </summary>
        private bool FilterNodes(NodeCollection nodes, string filter)
        {
            bool visible = false;
            foreach (Node node in nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    bool hasChildVisible = FilterNodes(node.Nodes, filter);
                    node.Visible = (hasChildVisible || node.Text.ToLower().Contains(filter.ToLower()));
                }
                else
                    node.Visible = node.Text.ToLower().Contains(filter.ToLower());
                visible = visible || node.Visible;
            }
            return visible;
        }

        public void Filter(string filter)
        {
            FilterNodes(this.Nodes, filter);
        }

        #endregion

        #region AUTOSIZE

        /// <summary>
        /// Runs only with AutosizeNodes on and the control placed on a form. Each node gets a
        /// style, its own or the tree's NodeStyle. Its maximum width is the control width minus the
        /// node's left offset and its horizontal padding and margins, and word wrap is turned on so
        /// long text breaks inside that width.
        /// </summary>
        public void Autosize()
        {
            if (AutosizeNodes && this.FindForm() != null)
            {
                foreach (Node node in this.All)
                {
                    node.Style = node.Style ?? this.NodeStyle;
                    node.Style.MaximumWidth = this.Width - (node.Bounds.X + node.Style.PaddingLeft + node.Style.PaddingRight + node.Style.MarginLeft + node.Style.MarginRight);
                    node.Style.WordWrap = true;
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Autosize();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Autosize();
        }

        #endregion

        #region INHERIT

        /// <summary>
        /// Swaps context menus by node. A node with its own strip replaces the tree's strip, which
        /// is saved only on the first swap, and ContextMenu is cleared. Selecting a node without a
        /// strip restores the saved one. When the tree then has no strip, or nothing is selected,
        /// ContextMenu becomes the default menu, or null if the node carries its own ContextMenu.
        /// </summary>
        protected override void OnAfterNodeSelect(AdvTreeNodeEventArgs e)
        {
            this.SetLoading(true);

            base.OnAfterNodeSelect(e);

            PersistentObjectNode persNode = e.Node as PersistentObjectNode;
            if (persNode != null && persNode.ContextMenuStrip != null)
            {
                if (!_NodeStripActive)
                {
                    _OwnMenuStrip = this.ContextMenuStrip;
                    _NodeStripActive = true;
                }
                this.ContextMenu = null;
                this.ContextMenuStrip = persNode.ContextMenuStrip;
            }
            else
            {
                if (_NodeStripActive)
                {
                    this.ContextMenuStrip = _OwnMenuStrip;
                    _NodeStripActive = false;
                }
                if (this.ContextMenuStrip == null || e.Node == null)
                    this.ContextMenu = (e.Node != null && e.Node.ContextMenu != null) ? null : _ContextMenu;
            }
            this.SetLoading(false);
        }


        /// <summary>
        /// Escape clears the selection after the base has handled the key.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
                SelectedNode = null;
        }

        #endregion

        #region ORDENAR

        private enum OrderMode
        {
            Asc,
            Desc
        }

        /// <summary>
        /// A click on a new header always sorts ascending, a second click on the same header sorts
        /// descending, and a third goes back to ascending. The arrow image moves from the previous
        /// header to this one. The header's position in Columns gives the cell index that is
        /// compared.
        /// </summary>
        private void OrderBy(ColumnHeader header)
        {
            int colIndex = 0;
            if (orderColumn != null)
                orderColumn.Image = null;
            orderMode = header != orderColumn || orderMode != OrderMode.Asc ? OrderMode.Asc : OrderMode.Desc;
            orderColumn = header;
            if (orderColumn != null)
            {
                if (orderMode == OrderMode.Asc)
                    orderColumn.Image = Properties.Resources.ArrowDropUp_16x16;
                else
                    orderColumn.Image = Properties.Resources.ArrowDropDown_16x16;
            }
            foreach (ColumnHeader col in this.Columns)
            {
                if (col == header)
                    break;
                colIndex++;
            }
            Sort(colIndex, this.Nodes, orderMode);
        }

        /// <summary>
        /// Rebuilds each sibling list by insertion: every node goes in before the first node it
        /// sorts ahead of, so equal texts keep their original order. For ascending ["b","a","c"], b
        /// goes in, a is placed before b, and c passes both and goes last, giving ["a","b","c"].
        /// Missing cells compare as empty text. Every level is sorted recursively, and an exception
        /// is shown through ErrorForm.
        /// </summary>
        private void Sort(int index, NodeCollection nodes, OrderMode mode)
        {
            try
            {
                if (nodes.Count > 1)
                {
                    List<Node> list = new List<Node>();
                    foreach (Node innerNode in nodes)
                    {
                        list.Add(innerNode);
                    }
                    // Nodes are copied out before clearing because the loop below reinserts them
                    // into the same collection.
                    nodes.Clear();
                    foreach (Node innerNode in list)
                    {
                        int pos = 0;
                        string val = innerNode.Cells.Count > index ? innerNode.Cells[index].Text : "";
                        foreach (Node node in nodes)
                        {
                            string val2 = node.Cells.Count > index ? node.Cells[index].Text : "";
                            if (mode == OrderMode.Asc && val.CompareTo(val2) < 0)
                                break;
                            else if (mode == OrderMode.Desc && val.CompareTo(val2) > 0)
                                break;
                            pos++;
                        }
                        nodes.Insert(pos, innerNode);
                    }
                }
                foreach (Node node in nodes)
                    Sort(index, node.Nodes, mode);
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(ex);
            }
        }

        #endregion

        #region CLICK


        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        /// <summary>
        /// With ClickDeselectsNode on, clicking the node that the previous click selected deselects
        /// it and forgets it; any other click remembers the newly selected node.
        /// </summary>
        protected override void InvokeNodeClick(TreeNodeMouseEventArgs e)
        {
            base.InvokeNodeClick(e);

            if (ClickDeselectsNode && SelectedNode != null)
            {
                if(SelectedNode == LastClickedNode)
                {
                    SelectedNode = null;
                    LastClickedNode = null;
                }
                else
                    LastClickedNode = SelectedNode;
            }
        }

        /// <summary>
        /// If the base paint throws, every node is removed and painting is retried once with an
        /// empty tree. With no root nodes, EmptyTreeBackgroundImage is drawn at its own size at the
        /// point ExtendedSize.Center gives for the control and image sizes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch
            {
                this.Nodes.Clear();
                base.OnPaint(e);
            }
            if (EmptyTreeBackgroundImage != null && this.Nodes.Count == 0)
            {
                Point p = ExtendedSize.Center(this.Size, EmptyTreeBackgroundImage.Size);
                e.Graphics.DrawImage(EmptyTreeBackgroundImage, p.X, p.Y, EmptyTreeBackgroundImage.Width, EmptyTreeBackgroundImage.Height);
            }
        }

        #endregion
    }

}
