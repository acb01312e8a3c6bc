/*
 * Fakes translucency: each paint first redraws, inside its own bounds, the parent and any visible
 * overlapping siblings lying beneath it. It then fills itself with BackColor at alpha Opacity.
 * Opacity ranges from 0 to 255 and repaints when changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public class TransparentPanel : Panel
    {
        /// <summary>
        /// Alpha of the tint; 127 is about half transparent.
        /// </summary>
        private Int32 _Opacity = 127;

        public TransparentPanel()
        {
            this.DoubleBuffered = true;
        }

        [DefaultValue(127)]
        public Int32 Opacity
        {
            get { return _Opacity; }

            set
            {

                if (_Opacity != value)
                {
                    // The range is checked only when the value differs, and an out-of-range value
                    // leaves the old opacity unchanged.
                    if ((value < 0) || (value > 255))
                        throw new ArgumentException("value must be between 0 and 255");

                    _Opacity = value;
                    this.Invalidate();
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var Parms = base.CreateParams;
                Parms.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return Parms;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // What a click handler changed beneath it shows at once.
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.PaintParentBackground(e);
            // With Opacity 127 and a white BackColor, the underlying image shows through at
            // roughly half strength.
            using (SolidBrush B = new SolidBrush(Color.FromArgb(_Opacity, this.BackColor)))
            {
                e.Graphics.FillRectangle(B, this.ClientRectangle);
            }
        }

        private void PaintParentBackground(PaintEventArgs e)
        {
            if (this.Parent != null)
            {
                // Bounds are in parent coordinates, so shifting by -X, -Y lines the parent's
                // drawing up with this control's origin.
                Rectangle Re = this.Bounds;

                // This is where the current control inside the parent starts drawing
                e.Graphics.TranslateTransform(-Re.X, -Re.Y);

                try
                {
                    using (PaintEventArgs pea = new PaintEventArgs(e.Graphics, Re))
                    {
                        // The clip limits the parent's painting to the area this control covers.
                        pea.Graphics.SetClip(Re);
                        this.InvokePaintBackground(this.Parent, pea);
                        this.InvokePaint(this.Parent, pea);
                    }
                    // The siblings beneath it (later in the parent's controls) show through as well.
                    for (int i = this.Parent.Controls.Count - 1; i > this.Parent.Controls.GetChildIndex(this); i--)
                    {
                        // Controls later in the parent's collection lie lower in the z-order, so
                        // walking down from the last index paints the lowest sibling first.
                        Control below = this.Parent.Controls[i];
                        // Hidden siblings and those not overlapping this panel add nothing and are
                        // skipped.
                        if (!below.Visible || !below.Bounds.IntersectsWith(Re))
                            continue;
                        // Combined with the earlier shift, this maps the sibling's own origin onto
                        // its place beneath the panel.
                        e.Graphics.TranslateTransform(below.Left, below.Top);
                        using (PaintEventArgs pea = new PaintEventArgs(e.Graphics, new Rectangle(Point.Empty, below.Size)))
                        {
                            this.InvokePaintBackground(below, pea);
                            this.InvokePaint(below, pea);
                        }
                        // Undoing the shift returns to parent-relative coordinates before the next
                        // sibling.
                        e.Graphics.TranslateTransform(-below.Left, -below.Top);
                    }
                }
                finally
                {
                    // Reset the graphic state back to what it was
                    e.Graphics.TranslateTransform(Re.X, Re.Y);
                }
            }
            else
            {
                // Without a parent there is nothing to show through, so the system control colour
                // serves as the base under the tint.
                e.Graphics.FillRectangle(SystemBrushes.Control, this.ClientRectangle);
            }
        }
    }
}
