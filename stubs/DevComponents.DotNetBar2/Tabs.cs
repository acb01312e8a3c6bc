// Stand-in for DevComponents DotNetBar tabs (outside code no registry serves): a tab header strip on top of the panels;
// selecting a tab shows its attached panel and raises SelectedTabChanged. Colour members are kept as values.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab, eEventSource source) { OldTab = oldTab; NewTab = newTab; EventSource = source; }
        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
        public eEventSource EventSource { get; }
    }
    public class TabStripActionEventArgs : EventArgs
    {
        public TabStripActionEventArgs(TabItem tab) { TabItem = tab; }
        public TabItem TabItem { get; }
        public bool Cancel { get; set; }
    }

    public class TabStrip : Control
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);
    }

    public class TabColorScheme
    {
        public Color TabBorder { get; set; } = SystemColors.ControlDark;
        public Color TabItemHotText { get; set; } = SystemColors.HotTrack;
        public Color TabItemSelectedBorder { get; set; } = SystemColors.ControlDark;
        public Color TabItemSelectedText { get; set; } = SystemColors.ControlText;
        public Color TabPanelBorder { get; set; } = SystemColors.ControlDark;
    }

    public class TabItem : Component
    {
        private string text;
        private Image image;
        private bool visible = true;
        public TabItem() { }
        public TabItem(IContainer container) { container?.Add(this); }
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; Parent?.Header.Invalidate(); } }
        public Image Image { get { return image; } set { image = value; Parent?.Header.Invalidate(); } }
        public string Tooltip { get; set; }
        public object Tag { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Parent?.Header.Invalidate(); } }
        private Control attached;
        public Control AttachedControl { get { return attached; } set { attached = value; Parent?.ApplySelection(); } }
        public TabControl Parent { get; internal set; }
        public bool IsSelected => Parent != null && Parent.SelectedTab == this;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        internal void RaiseMouse(bool down, MouseEventArgs e) => (down ? MouseDown : MouseUp)?.Invoke(this, e);
        internal Rectangle HeaderBounds { get; set; }
        public override string ToString() => text;
    }

    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabControl owner;
        internal TabsCollection(TabControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, TabItem item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
            if (item.AttachedControl != null && !owner.Controls.Contains(item.AttachedControl)) owner.Controls.Add(item.AttachedControl);
            if (owner.SelectedTab == null || owner.PendingIndex == index) { owner.PendingIndex = -1; owner.SelectedTab = item; } else owner.ApplySelection();
            owner.Header.Invalidate();
        }
        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.Parent = null;
            if (item.AttachedControl != null) item.AttachedControl.Visible = false;
            if (owner.SelectedTab == item) owner.SelectedTab = Count == 0 ? null : this[Math.Min(index, Count - 1)];
            owner.Header.Invalidate();
        }
        protected override void ClearItems() { foreach (var t in this) t.Parent = null; base.ClearItems(); owner.SelectedTab = null; owner.Header.Invalidate(); }
    }

    public class TabControlPanel : Panel
    {
        private TabItem tabItem;
        public TabItem TabItem { get { return tabItem; } set { tabItem = value; if (value != null && value.AttachedControl == null) value.AttachedControl = this; } }
        public ItemStyle Style { get; } = new ItemStyle();
        public Color DisabledBackColor { get; set; }
        protected override void OnPaintBackground(PaintEventArgs e) { base.OnPaintBackground(e); PanelEx.PaintStyle(e.Graphics, ClientRectangle, Style); }
    }

    /// <summary>Tabs drawn in a header strip; the selected tab's panel fills the rest.</summary>
    public class TabControl : Control, ISupportInitialize
    {
        private TabItem selected;
        private Size fixedTabSize;
        internal readonly Control Header;
        public TabControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Tabs = new TabsCollection(this);
            Header = new TabHeader(this) { Dock = DockStyle.Top, Height = 26 };
            Controls.Add(Header);
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => Header.Invalidate();
        public TabsCollection Tabs { get; }
        public TabColorScheme ColorScheme { get; } = new TabColorScheme();
        public bool CanReorderTabs { get; set; }
        public bool CloseButtonOnTabsVisible { get; set; }
        public eTabCloseButtonPosition CloseButtonPosition { get; set; } = eTabCloseButtonPosition.Right;
        public bool CloseButtonVisible { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public Image TabCloseButtonHot { get; set; }
        public Image TabCloseButtonNormal { get; set; }
        public Size FixedTabSize { get { return fixedTabSize; } set { fixedTabSize = value; if (value.Height > 0) Header.Height = value.Height; Header.Invalidate(); } }
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;
        public event EventHandler<TabStripActionEventArgs> TabItemClose;
        public Control SelectedPanel => selected?.AttachedControl;
        internal int PendingIndex = -1;
        /// <summary>Index of the selected tab; an index set before its tab is added selects that tab when it comes.</summary>
        public int SelectedTabIndex { get { return selected == null ? -1 : Tabs.IndexOf(selected); } set { if (value >= Tabs.Count) PendingIndex = value; SelectedTab = value >= 0 && value < Tabs.Count ? Tabs[value] : null; } }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control != Header) { Header.SendToBack(); ApplySelection(); } }
        internal void ApplySelection()
        {
            foreach (var t in Tabs) if (t != selected && t.AttachedControl != null && t.AttachedControl != selected?.AttachedControl) t.AttachedControl.Visible = false;
            if (selected?.AttachedControl != null) { selected.AttachedControl.Visible = true; selected.AttachedControl.BringToFront(); }
            Header.Invalidate();
        }

        public TabItem SelectedTab
        {
            get { return selected; }
            set { Select(value, eEventSource.Code); }
        }
        private void Select(TabItem tab, eEventSource source)
        {
            if (tab == selected) return;
            var old = selected;
            selected = tab;
            ApplySelection();
            SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs(old, tab, source));
        }

        private class TabHeader : Control
        {
            private readonly TabControl tc;
            public TabHeader(TabControl tc) { this.tc = tc; SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true); }
            private bool Closable => tc.CloseButtonOnTabsVisible;
            private void LayoutTabs(Graphics g)
            {
                int x = 2;
                foreach (var t in tc.Tabs)
                {
                    if (!t.Visible) { t.HeaderBounds = Rectangle.Empty; continue; }
                    int w = tc.FixedTabSize.Width > 0 ? tc.FixedTabSize.Width : TextRenderer.MeasureText(g, t.Text ?? "", t.IsSelected && tc.SelectedTabFont != null ? tc.SelectedTabFont : Font).Width + 16 + (t.Image != null ? 20 : 0) + (Closable ? 18 : 0);
                    t.HeaderBounds = new Rectangle(x, 2, w, Height - 2);
                    x += w + 1;
                }
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                var g = e.Graphics;
                LayoutTabs(g);
                using (var border = new Pen(tc.ColorScheme.TabBorder))
                {
                    foreach (var t in tc.Tabs.Where(t => t.Visible))
                    {
                        var r = t.HeaderBounds;
                        bool sel = t.IsSelected;
                        using (var b = new SolidBrush(sel ? SystemColors.Window : SystemColors.Control)) g.FillRectangle(b, r);
                        g.DrawRectangle(sel ? Pens.Transparent : border, r.X, r.Y, r.Width - 1, r.Height);
                        if (sel) using (var p = new Pen(tc.ColorScheme.TabItemSelectedBorder, 2)) g.DrawLine(p, r.Left, r.Top + 1, r.Right - 1, r.Top + 1);
                        int tx = r.X + 6;
                        if (t.Image != null) { g.DrawImage(t.Image, tx, r.Y + (r.Height - 16) / 2, 16, 16); tx += 20; }
                        var font = sel && tc.SelectedTabFont != null ? tc.SelectedTabFont : Font;
                        TextRenderer.DrawText(g, t.Text, font, new Rectangle(tx, r.Y, r.Right - tx - (Closable ? 18 : 2), r.Height), sel ? tc.ColorScheme.TabItemSelectedText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        if (Closable)
                        {
                            var c = CloseBox(r);
                            if (tc.TabCloseButtonNormal != null) g.DrawImage(tc.TabCloseButtonNormal, c);
                            else { g.DrawLine(Pens.Gray, c.Left + 3, c.Top + 3, c.Right - 3, c.Bottom - 3); g.DrawLine(Pens.Gray, c.Right - 3, c.Top + 3, c.Left + 3, c.Bottom - 3); }
                        }
                    }
                    g.DrawLine(border, 0, Height - 1, Width, Height - 1);
                }
            }
            private static Rectangle CloseBox(Rectangle r) => new Rectangle(r.Right - 18, r.Y + (r.Height - 16) / 2, 16, 16);
            private TabItem At(Point p) => tc.Tabs.FirstOrDefault(t => t.Visible && t.HeaderBounds.Contains(p));
            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                var t = At(e.Location);
                if (t == null) return;
                if (Closable && e.Button == MouseButtons.Left && CloseBox(t.HeaderBounds).Contains(e.Location))
                {
                    var args = new TabStripActionEventArgs(t);
                    tc.TabItemClose?.Invoke(tc, args);
                    if (!args.Cancel && tc.Tabs.Contains(t)) t.Visible = false;
                    if (!t.Visible && tc.SelectedTab == t) tc.SelectedTab = tc.Tabs.FirstOrDefault(o => o.Visible);
                    return;
                }
                tc.Select(t, eEventSource.Mouse);
                t.RaiseMouse(true, e);
            }
            protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); At(e.Location)?.RaiseMouse(false, e); }
        }
    }
}
