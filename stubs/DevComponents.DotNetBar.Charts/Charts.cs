// Stand-in for DevComponents DotNetBar Charts (outside code no registry serves): a renderer that keeps its containers,
// series, points and values as set and draws them plainly (lines, areas, bars, pies, titles, legend). Visual-style
// members are kept as values; only colours that matter to reading the chart (backgrounds, palettes) are used.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Charts.Style;

namespace DevComponents.DotNetBar.Charts.Style
{
    public enum Alignment { NotSet, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Near, Center, Far }
    public enum SliceLabelDisplayMode { NotSet, Inside, Outside, Outer, ValuesAboveLabels }
    public enum Tbool { NotSet, True, False }

    public class Background
    {
        public Background() { }
        public Background(Color color) { Color1 = color; }
        public Color Color1 { get; set; } = Color.Empty;
        public Color Color2 { get; set; } = Color.Empty;
    }
    public class BorderColor
    {
        public BorderColor() { }
        public BorderColor(Color color) { Top = Left = Right = Bottom = color; }
        public Color Top { get; set; }
        public Color Left { get; set; }
        public Color Right { get; set; }
        public Color Bottom { get; set; }
    }
    public class Padding
    {
        public Padding() { }
        public Padding(int all) { Top = Left = Right = Bottom = all; }
        public int Top { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }
    public class Thickness : Padding
    {
        public Thickness() { }
        public Thickness(int all) : base(all) { }
    }
    public class DropShadowVisualStyle { public Tbool Enabled { get; set; } }
    /// <summary>Box style of containers, legends and titles.</summary>
    public class ContainerVisualStyle
    {
        public Background Background { get; set; }
        public BorderColor BorderColor { get; set; }
        public Thickness BorderThickness { get; set; }
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }
        public DropShadowVisualStyle DropShadow { get; } = new DropShadowVisualStyle();
        public Color TextColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public Alignment Alignment { get; set; }
    }
    public class ContainerVisualStyles { public ContainerVisualStyle Default { get; } = new ContainerVisualStyle(); }
    public class ChartLegendVisualStyle : ContainerVisualStyle { }
    public class ChartLegendVisualStyles { public ChartLegendVisualStyle Default { get; } = new ChartLegendVisualStyle(); }
    public class ScrollBarVisualStyle
    {
        public Color ThumbColor { get; set; }
        public Background ArrowBackground { get; set; }
        public Background ThumbBackground { get; set; }
    }
    public class ScrollBarVisualStyles
    {
        public ScrollBarVisualStyle Default { get; } = new ScrollBarVisualStyle();
        public ScrollBarVisualStyle MouseOver { get; } = new ScrollBarVisualStyle();
        public ScrollBarVisualStyle SelectedMouseOver { get; } = new ScrollBarVisualStyle();
    }
    public class GridLinesVisualStyle { public Color LineColor { get; set; } = Color.Gainsboro; }
    public class MarkerVisualStyle
    {
        public Background Background { get; set; }
        public Size Size { get; set; }
        public PointMarkerType Type { get; set; }
    }
    public class ChartSeriesVisualStyle { public MarkerVisualStyle MarkerHighlightVisualStyle { get; } = new MarkerVisualStyle(); }
    public class CrosshairVisualStyle { public Background Background { get; set; } }
}

namespace DevComponents.DotNetBar.Charts
{
    public enum AutoSizeMode { NotSet, None, Container }
    public enum AxisAlignment { NotSet, Near, Far }
    public enum ChartLineAreaDisplayMode { NotSet, None, Area, Step, WithMarkers }
    public enum CrosshairLabelMode { NotSet, EachSeries, NearestSeries }
    public enum DateTimeUnits { Milliseconds, Seconds, Minutes, Hours, Days, Months, Years }
    public enum Direction { NotSet, LeftToRight, TopToBottom }
    public enum PaletteGroup { NotSet, Office, Random1, Custom }
    public enum Placement { NotSet, Inside, Outside }
    public enum PointMarkerType { NotSet, Ellipse, Rectangle, Triangle }
    public enum SeriesType { Point, Line, Area, Bar, VerticalBar, HorizontalBar, Pie, Donut }
    public enum XyAlignment { NotSet, Top, Bottom, Left, Right }

