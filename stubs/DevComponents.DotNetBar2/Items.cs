// Stand-in for DevComponents DotNetBar items, bars and the ribbon (outside code no registry serves): each item shows as a
// plain WinForms control (button, label, text box, combo box, check box) laid out in its bar; a click raises the item's Click,
// sub-items open as a drop-down menu; ribbon tabs switch their panels. Style members are kept as values.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Items of a bar, ribbon or item: adding one shows it in its owner.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        internal readonly BaseItem OwnerItem;
        internal readonly IItemHost OwnerHost;
        internal SubItemsCollection(BaseItem owner, IItemHost host) { OwnerItem = owner; OwnerHost = host; }
        public void AddRange(BaseItem[] items) { foreach (var i in items) Add(i); }
        public void Add(BaseItem item, int index) => Insert(Math.Max(0, Math.Min(index < 0 ? Count : index, Count)), item);
        public BaseItem this[string name] => this.FirstOrDefault(i => i.Name == name);
        /// <summary>An item sits in one collection: adding it here takes it out of the one it was in.</summary>
        protected override void InsertItem(int index, BaseItem item)
        {
            if (item.Owner != null && item.Owner != this) { item.Owner.Remove(item); index = Math.Min(index, Count); }
            item.Parent = OwnerItem; item.Host = OwnerHost ?? OwnerItem?.Host; item.Owner = this;
            base.InsertItem(index, item); Changed();
        }
        protected override void RemoveItem(int index) { var i = this[index]; base.RemoveItem(index); Detach(i); Changed(); }
        protected override void ClearItems() { var all = this.ToList(); base.ClearItems(); foreach (var i in all) Detach(i); Changed(); }
        private static void Detach(BaseItem i) { i.Parent = null; i.Host = null; i.Owner = null; i.View?.Parent?.Controls.Remove(i.View); }
        private void Changed() { if (OwnerHost != null) OwnerHost.RecalcLayout(); else OwnerItem?.SubItemsChanged(); }
    }

    internal interface IItemHost { void RecalcLayout(); Control HostControl { get; } }

    /// <summary>Base of all items. The item's control (View) is made on first layout and kept in step with Text, Visible, Enabled.</summary>
    public abstract class BaseItem : Component
    {
        private string text;
        private bool visible = true, enabled = true;
        protected BaseItem() { SubItems = new SubItemsCollection(this, null); }
        internal Control View;
        internal IItemHost Host;
        internal SubItemsCollection Owner;
        public string Name { get; set; }
        public virtual string Text { get { return text; } set { text = value; Sync(); } }
        public bool Visible { get { return visible; } set { visible = value; Sync(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Sync(); } }
        public string Tooltip { get; set; }
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public SubItemsCollection SubItems { get; }
        public BaseItem Parent { get; internal set; }
        /// <summary>The control that shows the item (its bar or ribbon).</summary>
        public object ContainerControl => Host?.HostControl ?? Parent?.ContainerControl;
        public Rectangle Bounds => View?.Bounds ?? Rectangle.Empty;
        public Point PointToScreen(Point client) => View != null ? View.PointToScreen(client) : client;
        public event EventHandler Click;
        /// <summary>Raises Click as a mouse click on the item does.</summary>
        public virtual void RaiseClick() { if (enabled) Click?.Invoke(this, EventArgs.Empty); }

        internal Control GetView()
        {
            if (View == null || View.IsDisposed) { View = CreateView(); Sync(); }
            return View;
        }
        protected abstract Control CreateView();
        protected virtual void Sync()
        {
            if (View == null) return;
            if (!(this is ControlContainerItem)) View.Text = text;
            View.Visible = visible; View.Enabled = enabled;
        }
        internal virtual void SubItemsChanged() { (Host ?? Parent?.Host)?.RecalcLayout(); }
        /// <summary>Menu entry for the item when it is shown as a sub-item of a button's drop-down.</summary>
        internal virtual ToolStripItem MenuEntry()
        {
            var mi = new ToolStripMenuItem(text) { Visible = visible, Enabled = enabled, ToolTipText = Tooltip };
            mi.Click += (s, e) => RaiseClick();
            foreach (var sub in SubItems) mi.DropDownItems.Add(sub.MenuEntry());
            return mi;
        }
        protected override void Dispose(bool disposing) { if (disposing) View?.Dispose(); base.Dispose(disposing); }
        public override string ToString() => text ?? Name ?? GetType().Name;
    }

    public class ButtonItem : BaseItem
    {
        private Image image;
        private bool isChecked;
        public ButtonItem() { }
        public ButtonItem(string name, string text) { Name = name; Text = text; }
        public Image Image { get { return image; } set { image = value; Sync(); } }
        public virtual bool Checked { get { return isChecked; } set { isChecked = value; Sync(); } }
        public bool AutoCollapseOnClick { get; set; } = true;
        public bool AutoExpandOnClick { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }
        public bool RibbonWordWrap { get; set; }
        public RoundRectangleShapeDescriptor Shape { get; set; }
        public int SubItemsExpandWidth { get; set; }

        protected override Control CreateView()
        {
            var b = new CheckBox { Appearance = Appearance.Button, AutoCheck = false, AutoSize = true, FlatStyle = FlatStyle.Flat, Margin = new Padding(1), MinimumSize = new Size(0, 24), TextAlign = ContentAlignment.MiddleCenter };
            b.FlatAppearance.BorderSize = 0;
            b.Click += (s, e) => OnViewClick();
            return b;
        }
        internal virtual void OnViewClick()
        {
            RaiseClick();
            if (SubItems.Count > 0 && View != null)
            {
                var menu = new ContextMenuStrip();
                foreach (var sub in SubItems) menu.Items.Add(sub.MenuEntry());
                menu.Show(View, new Point(0, View.Height));
            }
        }
        internal override ToolStripItem MenuEntry()
        {
            var mi = (ToolStripMenuItem)base.MenuEntry();
            mi.Image = image; mi.Checked = isChecked;
            return mi;
        }
        protected override void Sync()
        {
            base.Sync();
            if (View is CheckBox b)
            {
                b.Image = image; b.Checked = isChecked;
                b.TextImageRelation = image == null ? TextImageRelation.Overlay : ImagePosition == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            }
        }
    }

    /// <summary>A ribbon tab: selecting it shows its Panel in the ribbon.</summary>
    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel panel;
        public RibbonPanel Panel { get { return panel; } set { panel = value; (Host as RibbonControl)?.ApplySelection(); } }
        public override bool Checked
        {
            get { return base.Checked; }
            set { base.Checked = value; if (value && Host is RibbonControl r && r.SelectedRibbonTabItem != this) r.SelectedRibbonTabItem = this; else if (!value && Host is RibbonControl h && h.SelectedRibbonTabItem == this) h.SelectedRibbonTabItem = null; }
        }
        internal override void OnViewClick() { if (Host is RibbonControl r) r.SelectedRibbonTabItem = this; RaiseClick(); }
    }

    public class LabelItem : BaseItem
    {
        private int width;
        public StringAlignment TextAlignment { get; set; }
        public int Width { get { return width; } set { width = value; Sync(); } }
        protected override Control CreateView() => new Label { AutoSize = true, Margin = new Padding(3, 5, 3, 3), TextAlign = ContentAlignment.MiddleLeft };
        protected override void Sync()
        {
            base.Sync();
            if (View is Label l && width > 0) { l.AutoSize = false; l.Width = width; l.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }
    }

    public class CheckBoxItem : BaseItem
    {
        private bool isChecked;
        public event CheckBoxChangeEventHandler CheckedChanged;
        public bool Checked
        {
            get { return isChecked; }
            set { if (isChecked == value) return; isChecked = value; Sync(); CheckedChanged?.Invoke(this, new CheckBoxChangeEventArgs()); }
        }
        public CheckState CheckState { get { return isChecked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value != CheckState.Unchecked; } }
        protected override Control CreateView()
        {
            var c = new CheckBox { AutoSize = true, AutoCheck = false, Margin = new Padding(3, 4, 3, 3) };
            c.Click += (s, e) => { Checked = !Checked; RaiseClick(); };
            return c;
        }
        protected override void Sync() { base.Sync(); if (View is CheckBox c) c.Checked = isChecked; }
    }

    /// <summary>A caption and a text box; Text, KeyDown and TextChanged are the text box's.</summary>
    public class TextBoxItem : BaseItem
    {
        public TextBoxItem() { TextBox.TextChanged += (s, e) => TextChanged?.Invoke(this, e); TextBox.KeyDown += (s, e) => KeyDown?.Invoke(this, e); }
        public TextBox TextBox { get; } = new TextBox { Width = 120 };
        public override string Text { get { return TextBox.Text; } set { TextBox.Text = value; } }
        public string Caption { get; set; }
        public int TextBoxWidth { get { return TextBox.Width; } set { TextBox.Width = value; } }
        public Color WatermarkColor { get; set; }
        public event KeyEventHandler KeyDown;
        public event EventHandler TextChanged;
        protected override Control CreateView()
        {
            var p = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(1) };
            if (!string.IsNullOrEmpty(Caption)) p.Controls.Add(new Label { Text = Caption, AutoSize = true, Margin = new Padding(3, 5, 0, 0) });
            p.Controls.Add(TextBox);
            return p;
        }
        protected override void Sync() { if (View != null) { View.Visible = Visible; View.Enabled = Enabled; } }
    }

    public class ComboBoxItem : BaseItem
    {
        public ComboBox ComboBox { get; } = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        public ComboBox.ObjectCollection Items => ComboBox.Items;
        public object SelectedItem { get { return ComboBox.SelectedItem; } set { ComboBox.SelectedItem = value; } }
        public int SelectedIndex { get { return ComboBox.SelectedIndex; } set { ComboBox.SelectedIndex = value; } }
        public int ComboWidth { get { return ComboBox.Width; } set { ComboBox.Width = value; } }
        public int DropDownHeight { get { return ComboBox.DropDownHeight; } set { ComboBox.DropDownHeight = Math.Max(1, value); } }
        public int ItemHeight { get { return ComboBox.ItemHeight; } set { ComboBox.ItemHeight = Math.Max(1, value); } }
        public string WatermarkText { get; set; }
        protected override Control CreateView() => ComboBox;
        protected override void Sync() { if (View != null) { View.Visible = Visible; View.Enabled = Enabled; } }
    }

    /// <summary>Hosts any control in a bar.</summary>
    public class ControlContainerItem : BaseItem
    {
        private Control control;
        public Control Control { get { return control; } set { control = value; View = null; SubItemsChanged(); } }
        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        protected override Control CreateView() => control ?? new Panel { Size = Size.Empty };
    }

    /// <summary>Lays its sub-items out in a row or column.</summary>
    public class ItemContainer : BaseItem
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public eOrientation LayoutOrientation { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        protected override Control CreateView() => new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
        protected override void Sync()
        {
            base.Sync();
            if (!(View is FlowLayoutPanel p)) return;
            p.FlowDirection = LayoutOrientation == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            p.Controls.Clear();
            foreach (var i in SubItems) p.Controls.Add(i.GetView());
        }
        internal override void SubItemsChanged() { Sync(); base.SubItemsChanged(); }
    }

    /// <summary>Base of the controls that show items: the items' controls flow in a row.</summary>
    public abstract class ItemHostControl : Control, IItemHost, ISupportInitialize
    {
        internal readonly FlowLayoutPanel Flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, BackColor = Color.Transparent };
        protected ItemHostControl() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); Items = new SubItemsCollection(null, this); Controls.Add(Flow); }
        public SubItemsCollection Items { get; }
        public eDotNetBarStyle Style { get; set; }
        public string LicenseKey { get; set; }
        Control IItemHost.HostControl => this;
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => RecalcLayout();
        public virtual void RecalcLayout()
        {
            Flow.SuspendLayout();
            Flow.Controls.Clear();
            foreach (var i in Items) Flow.Controls.Add(i.GetView());
            Flow.ResumeLayout();
        }
    }

    /// <summary>Tool, menu or status bar.</summary>
    public class Bar : ItemHostControl
    {
        public Bar() { Height = 26; }
        public bool AntiAlias { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool CanUndock { get; set; }
        public eDockSide DockSide { get; set; }
        public bool IsMaximized { get; set; }
        public bool MenuBar { get; set; }
        public bool RoundCorners { get; set; }
        public bool Stretch { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
    }

    /// <summary>A group of items in a ribbon panel, its title (Text) under the items.</summary>
    public class RibbonBar : ItemHostControl
    {
        private bool titleVisible = true;
        public RibbonBar() { Padding = new Padding(0, 0, 0, 16); }
        public bool AutoOverflowEnabled { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public bool TitleVisible { get { return titleVisible; } set { titleVisible = value; Padding = new Padding(0, 0, 0, value ? 16 : 0); Invalidate(); } }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (titleVisible) TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, Height - 16, Width, 16), SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            using (var p = new Pen(SystemColors.ControlDark)) e.Graphics.DrawLine(p, Width - 1, 2, Width - 1, Height - 3);
        }
    }

    public class RibbonPanel : Panel
    {
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    public class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    /// <summary>Ribbon: its items (tabs and buttons) in a strip on top; the selected tab's panel fills the rest.</summary>
    public class RibbonControl : ItemHostControl
    {
        private RibbonTabItem selectedTab;
        public RibbonControl() { Flow.Dock = DockStyle.Top; Flow.Height = 28; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        public bool CanCustomize { get; set; }
        public bool UseCustomizeDialog { get; set; }
        public Font KeyTipsFont { get; set; }
        public int TabGroupHeight { get; set; }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control != Flow) { Flow.SendToBack(); ApplySelection(); } }

        /// <summary>The selected tab: its panel shows, the other tabs' panels hide.</summary>
        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return selectedTab; }
            set { selectedTab = value; ApplySelection(); }
        }
        internal void ApplySelection()
        {
            var tabs = Items.OfType<RibbonTabItem>().ToList();
            if (selectedTab != null && !tabs.Contains(selectedTab)) selectedTab = null;
            if (selectedTab == null) selectedTab = tabs.FirstOrDefault(t => t.Checked) ?? tabs.FirstOrDefault(t => t.Visible);
            foreach (var t in tabs) if (t.Checked != (t == selectedTab)) t.Checked = t == selectedTab;
            foreach (var p in Controls.OfType<RibbonPanel>()) if (p != selectedTab?.Panel) p.Visible = false;
            if (selectedTab?.Panel?.Parent == this) { selectedTab.Panel.Visible = true; selectedTab.Panel.BringToFront(); }
        }
        public override void RecalcLayout() { base.RecalcLayout(); ApplySelection(); }
    }

    public class RadialMenuColorTable { public Color RadialMenuItemDisabledForeground { get; set; } }

    public class RadialMenuItem : ButtonItem { }

    /// <summary>A round menu button: opening it shows its items as a menu; closing raises MenuClosed.</summary>
    public class RadialMenu : Control, IItemHost
    {
        private ContextMenuStrip menu;
        public RadialMenu() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); Items = new SubItemsCollection(null, this); Size = new Size(28, 28); }
        public SubItemsCollection Items { get; }
        public RadialMenuColorTable Colors { get; } = new RadialMenuColorTable();
        public int Diameter { get; set; } = 180;
        public bool ShowShortcutKeysInToolTips { get; set; }
        public int SubMenuEdgeItemSpacing { get; set; }
        public int SubMenuEdgeWidth { get; set; }
        public string Symbol { get; set; }
        public float SymbolSize { get; set; }
        public bool IsOpen => menu != null && menu.Visible;
        public event EventHandler MenuClosed;
        Control IItemHost.HostControl => this;
        void IItemHost.RecalcLayout() { }
        public void SetIsOpen(bool open, eEventSource source)
        {
            if (open && !IsOpen)
            {
                menu = new ContextMenuStrip();
                foreach (var i in Items) menu.Items.Add(i.MenuEntry());
                menu.Closed += (s, e) => MenuClosed?.Invoke(this, EventArgs.Empty);
                menu.Show(this, new Point(0, Height));
            }
            else if (!open && IsOpen) menu.Close();
        }
        protected override void OnClick(EventArgs e) { base.OnClick(e); SetIsOpen(!IsOpen, eEventSource.Mouse); }
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (var p = new Pen(ForeColor, 2)) e.Graphics.DrawEllipse(p, 1, 1, Width - 3, Height - 3);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnPaint(e);
        }
    }
}
