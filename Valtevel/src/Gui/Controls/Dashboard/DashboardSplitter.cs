using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Valtevel.Gui.Controls.Dashboard
{
    public class DashboardSplitter : Splitter
    {
        public Control WidgetControl { get; set; }

        private Point StartLocation { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            StartLocation = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Resizing happens only on release, from the point stored at press; with any other Dock
        /// value nothing is resized.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (this.Dock == DockStyle.Right || this.Dock == DockStyle.Left)
            {
                // With Left docking the delta between press and release points adds straight to the width, so a drag
                // from X=2 to X=42 widens the panel by 40 and a leftward drag shrinks it; with Right docking it is subtracted.
                this.WidgetControl.Width += (this.Dock == DockStyle.Right ? -1 : 1) * (e.Location.X - StartLocation.X);

                // Only panels of the widget type are told of the resize.
                WidgetControl widget = WidgetControl as WidgetControl; if (widget != null) { widget.WidgetSizeChanged(false); }
            }
            else if (this.Dock == DockStyle.Bottom || this.Dock == DockStyle.Top)
            {
                this.WidgetControl.Height += (this.Dock == DockStyle.Bottom ? -1 : 1) * (e.Location.Y - StartLocation.Y);

                WidgetControl widget = WidgetControl as WidgetControl; if (widget != null) { widget.WidgetSizeChanged(false); }
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
