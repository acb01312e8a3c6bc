/*
 * Snapshots the child controls of a panel into bitmaps and prints those bitmaps through a
 * PrintDocument whose PrintPage handler pages through them. CreateImage and AddPage both move a
 * container's controls onto an off-screen white panel, draw that panel to a bitmap and hand the
 * controls back. AddPage also queues the bitmap in Images with its own scale mode. Print and
 * PrintPreview set the printer, margins and orientation; the handler then draws one page per call,
 * keeping its place in PrintImage and PrintImageOffset between calls and resetting them after the
 * last page. If nothing was queued, the handler snapshots SourcePanel itself.
 */
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public class Papyrus
    {
        private PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();

        public PrintDocument PrintDocument { get; set; }

        public Panel SourcePanel { get; set; }

        public Panel ScaledPanel { get; set; }

        public int Padding { get; set; } = 20;

        /// <summary>
        /// Bitmaps are printed in list order; the handler indexes this list with PrintImage - 1.
        /// Nothing in this class clears it, so queued pages print again in later jobs.
        /// </summary>
        public List<Image> Images { get; set; } = new List<Image>();

        /// <summary>
        /// Holds a per-bitmap mode from AddPage; a Default entry, or no entry, falls back to
        /// ScaleMode.
        /// </summary>
        public Dictionary<Image, PrintScaleMode> ImageScales { get; set; } = new Dictionary<Image, PrintScaleMode>();

        public Image Image { get; set; } = null;

        public int PrintY { get; set; } = 0;

        public int PrintX { get; set; } = 0;

        public int MarginTop = 0;

        public int MarginLeft = 80;

        public int MarginRight = 20;

        public int MarginBottom = 20;

        public int PrintPage { get; set; } = 1;

        /// <summary>
        /// 1-based index of the bitmap the next page comes from; HasMorePages stays true while it
        /// is at most Images.Count.
        /// </summary>
        public int PrintImage { get; set; } = 1;

        /// <summary>
        /// Row, in source-image pixels, where the next FitWidth slice starts; it is 0 at the start
        /// of each image.
        /// </summary>
        public int PrintImageOffset { get; set; } = 0;

        public PrintScaleMode ScaleMode { get; set; } = PrintScaleMode.FitToPage;

        /// <summary>
        /// Pixel rows shaved off each FitWidth slice, below the height that would exactly fill the
        /// margin box.
        /// </summary>
        public int FixPrintHeight = 7;

        /// <summary>
        /// Rows each next slice steps back, so neighbouring FitWidth pages repeat that many rows at
        /// their seam.
        /// </summary>
        public int FixPrintHeightOffset = 1;

        /// <summary>
        /// Snapshot of a child control's name, size, location and tag, taken before the control is
        /// moved to ScaledPanel and used to put it back afterwards.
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

        public enum PrintScaleMode
        {
            /// <summary>
            /// Not drawn itself: as a per-image mode it means use ScaleMode. If ScaleMode is also
            /// Default, the handler throws, as it does for Normal.
            /// </summary>
            Default,
            FitToPage,
            FitWidth,
            Normal
        }

        public Papyrus(Panel sourcePanel)
        {
            SourcePanel = sourcePanel;
            ScaledPanel = new Panel();
            // The white background fills any bitmap area that no control covers.
            ScaledPanel.BackColor = Color.White;

            PrintDocument = new PrintDocument();
            // The handler is attached once, so every Print or preview of this object shares the
            // same paging state.
            PrintDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
        }

        /// <summary>
        /// Leaves SourcePanel null; CreateImage needs it, so pages must be queued with AddPage
        /// before printing.
        /// </summary>
        public Papyrus()
        {
            ScaledPanel = new Panel();
            ScaledPanel.BackColor = Color.White;

            PrintDocument = new PrintDocument();
            PrintDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
        }

        /// <summary>
        /// Returns 0 when no other control shares control's Y at a different X, or when control's
        /// size is empty. Otherwise the last such match in list order decides: 2 if it lies to the
        /// left, 1 if to the right. Example: for a control at X=100, matches at X=10 then X=300
        /// give 1.
        /// </summary>
        public int Neighbours(List<PapyrusControl> controls, PapyrusControl control)
        {
            int result = 0;
            foreach (var c in controls)
            {
                if (c.Location.Y == control.Location.Y && c.Location.X != control.Location.X && !control.Size.IsEmpty)
                {
                    result = 1;
                    if (c.Location.X < control.Location.X)
                    {
                        result = 2;
                    }
                }
            }
            return result;
        }

        public Image CreateImage()
        {
            Bitmap bmp = null;
            List<PapyrusControl> controls = new List<PapyrusControl>();

            // AutoScrollPosition reads zero or negative when scrolled, so subtracting it turns
            // on-screen locations into content coordinates. Scrolled down 100, a control shown at
            // Y=50 sits at content Y=150.
            var prePrintingAutoScrollPosition = SourcePanel.AutoScrollPosition;

            int maxX = 0;
            int maxY = 0;

            foreach (Control c in SourcePanel.Controls)
            {
                var x = c.Location.X - prePrintingAutoScrollPosition.X + c.Width;
                var y = c.Location.Y - prePrintingAutoScrollPosition.Y + c.Height;
                maxX =  Math.Max(x, maxX);
                maxY = Math.Max(y, maxY);
            }

            // Controls are copied into a list first because adding a control to ScaledPanel
            // removes it from SourcePanel.Controls, which would break enumeration of that
            // collection.
            foreach (Control c in SourcePanel.Controls)
            {
                controls.Add(
                    new PapyrusControl
                    {
                        Name = c.Name,
                        Control = c,
                        Size = c.Size,
                        Location = c.Location,
                        Tag = c.Tag
                    }
                );
            }

            // The panel spans from the origin to the furthest right and bottom edges. With no
            // child controls it is 0×0, and the Bitmap constructor throws ArgumentException.
            ScaledPanel.Size = new Size(maxX, maxY);

            foreach (var pc in controls)
            {
                ScaledPanel.Controls.Add(pc.Control);
                pc.Control.Location = new Point(pc.Location.X - prePrintingAutoScrollPosition.X, pc.Location.Y - prePrintingAutoScrollPosition.Y);
            }

            bmp = new Bitmap(ScaledPanel.Width, ScaledPanel.Height);
            ScaledPanel.DrawToBitmap(bmp, new Rectangle(0, 0, ScaledPanel.Width, ScaledPanel.Height));

            // Controls go back to SourcePanel with their saved size and content-coordinate
            // location; then the scroll position read at the start is written back.
            foreach (var pc in controls)
            {
                var sourceControl = pc.Control;
                SourcePanel.Controls.Add(sourceControl);
                sourceControl.Size = pc.Size;
                sourceControl.Location = new Point(pc.Location.X - prePrintingAutoScrollPosition.X, pc.Location.Y - prePrintingAutoScrollPosition.Y);
            }

            SourcePanel.AutoScrollPosition = prePrintingAutoScrollPosition;

            return bmp;
        }

        public void AddPage(Control pageControl, PrintScaleMode mode = PrintScaleMode.Default)
        {
            Bitmap bmp = null;
            List<PapyrusControl> controls = new List<PapyrusControl>();
            int maxX = 0;
            int maxY = 0;

            // Unlike CreateImage, this uses locations as they are, with no scroll adjustment, and
            // never changes them, so controls keep their places both on ScaledPanel and after
            // returning to pageControl.
            foreach (Control c in pageControl.Controls)
            {
                var x = c.Location.X + c.Width;
                var y = c.Location.Y + c.Height;
                maxX = Math.Max(x, maxX);
                maxY = Math.Max(y, maxY);
            }

            foreach (Control c in pageControl.Controls)
            {
                controls.Add(
                    new PapyrusControl
                    {
                        Name = c.Name,
                        Control = c,
                        Size = c.Size,
                        Location = c.Location,
                        Tag = c.Tag
                    }
                );
            }

            ScaledPanel.Size = new Size(maxX, maxY);

            foreach (var pc in controls)
            {
                ScaledPanel.Controls.Add(pc.Control);
            }

            bmp = new Bitmap(ScaledPanel.Width, ScaledPanel.Height);
            ScaledPanel.DrawToBitmap(bmp, new Rectangle(0, 0, ScaledPanel.Width, ScaledPanel.Height));

            foreach (var pc in controls)
            {
                var sourceControl = pc.Control;
                pageControl.Controls.Add(sourceControl);
                sourceControl.Size = pc.Size;
            }

            // The bitmap object itself is the dictionary key, so the handler's mode lookup goes by
            // object identity.
            Images.Add(bmp);
            ImageScales[bmp] = mode;
        }

        public void Print(string printer,bool defaultMargins = true)
        {
            // Orientation is read before the printer is changed and written back afterwards,
            // keeping the layout the caller chose.
            bool isLandscape = PrintDocument.DefaultPageSettings.Landscape;
            PrintDocument.PrinterSettings.PrinterName = printer;
            // StandardPrintController prints without the page-progress window that the default
            // controller shows.
            PrintDocument.PrintController = new StandardPrintController();
            if (defaultMargins)
            {
                // Margins are in hundredths of an inch, so the left margin is 1.2 inches; these
                // values set MarginBounds in the handler.
                PrintDocument.DefaultPageSettings.Margins.Left = 120;
                PrintDocument.DefaultPageSettings.Margins.Right = 40;
                PrintDocument.DefaultPageSettings.Margins.Top = 20;
                PrintDocument.DefaultPageSettings.Margins.Bottom = 40;
            }
            PrintDocument.DefaultPageSettings.Landscape = isLandscape;

            printPreviewDialog.Document = PrintDocument;
            printPreviewDialog.UseAntiAlias = true;
            // Runs PrintDocument_PrintPage once per page until HasMorePages is false.
            PrintDocument.Print();

            Image = null;
        }

        /// <summary>
        /// Lets the user pick the printer, and nothing prints if the dialog is cancelled. The
        /// margins always get the same values as the default-margin branch of the other overload.
        /// </summary>
        public void Print()
        {
            using (PrintDialog pd = new PrintDialog())
            {
                if (pd.ShowDialog() == DialogResult.OK)
                {
                    var isLandscape = PrintDocument.DefaultPageSettings.Landscape;
                    PrintDocument.PrinterSettings = pd.PrinterSettings;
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
        }

        /// <summary>
        /// Uses the same setup as Print(), but renders pages into the preview window. The paging
        /// cursor resets after the last preview page, so a later print starts again from the first
        /// image.
        /// </summary>
        public void PrintPreview()
        {
            using (PrintDialog pd = new PrintDialog())
            {
                if (pd.ShowDialog() == DialogResult.OK)
                {
                    var isLandscape = PrintDocument.DefaultPageSettings.Landscape;
                    PrintDocument.PrinterSettings = pd.PrinterSettings;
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
        }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Mode precedence: the image's own non-Default mode from ImageScales wins; otherwise
            // ScaleMode applies.
            var mode = ScaleMode;

            // With nothing queued, the SourcePanel snapshot is added and stays in Images for later
            // jobs.
            if (Images.Count == 0)
            {
                Images.Add(CreateImage());
            }

            Image img = Images[PrintImage - 1];

            if (ImageScales.ContainsKey(img))
            {
                if (ImageScales[img] != PrintScaleMode.Default)
                {
                    mode = ImageScales[img];
                }
            }

            // Counts pages handed out in this job; it resets to 1 with the rest of the cursor.
            PrintPage++;


            // This mode only shrinks. Example: a 650×900 margin box and a 1300×1200 bitmap give
            // ratios 0.5 and 0.75, so the bitmap is drawn 650×600. A bitmap smaller than the box
            // is drawn at its own size. Each image takes exactly one page.
            if (mode == PrintScaleMode.FitToPage)
            {
                double xRatio = (double)e.MarginBounds.Width / (double)img.Width;
                double yRatio = (double)e.MarginBounds.Height / (double)img.Height;
                double newRatio = Math.Min(xRatio, yRatio);
                int newWidth = (int)(img.Width * newRatio);
                int newHeight = (int)(img.Height * newRatio);

                Rectangle destRect;
                if (newRatio < 1)
                {
                    destRect = new Rectangle(e.MarginBounds.X, e.MarginBounds.Y, newWidth, newHeight);
                }
                else
                {
                    destRect = new Rectangle(e.MarginBounds.X, e.MarginBounds.Y, img.Width, img.Height);
                }

                e.Graphics.DrawImage(img, destRect);
                PrintImage++;
                PrintImageOffset = 0;

                e.HasMorePages = PrintImage <= Images.Count;
            }
            else if (mode == PrintScaleMode.FitWidth)
            {
                // Scales to the margin width and cuts the bitmap into page-high slices. Example: a
                // 650×900 margin box and width 1300 give xRatio 0.5 and slices of 1800 - 7 = 1793
                // rows, each drawn into the full 900-unit height.
                double xRatio = (double)e.MarginBounds.Width / (double)img.Width;
                int newWidth = (int)(img.Width * xRatio);
                int heightUsingXScale = (int)(e.MarginBounds.Height / xRatio) - FixPrintHeight;

                var part = ImageTools.GetSubImage(img, 0, PrintImageOffset, img.Width, heightUsingXScale);

                // While rows remain below this slice, the slice fills the margin box and the next
                // one starts 1792 rows on, repeating one row. The final slice is drawn at its own
                // scaled height, and printing moves on to the next image.
                if (img.Height > (PrintImageOffset + heightUsingXScale))
                {
                    e.Graphics.DrawImage(part, e.MarginBounds.X, e.MarginBounds.Y, newWidth, e.MarginBounds.Height);
                    PrintImageOffset += heightUsingXScale - FixPrintHeightOffset;
                }
                else
                {
                    int newHeight = (int)(part.Height * xRatio);
                    e.Graphics.DrawImage(part, e.MarginBounds.X, e.MarginBounds.Y, newWidth, newHeight);
                    PrintImageOffset = 0;
                    PrintImage++;
                }

                e.HasMorePages = PrintImage <= Images.Count;
            }
            else
            {
                throw new NotSupportedException();
            }

            // Resets the cursor when the job ends, so the next Print or PrintPreview starts at the
            // first image.
            if (!e.HasMorePages)
            {
                PrintPage = 1;
                PrintImage = 1;
                PrintImageOffset = 0;
            }
        }
    }
}
