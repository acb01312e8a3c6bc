/*
 * Draws a flat progress bar by hand: in the default style the filled width is proportional to
 * Value over Maximum, and in Marquee style a block slides across based on elapsed Stopwatch time.
 * A timer created in the constructor ticks every 10 ms and repaints only while Style is Marquee,
 * so each OnPaint recomputes the block position from the clock rather than from a stored counter.
 * Property setters repaint only when a value actually changes. Optional status text is centred and
 * cut short with an ellipsis, and a border is drawn over everything.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public class PanProgressControl : Control
    {
        private Timer Timer { get; set; }
        public int TickIndex = 0;

        /// <summary>
        /// Stopwatch reading taken right after it starts; marquee positions are measured from this
        /// point.
        /// </summary>
        private long Start { get; set; }

        private Stopwatch SW { get; set; }

        public PanProgressControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;

            if (!DesignMode)
            {
                Timer = new Timer();
                Timer.Interval = 10; // 100fps
                Timer.Tick += Timer_Tick;
                Timer.Start();
            }

            SW = new Stopwatch();
            SW.Start();
            Start = SW.ElapsedMilliseconds;
        }

        /// <summary>
        /// Continuous style needs no periodic repaint because its setters already invalidate, so
        /// ticks only animate the marquee.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            if (Style == ProgressBarStyle.Marquee)
            {
                Invalidate();
            }
        }

        /// <summary>
        /// Timer may be null if it was never created; nulling it after disposal makes a repeated
        /// Dispose skip it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (Timer != null)
            {
                Timer.Stop();
                Timer.Dispose();
                Timer = null;
            }
        }

        /// <summary>
        /// Setting the same value again causes no repaint.
        /// </summary>
        private ProgressBarStyle _Style { get; set; }
        [Browsable(false)]
        [DefaultValue(ProgressBarStyle.Continuous)]
        public ProgressBarStyle Style { get { return _Style; } set { if (_Style != value) { _Style = value; Invalidate(); } } }

        private Int32 _Value { get; set; }
        [Browsable(false)]
        [DefaultValue(0)]
        public Int32 Value { get { return _Value; } set { if (_Value != value) { _Value = value; Invalidate(); } } }

        private Int32 _Minimum { get; set; }
        [Browsable(false)]
        [DefaultValue(0)]
        public Int32 Minimum { get { return _Minimum; } set { if (_Minimum != value) { _Minimum = value; Invalidate(); } } }

        private Int32 _Maximum { get; set; }
        [Browsable(false)]
        [DefaultValue(100)]
        public Int32 Maximum { get { return _Maximum; } set { if (_Maximum != value) { _Maximum = value; Invalidate(); } } }

        private String _StatusText { get; set; }
        [Browsable(false)]
        [DefaultValue(null)]
        public String StatusText { get { return _StatusText; } set { if (_StatusText != value) { _StatusText = value; Invalidate(); } } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Text is dark slate when enabled and grey when disabled; all brushes and the pen are
            // released at the end of each paint.
            using (Brush FontBrush = new SolidBrush(Enabled ? Color.FromArgb(38, 50, 56) : Color.FromArgb(97, 97, 97)))
            {
                using (Pen BorderPen = new Pen(Color.FromArgb(176, 190, 197)))
                {
                    using (Brush DisabledBrush = new SolidBrush(Color.FromArgb(207, 216, 220)))
                    {
                        using (Brush StandardBrush = new SolidBrush(Color.FromArgb(245, 245, 245)))
                        {
                            using (Brush ValueBrush = new SolidBrush(Color.FromArgb(179, 229, 252)))
                            {
                                if (Enabled)
                                {
                                    e.Graphics.FillRectangle(StandardBrush, ClientRectangle);
                                    switch (Style)
                                    {
                                        default:
                                            // The guard avoids dividing by zero. Multiplying
                                            // before dividing keeps integer precision: Value 30,
                                            // Width 200, Maximum 100 gives 30*200/100 = 60 px.
                                            if (Maximum > 0)
                                            {
                                                e.Graphics.FillRectangle(ValueBrush, new Rectangle(0, 0, Value * Width / Maximum, Height));
                                            }
                                            break;
                                        case ProgressBarStyle.Marquee:
                                            // Part advances by one every 50 ms and wraps after 120
                                            // steps, so one sweep lasts 6 seconds.
                                            Int32 Part = (Int32)(((SW.ElapsedMilliseconds - Start) / 50) % 120);
                                            // The block is a fifth of the width. With Width 200 it
                                            // is 40 px: Part 0 puts it at x -40 (hidden left),
                                            // Part 60 at 80, Part 119 at 198 (almost gone right).
                                            e.Graphics.FillRectangle(ValueBrush, new Rectangle((Part * Width / 100) - (Width / 5), 0, Width / 5, Height));
                                            break;
                                    }
                                }
                                else
                                {
                                    // A disabled control shows a flat fill with no progress or
                                    // marquee.
                                    e.Graphics.FillRectangle(DisabledBrush, ClientRectangle);
                                }
                                if (!String.IsNullOrWhiteSpace(StatusText))
                                {
                                    String Text = StatusText;

                                    Boolean MaxLengthReached = false;
                                    SizeF Size = e.Graphics.MeasureString(Text, Font);
                                    // Text gets a 10 px margin on each side, so it must fit in
                                    // Width - 20.
                                    if (Size.Width > Width - 20)
                                    {
                                        MaxLengthReached = true;
                                        // One character is removed per pass and the text is
                                        // re-measured with the ellipsis attached. The loop ends
                                        // once it fits or nothing but whitespace is left.
                                        while (Size.Width > Width - 20 && !String.IsNullOrWhiteSpace(Text))
                                        {
                                            Text = Text.Substring(0, Text.Length - 1);
                                            Size = e.Graphics.MeasureString(Text + "…", Font);
                                        }
                                    }
                                    // If truncation removed every visible character, no text is
                                    // drawn at all.
                                    if (!String.IsNullOrWhiteSpace(Text))
                                    {
                                        // Size now holds the measurement including the ellipsis,
                                        // so centring uses the drawn width. The box is Width - 20
                                        // wide, and the 10 passed with it matches the left margin.
                                        e.Graphics.DrawString(Text + (MaxLengthReached ? "…" : ""), Font, FontBrush, Valtevel.Extensions.ExtendedPoint.Add(Valtevel.Extensions.ExtendedSize.Center(new Size(Width - 20, Height), Size.ToSize()), 10, 0));
                                    }
                                }
                                // Drawn last so it lies over fill and text; Width - 1 and Height -
                                // 1 keep the one-pixel outline inside the client area.
                                e.Graphics.DrawRectangle(BorderPen, 0, 0, Width - 1, Height - 1);
                            }
                        }
                    }
                }
            }
        }
    }
}
