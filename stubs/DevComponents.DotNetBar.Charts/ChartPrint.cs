// Stand-in for DevComponents DotNetBar Charts' chart printing: a PrintDocument that prints the chart as it is drawn
// on screen, scaled into the page's margins.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace DevComponents.DotNetBar.Charts
{
    /// <summary>How much of the page the chart takes: Medium is two thirds of it, Large all of it.</summary>
    public enum FitToPageScale { Small, Medium, Large }

    public class ChartPrint : PrintDocument
    {
        private readonly ChartControl chart;

        public ChartPrint(ChartControl chart) { this.chart = chart; }

        public FitToPageScale FitToPageScale { get; set; } = FitToPageScale.Large;

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            using (var image = new Bitmap(Math.Max(1, chart.Width), Math.Max(1, chart.Height)))
            {
                chart.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
                float share = FitToPageScale == FitToPageScale.Large ? 1f : FitToPageScale == FitToPageScale.Medium ? 2f / 3 : 1f / 3;
                float scale = share * Math.Min(e.MarginBounds.Width / (float)image.Width, e.MarginBounds.Height / (float)image.Height);
                e.Graphics.DrawImage(image, e.MarginBounds.X, e.MarginBounds.Y, image.Width * scale, image.Height * scale);
            }
            e.HasMorePages = false;
        }
    }
}
