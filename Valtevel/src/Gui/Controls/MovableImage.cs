/*
 * Pans an image that is larger than the panel so the part shown follows the mouse. A 20 ms timer
 * polls the cursor, and while it is over the panel it stores the point in CursorPos, which
 * repaints. OnPaintBackground then shifts the image in proportion to where the cursor sits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public class MovableImage : Panel
    {
        private Timer timer;
        public Image Image { get; set; }

		private System.ComponentModel.IContainer components = null;
        public MovableImage()
        {
			InitializeComponent();
			DoubleBuffered = true;
		}

		/// <summary>
		/// Positions outside the client area are ignored, so the image stays where the cursor last
		/// left the panel.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
            Point localCp = PointToClient(Cursor.Position);
			if (ClientRectangle.Contains(localCp))
				CursorPos = localCp;
		}

        private Point _CursorPos { get; set; }
        private Point CursorPos
        {
            get { return _CursorPos; }
            set
            {
                // Repaints only on a real move, and never in the designer.
                if (_CursorPos != value && !DesignMode)
                {
                    _CursorPos = value;
                    Invalidate(true);
                }
            }
        }


        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (Image == null)
                return;
            int max_x = Image.Width - Width;
            int max_y = Image.Height - Height;
            // The offset scales the overflow by the cursor's share of the panel. For example, a
            // 400 px wide image in a 100 px panel gives max_x 300, and a cursor at X 50 gives x
            // 150.
            int x = max_x * CursorPos.X / Width;
            int y = max_y * CursorPos.Y / Height;
            e.Graphics.DrawImage(Image,-x,-y,Image.Width,Image.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 20;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// MovableImage
			// 
			this.Name = "MovableImage";
			this.ResumeLayout(false);

		}
        #endregion
    }
}
