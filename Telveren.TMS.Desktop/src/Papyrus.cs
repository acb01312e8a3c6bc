/*
 * Prints WinForms content, either a chart through a print dialog or panels rendered into bitmaps.
 * To render a panel, its child controls are moved into ScaledPanel, drawn into a bitmap, and then
 * put back into their own parent. The bitmaps are queued in Images, and the PrintPage handler
 * prints them one page at a time. FitToPage puts a whole image on one page, while FitWidth cuts a
 * tall image into slices over several pages. PrintImage and PrintImageOffset carry the position
 * between page events and are reset after the last page. If nothing was queued, the handler
 * captures SourcePanel itself.
 */
using DevComponents.DotNetBar.Charts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop
{
    public class Papyrus
    {
        /// <summary>
        /// Prints landscape at medium fit-to-page scale, and only when the dialog returns OK. The
        /// dialog shares the chart document's PrinterSettings, so the printer chosen there is the
        /// one used.
        /// </summary>
        public static void PrintChart(ChartControl chart)
        {
            PrintDialog printDialog = new PrintDialog();
            ChartPrint chartPrint = new ChartPrint(chart);
            chartPrint.FitToPageScale = FitToPageScale.Medium;
            chartPrint.DefaultPageSettings.Landscape = true;
            printDialog.Document = chartPrint;
            printDialog.PrinterSettings = chartPrint.PrinterSettings;
            if (DialogResult.OK == printDialog.ShowDialog())
                chartPrint.Print();
        }

        #region PROPERTIES
        /// <summary>
        /// Shown by PrintPreview; its document is set to PrintDocument before each use.
        /// </summary>
        PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
        public PrintDocument PrintDocument { get; set; }
        public Panel SourcePanel { get; set; }

        public Panel ScaledPanel { get; set; }

        public int Padding { get; set; } = 20;

        public List<Image> Images { get; set; } = new List<Image>();

        /// <summary>
        /// Per-image scale mode set by AddPage; any value other than Default overrides ScaleMode
        /// for that image.
        /// </summary>
        public Dictionary<Image, PrintScaleMode> ImageScales { get; set; } = new Dictionary<Image, PrintScaleMode>();

        public Image Image { get; set; } = null;

        public int PrintY { get; set; } = 0;

        public int PrintX { get; set; } = 0;

        public int MarginTop = 0;

        public int MarginLeft = 80;

        public int MarginRight = 20;

        public int MarginBottom = 20;

        /// <summary>
        /// Counts pages printed in the current run; it is set back to 1 after the last page.
        /// </summary>
        public int PrintPage { get; set; } = 1;

        /// <summary>
        /// One-based index into Images of the image the next page prints from.
        /// </summary>
        public int PrintImage { get; set; } = 1;

        /// <summary>
        /// Source pixel row where the next FitWidth slice of the current image starts.
        /// </summary>
        public int PrintImageOffset { get; set; } = 0;

        public PrintScaleMode ScaleMode { get; set; } = PrintScaleMode.FitToPage;

        public enum PrintScaleMode { Default, FitToPage, FitWidth, Normal }

        /// <summary>
        /// FixPrintHeight is subtracted from each FitWidth slice height. Each slice then advances
        /// the offset by that height minus FixPrintHeightOffset, so consecutive slices share one
        /// row.
        /// </summary>
        public int FixPrintHeight = 7;
        public int FixPrintHeightOffset = 1;
        #endregion

        public Papyrus(Panel sourcePanel)
        {
            SourcePanel = sourcePanel;
            ScaledPanel = new Panel();
            ScaledPanel.BackColor = Color.White;


            PrintDocument = new PrintDocument();
            PrintDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
        }

        /// <summary>
        /// Without a SourcePanel, Images must be filled through AddPage before printing, because
        /// the page handler otherwise calls CreateImage, which reads SourcePanel.
        /// </summary>
        public Papyrus()
        {
            ScaledPanel = new Panel();
            ScaledPanel.BackColor = Color.White;


            PrintDocument = new PrintDocument();
            PrintDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
        }

        #region CLASSES
        /// <summary>
        /// Holds a child control's original size, location, name and tag, so it can be restored
        /// after being moved to another parent.
        /// </summary>
        public class PapyrusControl
        {
            public Point Location { get; set; }
            public Size Size { get; set; }
            public Control Control { get; set; }
            public string Name { get; set; }

            public object Tag { get; set; }

            public AnchorStyles Anchor { get; set; }
            public DockStyle Dock { get; set; }
        }
        #endregion

        /// <summary>
        /// Returns 0 when no other control shares this control's Y, 1 when one lies to its right,
        /// and 2 when one lies to its left. Each matching sibling overwrites the result, so the
        /// last match decides, and an empty Size gives 0.
        /// </summary>
        public int Neighbours(List<PapyrusControl> controls, PapyrusControl control)
        {
            int ret = 0;

            foreach (PapyrusControl sibling in controls)
            {
                if (sibling.Location.Y == control.Location.Y && sibling.Location.X != control.Location.X && !control.Size.IsEmpty)
                {
                    ret = 1;
                    if (sibling.Location.X < control.Location.X)
                    {
                        ret = 2;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// AutoScrollPosition is negative when the panel is scrolled, so subtracting it gives
        /// unscrolled coordinates. For example, a control shown at Y=50 with the panel scrolled by
        /// 300 is placed at Y=350, and the image covers the full content, not only the visible
        /// area.
        /// </summary>
        public Image CreateImage()
        {
            Bitmap img = null;
            List<PapyrusControl> items = new List<PapyrusControl>();
            Point focusPoint = SourcePanel.AutoScrollPosition;

            int maxX = 0;
            int maxY = 0;

            foreach (Control item in SourcePanel.Controls)
            {
                int x = item.Location.X - focusPoint.X + item.Width;
                int y = item.Location.Y - focusPoint.Y + item.Height;

                maxX = Math.Max(x, maxX);
                maxY = Math.Max(y, maxY);
            }

            // A snapshot list is taken first, because adding a control to ScaledPanel removes it
            // from SourcePanel.Controls and would change the collection during enumeration.
            foreach (Control childControl in SourcePanel.Controls)
            {
                items.Add(new PapyrusControl()
                {
                    Name = childControl.Name,
                    Control = childControl,
                    Size = childControl.Size,
                    Location = childControl.Location,
                    Tag = childControl.Tag
                });
            }

            ScaledPanel.Size = new Size(maxX, maxY);


            foreach (PapyrusControl item in items)
            {
                ScaledPanel.Controls.Add(item.Control);
                item.Control.Location = new Point(item.Location.X - focusPoint.X, item.Location.Y - focusPoint.Y);
            }

            img = new Bitmap(ScaledPanel.Width, ScaledPanel.Height);

            DrawControl(ScaledPanel, img);

            // The controls go back into SourcePanel with their saved size. The scroll position
            // read at the start is then written back.
            foreach (PapyrusControl item in items)
            {
                Control childControl = item.Control;

                SourcePanel.Controls.Add(childControl);
                childControl.Size = item.Size;
                childControl.Location = new Point(item.Location.X - focusPoint.X, item.Location.Y - focusPoint.Y);
            }

            SourcePanel.AutoScrollPosition = focusPoint;

            return img;
        }

        /// <summary>
        /// Draws control with its children into image. Mono's DrawToBitmap paints the control alone,
        /// without its children, so there each control is painted in turn over its parent.
        /// </summary>
        private static void DrawControl(Control control, Bitmap image)
        {
            // Type.GetType returns null outside Mono, where DrawToBitmap already includes the
            // children.
            if (Type.GetType("Mono.Runtime") == null)
                control.DrawToBitmap(image, new Rectangle(0, 0, control.Width, control.Height));
            else
                using (var graphics = Graphics.FromImage(image))
                    PaintControl(control, graphics);
        }

        /// <summary>
        /// Clipping to the control's bounds keeps each control's painting inside its own area. The
        /// protected paint methods are invoked through reflection, background first, and any name
        /// not found on Control is skipped.
        /// </summary>
        private static void PaintControl(Control control, Graphics graphics)
        {
            var state = graphics.Save();
            graphics.IntersectClip(new Rectangle(Point.Empty, control.Size));
            var args = new PaintEventArgs(graphics, new Rectangle(Point.Empty, control.Size));
            foreach (var name in new[] { "OnPaintBackground", "OnPaintBackgroundInternal", "OnPaintInternal", "OnPaint" })
                typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(PaintEventArgs) }, null)?.Invoke(control, new object[] { args });
            // The first child lies on top, so the children are painted from the last one.
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                Control child = control.Controls[i];
                if (!child.Visible)
                    continue;
                // Moves the origin to the child's top-left so the child paints at its own
                // position. The reverse move and the final Restore keep transforms and clipping
                // from reaching the next sibling.
                graphics.TranslateTransform(child.Left, child.Top);
                PaintControl(child, graphics);
                graphics.TranslateTransform(-child.Left, -child.Top);
            }
            graphics.Restore(state);
        }

        /// <summary>
        /// Works like CreateImage but without a scroll offset, and the children keep their own
        /// locations. The mode is stored per image; Default means ScaleMode is used when the page
        /// is printed.
        /// </summary>
        public void AddPage(Control pageControl, PrintScaleMode mode = PrintScaleMode.Default)
        {
            Bitmap img = null;
            List<PapyrusControl> items = new List<PapyrusControl>();

            int maxX = 0;
            int maxY = 0;

            foreach (Control item in pageControl.Controls)
            {
                int x = item.Location.X + item.Width;
                int y = item.Location.Y + item.Height;

                maxX = Math.Max(x, maxX);
                maxY = Math.Max(y, maxY);
            }

            foreach (Control childControl in pageControl.Controls)
            {
                items.Add(new PapyrusControl()
                {
                    Name = childControl.Name,
                    Control = childControl,
                    Size = childControl.Size,
                    Location = childControl.Location,
                    Tag = childControl.Tag
                });
            }

            ScaledPanel.Size = new Size(maxX, maxY);


            foreach (PapyrusControl item in items)
            {
                ScaledPanel.Controls.Add(item.Control);
            }


            img = new Bitmap(ScaledPanel.Width, ScaledPanel.Height);
            DrawControl(ScaledPanel, img);

            foreach (PapyrusControl item in items)
            {
                Control childControl = item.Control;

                pageControl.Controls.Add(childControl);
                childControl.Size = item.Size;
            }

            Images.Add(img);
            ImageScales[img] = mode;
        }

        /// <summary>
        /// Prints straight to the named printer, without a dialog. StandardPrintController prints
        /// without a progress dialog. Margins are in hundredths of an inch, and the orientation
        /// read beforehand is written back after the settings change.
        /// </summary>
        public void Print(string printer)
        {
            bool isLandscape = PrintDocument.DefaultPageSettings.Landscape;

            PrintDocument.PrinterSettings.PrinterName = printer;
            PrintDocument.PrintController = new StandardPrintController();

            PrintDocument.DefaultPageSettings.Margins.Left = 120;
            PrintDocument.DefaultPageSettings.Margins.Right = 40;
            PrintDocument.DefaultPageSettings.Margins.Top = 20;
            PrintDocument.DefaultPageSettings.Margins.Bottom = 40;
            PrintDocument.DefaultPageSettings.Landscape = isLandscape;

            printPreviewDialog.Document = PrintDocument;
            printPreviewDialog.UseAntiAlias = true;

            PrintDocument.Print();
            Image = null;
        }

        /// <summary>
        /// Prints only if the user confirms the print dialog, using the printer chosen there.
        /// </summary>
        public void Print()
        {
            PrintDialog dig = new PrintDialog();


            if (DialogResult.OK == dig.ShowDialog())
            {
                bool isLandscape = PrintDocument.DefaultPageSettings.Landscape;

                PrintDocument.PrinterSettings = dig.PrinterSettings;

                PrintDocument.PrintController = new StandardPrintController();

                PrintDocument.DefaultPageSettings.Margins.Left = 120;
                PrintDocument.DefaultPageSettings.Margins.Right = 40;
                PrintDocument.DefaultPageSettings.Margins.Top = 20;
                PrintDocument.DefaultPageSettings.Margins.Bottom = 40;
                PrintDocument.DefaultPageSettings.Landscape = isLandscape;

                printPreviewDialog.Document = PrintDocument;

                PrintDocument.Print();
                Image = null;
            }
        }

        /// <summary>
        /// The preview runs the same PrintPage handler. Because the handler resets its counters
        /// after the last page, printing from the preview starts again at the first image.
        /// </summary>
        public void PrintPreview()
        {
            PrintDialog dig = new PrintDialog();


            if (DialogResult.OK == dig.ShowDialog())
            {
                bool isLandscape = PrintDocument.DefaultPageSettings.Landscape;

                PrintDocument.PrinterSettings = dig.PrinterSettings;
                PrintDocument.PrintController = new StandardPrintController();

                PrintDocument.DefaultPageSettings.Margins.Left = 120;
                PrintDocument.DefaultPageSettings.Margins.Right = 40;
                PrintDocument.DefaultPageSettings.Margins.Top = 20;
                PrintDocument.DefaultPageSettings.Margins.Bottom = 40;
                PrintDocument.DefaultPageSettings.Landscape = isLandscape;

                printPreviewDialog.Document = PrintDocument;
                printPreviewDialog.UseAntiAlias = true;

                printPreviewDialog.ShowDialog();
                Image = null;
            }
        }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The object-wide ScaleMode applies unless this image has a non-Default entry in
            // ImageScales.
            PrintScaleMode mode = ScaleMode;

            // The panel is captured only when nothing is queued. Images is kept afterwards, so
            // printing again reuses the same bitmaps.
            if (Images.Count == 0)
            {
                Images.Add(CreateImage());
            }

            Image img = Images[PrintImage - 1];

            if (ImageScales.ContainsKey(img) && ImageScales[img] != PrintScaleMode.Default)
                mode = ImageScales[img];

            PrintPage += 1;

            if (mode == PrintScaleMode.FitToPage)
            {
                // Uses the smaller of the two ratios so the whole image fits. With margin bounds
                // 650×900 and a 1300×900 image, the ratios are 0.5 and 1.0, so the image is drawn
                // at 650×450. An image that already fits is drawn at its own size, never enlarged.
                double scaleWidth = (double)e.MarginBounds.Width / (double)img.Width;
                double scaleHeight = (double)e.MarginBounds.Height / (double)img.Height;

                double scale = Math.Min(scaleWidth, scaleHeight);

                int scaledWidth = (int)(img.Width * scale);
                int scaledHeight = (int)(img.Height * scale);

                Rectangle rect;

                if (scale < 1)
                {
                    rect = new Rectangle(
                        e.MarginBounds.X,
                        e.MarginBounds.Y,
                        scaledWidth,
                        scaledHeight
                        );
                }
                else
                {
                    rect = new Rectangle(
                        e.MarginBounds.X,
                        e.MarginBounds.Y,
                        img.Width,
                        img.Height
                        );
                }

                e.Graphics.DrawImage(img, rect);

                PrintImage += 1;
                PrintImageOffset = 0;

                e.HasMorePages = (PrintImage <= Images.Count);

            }

            else if (mode == PrintScaleMode.FitWidth)
            {
                // The slice height is the number of source rows that fill the margin height at
                // this scale, minus FixPrintHeight. With a 650-wide margin area 900 high and a
                // 1300×4000 image, the scale is 0.5 and each slice is 1793 rows. Full slices are
                // stretched to the margin height, and the offset goes 0, 1792, 3584.
                double scale = (double)e.MarginBounds.Width / (double)img.Width;
                int height2 = (int)(e.MarginBounds.Height / scale) - FixPrintHeight;
                Image img2 = Valtevel.Tools.ImageTools.GetSubImage(img, 0, PrintImageOffset, img.Width, height2);

                int width = (int)(img.Width * scale);

                if (img.Height > PrintImageOffset + height2)
                {
                    e.Graphics.DrawImage(img2, e.MarginBounds.X, e.MarginBounds.Y, width, e.MarginBounds.Height);
                    PrintImageOffset += height2 - FixPrintHeightOffset;
                }
                else
                {
                    // The last slice is drawn at its own height times the scale rather than
                    // filling the page. After it, the next image starts from row 0.
                    int height3 = (int)(img2.Height * scale);

                    e.Graphics.DrawImage(img2, e.MarginBounds.X, e.MarginBounds.Y, width, height3);
                    PrintImageOffset = 0;
                    PrintImage += 1;
                }

                e.HasMorePages = (PrintImage <= Images.Count);
            }

            else
            {
                throw new NotImplementedException();
            }


            // Resetting after the last page lets a later print or preview run start from the first
            // image again.
            if (!e.HasMorePages)
            {
                PrintPage = 1;
                PrintImage = 1;
                PrintImageOffset = 0;
            }
        }
    }
}
