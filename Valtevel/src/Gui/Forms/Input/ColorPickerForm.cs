/*
 * Takes a snapshot of every monitor as one bitmap and shows it in a borderless, top-most form that
 * covers the whole desktop. It returns the color under the cursor once the form closes after a
 * left press, or null otherwise. Pick builds the snapshot and the form, shows the form modally,
 * and after it closes reads the pixel at the cursor position from the snapshot. While the form is
 * open, mouse moves store the cursor in the shared start/end fields and force a repaint. The paint
 * handler draws a marker, an RGB label and an 8x magnifier with a crosshair beside the cursor. A
 * mouse-up or Escape closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Valtevel.Extensions;
using Valtevel.Tools;

namespace Valtevel.Gui.Forms.Input
{
    public class ColorPickerForm : PanForm
    {
        public static Color? Pick()
        {
            Color? pickedColor = null;
            using (var form = new ColorPickerForm())
            {
                // Min starts at MaxValue and max at MinValue so the first screen replaces them,
                // and the loop yields the union of all monitor bounds; monitors at
                // (-1920,0,1920,1080) and (0,0,2560,1440) give (-1920,0,4480,1440).
                int minx = int.MaxValue;
                int miny = int.MaxValue;
                int maxx = int.MinValue;
                int maxy = int.MinValue;
                foreach (var s in Screen.AllScreens)
                {
                    minx = Math.Min(s.Bounds.Left, minx);
                    miny = Math.Min(s.Bounds.Top, miny);
                    maxx = Math.Max(s.Bounds.Right, maxx);
                    maxy = Math.Max(s.Bounds.Bottom, maxy);
                }
                var rect = new Rectangle(minx, miny, maxx - minx, maxy - miny);
                var bitmap = new Bitmap(rect.Width, rect.Height);
                using (var g = Graphics.FromImage(bitmap))
                {
                    // Copies the desktop from the union's top-left corner into bitmap (0,0), so
                    // bitmap pixel (0,0) matches screen point (minx, miny).
                    g.InvokeMethod("CopyFromScreen", rect.Left, rect.Top, 0, 0, bitmap.Size);
                }


                form.Size = new Size(rect.Width, rect.Height);
                form.pictureBox.Image = bitmap;
                form.Cursor = Cursors.Cross;
                form.WindowState = FormWindowState.Normal;
                form.Screens = rect;
                form.FormBorderStyle = FormBorderStyle.None;
                // Blocks until the form closes; ColorPick is true only if a left button press
                // happened while it was open.
                form.ShowDialogDpiAwarePerMonitor();
                if (form.ColorPick)
                {
                    // Turns the cursor's screen coordinates into bitmap coordinates; with minx =
                    // -1920 and cursor X = -100, x = 1820.
                    var x = Cursor.Position.X + Math.Abs(minx);
                    var y = Cursor.Position.Y + Math.Abs(miny);
                    pickedColor = bitmap.GetPixel(x, y);
                    Console.WriteLine(bitmap.GetPixel(x, y).GetHue());
                }
            }
            return pickedColor;
        }

        /// <summary>
        /// Union of all monitor bounds in screen coordinates, set by Pick before showing and used
        /// by OnShown to place the window.
        /// </summary>
        public Rectangle Screens { get; set; }

        /// <summary>
        /// Corner coordinates in picture-box client space; every mouse move sets both corners to
        /// the cursor, so the drawn marker is normally the single point (endX, endY).
        /// </summary>
        int startX;
        int startY;
        int endX;
        int endY;
        bool start = false;
        private PictureBox pictureBox;
        private IContainer components = null;
        public bool ColorPick { get; set; } = false;
        public ColorPickerForm()
        {
            InitializeComponent();
            this.pictureBox.Paint += this.PictureBox_Paint;
        }

        /// <summary>
        /// Width and height are absolute differences and left/top take the smaller coordinate, so
        /// the result does not depend on which corner is start or end.
        /// </summary>
        int widthR => Math.Abs(this.startX - this.endX);
        int heightR => Math.Abs(this.startY - this.endY);
        int leftR => Math.Min(this.startX, this.endX);
        int topR => Math.Min(this.startY, this.endY);

        /// <summary>
        /// Runs after the window is shown, moving it to the union's top-left corner, stretching it
        /// over all monitors and keeping it above other windows.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.WindowState = FormWindowState.Normal;
            this.Location = new Point(Screens.X, Screens.Y);
            this.TopMost = true;
            this.Size = new Size(Screens.Width, Screens.Height);
        }

        /// <summary>
        /// A left press flags a pick; Pick reads the color from the cursor position after the
        /// dialog returns, not from these fields.
        /// </summary>
        private void pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (!start)
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.startX = e.X;
                    this.startY = e.Y;
                    this.endX = e.X;
                    this.endY = e.Y;
                    this.ColorPick = true;
                }
            }
        }

        /// <summary>
        /// Collapses both corners onto the cursor and repaints, so the overlay follows the pointer.
        /// </summary>
        private void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.pictureBox.Image != null)
            {
                this.startX = e.X;
                this.startY = e.Y;
                this.endX = e.X;
                this.endY = e.Y;
                this.pictureBox.Invalidate();
            }
        }

        /// <summary>
        /// Any button release closes the form; only a left release updates the end point first.
        /// </summary>
        private void pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.endX = e.X;
                this.endY = e.Y;
                this.pictureBox.Invalidate();
            }
            this.Close();
        }

        private void PictureBox_Paint(object sender, PaintEventArgs e)
        {
            var CurrentScreen = Rectangle.Empty;
            bool screenFound = false;
            var MousePosition = this.pictureBox.PointToScreen(new Point(endX, endY));
            foreach (Screen screen in Screen.AllScreens)
            {
                // Scales each screen's size by effective DPI over 96, so a 1920-wide screen at 144
                // DPI counts as 2880 wide; the first screen containing the pointer is used, and if
                // none does only the marker is drawn.
                var DPI = screen.GetDpi(DpiType.Effective);
                var scaledBounds = new Rectangle(screen.Bounds.X, screen.Bounds.Y,
                    (int)Math.Ceiling(screen.Bounds.Width * (float)DPI.Width / 96.0f),
                    (int)Math.Ceiling(screen.Bounds.Height * (float)DPI.Height / 96.0f)
                );

                if (scaledBounds.Contains(MousePosition))
                {
                    CurrentScreen = scaledBounds;
                    screenFound = true;
                    break;
                }
            }
            // A translucent fill, a one-pixel dot and an outline; with both corners equal, width
            // and height are zero.
            using (var ob = new SolidBrush(Color.FromArgb(32, 79, 195, 247)))
            {
                e.Graphics.FillRectangle(ob, this.leftR, this.topR, this.widthR, this.heightR);
            }
            using (var ob = new SolidBrush(Color.FromArgb(79, 195, 247)))
            {
                e.Graphics.FillRectangle(ob, this.leftR, this.topR, 1, 1);
            }
            using (var pen = new Pen(Color.FromArgb(79, 195, 247)))
            {
                e.Graphics.DrawRectangle(pen, this.leftR, this.topR, this.widthR, this.heightR);
            }

            if (screenFound)
            {
                string RgbC = " ";
                var screenPixel = new Bitmap(1, 1);
                // Samples the live screen pixel under the cursor with a 1×1 copy rather than the
                // snapshot.
                var source = new Rectangle(Control.MousePosition.X, Control.MousePosition.Y, 1, 1);
                using (Graphics gdest = Graphics.FromImage(screenPixel))
                {
                    gdest.InvokeMethod("CopyFromScreen", source.Location, Point.Empty, source.Size);
                }
                var pixelColor = screenPixel.GetPixel(0, 0);
                // Caps brightness at 0.8, subtracts 0.2, scales by 100, truncates, then adds 30,
                // takes mod 60, adds 20 and divides by 100, giving 0.2 to 0.79; brightness 1.0
                // gives (60+30)%60+20 = 50, so 0.5, and 0.0 gives (-20+30)%60+20 = 30, so 0.3.
                var brightness = (float)(ExtendedNumbers.Min(ExtendedNumbers.Max((((int)((pixelColor.GetBrightness().Min(0.8f) - 0.2) * 100) + 30) % 60 + 20) / 100f, 0f), 1f));
                var hue = 0f;
                // Rotates the hue by 180 degrees for a contrasting text color: 30 becomes 210 and
                // 240 becomes 60.
                if (pixelColor.GetHue() > 180)
                {
                    hue = pixelColor.GetHue() - 180;
                }
                else
                {
                    hue = pixelColor.GetHue() + 180;
                }
                var textColor = ExtendedColor.HsbToRgb(hue, 0.7f, brightness);
                RgbC = pixelColor.R + ", " + pixelColor.G + ", " + pixelColor.B;
                var tsize = Size.Empty;
                var imgS = new Size(200, 200);
                using (var f = new Font("Arial", 12.0f, FontStyle.Regular))
                {
                    var size = e.Graphics.MeasureString(RgbC, f);
                    tsize = new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height) + 2);
                }
                int offsetX = 0;
                int offsetY = 0;
                // Tests four placements in turn (below-right, above-right, below-left,
                // above-left); each converts the box's far corner to screen coordinates and checks
                // that it lies on the current screen, and the first that fits sets the offsets; if
                // none fits, both stay 0.
                if (CurrentScreen.Contains(new Point(endX + this.Screens.Left + (10 + tsize.Width + imgS.Width), endY + this.Screens.Top + (10 + tsize.Height + imgS.Height + tsize.Height))))
                {
                    offsetX = 0;
                    offsetY = 0;
                }
                else if (CurrentScreen.Contains(new Point(endX + this.Screens.Left + (10 + tsize.Width + imgS.Width), endY + this.Screens.Top - (10 + tsize.Height + imgS.Height + tsize.Height))))
                {
                    offsetX = 0;
                    offsetY = -(10 + tsize.Height + imgS.Height);
                }
                else if (CurrentScreen.Contains(new Point(endX + this.Screens.Left - (10 + tsize.Width + imgS.Width), endY + this.Screens.Top + (10 + tsize.Height + imgS.Height + tsize.Height))))
                {
                    offsetX = -(10 + imgS.Width);
                    offsetY = 0;
                }
                else if (CurrentScreen.Contains(new Point(endX + this.Screens.Left - (10 + tsize.Width + imgS.Width), endY + this.Screens.Top - (10 + tsize.Height + imgS.Height + tsize.Height))))
                {
                    offsetX = -(10 + imgS.Width);
                    offsetY = -(10 + tsize.Height + imgS.Height);
                }
                // Nearest-neighbor keeps the 25×25 patch as crisp 8×8 blocks when stretched to
                // 200×200.
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
                e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                var avgColor = Color.White;
                using (var press = new Bitmap(25, 25))
                {
                    using (Graphics g = Graphics.FromImage(press))
                    {
                        // Takes the 25×25 region of the snapshot centered on the end point, 12
                        // pixels on each side.
                        g.DrawImage(this.pictureBox.Image, new Rectangle(0, 0, 25, 25), new Rectangle(endX - 12, endY - 12, 25, 25), GraphicsUnit.Pixel);
                    }
                    e.Graphics.DrawImage(press, new Rectangle(endX + 5 + offsetX, endY + 5 + offsetY + tsize.Height, imgS.Width, imgS.Height), new Rectangle(0, 0, 25, 25), GraphicsUnit.Pixel);
                    // The patch color from GetAvgColor sets the frame and crosshair color below.
                    avgColor = press.GetAvgColor();
                }
                brightness = (float)(ExtendedNumbers.Min(ExtendedNumbers.Max((((int)((avgColor.GetBrightness().Min(0.8f) - 0.2) * 100) + 30) % 60 + 20) / 100f, 0f), 1f));
                var mainHue = avgColor.GetHue() + 210f;
                var mainColor = ExtendedColor.HsbToRgb(mainHue, 0.8f, brightness);

                if (RgbC != null)
                {
                    // The label strip is filled with the sampled color, and the text is centered
                    // across the magnifier width plus 10.
                    using (SolidBrush ob = new SolidBrush(pixelColor))
                    {
                        e.Graphics.FillRectangle(ob, endX + offsetX + 5, endY + offsetY + 2, imgS.Width, tsize.Height);
                    }
                    using (var v = new SolidBrush(textColor))
                    {
                        using (Font f = new Font("Arial", 12.0f, FontStyle.Regular))
                        {
                            e.Graphics.DrawString(RgbC, f, v, endX + offsetX + ((imgS.Width + 10) / 2 - tsize.Width / 2), endY + 3 + offsetY);
                        }
                    }

                }
                using (var pen = new Pen(mainColor, 2.0f))
                {
                    // The 2-pixel frame sits one pixel outside the magnifier.
                    e.Graphics.DrawRectangle(pen, endX + 4 + offsetX, endY + 4 + offsetY + tsize.Height, imgS.Width + 2, imgS.Height + 2);

                }
                using (var ob = new SolidBrush(mainColor.ChangeA(192)))
                {
                    // Four 4-pixel bars, 88 long, meet at offset 98–102; the gap from 88 to 112
                    // leaves the center pixel, drawn at 96–104, uncovered.
                    e.Graphics.FillRectangle(ob, new Rectangle(endX + 5 + offsetX + 98, endY + 5 + offsetY + tsize.Height, 4, 88));
                    e.Graphics.FillRectangle(ob, new Rectangle(endX + 5 + offsetX, endY + 5 + offsetY + 98 + tsize.Height, 88, 4));
                    e.Graphics.FillRectangle(ob, new Rectangle(endX + 5 + offsetX + 98, endY + 5 + offsetY + 112 + tsize.Height, 4, 88));
                    e.Graphics.FillRectangle(ob, new Rectangle(endX + 5 + offsetX + 112, endY + 5 + offsetY + 98 + tsize.Height, 88, 4));
                }
            }
        }

        /// <summary>
        /// Escape closes the form without touching ColorPick, so Pick returns null unless a left
        /// press happened earlier.
        /// </summary>
        private void ColorPickerFom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The picture box fills the form and receives all mouse handlers; double buffering avoids
        /// flicker from the repaint on every move.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ColorPickerForm));
            this.pictureBox = new PictureBox();
            ((ISupportInitialize)this.pictureBox).BeginInit();
            this.SuspendLayout();
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.Location = new Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(800, 450);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseDown += new MouseEventHandler(this.pictureBox_MouseDown);
            this.pictureBox.MouseMove += new MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox.MouseUp += new MouseEventHandler(this.pictureBox_MouseUp);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.pictureBox);
            this.DoubleBuffered = true;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "ColorPickerForm";
            this.Text = "Snipper";
            this.KeyDown += new KeyEventHandler(this.ColorPickerFom_KeyDown);
            ((ISupportInitialize)this.pictureBox).EndInit();
            this.ResumeLayout(false);
        }
    }
}
