/*
 * Fills the report form's charts and handles its buttons, clicks and printing. The chart helpers
 * take two approaches: one adds a new one-point series to a ChartXy on each call, and the others
 * append points to the first series of a PieChart, creating that series on first use. Printing
 * saves the window state, size and scroll position, reorders the panels, and sends the main panel
 * to a Papyrus print job before restoring everything. A separate bitmap path renders a panel's
 * children into Pages and prints them from pageIndex downward, scaled to the page margins. The
 * remaining handlers toggle chart legends, load a logo, open event and statistics dialogs, and
 * edit rule sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Management;
using System.Windows.Forms;
using Telveren.TMS.Desktop.Controls;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Charts.Style;
using Valtevel;
using Valtevel.Gui.Forms;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Input;
using Valtevel.Tools;
using Newtonsoft.Json;
using System.Drawing.Printing;
using Telveren.TMS.Desktop.Model;
using Telveren.TMS.Desktop.Model.Belatron;
using ControlTools = Valtevel.Core.Tools.ControlTools;
using EventTableForm = Telveren.TMS.Desktop.Forms.Batcom.EventTableForm;

namespace Telveren.TMS.Desktop.Forms.Belatron
{
    public partial class ReportForm : PanForm
    {
        #region methods
        /// <summary>
        /// Each call adds a separate series holding one point, both named by title and hidden from
        /// the legend. Three calls therefore give three series, each with its own single value.
        /// </summary>
        public void CreateValueSeries(ChartXy chart, string title, object value, SeriesType sType = SeriesType.Pie)
        {
            ChartSeries chartSeries = new ChartSeries();
            chartSeries.ShowInLegend = false;
            chartSeries.CrosshairHighlightPoints = Tbool.True;
            chartSeries.Name = title;

            chartSeries.SeriesType = sType;
            chartSeries.SeriesPoints.Add(new SeriesPoint(title, value));

            chart.ChartSeries.Add(chartSeries);
        }

        public void PieChartColor(PieChart chart, Color[] color)
        {
            // Indexes ChartSeries[0], so the chart must already have a series, for example after a
            // CreateValuePieSeries call.
            chart.ChartSeries[0].CustomPalette = color;
            chart.ChartSeries[0].PaletteGroup = PaletteGroup.Random1;
        }

        public void CreateValuePieSeries(PieChart chart, string title, object name, object value, string valueFormatted)
        {
            PieSeries chartSeries = null;
            // Only the first call on an empty chart creates the series. Later calls reuse
            // ChartSeries[0], so all points share one pie, and its Name ends up as the last title
            // passed.
            if (chart.ChartSeries.Count == 0)
            {
                chartSeries = new PieSeries();
                chartSeries.ShowInLegend = true;
                chart.ChartSeries.Add(chartSeries);
            }
            else
            {
                chartSeries = chart.ChartSeries[0];
            }

            chartSeries.Name = title;

            PieSeriesPoint seriesPoint = new PieSeriesPoint(name, value);
            // The legend entry joins title and formatted value; title "Voltage" with
            // valueFormatted "12 V" reads "Voltage: 12 V".
            seriesPoint.LegendText = title + ": " + valueFormatted;
            chartSeries.SeriesPoints.Add(seriesPoint);
        }

        public void CreateValuePieSeries2(PieChart chart, string title, string name, object value, string valueFormatted)
        {
            PieSeries chartSeries = null;
            if (chart.ChartSeries.Count == 0)
            {
                chartSeries = new PieSeries
                {
                    ShowInLegend = true
                };
                chart.ChartSeries.Add(chartSeries);
            }
            else
            {
                chartSeries = chart.ChartSeries[0];
            }

            chartSeries.Name = title;

            // Unlike CreateValuePieSeries, the formatted value becomes the point's label and name
            // goes into the legend, which reads title, a space, then name.
            PieSeriesPoint seriesPoint = new PieSeriesPoint(valueFormatted, value);
            seriesPoint.LegendText = title + " " + name;

            chartSeries.SeriesPoints.Add(seriesPoint);
        }

        #endregion

        #region listeners
        private void refreshButton_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            //Disable zooming which may cause problems while printing.
            var tempWindowState = this.WindowState;
            // Window state, size and scroll offset are saved here and restored at the end of the
            // handler, whether or not anything was printed.
            var tempSize = this.Size;
            var tempScroll = mainShadowPanel.AutoScrollPosition;
            // Printing from normal state, scroll origin and FormDefaultSize captures the panel at
            // a fixed layout instead of the current maximized or scrolled view.
            this.WindowState = FormWindowState.Normal;
            mainShadowPanel.AutoScrollPosition = new Point(0, 0);
            this.Size = FormDefaultSize;
            Papyrus pd;
            var print = true;
            var printFirstPage = true;
            var printSecondPage = false;

            //set controls to correct position
            panPanel3.SendToBack();
            amongChargePanel.SendToBack();
            panPanel1.SendToBack();
            panPanel2.SendToBack();
            highTemperaturePanel.SendToBack();
            //Show form for advanced print settings (Deciding which page to print).
            if (AdvancedPrinting)
            {
                var form = new PrintReportForm();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    printFirstPage = form.PrintCover;
                    printSecondPage = form.PrintDetails;
                }
                else
                {
                    print = false;
                }
            }

            //Print the different controls
            if (print)
            {
                // Globals.Loading is raised only for the duration of the print job.
                Globals.Loading = true;
                pd = new Papyrus
                {
                    ScaleMode = Papyrus.PrintScaleMode.FitWidth
                };
                if (printFirstPage)
                {
                    // The whole mainShadowPanel is added as a single page scaled to fit the page.
                    pd.AddPage(mainShadowPanel, Papyrus.PrintScaleMode.FitToPage);
                }
                if (printSecondPage)
                {
                }

                pd.Print();
                Globals.Loading = false;
            }

            //return all controls to same position
            panPanel1.BringToFront();
            amongChargePanel.BringToFront();
            panPanel2.BringToFront();
            panPanel3.BringToFront();
            highTemperaturePanel.BringToFront();
            this.WindowState = tempWindowState;
            mainShadowPanel.AutoScrollPosition = tempScroll;
            this.Size = tempSize;
        }
        /// <summary>
        /// Adds the control to a bitmap (page) based on the position values
        /// Only add bitmap when it is not empty (therefore it exists)
        /// Only add bitmap when its top is not 0 which would result in double listing the first accessory panel
        /// </summary>
        public void DrawControl(Control control, Bitmap page, int x, int y)
        {
            if (!control.Bounds.IsEmpty)
            {
                // Width and height come from the control's bounds; only X and Y are replaced.
                // MakeControlBitmap passes the control's own position, so it lands where it sits
                // in the panel.
                var rect = control.Bounds;
                rect.X = x;
                rect.Y = y;
                if (control.Bounds.Y != 0)
                {
                    control.DrawToBitmap(page, rect);
                }
            }
        }

        public void MakeControlBitmap(ShadowPanel panel, bool scrollable)
        {
            // Each call produces one PrintingSize bitmap and appends it to Pages as a new page.
            var image = new Bitmap(PrintingSize.Width, PrintingSize.Height);
            var controls = new List<Control>();

            //Get all user controller components added to the panel, only those are printed
            foreach (var control in panel.Controls)
            {
                controls.Add((Control)control);
            }

            //Order by height (also added to the bitmap) to create no empty whitspace in the printing
            foreach (var control in controls.OrderBy(c => c.Bounds.Y))
            {
                DrawControl(control, image, control.Bounds.X, control.Bounds.Y);
            }

            Pages.Add(image);
        }

        private void Pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Pages print last to first, so pageIndex must equal Pages.Count before printing
            // starts. With two pages, the first event prints Pages[1] and sets pageIndex to 1 with
            // more pages; the second prints Pages[0], sets 0 and ends.
            Draw(Pages[pageIndex - 1], e);

            pageIndex--;

            e.HasMorePages = !(pageIndex - 1 < 0);
        }

        /// <summary>
        /// Draws to the printer.
        /// Keeps ratio by only downsizing, never enlarging.
        /// </summary>
        private void Draw(Bitmap img, PrintPageEventArgs e)
        {
            var rect = e.MarginBounds;

            // Compares aspect ratios and keeps the side that fills the margin. For a 2000x1000
            // image in 600x800 margins, 2 > 0.75, so height becomes 1000/2000*600 = 300 and the
            // image is drawn 600x300 at the margin's top-left.
            if (((double)img.Width / img.Height) > ((double)rect.Width / rect.Height))
            {
                rect.Height = (int)(((double)img.Height) / img.Width * rect.Width);
            }
            else
            {
                rect.Width = (int)(((double)img.Width) / img.Height * rect.Height);
            }
            e.Graphics.DrawImage(img, rect);
        }
        #endregion

        private void OnResize(object sender, EventArgs e)
        {
            // Splits the reduced panel width into two halves, floor for the left and ceiling for
            // the right, so they add up to the whole. For 501 that gives 250 and 251, and
            // createdByDataPanel starts 20 px right of customerDataPanel.
            customerDataPanel.Width = (int)Math.Floor((float)(this.mainShadowPanel.Width - 57) / 2);
            createdByDataPanel.Location = new Point(customerDataPanel.Location.X + customerDataPanel.Width + 20, createdByDataPanel.Location.Y);
            createdByDataPanel.Width = (int)Math.Ceiling((float)(this.mainShadowPanel.Width - 57) / 2);
        }

        private void eventHelper1_MouseClick(object sender, MouseEventArgs e)
        {
            // This handler and the three below each toggle one chart's legend on every click.
            Chart2.Legend.Visible = !Chart2.Legend.Visible;
        }

        private void eventHelper2_Click(object sender, EventArgs e)
        {
            Chart3.Legend.Visible = !Chart3.Legend.Visible;
        }

        private void eventHelper3_Click(object sender, EventArgs e)
        {
            Chart5.Legend.Visible = !Chart5.Legend.Visible;
        }

        private void chartControl4_Click(object sender, EventArgs e)
        {
            Chart4.Legend.Visible = !Chart4.Legend.Visible;
        }

        private void logoPictureBox_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            if (fd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The path is stored in the user's layout settings before the image loads. If
                    // loading throws, the path is already saved and only a translated warning with
                    // the exception message is shown.
                    Globals.User.SetProperty("User", "Layout", "Logo", fd.FileName);
                    logoPictureBox.Image = Image.FromFile(fd.FileName);
                }
                catch (Exception ex)
                {
                    Globals.Warn(Globals.Translator.Translate("Fehler: $1", ex.Message));
                    return;
                }
            }
        }

        private void ReportForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both data panels persist their contents when the form closes.
            createdByDataPanel.Save();
            customerDataPanel.Save();
        }

        private void countEventLabel_Click(object sender, EventArgs e)
        {
            var dlg = new EventTableForm(countEventLabel.Text);
            dlg.Data.AutoGenerateColumns = true;
            // x is captured by the projection and increments per row, so Nr runs 1, 2, 3 in list
            // order. ToList runs the projection exactly once.
            var x = 1;
            // State maps to the translated "Aktiv" or "Inaktiv", and the Unix timestamp is
            // converted for the Datum column.
            dlg.Data.DataSource = EventLogEntries.Select(q => new { Nr = x++, Class = q.Class, Fehler = Globals.Translator.Translate(q.Description), Status = q.State ? Globals.Translator.Translate("Aktiv") : Globals.Translator.Translate("Inaktiv"), Datum = DateTools.FromUnixtime(q.Timestamp) }).ToList();
            ControlTools.FormatDataGridView(dlg.Data);
            dlg.ShowDialog();
        }

        private void statsButtonItem_Click(object sender, EventArgs e)
        {
            // Opens the statistics dialog modally for the current _Charger.
            var dlg = new StatForm(_Charger);
            dlg.ShowDialog();
        }

        public Expression<Func<RuleSet, Dictionary<object, PanColumnInfo>>> getRuleSetListMappingExpression()
        {
            // Each entry pairs a RuleSet value with the column that shows it; form.Data.SetData
            // below uses this to build the rule set grid.
            return l => new Dictionary<object, PanColumnInfo>
            {
                { l.Property.GermanName, new PanTranslationColumnInfo("Eigenschaft", false) },
                { l.MaxValue, new PanDoubleColumnInfo("Maximaler Wert", true) },
                { l.Property.Unit, new PanTextBoxColumnInfo("Einheit", false) },
                { l.ColorWarnLevel.ColorWarnLevel, new PanTextBoxColumnInfo("Warnlevel", false) }
            };
        }

        public void RefreshStateLight()
        {
        }

        private void editStateLights_Click(object sender, EventArgs e)
        {
            var form = new RulesetForm();
            // Only rule sets whose Property.Id is below 12 are offered for editing.
            form.RuleSetList = Program.DataManager.GetAll<RuleSet>().Where(x => x.Property.Id < 12).ToList();
            form.Data.SetData(Program.DataManager, form.RuleSetList, getRuleSetListMappingExpression());
            form.Refresh();
            form.StartPosition = FormStartPosition.CenterParent;
            // The handler is attached before the modal ShowDialog, so the state lights refresh,
            // with Globals.Loading raised, once the rules dialog closes.
            form.FormClosed += (o, ev) =>
            {
                Globals.Loading = true;
                RefreshStateLight();
                Globals.Loading = false;
            };
            form.ShowDialog();
        }
    }
}
