// Stand-in for DevComponents DotNetBar controls (outside code no registry serves): each control is the plain WinForms
// control it extends, with the extra members the project calls; style, colour-scheme and licence members are kept as values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form { }
    public class OfficeForm : Form { }

    public class ButtonX : Button
    {
        private string tooltip;
        private readonly ToolTip tip = new ToolTip();
        private Image image, hoverImage;
        public ButtonX() { FlatStyle = FlatStyle.Flat; FlatAppearance.BorderColor = SystemColors.ControlDark; }
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public RoundRectangleShapeDescriptor Shape { get; set; }
        public Image HoverImage { get { return hoverImage; } set { hoverImage = value; } }
        public eImagePosition ImagePosition
        {
            get { return TextImageRelation == TextImageRelation.ImageAboveText ? eImagePosition.Top : TextImageRelation == TextImageRelation.TextAboveImage ? eImagePosition.Bottom : TextImageRelation == TextImageRelation.TextBeforeImage ? eImagePosition.Right : eImagePosition.Left; }
            set { TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText : value == eImagePosition.Bottom ? TextImageRelation.TextAboveImage : value == eImagePosition.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText; }
        }
        public string Tooltip { get { return tooltip; } set { tooltip = value; tip.SetToolTip(this, value); } }
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); if (hoverImage != null) { image = Image; Image = hoverImage; } }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); if (hoverImage != null && image != null) Image = image; }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Button that picks a colour (colour dialog) and shows it in its image rectangle.</summary>
    public class ColorPickerButton : ButtonX
    {
        private Color selected = Color.Empty;
        public ColorItem[][] CustomStandardColors { get; set; }
        public Rectangle SelectedColorImageRectangle { get; set; } = new Rectangle(2, 2, 12, 12);
        public event EventHandler SelectedColorChanged;
        public Color SelectedColor
        {
            get { return selected; }
            set { if (selected == value) return; selected = value; Invalidate(); SelectedColorChanged?.Invoke(this, EventArgs.Empty); }
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var d = new ColorDialog { Color = selected, FullOpen = true })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) SelectedColor = d.Color;
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            var r = SelectedColorImageRectangle;
            if (Image != null) r.Offset((Width - Image.Width) / 2, (Height - Image.Height) / 2);
            if (!selected.IsEmpty) using (var b = new SolidBrush(selected)) pevent.Graphics.FillRectangle(b, r);
        }
    }

    public class LabelX : Label
    {
        private eBorderType borderType;
        private Color singleLineColor = SystemColors.ControlDark;
        public LabelX() { TextAlign = ContentAlignment.MiddleLeft; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eBorderType BorderType { get { return borderType; } set { borderType = value; Invalidate(); } }
        public Color SingleLineColor { get { return singleLineColor; } set { singleLineColor = value; Invalidate(); } }
        public bool FontBold { get { return Font.Bold; } set { Font = new Font(Font, value ? Font.Style | FontStyle.Bold : Font.Style & ~FontStyle.Bold); } }
        public int PaddingBottom { get { return Padding.Bottom; } set { Padding = new Padding(Padding.Left, Padding.Top, Padding.Right, value); } }
        public int PaddingLeft { get { return Padding.Left; } set { Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); } }
        public int PaddingRight { get { return Padding.Right; } set { Padding = new Padding(Padding.Left, Padding.Top, value, Padding.Bottom); } }
        public int PaddingTop { get { return Padding.Top; } set { Padding = new Padding(Padding.Left, value, Padding.Right, Padding.Bottom); } }
        public bool WordWrap { get; set; }
        public StringAlignment TextAlignment { get { return H(TextAlign); } set { TextAlign = Align(value, TextLineAlignment); } }
        public StringAlignment TextLineAlignment { get { return V(TextAlign); } set { TextAlign = Align(TextAlignment, value); } }
        private static StringAlignment H(ContentAlignment a) => ((int)a & 0x444) != 0 ? StringAlignment.Far : ((int)a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
        private static StringAlignment V(ContentAlignment a) => (int)a >= 0x100 ? StringAlignment.Far : (int)a >= 0x10 ? StringAlignment.Center : StringAlignment.Near;
        private static ContentAlignment Align(StringAlignment h, StringAlignment v) => (ContentAlignment)((1 << (int)h) << (4 * (int)v));
        private string Plain => Markup.Plain(Text);
        public override Size GetPreferredSize(Size proposedSize) => Plain == Text ? base.GetPreferredSize(proposedSize) : TextRenderer.MeasureText(Plain, Font, new Size(MaximumSize.Width > 0 ? MaximumSize.Width - Padding.Horizontal : int.MaxValue, 0), TextFormatFlags.WordBreak) + Padding.Size;
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Plain == Text) base.OnPaint(e);
            else TextRenderer.DrawText(e.Graphics, Plain, Font, new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical), Enabled ? ForeColor : SystemColors.GrayText,
                (TextFormatFlags)((int)TextAlignment | (int)TextLineAlignment * 4) | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            if (borderType == eBorderType.None) return;
            if (borderType == eBorderType.SingleLine) using (var p = new Pen(singleLineColor)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            else ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, borderType == eBorderType.Etched ? Border3DStyle.Etched : Border3DStyle.RaisedInner);
        }
    }

    /// <summary>Panel that paints its Style (background colours, border, text).</summary>
    public class PanelEx : Panel
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ItemStyle Style { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public PanelEx() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected virtual Rectangle TextArea => ClientRectangle;
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            PaintStyle(e.Graphics, ClientRectangle, Style);
        }
        internal static void PaintStyle(Graphics g, Rectangle r, ItemStyle s)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            Color c1 = s.BackColor1.Color, c2 = s.BackColor2.Color.IsEmpty ? c1 : s.BackColor2.Color;
            if (!c1.IsEmpty) using (var b = new System.Drawing.Drawing2D.LinearGradientBrush(r, c1, c2, s.GradientAngle)) g.FillRectangle(b, r);
            if (s.Border == eBorderType.None) return;
            using (var p = new Pen(s.BorderColor.Color.IsEmpty ? SystemColors.ControlDark : s.BorderColor.Color))
            {
                if ((s.BorderSide & eBorderSide.Left) != 0) g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom - 1);
                if ((s.BorderSide & eBorderSide.Right) != 0) g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                if ((s.BorderSide & eBorderSide.Top) != 0) g.DrawLine(p, r.Left, r.Top, r.Right - 1, r.Top);
                if ((s.BorderSide & eBorderSide.Bottom) != 0) g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text)) return;
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | (Style.Alignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter : Style.Alignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, Text, Style.Font ?? Font, TextArea, Style.ForeColor.Color.IsEmpty ? ForeColor : Style.ForeColor.Color, flags);
        }
    }

    /// <summary>Panel with a title bar; clicking the title (or its button) collapses it to the title and expands it again.</summary>
    public class ExpandablePanel : PanelEx
    {
        private bool expanded = true;
        private int titleHeight = 26;
        private Size expandedSize;
        public ExpandablePanel() { Padding = new Padding(0, titleHeight, 0, 0); }
        public ItemStyle TitleStyle { get; } = new ItemStyle();
        public string TitleText { get { return Text; } set { Text = value; } }
        public eCollapseDirection CollapseDirection { get; set; }
        public bool ExpandButtonVisible { get; set; } = true;
        public bool ExpandOnTitleClick { get; set; }
        public bool HideControlsWhenCollapsed { get; set; }
        public Rectangle ExpandedBounds { get; set; }
        public int TitleHeight { get { return titleHeight; } set { titleHeight = value; Padding = new Padding(Padding.Left, value, Padding.Right, Padding.Bottom); Invalidate(); } }
        public event ExpandChangeEventHandler ExpandedChanging;
        public event ExpandChangeEventHandler ExpandedChanged;
        private bool Horizontal => CollapseDirection == eCollapseDirection.LeftToRight || CollapseDirection == eCollapseDirection.RightToLeft;
        protected override Rectangle TextArea => new Rectangle(4, 0, Width - 28, titleHeight);

        public bool Expanded
        {
            get { return expanded; }
            set { SetExpanded(value, eEventSource.Code); }
        }
        private void SetExpanded(bool value, eEventSource source)
        {
            if (expanded == value) return;
            var args = new ExpandedChangeEventArgs(source, value);
            ExpandedChanging?.Invoke(this, args);
            if (args.Cancel) return;
            expanded = value;
            if (!value)
            {
                expandedSize = Size;
                if (Horizontal) Width = titleHeight; else Height = titleHeight;
            }
            else if (expandedSize != Size.Empty) { if (Horizontal) Width = expandedSize.Width; else Height = expandedSize.Height; }
            if (HideControlsWhenCollapsed) foreach (Control c in Controls) c.Visible = value;
            Invalidate();
            ExpandedChanged?.Invoke(this, new ExpandedChangeEventArgs(source, value));
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < titleHeight && (ExpandOnTitleClick || ExpandButtonVisible && e.X >= Width - 24)) SetExpanded(!expanded, eEventSource.Mouse);
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            var title = new Rectangle(0, 0, Width, titleHeight);
            if (TitleStyle.BackColor1.Color.IsEmpty) using (var b = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(b, title);
            PaintStyle(e.Graphics, title, TitleStyle);
            if (ExpandButtonVisible)
                using (var p = new Pen(ForeColor, 2))
                {
                    int x = Width - 16, y = titleHeight / 2;
                    e.Graphics.DrawLines(p, expanded ? new[] { new Point(x - 4, y + 2), new Point(x, y - 2), new Point(x + 4, y + 2) } : new[] { new Point(x - 4, y - 2), new Point(x, y + 2), new Point(x + 4, y - 2) });
                }
        }
    }

    /// <summary>Splitter that collapses and expands its ExpandableControl on click.</summary>
    public class ExpandableSplitter : Splitter
    {
        public Control ExpandableControl { get; set; }
        public bool ExpandActionClick { get; set; } = true;
        public bool Expanded
        {
            get { return ExpandableControl == null || (ExpandableControl is ExpandablePanel p ? p.Expanded : ExpandableControl.Visible); }
            set { if (ExpandableControl is ExpandablePanel p) p.Expanded = value; else if (ExpandableControl != null) ExpandableControl.Visible = value; }
        }
        protected override void OnClick(EventArgs e) { base.OnClick(e); if (ExpandActionClick) Expanded = !Expanded; }
        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }

    public class ListBoxAdv : ListBox
    {
        public bool AutoScroll { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public string LicenseKey { get; set; }
    }

    public class MicroChartStyle { public List<Color> BarColors { get; } = new List<Color>(); }

    /// <summary>Small chart: the data points drawn as one 100 % bar, each part in its colour.</summary>
    public class MicroChart : Control
    {
        private List<double> points = new List<double>();
        private readonly ToolTip tip = new ToolTip();
        public MicroChart() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true); }
        public List<double> DataPoints { get { return points; } set { points = value ?? new List<double>(); Invalidate(); } }
        public List<string> DataPointTooltips { get; set; } = new List<string>();
        public MicroChartStyle HundredPctChartStyle { get; } = new MicroChartStyle();
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double sum = points.Where(p => p > 0).Sum(), x = 0;
            if (sum <= 0) return;
            var colors = HundredPctChartStyle.BarColors;
            for (int i = 0; i < points.Count; i++)
            {
                if (points[i] <= 0) continue;
                double w = points[i] / sum * Width;
                using (var b = new SolidBrush(colors.Count > 0 ? colors[i % colors.Count] : ControlPaint.Dark(ForeColor, i * 0.2f)))
                    e.Graphics.FillRectangle(b, (float)x, 0, (float)w, Height);
                x += w;
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            double sum = points.Where(p => p > 0).Sum(), x = 0;
            for (int i = 0; i < points.Count && sum > 0; i++)
            {
                if (points[i] <= 0) continue;
                x += points[i] / sum * Width;
                if (e.X < x) { var t = i < DataPointTooltips?.Count ? DataPointTooltips[i] : null; if (tip.GetToolTip(this) != t) tip.SetToolTip(this, t); break; }
            }
        }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroForm : System.Windows.Forms.Form { }
}

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox
    {
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public string CheckValue { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public Color TextColor { get { return ForeColor; } set { ForeColor = value; } }
    }

    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public string DropDownColumns { get; set; }
    }

    public class TextBoxX : TextBox
    {
        public DevComponents.DotNetBar.ElementStyle Border { get; } = new DevComponents.DotNetBar.ElementStyle();
        public Color DisabledBackColor { get; set; }
        public bool PreventEnterBeep { get; set; }
        public string WatermarkText { get; set; }
        protected override void OnKeyPress(KeyPressEventArgs e) { if (PreventEnterBeep && e.KeyChar == '\r') e.Handled = true; base.OnKeyPress(e); }
    }

    public class GroupPanel : Panel
    {
        public GroupPanel() { Padding = new Padding(3, 18, 3, 3); }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public DevComponents.DotNetBar.ElementStyle Style { get; } = new DevComponents.DotNetBar.ElementStyle();
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var p = new Pen(SystemColors.ControlDark)) e.Graphics.DrawRectangle(p, 0, 7, Width - 1, Height - 8);
            var size = TextRenderer.MeasureText(Text, Font);
            using (var b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, 6, 0, size.Width, size.Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(6, 0), ForeColor);
        }
    }

    /// <summary>Horizontal or vertical line across the control.</summary>
    public class Line : Control
    {
        public Line() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        protected override void OnPaint(PaintEventArgs e)
        {
            using (var p = new Pen(ForeColor)) if (Width >= Height) e.Graphics.DrawLine(p, 0, Height / 2, Width, Height / 2); else e.Graphics.DrawLine(p, Width / 2, 0, Width / 2, Height);
            base.OnPaint(e);
        }
    }

    public class ListViewEx : ListView
    {
        public DevComponents.DotNetBar.ElementStyle Border { get; } = new DevComponents.DotNetBar.ElementStyle();
        public Color DisabledBackColor { get; set; }
    }

    public class ProgressBarX : ProgressBar { public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle(); }
    public class ReflectionImage : PictureBox { public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle(); }
    public class RichTextBoxEx : RichTextBox { public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle(); }
    /// <summary>Every value change goes through OnValueChanged, which raises ValueChanged (Mono's TrackBar raises its event without it).</summary>
    public class Slider : TrackBar
    {
        public Slider() { base.ValueChanged += (s, e) => OnValueChanged(e); }
        public new event EventHandler ValueChanged;
        protected new virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);
    }

    /// <summary>Five stars; clicking the n-th star sets Rating to n.</summary>
    public class RatingStar : Control
    {
        private int rating;
        public RatingStar() { Size = new Size(90, 18); SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true); }
        public event EventHandler RatingChanged;
        public int Rating { get { return rating; } set { if (rating == value) return; rating = value; Invalidate(); OnRatingChanged(EventArgs.Empty); } }
        protected virtual void OnRatingChanged(EventArgs e) => RatingChanged?.Invoke(this, e);
        protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); if (Enabled) Rating = Math.Min(5, e.X / Math.Max(1, Height) + 1); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int s = Height;
            for (int i = 0; i < 5; i++)
            {
                var pts = Enumerable.Range(0, 10).Select(k => { double a = Math.PI / 5 * k - Math.PI / 2, r = (k % 2 == 0 ? 0.5 : 0.2) * s; return new PointF((float)(i * s + s / 2.0 + r * Math.Cos(a)), (float)(s / 2.0 + r * Math.Sin(a))); }).ToArray();
                using (var b = new SolidBrush(i < rating ? Color.Gold : SystemColors.ControlLight)) e.Graphics.FillPolygon(b, pts);
                e.Graphics.DrawPolygon(Pens.Gray, pts);
            }
        }
    }

    /// <summary>Drop-down that shows an AdvTree; the selected node's text shows in the box.</summary>
    public class ComboTree : Control
    {
        private readonly DevComponents.AdvTree.AdvTree tree = new DevComponents.AdvTree.AdvTree { ColumnsVisible = false, Size = new Size(220, 220), DragDropEnabled = false };
        private ToolStripDropDown drop;
        public ComboTree()
        {
            Size = new Size(150, 21); BackColor = SystemColors.Window;
            tree.NodeClick += (s, e) => { SelectedNode = e.Node; drop?.Close(); };
        }
        public DevComponents.AdvTree.NodeCollection Nodes => tree.Nodes;
        /// <summary>The tree shown in the drop-down.</summary>
        public DevComponents.AdvTree.AdvTree AdvTree => tree;
        public object DataSource { get; set; }
        public string ParentFieldNames { get; set; } = "";
        public string ValueMember { get; set; }
        public event EventHandler SelectedNodeChanged;
        public DevComponents.AdvTree.Node SelectedNode
        {
            get { return tree.SelectedNode; }
            set { tree.SelectedNode = value; Text = value?.Text; Invalidate(); SelectedNodeChanged?.Invoke(this, EventArgs.Empty); }
        }
        public string SelectedValue => (SelectedNode?.DataKey ?? SelectedNode?.Text)?.ToString();
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!Enabled) return;
            tree.Width = Math.Max(Width, 150);
            drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(tree) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = tree.Size });
            drop.Show(this, new Point(0, Height));
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(3, 0, Width - 20, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawComboButton(e.Graphics, Width - 17, 1, 16, Height - 2, ButtonState.Flat);
        }
    }

    /// <summary>Desktop notification: a small topmost window with the text for a few seconds; a click runs the action with the alert id.</summary>
    public static class DesktopAlert
    {
        public static void Show(string text, long alertId, Action<long> clickAction)
        {
            var f = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Size = new Size(320, 110), Text = Application.ProductName };
            var area = Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(area.Right - f.Width - 8, area.Bottom - f.Height - 8);
            var l = new Label { Dock = DockStyle.Fill, Text = text, Cursor = Cursors.Hand, Padding = new Padding(6) };
            l.Click += (s, e) => { f.Close(); clickAction?.Invoke(alertId); };
            f.Controls.Add(l);
            var t = new Timer { Interval = 6000 };
            t.Tick += (s, e) => { t.Dispose(); f.Close(); };
            f.Shown += (s, e) => t.Start();
            f.Show();
        }
    }
}
