// Stand-in for DevComponents AdvTree (outside code no registry serves): a plain owner-drawn tree with columns and cells,
// selection, expand/collapse, check boxes, keyboard search and node drag-and-drop, written from the project's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eCellPartAlignment { Default, NearCenter, FarCenter }
    public enum eExpandButtonType { Rectangle, Triangle, Ellipse }
    public enum eMultiSelectRule { SameParent, AnyNode }
    public enum eSelectionStyle { HighlightCells, FullRowSelect, NodeMarker }

    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);
    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);
    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);
    public delegate void TreeDragDropEventHandler(object sender, TreeDragDropEventArgs e);
    public delegate void TreeDragFeedbackEventHander(object sender, TreeDragFeedbackEventArgs e);

    public class AdvTreeNodeEventArgs : EventArgs
    {
        public AdvTreeNodeEventArgs(eTreeAction action, Node node) { Action = action; Node = node; }
        public eTreeAction Action { get; }
        public Node Node { get; }
    }
    public enum eTreeAction { Code, Mouse, Keyboard, Expand, Collapse }
    public class AdvTreeNodeCancelEventArgs : AdvTreeNodeEventArgs
    {
        public AdvTreeNodeCancelEventArgs(eTreeAction action, Node node) : base(action, node) { }
        public bool Cancel { get; set; }
    }
    public class AdvTreeCellBeforeCheckEventArgs : CancelEventArgs
    {
        public AdvTreeCellBeforeCheckEventArgs(Cell cell, CheckState newCheckState) { Cell = cell; NewCheckState = newCheckState; }
        public Cell Cell { get; }
        public CheckState NewCheckState { get; }
    }
    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button, int clicks, int x, int y) { Node = node; Button = button; Clicks = clicks; X = x; Y = y; }
        public Node Node { get; }
        public MouseButtons Button { get; }
        public int Clicks { get; }
        public int X { get; }
        public int Y { get; }
    }
    public class TreeDragDropEventArgs : EventArgs
    {
        public TreeDragDropEventArgs(Node node, Node oldParent, Node newParent, int insertPosition) { Node = node; OldParentNode = oldParent; NewParentNode = newParent; InsertPosition = insertPosition; }
        public Node Node { get; }
        public Node OldParentNode { get; }
        public Node NewParentNode { get; }
        public int InsertPosition { get; }
        public bool IsCopy { get; set; }
        public bool Cancel { get; set; }
    }
    public class TreeDragFeedbackEventArgs : EventArgs
    {
        public TreeDragFeedbackEventArgs(Node dragNode, Node parentNode, int insertPosition, DragDropEffects effect) { DragNode = dragNode; ParentNode = parentNode; InsertPosition = insertPosition; Effect = effect; }
        public Node DragNode { get; }
        public Node ParentNode { get; }
        public int InsertPosition { get; }
        public bool AllowDrop { get; set; } = true;
        public DragDropEffects Effect { get; set; }
    }

    public class NodeConnector { public Color LineColor { get; set; } = Color.Gray; }

    public class ColumnWidth
    {
        public int Absolute { get; set; } = 100;
        public int Relative { get; set; }
    }

    public class ColumnHeader
    {
        public ColumnHeader() { }
        public ColumnHeader(string text) { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string ColumnName { get; set; }
        public string DataFieldName { get; set; }
        public bool SortingEnabled { get; set; } = true;
        public bool StretchToFill { get; set; }
        public bool Visible { get; set; } = true;
        public ColumnWidth Width { get; } = new ColumnWidth();
        private Image image;
        public Image Image { get { return image; } set { image = value; Tree?.Invalidate(); } }
        internal AdvTree Tree;
        internal int X, W;
        /// <summary>Sets the width to fit the header text and the column's cells.</summary>
        public void AutoSize()
        {
            if (Tree == null) return;
            int col = Tree.Columns.IndexOf(this), w = TextRenderer.MeasureText(Text ?? "", Tree.Font).Width + (image != null ? 20 : 0) + 8;
            void Walk(NodeCollection nodes) { foreach (var n in nodes) { if (col < n.Cells.Count) w = Math.Max(w, TextRenderer.MeasureText(Markup.Plain(n.Cells[col].Text) ?? "", Tree.Font).Width + 8 + (col == 0 ? n.Level * Tree.Indent + Tree.ExpandWidth + (n.Image != null ? 20 : 0) : 0)); if (n.Expanded) Walk(n.Nodes); } }
            Walk(Tree.Nodes);
            Width.Absolute = w;
            Tree.Invalidate();
        }
    }

    public class ColumnHeaderCollection : Collection<ColumnHeader>
    {
        internal AdvTree Tree;
        protected override void InsertItem(int index, ColumnHeader item) { item.Tree = Tree; base.InsertItem(index, item); Tree?.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Tree?.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); Tree?.Invalidate(); }
    }

    public class CellImages : IDisposable
    {
        public Image Image { get; set; }
        public bool AutoDispose { get; set; }
        public void Dispose() { if (AutoDispose) Image?.Dispose(); Image = null; }
    }

    public class Cell : IDisposable
    {
        private string text;
        public Cell() { }
        public Cell(string text) { this.text = text; }
        public string Text { get { return text; } set { text = value; Parent?.Changed(); } }
        public CellImages Images { get; } = new CellImages();
        public ElementStyle StyleNormal { get; set; } = new ElementStyle();
        public Node Parent { get; internal set; }
        public virtual void Dispose() { Images.Dispose(); }
    }

    public class CellCollection : Collection<Cell>
    {
        private readonly Node owner;
        internal CellCollection(Node owner) { this.owner = owner; }
        protected override void InsertItem(int index, Cell item) { item.Parent = owner; base.InsertItem(index, item); owner.Changed(); }
        protected override void SetItem(int index, Cell item) { item.Parent = owner; base.SetItem(index, item); owner.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Changed(); }
        protected override void ClearItems() { base.ClearItems(); owner.Changed(); }
    }

    /// <summary>Child nodes of a node or of the tree. Adding sets the node's parent; a node sits in one collection at a time.</summary>
    public class NodeCollection : Collection<Node>
    {
        internal Node OwnerNode;
        internal AdvTree OwnerTree;
        public NodeCollection() { }
        private bool Owned => OwnerNode != null || OwnerTree != null;
        public new int Add(Node node) { base.Add(node); return Count - 1; }
        public void AddRange(Node[] nodes) { foreach (var n in nodes) Add(n); }
        public void Sort() { var sorted = this.OrderBy(n => n.Text, StringComparer.CurrentCulture).ToList(); Items.Clear(); foreach (var n in sorted) Items.Add(n); Tree?.Invalidate(); }
        private AdvTree Tree => OwnerTree ?? OwnerNode?.TreeControl;
        protected override void InsertItem(int index, Node item)
        {
            if (Owned)
            {
                item.OwnerCollection?.Remove(item);
                item.Parent = OwnerNode; item.RootTree = OwnerTree; item.OwnerCollection = this;
            }
            base.InsertItem(index, item);
            Tree?.Invalidate();
        }
        protected override void RemoveItem(int index)
        {
            var node = this[index];
            var tree = Tree;
            base.RemoveItem(index);
            if (Owned) Detach(node, tree);
            tree?.Invalidate();
        }
        protected override void ClearItems()
        {
            var tree = Tree;
            var nodes = this.ToList();
            base.ClearItems();
            if (Owned) foreach (var n in nodes) Detach(n, tree);
            tree?.Invalidate();
        }
        private static void Detach(Node node, AdvTree tree)
        {
            if (tree != null && tree.SelectedNodes.Contains(node)) tree.SelectedNodes.Remove(node);
            if (tree != null && tree.selected != null && (tree.selected == node || tree.selected.IsDescendantOf(node))) tree.selected = null;
            node.Parent = null; node.RootTree = null; node.OwnerCollection = null;
        }
    }

    public class Node : IDisposable
    {
        private bool expanded, visible = true, isChecked;
        private Image image;
        public Node() { Cells = new CellCollection(this); Cells.Add(new Cell()); Nodes = new NodeCollection { OwnerNode = this }; }
        public Node(string text) : this() { Text = text; }
        internal NodeCollection OwnerCollection;
        internal AdvTree RootTree;
        public string Text { get { return Cells.Count > 0 ? Cells[0].Text : null; } set { if (Cells.Count == 0) Cells.Add(new Cell()); Cells[0].Text = value; } }
        public CellCollection Cells { get; }
        public NodeCollection Nodes { get; }
        public Node Parent { get; internal set; }
        public AdvTree TreeControl => Parent != null ? Parent.TreeControl : RootTree;
        public object DataKey { get; set; }
        public object ContextMenu { get; set; }
        public ElementStyle Style { get; set; }
        public bool FullRowBackground { get; set; }
        public bool CheckBoxVisible { get; set; }
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public eCellPartAlignment CheckBoxAlignment { get; set; }
        public bool Checked { get { return isChecked; } set { isChecked = value; Changed(); } }
        public Image Image { get { return image; } set { image = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public bool Expanded { get { return expanded; } set { if (value) Expand(); else Collapse(); } }
        public Rectangle Bounds { get; internal set; }
        public int Level => Parent == null ? 0 : Parent.Level + 1;
        public int Index => OwnerCollection?.IndexOf(this) ?? -1;
        public bool IsVisible => Visible && TreeControl != null && (Parent == null || (Parent.Expanded && Parent.IsVisible));
        internal bool IsDescendantOf(Node n) { for (var p = Parent; p != null; p = p.Parent) if (p == n) return true; return false; }
        internal void Changed() { TreeControl?.Invalidate(); }

        public void Expand()
        {
            if (expanded) return;
            var tree = TreeControl;
            if (tree != null) { var e = new AdvTreeNodeCancelEventArgs(eTreeAction.Expand, this); tree.RaiseBeforeExpand(e); if (e.Cancel) return; }
            expanded = true; Changed();
        }
        public void Collapse() { if (!expanded) return; expanded = false; Changed(); }
        public void ExpandAll() { Expand(); foreach (var n in Nodes) n.ExpandAll(); }
        public void CollapseAll() { foreach (var n in Nodes) n.CollapseAll(); Collapse(); }
        public void Remove() { OwnerCollection?.Remove(this); }
        public void EnsureVisible() { for (var p = Parent; p != null; p = p.Parent) p.Expand(); TreeControl?.ScrollTo(this); }
        public virtual void Dispose() { foreach (var c in Cells) c.Dispose(); }

        /// <summary>Called before a cell's check box changes; the change is dropped when e.Cancel is set.</summary>
        protected internal virtual void OnBeforeCellCheck(Cell cell, AdvTreeCellBeforeCheckEventArgs e) { }
        protected internal virtual void OnNodeDoubleClick(EventArgs e) { }
        public override string ToString() => Text;
    }

    public class SimpleScrollInfo { public int Maximum { get; internal set; } public bool Visible { get; internal set; } }

    /// <summary>The tree control: nodes drawn as rows (one cell per column), indented by level.</summary>
    public class AdvTree : Control, ISupportInitialize
    {
        internal Node selected;
        private int updating, scrollRow, scrollX;
        private Point dragStart = Point.Empty;
        private Node dragNode, mouseDownNode;
        private string searchText = ""; private DateTime searchTime;
        private readonly System.Windows.Forms.VScrollBar vbar = new System.Windows.Forms.VScrollBar { Dock = DockStyle.Right, Visible = false };
        private readonly System.Windows.Forms.HScrollBar hbar = new System.Windows.Forms.HScrollBar { Dock = DockStyle.Bottom, Visible = false };

        public AdvTree()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            Nodes = new NodeCollection { OwnerTree = this };
            Columns = new ColumnHeaderCollection { Tree = this };
            BackColor = SystemColors.Window;
            Controls.Add(vbar); Controls.Add(hbar);
            vbar.ValueChanged += (s, e) => { scrollRow = vbar.Value; Invalidate(); };
            hbar.ValueChanged += (s, e) => { scrollX = hbar.Value; Invalidate(); };
        }

        public event AdvTreeNodeCancelEventHandler BeforeNodeSelect;
        public event AdvTreeNodeEventHandler AfterNodeSelect;
        public event AdvTreeNodeEventHandler AfterNodeDeselect;
        public event AdvTreeNodeCancelEventHandler BeforeExpand;
        public event TreeNodeMouseEventHandler NodeClick;
        public event TreeNodeMouseEventHandler NodeDoubleClick;
        public event TreeDragFeedbackEventHander NodeDragFeedback;
        public event TreeDragDropEventHandler BeforeNodeDrop;
        public event TreeDragDropEventHandler AfterNodeDrop;
        public event EventHandler SelectionChanged;

        public NodeCollection Nodes { get; }
        public ColumnHeaderCollection Columns { get; }
        public NodeCollection SelectedNodes { get; } = new NodeCollection();
        public List<ElementStyle> Styles { get; } = new List<ElementStyle>();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NodeStyle { get; set; }
        public NodeConnector NodesConnector { get; set; }
        public SimpleScrollInfo HScrollBar { get; } = new SimpleScrollInfo();
        public SimpleScrollInfo VScrollBar { get; } = new SimpleScrollInfo();
        public ImageList ImageList { get; set; }
        public bool ColumnsVisible { get; set; } = true;
        public bool GridColumnLines { get; set; }
        public bool MultiSelect { get; set; }
        public eMultiSelectRule MultiSelectRule { get; set; }
        public eSelectionStyle SelectionBoxStyle { get; set; }
        public bool KeyboardSearchEnabled { get; set; } = true;
        public bool DragDropEnabled { get; set; } = true;
        public bool DragDropNodeCopyEnabled { get; set; } = true;
        public bool AllowExternalDrop { get; set; }
        public int DropAsChildOffset { get; set; } = 10;
        public int Indent { get; set; } = 16;
        public int ExpandWidth { get; set; } = 14;
        public Size ExpandButtonSize { get; set; } = new Size(8, 8);
        public eExpandButtonType ExpandButtonType { get; set; }
        public string PathSeparator { get; set; } = "\\";
        public string LicenseKey { get; set; }

        public Node SelectedNode
        {
            get { return selected; }
            set { Select(value, eTreeAction.Code); }
        }

        void ISupportInitialize.BeginInit() => BeginUpdate();
        void ISupportInitialize.EndInit() => EndUpdate();
        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (updating > 0) updating--; if (updating == 0) Invalidate(); }
        public new void Invalidate() { if (updating == 0) base.Invalidate(); }
        public void ExpandAll() { BeginUpdate(); foreach (var n in Nodes) n.ExpandAll(); EndUpdate(); }
        public void CollapseAll() { BeginUpdate(); foreach (var n in Nodes) n.CollapseAll(); EndUpdate(); }
        protected void SetLoading(bool loading) { if (loading) updating++; else EndUpdate(); }
        internal void RaiseBeforeExpand(AdvTreeNodeCancelEventArgs e) => BeforeExpand?.Invoke(this, e);

        private void Select(Node node, eTreeAction action, bool add = false)
        {
            if (node == selected && !add) return;
            var before = new AdvTreeNodeCancelEventArgs(action, node);
            BeforeNodeSelect?.Invoke(this, before);
            if (before.Cancel) return;
            var old = selected;
            if (!add || !MultiSelect)
            {
                var deselected = SelectedNodes.ToList();
                SelectedNodes.Clear();
                foreach (var d in deselected.Where(d => d != node)) AfterNodeDeselect?.Invoke(this, new AdvTreeNodeEventArgs(action, d));
            }
            selected = node;
            if (node != null && !SelectedNodes.Contains(node)) SelectedNodes.Add(node);
            node?.EnsureVisible();
            OnAfterNodeSelect(new AdvTreeNodeEventArgs(action, node));
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        protected virtual void OnAfterNodeSelect(AdvTreeNodeEventArgs e) => AfterNodeSelect?.Invoke(this, e);
        protected virtual void OnColumnHeaderMouseDown(object sender, MouseEventArgs e) { }
        protected virtual void InvokeNodeClick(TreeNodeMouseEventArgs e) => NodeClick?.Invoke(this, e);
        /// <summary>Raises NodeDoubleClick for the node (and the node's own OnNodeDoubleClick).</summary>
        protected virtual void InvokeNodeDoubleClick(TreeNodeMouseEventArgs e) { e.Node.OnNodeDoubleClick(EventArgs.Empty); NodeDoubleClick?.Invoke(this, e); }

        // ---- layout ----
        private int RowHeight => Math.Max(Font.Height + 4, ImageList != null ? ImageList.ImageSize.Height + 2 : 18);
        private bool HeaderShown => ColumnsVisible && Columns.Count > 0;
        private int HeaderHeight => HeaderShown ? RowHeight + 2 : 0;
        private List<Node> VisibleRows()
        {
            var rows = new List<Node>();
            void Walk(NodeCollection nodes) { foreach (var n in nodes) if (n.Visible) { rows.Add(n); if (n.Expanded) Walk(n.Nodes); } }
            Walk(Nodes);
            return rows;
        }
        private int RowX(Node n) => 2 + n.Level * Indent + ExpandWidth;
        private void LayoutColumns()
        {
            int x = 0, fixedW = Columns.Where(c => c.Visible && !c.StretchToFill).Sum(c => c.Width.Absolute), area = ClientSize.Width - (vbar.Visible ? vbar.Width : 0);
            foreach (var c in Columns.Where(c => c.Visible)) { c.X = x; c.W = c.StretchToFill ? Math.Max(c.Width.Absolute, area - fixedW) : c.Width.Absolute; x += c.W; }
        }
        internal void ScrollTo(Node node)
        {
            int i = VisibleRows().IndexOf(node), per = Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight);
            if (i < 0) return;
            if (i < scrollRow) scrollRow = i; else if (i >= scrollRow + per) scrollRow = i - per + 1;
            UpdateScrollBars();
        }
        private void UpdateScrollBars()
        {
            var rows = VisibleRows().Count;
            int per = Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight);
            vbar.Visible = VScrollBar.Visible = rows > per;
            VScrollBar.Maximum = vbar.Maximum = Math.Max(0, rows - 1);
            vbar.LargeChange = per;
            scrollRow = Math.Max(0, Math.Min(scrollRow, Math.Max(0, rows - per)));
            if (vbar.Visible && vbar.Value != scrollRow) vbar.Value = scrollRow;
            int width = HeaderShown ? Columns.Where(c => c.Visible).Sum(c => c.Width.Absolute) : 0;
            hbar.Visible = HScrollBar.Visible = width > ClientSize.Width;
            HScrollBar.Maximum = hbar.Maximum = Math.Max(0, width);
            if (!hbar.Visible) scrollX = 0;
        }

        /// <summary>The node whose row lies under the point (client coordinates), or null.</summary>
        public Node GetNodeAt(Point p) => GetNodeAt(p.Y);
        public Node GetNodeAt(int y)
        {
            if (y < HeaderHeight) return null;
            var rows = VisibleRows();
            int i = scrollRow + (y - HeaderHeight) / RowHeight;
            return i >= 0 && i < rows.Count ? rows[i] : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            UpdateScrollBars();
            LayoutColumns();
            var g = e.Graphics;
            if (!BackgroundStyle.BackColor.IsEmpty) g.Clear(BackgroundStyle.BackColor);
            int rh = RowHeight, y = HeaderHeight, bottom = ClientSize.Height - (hbar.Visible ? hbar.Height : 0);
            var connector = NodesConnector?.LineColor ?? SystemColors.ControlDark;
            var rows = VisibleRows();
            foreach (var n in rows) n.Bounds = Rectangle.Empty;
            for (int i = scrollRow; i < rows.Count && y < bottom; i++, y += rh)
            {
                var n = rows[i];
                int x = RowX(n) - scrollX;
                n.Bounds = new Rectangle(x, y, ClientSize.Width - x, rh);
                var style = n.Style ?? NodeStyle;
                bool sel = SelectedNodes.Contains(n);
                var rowRect = new Rectangle(0, y, ClientSize.Width, rh);
                if (sel) using (var b = new SolidBrush(Focused ? SystemColors.Highlight : SystemColors.ControlLight)) g.FillRectangle(b, SelectionBoxStyle == eSelectionStyle.FullRowSelect || HeaderShown ? rowRect : new Rectangle(x, y, ClientSize.Width - x, rh));
                else if (style != null && !style.BackColor.IsEmpty) using (var b = new SolidBrush(style.BackColor)) g.FillRectangle(b, n.FullRowBackground ? rowRect : new Rectangle(x, y, ClientSize.Width - x, rh));
                if (n.Nodes.Count > 0)
                {
                    int bx = x - ExpandWidth + 2, by = y + rh / 2;
                    using (var b = new SolidBrush(connector))
                        g.FillPolygon(b, n.Expanded ? new[] { new Point(bx, by - 3), new Point(bx + 8, by - 3), new Point(bx + 4, by + 2) } : new[] { new Point(bx + 2, by - 4), new Point(bx + 6, by), new Point(bx + 2, by + 4) });
                }
                if (n.CheckBoxVisible) { ControlPaint.DrawCheckBox(g, x, y + (rh - 13) / 2, 13, 13, n.Checked ? ButtonState.Checked : ButtonState.Normal); x += 16; }
                if (n.Image != null) { g.DrawImage(n.Image, x, y + (rh - Math.Min(rh, n.Image.Height)) / 2, Math.Min(n.Image.Width, rh), Math.Min(n.Image.Height, rh)); x += Math.Min(n.Image.Width, rh) + 3; }
                var fore = sel && Focused ? SystemColors.HighlightText : style != null && !style.TextColor.IsEmpty ? style.TextColor : ForeColor;
                if (!HeaderShown) TextRenderer.DrawText(g, Markup.Plain(n.Text), Font, new Rectangle(x, y, ClientSize.Width - x, rh), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                else
                {
                    var cols = Columns.Where(c => c.Visible).ToList();
                    for (int c = 0; c < cols.Count && c < n.Cells.Count; c++)
                    {
                        int cx = c == 0 ? x : cols[c].X - scrollX, cw = cols[c].X + cols[c].W - scrollX - cx;
                        var cell = n.Cells[c];
                        if (cell.Images.Image != null && c > 0) { g.DrawImage(cell.Images.Image, cx + 2, y + 1, rh - 2, rh - 2); cx += rh; cw -= rh; }
                        TextRenderer.DrawText(g, Markup.Plain(cell.Text), Font, new Rectangle(cx + 2, y, Math.Max(0, cw - 4), rh), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    }
                }
                if (GridColumnLines) using (var p = new Pen(SystemColors.ControlLight)) g.DrawLine(p, 0, y + rh - 1, ClientSize.Width, y + rh - 1);
            }
            if (HeaderShown)
                foreach (var c in Columns.Where(c => c.Visible))
                {
                    var r = new Rectangle(c.X - scrollX, 0, c.W, HeaderHeight);
                    using (var b = new SolidBrush(SystemColors.Control)) g.FillRectangle(b, r);
                    ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
                    var tr = Rectangle.Inflate(r, -3, 0);
                    if (c.Image != null) { g.DrawImage(c.Image, tr.Right - 16, r.Y + (r.Height - 16) / 2, 16, 16); tr.Width -= 18; }
                    TextRenderer.DrawText(g, c.Text, Font, tr, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            base.OnPaint(e);
        }

        // ---- mouse and keyboard ----
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Y < HeaderHeight) { OnColumnHeaderMouseDown(this, e); return; }
            var n = mouseDownNode = GetNodeAt(e.Location);
            if (n == null) return;
            int x = RowX(n) - scrollX;
            if (n.Nodes.Count > 0 && e.X < x && e.X >= x - ExpandWidth) { n.Expanded = !n.Expanded; mouseDownNode = null; return; }
            if (n.CheckBoxVisible && e.X >= x && e.X < x + 16) { ToggleCheck(n); return; }
            Select(n, eTreeAction.Mouse, MultiSelect && (ModifierKeys & Keys.Control) != 0);
            if (e.Button == MouseButtons.Left) { dragStart = e.Location; dragNode = n; }
            if (e.Button == MouseButtons.Right && n.ContextMenu is ContextMenuStrip strip) strip.Show(this, e.Location);
            else if (e.Button == MouseButtons.Right && n.ContextMenu is ContextMenu menu) menu.Show(this, e.Location);
        }
        private void ToggleCheck(Node n)
        {
            var args = new AdvTreeCellBeforeCheckEventArgs(n.Cells[0], n.Checked ? CheckState.Unchecked : CheckState.Checked);
            n.OnBeforeCellCheck(n.Cells[0], args);
            if (!args.Cancel) n.Checked = args.NewCheckState == CheckState.Checked;
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var n = GetNodeAt(e.Location);
            if (n != null && n == mouseDownNode) InvokeNodeClick(new TreeNodeMouseEventArgs(n, e.Button, e.Clicks, e.X, e.Y));
            dragNode = mouseDownNode = null;
        }
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var n = GetNodeAt(e.Location);
            if (n != null && e.X >= RowX(n) - scrollX) InvokeNodeDoubleClick(new TreeNodeMouseEventArgs(n, e.Button, 2, e.X, e.Y));
        }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); scrollRow = Math.Max(0, scrollRow - Math.Sign(e.Delta) * 3); Invalidate(); }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragNode != null && DragDropEnabled && e.Button == MouseButtons.Left &&
                (Math.Abs(e.X - dragStart.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - dragStart.Y) > SystemInformation.DragSize.Height))
            {
                var n = dragNode; dragNode = mouseDownNode = null;
                AllowDrop = true;
                DoDragDrop(n, DragDropNodeCopyEnabled ? DragDropEffects.Move | DragDropEffects.Copy : DragDropEffects.Move);
            }
        }
        protected override bool IsInputKey(Keys keyData) => (keyData & Keys.KeyCode) is Keys.Up or Keys.Down or Keys.Left or Keys.Right || base.IsInputKey(keyData);
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var rows = VisibleRows();
            int i = selected == null ? -1 : rows.IndexOf(selected);
            switch (e.KeyCode)
            {
                case Keys.Down: if (i + 1 < rows.Count) Select(rows[i + 1], eTreeAction.Keyboard); break;
                case Keys.Up: if (i > 0) Select(rows[i - 1], eTreeAction.Keyboard); break;
                case Keys.Right: selected?.Expand(); break;
                case Keys.Left: if (selected?.Expanded == true) selected.Collapse(); else if (selected?.Parent != null) Select(selected.Parent, eTreeAction.Keyboard); break;
                case Keys.Space: if (selected?.CheckBoxVisible == true) ToggleCheck(selected); break;
            }
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!KeyboardSearchEnabled || e.Handled || char.IsControl(e.KeyChar)) return;
            searchText = (DateTime.Now - searchTime).TotalSeconds > 1 ? e.KeyChar.ToString() : searchText + e.KeyChar;
            searchTime = DateTime.Now;
            var rows = VisibleRows();
            int start = selected == null ? 0 : rows.IndexOf(selected) + (searchText.Length == 1 ? 1 : 0);
            var hit = rows.Skip(start).Concat(rows.Take(start)).FirstOrDefault(n => (Markup.Plain(n.Text) ?? "").StartsWith(searchText, StringComparison.CurrentCultureIgnoreCase));
            if (hit != null) Select(hit, eTreeAction.Keyboard);
        }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        // ---- drag and drop of nodes ----
        private Node DraggedNode(DragEventArgs e) => e.Data?.GetDataPresent(typeof(Node)) == true ? (Node)e.Data.GetData(typeof(Node)) : e.Data?.GetFormats().Select(f => e.Data.GetData(f)).OfType<Node>().FirstOrDefault();
        private void DropTarget(DragEventArgs e, Node drag, out Node parent, out int position)
        {
            var p = PointToClient(new Point(e.X, e.Y));
            var target = GetNodeAt(p);
            parent = null; position = Nodes.Count;
            if (target == null || target == drag || target.IsDescendantOf(drag)) { if (target != null) parent = target.Parent == drag ? null : target.Parent; if (target != null) position = target.Index; return; }
            int third = RowHeight / 3, top = target.Bounds.Y;
            bool asChild = p.Y > top + third && p.Y < top + RowHeight - third || p.X > target.Bounds.X + DropAsChildOffset && DropAsChildOffset < 1000;
            if (asChild) { parent = target; position = target.Nodes.Count; }
            else { parent = target.Parent; position = target.Index + (p.Y >= top + RowHeight - third ? 1 : 0); }
        }
        protected override void OnDragOver(DragEventArgs e)
        {
            var drag = DraggedNode(e);
            if (drag != null)
            {
                DropTarget(e, drag, out var parent, out var pos);
                bool copy = DragDropNodeCopyEnabled && (e.KeyState & 8) != 0;
                var fb = new TreeDragFeedbackEventArgs(drag, parent, pos, copy ? DragDropEffects.Copy : DragDropEffects.Move);
                NodeDragFeedback?.Invoke(this, fb);
                e.Effect = fb.AllowDrop ? fb.Effect : DragDropEffects.None;
            }
            else if (!AllowExternalDrop) e.Effect = DragDropEffects.None;
            base.OnDragOver(e);
        }
        protected override void OnDragEnter(DragEventArgs e) { if (DraggedNode(e) != null) e.Effect = DragDropEffects.Move; base.OnDragEnter(e); }
        protected override void OnDragDrop(DragEventArgs e)
        {
            var drag = DraggedNode(e);
            if (drag == null || e.Effect == DragDropEffects.None) { base.OnDragDrop(e); return; }
            DropTarget(e, drag, out var parent, out var pos);
            var args = new TreeDragDropEventArgs(drag, drag.Parent, parent, pos) { IsCopy = e.Effect == DragDropEffects.Copy };
            BeforeNodeDrop?.Invoke(this, args);
            if (args.Cancel) return;
            if (!args.IsCopy && (parent == null || (parent != drag && !parent.IsDescendantOf(drag))))
            {
                var target = parent?.Nodes ?? Nodes;
                if (drag.OwnerCollection == target && drag.Index < pos) pos--;
                drag.Remove();
                target.Insert(Math.Max(0, Math.Min(pos, target.Count)), drag);
                parent?.Expand();
                SelectedNode = drag;
            }
            AfterNodeDrop?.Invoke(this, args);
            Invalidate();
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Invalidate(); }
    }
}
