using System.Drawing;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Controls
{
    /// <summary>
    /// A panel that draws a shadow of the given widths along its edges.
    /// </summary>
    public class ShadowPanel : Panel
    {
        public int ShadowTop { get; set; }
        public int ShadowBottom { get; set; }
        public int ShadowLeft { get; set; }
        public int ShadowRight { get; set; }

        public ShadowPanel()
        {
            this.DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(Color.FromArgb(60, Color.Black)))
            {
                e.Graphics.FillRectangle(brush, 0, 0, Width, ShadowTop);
                e.Graphics.FillRectangle(brush, 0, Height - ShadowBottom, Width, ShadowBottom);
                e.Graphics.FillRectangle(brush, 0, 0, ShadowLeft, Height);
                e.Graphics.FillRectangle(brush, Width - ShadowRight, 0, ShadowRight, Height);
            }
        }
    }
}
