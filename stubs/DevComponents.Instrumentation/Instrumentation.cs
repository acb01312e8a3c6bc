// Stand-in for DevComponents Instrumentation (outside code no registry serves): a gauge renderer that keeps its scales,
// pointers, sections and items with the values set and draws them plainly (dial with needle, numeric read-outs, texts,
// images). Locations and sizes of items are fractions of the control (Location is the item's centre).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.Instrumentation
{
    public enum GaugeFrameStyle { None, Circular, Rectangular }
    public enum NumericIndicatorStyle { Mechanical, Digital7Segment, Digital16Segment }
    public enum PointerStyle { Needle, Bar, Marker }

    public class GradientFillColor
    {
        public GradientFillColor() { }
        public GradientFillColor(Color color1, Color color2) { Color1 = color1; Color2 = color2; }
        public Color Color1 { get; set; } = Color.Empty;
        public Color Color2 { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public int BorderWidth { get; set; }
        internal void Fill(Graphics g, RectangleF r, bool ellipse)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            if (!Color1.IsEmpty && Color1.A > 0)
                using (var b = new LinearGradientBrush(r, Color1, Color2.IsEmpty ? Color1 : Color2, 90f))
                    if (ellipse) g.FillEllipse(b, r); else g.FillRectangle(b, r);
            if (BorderWidth > 0 && !BorderColor.IsEmpty)
                using (var p = new Pen(BorderColor, BorderWidth)) if (ellipse) g.DrawEllipse(p, r); else g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
        }
    }

    /// <summary>Collection that asks its gauge to redraw when it changes.</summary>
    public class GaugeCollection<T> : Collection<T> where T : GaugeElement
    {
        internal Action Changed;
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
        public T this[string name] => this.FirstOrDefault(i => i.Name == name);
        protected override void InsertItem(int index, T item) { item.Changed = Changed; base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public abstract class GaugeElement
    {
        private Action changed;
        internal virtual Action Changed { get { return changed; } set { changed = value; } }
        public string Name { get; set; }
        protected void Redraw() => changed?.Invoke();
    }

    public class GaugePin : GaugeElement { }
    public class GaugeTickMark { public double Interval { get; set; } }
    public class GaugeCustomLabel : GaugeElement { public string Text { get; set; } public double Value { get; set; } }

    public class GaugePointer : GaugeElement
    {
        private double value;
        public double Value { get { return value; } set { this.value = value; Redraw(); } }
        public GradientFillColor CapFillColor { get; } = new GradientFillColor();
        public GradientFillColor FillColor { get; } = new GradientFillColor();
        public float Length { get; set; } = 0.36f;
        public PointerStyle Style { get; set; }
    }

    public class GaugeSection : GaugeElement
    {
        public GradientFillColor FillColor { get; } = new GradientFillColor();
        public double? StartValue { get; set; }
        public double? EndValue { get; set; }
    }

    /// <summary>A dial from MinValue to MaxValue over 270 degrees, with ticks, its sections as a coloured band and its pointers.</summary>
    public class GaugeCircularScale : GaugeElement
    {
        private double min, max = 100;
        public GaugeCircularScale() { Pointers.Changed = Redraw; Sections.Changed = Redraw; }
        public double MinValue { get { return min; } set { min = value; Redraw(); } }
        public double MaxValue { get { return max; } set { max = value; Redraw(); } }
        public GaugePin MaxPin { get; } = new GaugePin();
        public GaugePin MinPin { get; } = new GaugePin();
        public GaugeTickMark MajorTickMarks { get; } = new GaugeTickMark { Interval = 10 };
        public GaugeTickMark MinorTickMarks { get; } = new GaugeTickMark { Interval = 2 };
        public GaugeCollection<GaugePointer> Pointers { get; } = new GaugeCollection<GaugePointer>();
        public GaugeCollection<GaugeSection> Sections { get; } = new GaugeCollection<GaugeSection>();
        internal override Action Changed { get { return base.Changed; } set { base.Changed = value; Pointers.Changed = value; Sections.Changed = value; } }

        private float Angle(double v) => (float)(135 + 270 * (Math.Max(min, Math.Min(max, v)) - min) / (max > min ? max - min : 1));
        internal void Paint(Graphics g, RectangleF r, Font font, Color fore)
        {
            float cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2, rad = Math.Min(r.Width, r.Height) * 0.40f;
            foreach (var s in Sections)
                using (var p = new Pen(s.FillColor.Color1.IsEmpty ? Color.Gray : s.FillColor.Color1, rad * 0.08f))
                {
                    float a0 = Angle(s.StartValue ?? min), a1 = Angle(s.EndValue ?? max);
                    g.DrawArc(p, cx - rad, cy - rad, rad * 2, rad * 2, a0, Math.Max(0.5f, a1 - a0));
                }
            double major = MajorTickMarks.Interval > 0 && (max - min) / MajorTickMarks.Interval <= 50 ? MajorTickMarks.Interval : (max - min) / 5;
            if (major > 0)
                for (double v = min; v <= max + major / 1000; v += major)
                {
                    double a = Angle(v) * Math.PI / 180;
                    float cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
                    g.DrawLine(Pens.DimGray, cx + cos * rad * 0.88f, cy + sin * rad * 0.88f, cx + cos * rad, cy + sin * rad);
                    var label = v.ToString("0.##");
                    var size = g.MeasureString(label, font);
                    g.DrawString(label, font, Brushes.DimGray, cx + cos * rad * 0.72f - size.Width / 2, cy + sin * rad * 0.72f - size.Height / 2);
                }
            foreach (var p in Pointers)
            {
                double a = Angle(p.Value) * Math.PI / 180;
                float len = Math.Min(r.Width, r.Height) * p.Length;
                using (var pen = new Pen(p.FillColor.Color2.IsEmpty ? fore : p.FillColor.Color2, 3) { EndCap = LineCap.Triangle })
                    g.DrawLine(pen, cx, cy, cx + (float)Math.Cos(a) * len, cy + (float)Math.Sin(a) * len);
                p.CapFillColor.Fill(g, new RectangleF(cx - 6, cy - 6, 12, 12), true);
            }
        }
    }

    /// <summary>Base of the items placed on a gauge: centre and size as fractions of the control.</summary>
    public abstract class GaugeItem : GaugeElement
    {
        public PointF Location { get; set; } = new PointF(0.5f, 0.5f);
        public SizeF Size { get; set; } = new SizeF(0.3f, 0.15f);
        internal RectangleF Bounds(RectangleF r) => new RectangleF(r.X + r.Width * (Location.X - Size.Width / 2), r.Y + r.Height * (Location.Y - Size.Height / 2), r.Width * Size.Width, r.Height * Size.Height);
        internal abstract void Paint(Graphics g, RectangleF r, Font font, Color fore);
    }

    public abstract class GaugeIndicator : GaugeItem
    {
        private double value;
        public double MinValue { get; set; } = double.MinValue;
        public double MaxValue { get; set; } = double.MaxValue;
        public double Value { get { return value; } set { this.value = value; Redraw(); } }
    }

    /// <summary>Digital read-out of Value (FormatString or NumberOfDecimals), clamped to MinValue..MaxValue.</summary>
    public class NumericIndicator : GaugeIndicator
    {
        public GradientFillColor BackColor { get; } = new GradientFillColor();
        public Color DecimalColor { get; set; }
        public Color DecimalDimColor { get; set; }
        public Color DigitColor { get; set; } = Color.Black;
        public Color DigitDimColor { get; set; }
        public string FormatString { get; set; }
        public int NumberOfDecimals { get; set; }
        public int NumberOfDigits { get; set; } = 5;
        public NumericIndicatorStyle Style { get; set; }
        /// <summary>The text the indicator shows.</summary>
        public string DisplayText => Math.Max(MinValue, Math.Min(MaxValue, Value)).ToString(string.IsNullOrEmpty(FormatString) ? "F" + NumberOfDecimals : FormatString);
        internal override void Paint(Graphics g, RectangleF r, Font font, Color fore)
        {
            var b = Bounds(r);
            BackColor.Fill(g, b, false);
            var text = DisplayText;
            using (var f = new Font(FontFamily.GenericMonospace, Math.Max(6f, Math.Min(b.Height * 0.6f, b.Width / Math.Max(1, Math.Max(text.Length, NumberOfDigits)) * 1.5f)), FontStyle.Bold, GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(DigitColor.IsEmpty ? fore : DigitColor))
                g.DrawString(text, f, brush, b, new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
        }
    }

    public class GaugeText : GaugeItem
    {
        private string text;
        public string Text { get { return text; } set { text = value; Redraw(); } }
        public Font Font { get; set; }
        public GradientFillColor BackColor { get; } = new GradientFillColor();
        internal override void Paint(Graphics g, RectangleF r, Font font, Color fore)
        {
            var b = Bounds(r);
            BackColor.Fill(g, b, false);
            using (var brush = new SolidBrush(fore)) g.DrawString(text ?? "", Font ?? font, brush, b, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
        }
    }

    public class GaugeImage : GaugeItem
    {
        public Image Image { get; set; }
        public bool AutoFit { get; set; }
        internal override void Paint(Graphics g, RectangleF r, Font font, Color fore) { if (Image != null) g.DrawImage(Image, Bounds(r)); }
    }

    public class GaugeFrame
    {
        public GradientFillColor BackColor { get; set; } = new GradientFillColor();
        public GradientFillColor FrameColor { get; set; } = new GradientFillColor();
        public GaugeFrameStyle Style { get; set; } = GaugeFrameStyle.Rectangular;
    }

    /// <summary>The gauge control: frame, circular scales and items, redrawn when a value changes.</summary>
    public class GaugeControl : Control, System.ComponentModel.ISupportInitialize
    {
        public GaugeControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            CircularScales.Changed = Redraw; GaugeItems.Changed = Redraw;
        }
        public GaugeCollection<GaugeCircularScale> CircularScales { get; } = new GaugeCollection<GaugeCircularScale>();
        public GaugeCollection<GaugeItem> GaugeItems { get; } = new GaugeCollection<GaugeItem>();
        public GaugeFrame Frame { get; } = new GaugeFrame();
        public string LicenseKey { get; set; }
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() => Redraw();
        private void Redraw() { if (!IsHandleCreated) return; if (InvokeRequired) BeginInvoke(new Action(Redraw)); else Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var r = new RectangleF(1, 1, Width - 3, Height - 3);
            bool round = Frame.Style == GaugeFrameStyle.Circular;
            Frame.FrameColor.Fill(g, r, round);
            var inner = RectangleF.Inflate(r, -4, -4);
            Frame.BackColor.Fill(g, inner, round);
            foreach (var s in CircularScales) s.Paint(g, inner, Font, ForeColor);
            foreach (var i in GaugeItems) i.Paint(g, inner, Font, ForeColor);
            base.OnPaint(e);
        }
    }
}

// Namespaces the project imports without using a type from them.
namespace DevComponents.Instrumentation.Gauges { internal class NamespaceMarker { } }
namespace DevComponents.Instrumentation.Marks { internal class NamespaceMarker { } }
namespace DevComponents.Instrumentation.Marks.Aspects { internal class NamespaceMarker { } }
namespace DevComponents.Instrumentation.Marks.WindowsForm { internal class NamespaceMarker { } }
namespace DevComponents.Instrumentation.Metrics { internal class NamespaceMarker { } }