    /// <summary>Collection that asks its chart to redraw when it changes.</summary>
    public class ChartItemCollection<T> : Collection<T>
    {
        internal Action Changed;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); if (item is ChartElement e) e.Changed = Changed; Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
    }

    public abstract class ChartElement
    {
        private Action changed;
        internal virtual Action Changed { get { return changed; } set { changed = value; } }
        public string Name { get; set; }
        protected void Redraw() => changed?.Invoke();
    }

    public class SeriesPoint
    {
        public SeriesPoint() { }
        public SeriesPoint(object valueX, params object[] valueY) { ValueX = valueX; ValueY = valueY; }
        public object ValueX { get; set; }
        public object[] ValueY { get; set; }
        internal double Y => ValueY != null && ValueY.Length > 0 ? ToDouble(ValueY[0]) : double.NaN;
        internal static double ToDouble(object o)
        {
            if (o == null) return double.NaN;
            if (o is DateTime d) return d.ToOADate();
            if (o is TimeSpan t) return t.TotalSeconds;
            try { return Convert.ToDouble(o, CultureInfo.CurrentCulture); } catch { return double.NaN; }
        }
    }

    public class PieSeriesPoint : SeriesPoint
    {
        public PieSeriesPoint() { }
        public PieSeriesPoint(object valueX, object valueY) : base(valueX, valueY) { }
        public string Name { get; set; }
        public string LegendText { get; set; }
        public string OuterSliceLabel { get; set; }
    }

    public class ChartLegendItem
    {
        private CheckState checkState = CheckState.Checked;
        internal Action Changed;
        public string Name { get; set; }
        public CheckState CheckState { get { return checkState; } set { checkState = value; Changed?.Invoke(); } }
    }

    public class ChartSeries : ChartElement
    {
        public ChartSeries() { SeriesPoints.Changed = Redraw; LegendItem.Changed = Redraw; }
        public SeriesType SeriesType { get; set; } = SeriesType.Line;
        public ChartItemCollection<SeriesPoint> SeriesPoints { get; } = new ChartItemCollection<SeriesPoint>();
        public ChartLineAreaDisplayMode ChartLineAreaDisplayMode { get; set; }
        public Tbool CrosshairHighlightPoints { get; set; }
        public object EmptyValues { get; set; }
        public bool ShowInLegend { get; set; } = true;
        internal ChartLegendItem LegendItem { get; } = new ChartLegendItem();
        internal override Action Changed { get { return base.Changed; } set { base.Changed = value; SeriesPoints.Changed = value; LegendItem.Changed = value; } }
    }

    public class PieSeries : ChartElement
    {
        public SeriesType SeriesType { get; set; } = SeriesType.Pie;
        public ChartItemCollection<PieSeriesPoint> SeriesPoints { get; } = new ChartItemCollection<PieSeriesPoint>();
        public Color[] CustomPalette { get; set; }
        public PaletteGroup PaletteGroup { get; set; }
        public bool ShowInLegend { get; set; } = true;
        internal override Action Changed { get { return base.Changed; } set { base.Changed = value; SeriesPoints.Changed = value; } }
    }

    public class ChartTitle : ChartElement
    {
        private string text;
        public string Text { get { return text; } set { text = value; Redraw(); } }
        public XyAlignment XyAlignment { get; set; } = XyAlignment.Top;
        public ContainerVisualStyle ChartTitleVisualStyle { get; } = new ContainerVisualStyle();
    }

    public class ChartLegend
    {
        private bool visible = true;
        internal Action Changed;
        internal Func<IEnumerable<ChartLegendItem>> Items = Enumerable.Empty<ChartLegendItem>;
        public bool AlignVerticalItems { get; set; }
        public Alignment Alignment { get; set; }
        public ChartLegendVisualStyles ChartLegendVisualStyles { get; } = new ChartLegendVisualStyles();
        public Direction Direction { get; set; }
        public double MaxHorizontalPct { get; set; }
        public Placement Placement { get; set; }
        public bool ShowCheckBoxes { get; set; }
        public bool ShowPieRingsInLegend { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(); } }
        private List<ChartLegendItem> laidOut = new List<ChartLegendItem>();
        /// <summary>
        /// One item per series shown in the legend, named like the series, as the legend was last laid out: series
        /// added or removed since show in it when the chart is painted next.
        /// </summary>
        public IEnumerable<ChartLegendItem> LegendItems => laidOut;
        internal void LayOut() { laidOut = Items().ToList(); }
    }

    public class GridLines
    {
        public GridLinesVisualStyle GridLinesVisualStyle { get; } = new GridLinesVisualStyle();
        public bool Visible { get; set; } = true;
    }
    public class TickmarkSettings { public bool Visible { get; set; } = true; }
    public class AxisTitle { public object Name { get; set; } public string Text { get; set; } }

    public class ChartAxis
    {
        public AxisAlignment AxisAlignment { get; set; }
        public DateTimeUnits DateTimeUnits { get; set; }
        public GridLines MajorGridLines { get; } = new GridLines();
        public GridLines MinorGridLines { get; } = new GridLines();
        public TickmarkSettings MinorTickmarks { get; } = new TickmarkSettings();
        public AxisTitle Title { get; } = new AxisTitle();
        public int MinGridInterval { get; set; }
        public bool UseAutoMinGridInterval { get; set; } = true;
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        /// <summary>Size of the axis' drawing area at the last paint.</summary>
        public Size Size { get; internal set; }
    }

    public class ScrollBarInfo { public ScrollBarVisualStyles ScrollBarVisualStyles { get; } = new ScrollBarVisualStyles(); }
    public class ChartCrosshair
    {
        public CrosshairLabelMode CrosshairLabelMode { get; set; }
        public CrosshairVisualStyle CrosshairVisualStyle { get; } = new CrosshairVisualStyle();
        public bool HighlightPoints { get; set; }
        public bool ShowCrosshairLabels { get; set; }
        public bool ShowValueXLabels { get; set; }
        public bool ShowValueXLine { get; set; }
        public bool ShowValueYLabels { get; set; }
        public bool ShowValueYLine { get; set; }
    }
    public class SubSliceVisualLayout
    {
        public string InnerSliceLabel { get; set; }
        public SliceLabelDisplayMode SliceLabelDisplayMode { get; set; }
    }

    /// <summary>Base of ChartXy and PieChart: titles, legend and styles.</summary>
    public abstract class ChartContainer : ChartElement
    {
        protected ChartContainer() { Titles.Changed = Redraw; Legend = new ChartLegend(); }
        private ChartLegend legend;
        public ChartItemCollection<ChartTitle> Titles { get; } = new ChartItemCollection<ChartTitle>();
        public ChartLegend Legend { get { return legend; } set { legend = value ?? new ChartLegend(); legend.Changed = Redraw; legend.Items = LegendEntries; } }
        public ContainerVisualStyle ChartVisualStyle { get; } = new ContainerVisualStyle();
        public ContainerVisualStyles ContainerVisualStyles { get; } = new ContainerVisualStyles();
        public bool Visible { get; set; } = true;
        internal abstract IEnumerable<ChartLegendItem> LegendEntries();
        internal override Action Changed { get { return base.Changed; } set { base.Changed = value; Titles.Changed = value; if (legend != null) legend.Changed = value; SetChanged(value); } }
        internal abstract void SetChanged(Action value);
        internal abstract void Paint(Graphics g, Rectangle r, Font font, Color fore);

        internal static readonly Color[] Palette = { Color.FromArgb(68, 114, 196), Color.FromArgb(237, 125, 49), Color.FromArgb(165, 165, 165), Color.FromArgb(255, 192, 0), Color.FromArgb(91, 155, 213), Color.FromArgb(112, 173, 71), Color.FromArgb(38, 68, 120), Color.FromArgb(158, 72, 14) };
        /// <summary>The colour the chart gives its n-th series.</summary>
        public Color GetPaletteColor(int index) => Palette[((index % Palette.Length) + Palette.Length) % Palette.Length];

        protected Rectangle PaintFrame(Graphics g, Rectangle r, Font font, Color fore, IList<(string text, Color color)> legendEntries)
        {
            Legend.LayOut();
            var bg = ChartVisualStyle.Background?.Color1 ?? ContainerVisualStyles.Default.Background?.Color1 ?? Color.Empty;
            if (!bg.IsEmpty) using (var b = new SolidBrush(bg)) g.FillRectangle(b, r);
            var border = ContainerVisualStyles.Default.BorderColor;
            if (border != null) using (var p = new Pen(border.Top)) g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
            r.Inflate(-4, -4);
            foreach (var t in Titles.Where(t => !string.IsNullOrEmpty(t.Text)))
            {
                var f = t.ChartTitleVisualStyle.Font ?? font;
                int h = TextRenderer.MeasureText(g, t.Text, f).Height + 2;
                var tc = t.ChartTitleVisualStyle.TextColor.IsEmpty ? fore : t.ChartTitleVisualStyle.TextColor;
                TextRenderer.DrawText(g, t.Text, f, new Rectangle(r.X, t.XyAlignment == XyAlignment.Bottom ? r.Bottom - h : r.Y, r.Width, h), tc, TextFormatFlags.HorizontalCenter);
                if (t.XyAlignment == XyAlignment.Bottom) r.Height -= h; else { r.Y += h; r.Height -= h; }
            }
            if (Legend.Visible && legendEntries.Count > 0)
            {
                int w = Math.Min(r.Width / 2, legendEntries.Max(e => TextRenderer.MeasureText(g, e.text ?? "", font).Width) + 22), y = r.Y + 2;
                var lr = new Rectangle(r.Right - w, r.Y, w, Math.Min(r.Height, legendEntries.Count * (font.Height + 2) + 4));
                var lbg = Legend.ChartLegendVisualStyles.Default.Background?.Color1 ?? Color.Empty;
                if (!lbg.IsEmpty) using (var b = new SolidBrush(lbg)) g.FillRectangle(b, lr);
                foreach (var e in legendEntries)
                {
                    using (var b = new SolidBrush(e.color)) g.FillRectangle(b, lr.X + 4, y + 2, 10, font.Height - 4);
                    TextRenderer.DrawText(g, e.text, font, new Point(lr.X + 18, y), fore);
                    y += font.Height + 2;
                }
                r.Width -= w + 4;
            }
            return r;
        }
    }

    /// <summary>X/Y chart: series drawn as lines, areas or bars over a common scale; non-numeric X values are categories.</summary>
    public class ChartXy : ChartContainer
    {
        public ChartXy() { ChartSeries.Changed = Redraw; }
        public ChartAxis AxisX { get; } = new ChartAxis();
        public ChartAxis AxisY { get; } = new ChartAxis();
        public ChartItemCollection<ChartSeries> ChartSeries { get; } = new ChartItemCollection<ChartSeries>();
        public ChartCrosshair ChartCrosshair { get; } = new ChartCrosshair();
        public ChartSeriesVisualStyle ChartSeriesVisualStyle { get; } = new ChartSeriesVisualStyle();
        public Tbool BarShadingEnabled { get; set; }
        public bool EnablePanning { get; set; }
        public ScrollBarInfo HScrollBar { get; } = new ScrollBarInfo();
        public ScrollBarInfo VScrollBar { get; } = new ScrollBarInfo();
        public int HScrollBarHeight { get; set; }
        public bool HScrollBarVisible { get; set; }
        public int VScrollBarWidth { get; set; }
        public bool VScrollBarVisible { get; set; }
        public Size MinContentSize { get; set; }
        internal override void SetChanged(Action value) => ChartSeries.Changed = value;
        internal override IEnumerable<ChartLegendItem> LegendEntries()
        {
            foreach (var s in ChartSeries.Where(s => s.ShowInLegend)) { s.LegendItem.Name = s.Name; yield return s.LegendItem; }
        }
        private bool Shown(ChartSeries s) => s.LegendItem.CheckState != CheckState.Unchecked;

        internal override void Paint(Graphics g, Rectangle r, Font font, Color fore)
        {
            var entries = ChartSeries.Select((s, i) => (s, i)).Where(x => x.s.ShowInLegend).Select(x => (x.s.Name, GetPaletteColor(x.i))).ToList();
            r = PaintFrame(g, r, font, fore, entries);
            var shown = ChartSeries.Where(Shown).ToList();
            var pts = shown.SelectMany(s => s.SeriesPoints).Where(p => !double.IsNaN(p.Y)).ToList();
            var plot = new Rectangle(r.X + 40, r.Y + 4, Math.Max(1, r.Width - 48), Math.Max(1, r.Height - 24));
            AxisX.Size = new Size(plot.Width, 20); AxisY.Size = new Size(40, plot.Height);
            bool categorical = pts.Any(p => double.IsNaN(SeriesPoint.ToDouble(p.ValueX)) || p.ValueX is string);
            var categories = categorical ? pts.Select(p => Convert.ToString(p.ValueX)).Distinct().ToList() : null;
            double X(SeriesPoint p) => categorical ? categories.IndexOf(Convert.ToString(p.ValueX)) : SeriesPoint.ToDouble(p.ValueX);
            double ymin = Math.Min(0, pts.Count > 0 ? pts.Min(p => p.Y) : 0), ymax = pts.Count > 0 ? pts.Max(p => p.Y) : 1;
            if (AxisY.MinValue != null) ymin = SeriesPoint.ToDouble(AxisY.MinValue);
            if (AxisY.MaxValue != null) ymax = SeriesPoint.ToDouble(AxisY.MaxValue);
            if (ymax <= ymin) ymax = ymin + 1;
            double xmin = categorical ? -0.5 : pts.Count > 0 ? pts.Min(X) : 0, xmax = categorical ? categories.Count - 0.5 : pts.Count > 0 ? pts.Max(X) : 1;
            if (xmax <= xmin) { xmin -= 0.5; xmax += 0.5; }
            float PX(double x) => (float)(plot.X + (x - xmin) / (xmax - xmin) * plot.Width);
            float PY(double y) => (float)(plot.Bottom - (y - ymin) / (ymax - ymin) * plot.Height);
            using (var grid = new Pen(AxisY.MajorGridLines.GridLinesVisualStyle.LineColor))
                for (int i = 0; i <= 4; i++)
                {
                    double v = ymin + (ymax - ymin) * i / 4;
                    g.DrawLine(grid, plot.X, PY(v), plot.Right, PY(v));
                    TextRenderer.DrawText(g, v.ToString("0.##"), font, new Rectangle(r.X, (int)PY(v) - font.Height / 2, 38, font.Height), fore, TextFormatFlags.Right);
                }
            g.DrawRectangle(Pens.Gray, plot);
            if (categorical)
                for (int i = 0; i < categories.Count; i++)
                    TextRenderer.DrawText(g, categories[i], font, new Rectangle((int)PX(i - 0.5), plot.Bottom + 2, Math.Max(1, (int)(PX(i + 0.5) - PX(i - 0.5))), font.Height), fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            var bars = shown.Where(s => s.SeriesType == SeriesType.Bar || s.SeriesType == SeriesType.VerticalBar || s.SeriesType == SeriesType.HorizontalBar).ToList();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var s in shown)
            {
                var color = GetPaletteColor(ChartSeries.IndexOf(s));
                var points = s.SeriesPoints.Where(p => !double.IsNaN(p.Y)).OrderBy(X).Select(p => new PointF(PX(X(p)), PY(p.Y))).ToArray();
                if (points.Length == 0) continue;
                if (bars.Contains(s))
                {
                    float slot = (float)(plot.Width / Math.Max(1, xmax - xmin)) * 0.8f, w = slot / bars.Count, off = -slot / 2 + bars.IndexOf(s) * w;
                    using (var b = new SolidBrush(color)) foreach (var p in points) g.FillRectangle(b, p.X + off, Math.Min(p.Y, PY(0)), Math.Max(1, w - 1), Math.Abs(PY(0) - p.Y));
                }
                else if (s.SeriesType == SeriesType.Area || s.ChartLineAreaDisplayMode == ChartLineAreaDisplayMode.Area)
                {
                    var poly = new[] { new PointF(points[0].X, PY(Math.Max(ymin, 0))) }.Concat(points).Concat(new[] { new PointF(points[points.Length - 1].X, PY(Math.Max(ymin, 0))) }).ToArray();
                    using (var b = new SolidBrush(Color.FromArgb(128, color))) g.FillPolygon(b, poly);
                    using (var p = new Pen(color, 1.5f)) if (points.Length > 1) g.DrawLines(p, points);
                }
                else using (var p = new Pen(color, 1.5f))
                {
                    if (points.Length > 1) g.DrawLines(p, points);
                    if (points.Length == 1 || s.ChartLineAreaDisplayMode == ChartLineAreaDisplayMode.WithMarkers || s.SeriesType == SeriesType.Point)
                        foreach (var pt in points) g.DrawEllipse(p, pt.X - 2, pt.Y - 2, 4, 4);
                }
            }
        }
    }

    /// <summary>Pie or donut: each series' points as slices, in the series' custom palette when set.</summary>
    public class PieChart : ChartContainer
    {
        public PieChart() { ChartSeries.Changed = Redraw; }
        public ChartItemCollection<PieSeries> ChartSeries { get; } = new ChartItemCollection<PieSeries>();
        public AutoSizeMode AutoSizeMode { get; set; }
        public bool IsExploded { get; set; }
        public int MinOuterRadius { get; set; }
        public int OuterRadius { get; set; }
        public SubSliceVisualLayout SubSliceVisualLayout { get; } = new SubSliceVisualLayout();
        internal override void SetChanged(Action value) => ChartSeries.Changed = value;
        internal override IEnumerable<ChartLegendItem> LegendEntries() => ChartSeries.SelectMany(s => s.SeriesPoints).Select(p => new ChartLegendItem { Name = p.LegendText ?? Convert.ToString(p.ValueX) });
        private Color SliceColor(PieSeries s, int i) => s.CustomPalette != null && s.CustomPalette.Length > 0 ? s.CustomPalette[i % s.CustomPalette.Length] : GetPaletteColor(i);

        internal override void Paint(Graphics g, Rectangle r, Font font, Color fore)
        {
            var entries = ChartSeries.Where(s => s.ShowInLegend).SelectMany(s => s.SeriesPoints.Select((p, i) => (p.LegendText ?? Convert.ToString(p.ValueX), SliceColor(s, i)))).ToList();
            r = PaintFrame(g, r, font, fore, entries);
            int d = Math.Max(1, Math.Min(r.Width, r.Height) - 8);
            if (OuterRadius > 0) d = Math.Min(d, OuterRadius * 2);
            var pie = new Rectangle(r.X + (r.Width - d) / 2, r.Y + (r.Height - d) / 2, d, d);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var s in ChartSeries)
            {
                double sum = s.SeriesPoints.Where(p => p.Y > 0).Sum(p => p.Y), angle = -90;
                if (sum <= 0) continue;
                for (int i = 0; i < s.SeriesPoints.Count; i++)
                {
                    var p = s.SeriesPoints[i];
                    if (!(p.Y > 0)) continue;
                    float sweep = (float)(p.Y / sum * 360);
                    using (var b = new SolidBrush(SliceColor(s, i))) g.FillPie(b, pie, (float)angle, sweep);
                    angle += sweep;
                }
                if (s.SeriesType == SeriesType.Donut) { var hole = Rectangle.Inflate(pie, -d / 4, -d / 4); using (var b = new SolidBrush(ChartVisualStyle.Background?.Color1 is Color c && !c.IsEmpty ? c : SystemColors.Window)) g.FillEllipse(b, hole); }
            }
            if (!string.IsNullOrEmpty(SubSliceVisualLayout.InnerSliceLabel) && SubSliceVisualLayout.InnerSliceLabel.IndexOf('{') < 0)
                TextRenderer.DrawText(g, SubSliceVisualLayout.InnerSliceLabel, font, pie, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class ChartPanelLegend { public bool Visible { get; set; } }
    public class ChartPanel
    {
        public ChartItemCollection<ChartContainer> ChartContainers { get; } = new ChartItemCollection<ChartContainer>();
        public bool EnablePanning { get; set; }
        public bool HScrollBarVisible { get; set; }
        public bool VScrollBarVisible { get; set; }
        public ChartPanelLegend Legend { get; } = new ChartPanelLegend();
        public string Name { get; set; }
    }
    public class DefaultVisualStyles
    {
        public ScrollBarVisualStyles HScrollBarVisualStyles { get; } = new ScrollBarVisualStyles();
        public ScrollBarVisualStyles VScrollBarVisualStyles { get; } = new ScrollBarVisualStyles();
    }

    /// <summary>The chart control: its panel's containers side by side, redrawn when a container, series or point changes.</summary>
    public class ChartControl : Control, System.ComponentModel.ISupportInitialize
    {
        public ChartControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            ChartPanel.ChartContainers.Changed = Redraw;
        }
        public ChartPanel ChartPanel { get; } = new ChartPanel();
        private void Redraw() { if (!IsHandleCreated) return; if (InvokeRequired) BeginInvoke(new Action(Redraw)); else Invalidate(); }
        public DefaultVisualStyles DefaultVisualStyles { get; } = new DefaultVisualStyles();
        public string LicenseKey { get; set; }
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() => Redraw();
        /// <summary>The panel's first X/Y chart (made when there is none).</summary>
        public ChartXy ChartXy => First<ChartXy>();
        /// <summary>The panel's first pie chart (made when there is none).</summary>
        public PieChart PieChart => First<PieChart>();
        private T First<T>() where T : ChartContainer, new()
        {
            var c = ChartPanel.ChartContainers.OfType<T>().FirstOrDefault();
            if (c == null) ChartPanel.ChartContainers.Add(c = new T());
            return c;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            var list = ChartPanel.ChartContainers.Where(c => c.Visible).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                int w = Width / list.Count;
                list[i].Paint(e.Graphics, new Rectangle(i * w, 0, w, Height), Font, ForeColor);
            }
            base.OnPaint(e);
        }
    }
}

// Namespaces the project imports without using a type from them.
namespace DevComponents.DotNetBar.Charts.CustomSeries { internal class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Charts.Drawing { internal class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Charts.ExtendedOptions { internal class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Charts.Theme { internal class NamespaceMarker { } }
