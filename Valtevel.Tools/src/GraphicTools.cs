/*
 * Static GDI+ helpers. Text is measured on a shared, lazily created 10x10 bitmap surface, and
 * fonts are cached by family name and size. The class converts colours to and from hex strings and
 * draws horizontally centred text. It also reads a single screen pixel by copying it with BitBlt
 * into a shared 1x1 bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;

namespace Valtevel.Tools
{
    public class GraphicTools
    {
        private static Graphics _bufferedGraphics = null;
        public static Graphics GraphicsBuffer
        {
            get
            {
                // Created on first use and kept for the process lifetime; only its measuring
                // ability matters, so the small size is enough.
                if (_bufferedGraphics == null)
                    _bufferedGraphics = CreateGraphics(10, 10);
                return _bufferedGraphics;
            }

        }
        public static Graphics CreateGraphics(int width, int height)
        {

            Bitmap bm = new Bitmap(width, height);
            return Graphics.FromImage(bm);
        }
        static List<Font> Fonts = new List<Font>();
        public static Font GetFont(string fontFamily, float size)
        {
            // Matches on family name and size only, so each combination creates one Font that
            // stays in the list and is never disposed.
            var font = Fonts.FirstOrDefault(f => f.FontFamily.Name == fontFamily && f.Size == size);
            if (font == null)
            {
                font = new Font(fontFamily, size);
                Fonts.Add(font);
            }
            return font;
        }
        public static SizeF GetFontSize(Font font, string str)
        {
            return GraphicsBuffer.MeasureString(str, font);
        }
        public static Color FromHex(string hex)
        {
            // Expects the digits without "#", e.g. "FF0000" gives red.
            return System.Drawing.ColorTranslator.FromHtml("#" + hex);
        }
        public static string ToHex(Color c)
        {
            // Alpha is dropped, so an 50%-transparent red still gives "FF0000".
            return c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }
        public static void CenterText(Graphics g, string str, Font font, int y)
        {
            var textsize = GetFontSize(font, str);
            // E.g. a 200-pixel-wide clip area and 50-pixel-wide text give x = 75.
            float x = (g.VisibleClipBounds.Width - textsize.Width) / 2;
            g.DrawString(str, font, Brushes.Black, x, y);
        }

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref Point lpPoint);

        public static Color GetColorAt(int x, int y)
        {
            return GetColorAt(new Point(x, y));
        }

        public static Color GetColorAt(Point location)
        {
            // Copies one pixel from the screen device context (window handle zero) at the given
            // screen coordinates into the shared 1x1 bitmap. Both device contexts are released
            // before the bitmap is read.
            using (Graphics gdest = Graphics.FromImage(_screenPixel))
            {
                using (Graphics gsrc = Graphics.FromHwnd(IntPtr.Zero))
                {
                    IntPtr hSrcDC = gsrc.GetHdc();
                    IntPtr hDC = gdest.GetHdc();
                    int retval = BitBlt(hDC, 0, 0, 1, 1, hSrcDC, location.X, location.Y, (int)CopyPixelOperation.SourceCopy);
                    gdest.ReleaseHdc();
                    gsrc.ReleaseHdc();
                }
            }

            return _screenPixel.GetPixel(0, 0);
        }

        [DllImport("gdi32.dll", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int BitBlt(IntPtr hDC, int x, int y, int nWidth, int nHeight, IntPtr hSrcDC, int xSrc, int ySrc, int dwRop);

        /// <summary>
        /// Shared buffer for GetColorAt; every call overwrites its single pixel.
        /// </summary>
        private static Bitmap _screenPixel = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
    }
}
