/*
 * Lets the user drag a rectangle over a frozen picture of the whole desktop and returns that
 * region as a bitmap. Snip captures the union of all monitors, shows this form borderless over it,
 * and reads Image after the modal loop ends. The mouse handlers and the paint handler share
 * startX, startY, endX and endY. Moving without a press keeps both corners on the cursor, a press
 * fixes the anchor, and a release crops through SetImage and closes the form. Painting draws the
 * selection, a zoomed loupe and a coordinate label placed to stay on the cursor's monitor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valtevel.Extensions;
using Valtevel.Tools;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Image = System.Drawing.Image;

namespace Valtevel.Gui.Forms.Input {
	public class SnippingForm : PanForm {
		/// <summary>
		/// Returns null when the form closes without a selection wider and taller than zero, for
		/// example after Escape, because only SetImage assigns Image.
		/// </summary>
		public static Image Snip() {
			Image img = null;
			using (SnippingForm snip = new SnippingForm()) {
				int MinX = Int32.MaxValue;
				int MinY = Int32.MaxValue;
				int MaxX = Int32.MinValue;
				int MaxY = Int32.MinValue;
				// Builds the bounding box of every monitor. For monitors at (0,0,1920,1080) and
				// (1920,0,1280,1024) the box is 3200×1080, and areas no monitor covers are
				// included.
				foreach (Screen s in Screen.AllScreens) {
					MinX = Math.Min(s.Bounds.Left, MinX);
					MinY = Math.Min(s.Bounds.Top, MinY);
					MaxX = Math.Max(s.Bounds.Right, MaxX);
					MaxY = Math.Max(s.Bounds.Bottom, MaxY);
				}
				Rectangle screens = new Rectangle(MinX, MinY, MaxX-MinX, MaxY-MinY);

				Bitmap bmp = new Bitmap(screens.Width, screens.Height);
				using (Graphics g = Graphics.FromImage(bmp)) {
					// Calls CopyFromScreen through the InvokeMethod extension, with the box's
					// top-left as the source and the bitmap origin as the destination.
					g.InvokeMethod("CopyFromScreen", screens.Left, screens.Top, 0, 0, bmp.Size);
				}

				snip.Size = new Size(screens.Width, screens.Height);

				snip.pictureBox.Image = bmp;
				snip.Cursor = Cursors.Cross;
				snip.WindowState = FormWindowState.Normal;
				// Screens keeps the box in screen coordinates; OnShown and the paint handler both
				// read it.
				snip.Screens = screens;

				snip.FormBorderStyle = FormBorderStyle.None;
				snip.ShowDialogDpiAwarePerMonitor();
				img = snip.Image;
			}
			return img;
		}

		#region DesignerVariables
		private PictureBox pictureBox;
		/// <summary>
		/// Corner coordinates in picture box client pixels; the R properties below normalise them
		/// so that dragging in any direction works.
		/// </summary>
		private int startX;
		private int startY;
		private int endX;
		private int endY;
		public Image Image { get; set; }
		public Rectangle Screens { get; set; }
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor
		public SnippingForm() {

			// Required for Windows Form Designer support
			InitializeComponent();

			pictureBox.Paint += PictureBox_Paint;
		}
		#endregion

		/// <summary>
		/// With start (100,50) and end (40,80), leftR=40, topR=50, widthR=60 and heightR=30.
		/// </summary>
		private int widthR {
			get { return Math.Abs(startX - endX); }
		}

		private int heightR {
			get { return Math.Abs(startY - endY); }
		}

		private int leftR {
			get { return Math.Min(startX, endX); }
		}

		private int topR {
			get { return Math.Min(startY, endY); }
		}

		/// <summary>
		/// True while a button is held; MouseMove moves only the end corner while it is set.
		/// </summary>
		private bool start = false;

		protected override void OnShown(EventArgs e) {
			base.OnShown(e);
			WindowState = FormWindowState.Normal;
			// Placing the form at the box's top-left, which can be negative when a monitor sits
			// left of or above the primary one, lines the client pixels up with the captured
			// bitmap.
			Location = new Point(Screens.X, Screens.Y);
			TopMost = true;
			Size = new Size(Screens.Width, Screens.Height);
		}

		void SetImage() {
			//crop the selected region into a Bitmap object
			if (widthR > 0 && heightR > 0) {
				// Both corners are inclusive, so a width of 60 from x=40 crops 61 pixels (40
				// through 100). A zero width or height leaves Image unset.
				Rectangle cropRect = new Rectangle(leftR, topR, widthR + 1, heightR + 1);
				Bitmap src = new Bitmap(widthR + 1, heightR + 1);

				using (Graphics g = Graphics.FromImage(src)) {
					// Nearest-neighbour sampling with no pixel offset copies the pixels one to
					// one, without blending.
					g.InterpolationMode = InterpolationMode.NearestNeighbor;
					g.PixelOffsetMode = PixelOffsetMode.None;
					g.CompositingQuality = CompositingQuality.Default;

					g.DrawImage(pictureBox.Image, 0, 0, cropRect, GraphicsUnit.Pixel);
				}

				this.Image = src;
			}
		}

		void pictureBox_MouseDown(object sender, MouseEventArgs e) {
			// Any button sets start, but only the left button pins the anchor. Otherwise the
			// anchor stays where MouseMove last put it.
			if (!start) {
				if (e.Button == MouseButtons.Left) {
					startX = e.X;
					startY = e.Y;
					endX = e.X;
					endY = e.Y;
				}
				pictureBox.Refresh();
				start = true;
			}
		}
		void pictureBox_MouseMove(object sender, MouseEventArgs e) {
			if (pictureBox.Image != null) {
				// Before a press, both corners follow the cursor, so the selection is empty and
				// only the crosshair and loupe move.
				if (!start) {
					startX = e.X;
					startY = e.Y;
				}
				endX = e.X;
				endY = e.Y;
				pictureBox.Invalidate();
			}
		}
		void pictureBox_MouseUp(object sender, MouseEventArgs e) {
			if (pictureBox.Image != null) {
				if (e.Button == MouseButtons.Left) {
					endX = e.X;
					endY = e.Y;
					pictureBox.Invalidate();
				}
				// Any release ends the session: it crops (or leaves Image null) and closes, so
				// there is no second attempt.
				start = false;

				//snip the selected rectangle into a new Image
				SetImage();

				//close the snipping form
				this.Close();
			}
		}

		private void PictureBox_Paint(object sender, PaintEventArgs e) {
			Rectangle cur = Rectangle.Empty;
			bool founded = false;
			Point pt = pictureBox.PointToScreen(new Point(endX, endY));
			foreach (Screen screen in Screen.AllScreens) {
				Size dpi = screen.GetDpi(DpiType.Effective);
				// Monitor bounds are scaled by the effective DPI over 96, so 1920 pixels at 144
				// DPI become ceil(1920×1.5)=2880. If no monitor contains the cursor, only the
				// selection is drawn.
				Rectangle b = new Rectangle(screen.Bounds.X, screen.Bounds.Y, (int)Math.Ceiling(screen.Bounds.Width * (float)dpi.Width / 96), (int)Math.Ceiling(screen.Bounds.Height * (float)dpi.Height / 96));
				if (b.Contains(pt)) {
					cur = b;
					founded = true;
					break;
				}
			}

			using (Brush selFillBrush = new SolidBrush(Color.FromArgb(32, 79, 195, 247))) {
				e.Graphics.FillRectangle(selFillBrush, leftR, topR, widthR, heightR);
			}

			using (Brush borderPointBrush = new SolidBrush(Color.FromArgb(79, 195, 247))) {
				e.Graphics.FillRectangle(borderPointBrush, leftR, topR, 1, 1);
			}

			using (Pen selPen = new Pen(Color.FromArgb(79, 195, 247))) {
				e.Graphics.DrawRectangle(selPen, leftR, topR, widthR, heightR);
			}

			if (founded) {
				string text = String.Format("{0} / {1}", pt.X, pt.Y);
				Size sizeText = Size.Empty;
				Size previewSize = new Size(200, 200);
				using (Font font = new Font("Arial", 12, FontStyle.Regular)) {
					if (start) {
						// The size shown adds one to match SetImage's inclusive crop.
						text += " – " + (widthR + 1).ToString() + "×" + (heightR + 1).ToString();
					}
					var sz = e.Graphics.MeasureString(text, font);
					sizeText = new Size((int)Math.Ceiling(sz.Width), (int)Math.Ceiling(sz.Height) + 2);
				}

				int offsetX = 0;
				int offsetY = 0;
				// Tries four placements of the label-and-loupe block: right-below, then
				// right-above, left-below, left-above. If none fits on the cursor's monitor, the
				// offsets stay at zero. With text 150×21 the block reaches 360 across and 252
				// down, and the up offset is -231.
				if (cur.Contains(new Point(endX + Screens.Left + (10 + sizeText.Width + previewSize.Width), endY + Screens.Top + (10 + sizeText.Height + previewSize.Height + sizeText.Height)))) {
					offsetX = 0;
					offsetY = 0;
				}
				else if (cur.Contains(new Point(endX + Screens.Left + (10 + sizeText.Width + previewSize.Width), endY + Screens.Top - (10 + sizeText.Height + previewSize.Height + sizeText.Height)))) {
					offsetX = 0;
					offsetY = -(10 + sizeText.Height + previewSize.Height);
				}
				else if (cur.Contains(new Point(endX + Screens.Left - (10 + sizeText.Width + previewSize.Width), endY + Screens.Top + (10 + sizeText.Height + previewSize.Height + sizeText.Height)))) {
					offsetX = -(10 + previewSize.Width);
					offsetY = 0;
				}
				else if (cur.Contains(new Point(endX + Screens.Left - (10 + sizeText.Width + previewSize.Width), endY + Screens.Top - (10 + sizeText.Height + previewSize.Height + sizeText.Height)))) {
					offsetX = -(10 + previewSize.Width);
					offsetY = -(10 + sizeText.Height + previewSize.Height);
				}

				e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
				e.Graphics.CompositingQuality = CompositingQuality.Default;
				e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

				Color avgColor = Color.White;
				using (Bitmap nb = new Bitmap(25, 25)) {
					using (Graphics g = Graphics.FromImage(nb)) {
						// Samples 25×25 source pixels centred on the cursor (endX-12 to endX+12).
						// They are drawn into a 200×200 loupe, so each pixel becomes 8×8.
						g.DrawImage(pictureBox.Image, new Rectangle(0, 0, 25, 25), new Rectangle(endX - 12, endY - 12, 25, 25), GraphicsUnit.Pixel);
					}
					e.Graphics.DrawImage(nb, new Rectangle((int)endX + 5 + offsetX, (int)endY + 5 + offsetY + sizeText.Height, previewSize.Width, previewSize.Height), new Rectangle(0, 0, 25, 25), GraphicsUnit.Pixel);

					avgColor = nb.GetAvgColor();
				}

				float brightness = avgColor.GetBrightness().Min(0.8f);
				// For brightness from 0 to 0.8 the shifted percentage (10 to 90) wraps modulo 60
				// and lands in 20 to 79. For example, 0 becomes -20+30=10, then 30, which is 0.3.
				brightness = ((int)((brightness - 0.2) * 100d) + 30) % 60 + 20;
				brightness /= 100f;
				brightness = (brightness).Max(0f).Min(1f);
				// The accent colour's hue is shifted 210 degrees from the average colour under the
				// loupe, so it stands out against it.
				Color mainColor = ExtendedColor.HsbToRgb(avgColor.GetHue() + 210f, 0.8f, brightness);

				using (Pen linePen = new Pen(Color.Blue, 1)) {
					linePen.DashStyle = DashStyle.Dot;
					e.Graphics.DrawLine(linePen, new Point(Screens.X, endY + 1), new Point(Screens.X + Screens.Width, endY + 1));
					e.Graphics.DrawLine(linePen, new Point(endX + 1, Screens.Y), new Point(endX + 1, Screens.Y + Screens.Height));
				}
				if (text != null) {
					using (Brush frameBrush = new SolidBrush(ExtendedColor.ChangeA(Color.White, 192))) {
						e.Graphics.FillRectangle(frameBrush, endX + offsetX + 5, endY + offsetY + 2, previewSize.Width, sizeText.Height);
					}
					using (Brush fontBrush = new SolidBrush(mainColor))
						using (Font font = new Font("Arial", 12, FontStyle.Regular)) {
							e.Graphics.DrawString(text, font, fontBrush, endX + offsetX + (previewSize.Width + 10) / 2 - sizeText.Width / 2, endY + 3 + offsetY);
						}
				}

				using (Pen penCapture = new Pen(mainColor, 2)) {
					e.Graphics.DrawRectangle(penCapture, endX + 4 + offsetX, endY + 4 + offsetY + sizeText.Height, previewSize.Width + 2, previewSize.Height + 2);
				}

				using (Brush br = new SolidBrush(ExtendedColor.ChangeA(mainColor, 192))) {
					// Four 4×88 bars leave a 24-pixel gap from 88 to 112. That gap frames the 8×8
					// block of the cursor pixel at 96 to 104 (source pixel 12).
					e.Graphics.FillRectangle(br, new Rectangle(endX + 5 + offsetX + 98, endY + 5 + offsetY + sizeText.Height, 4, 88));
					e.Graphics.FillRectangle(br, new Rectangle(endX + 5 + offsetX, endY + 5 + offsetY + 98 + sizeText.Height, 88, 4));
					e.Graphics.FillRectangle(br, new Rectangle(endX + 5 + offsetX + 98, endY + 5 + offsetY + 112 + sizeText.Height, 4, 88));
					e.Graphics.FillRectangle(br, new Rectangle(endX + 5 + offsetX + 112, endY + 5 + offsetY + 98 + sizeText.Height, 88, 4));
				}
			}
		}

		private void SnippingForm_KeyDown(object sender, KeyEventArgs e) {
			// Closing here leaves Image null, so Snip returns null.
			if (e.KeyCode == Keys.Escape)
				Close();
		}


		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Disposing components releases only what the designer registered there.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region WindowsFormDesigner
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnippingForm));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox.Location = new System.Drawing.Point(0, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(800, 450);
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// SnippingForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.pictureBox);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SnippingForm";
			this.Text = "Snipper";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SnippingForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
