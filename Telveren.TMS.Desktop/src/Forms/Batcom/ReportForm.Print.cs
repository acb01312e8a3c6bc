/*
 * Builds the report's printout. A click on the print button resets the form to its default size
 * with scrolling at the top, then collects a cover page of the main panel and, when chosen, one
 * table page per event category into a Papyrus document. It prints that document and then restores
 * the window. Pie charts share one series, and each call adds a point to it. A separate bitmap
 * path draws a panel's child controls top to bottom into page bitmaps kept in Pages, which the
 * print-page handler sends last to first, each scaled to the margins with its aspect ratio kept.
 */
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Controls;
using Telveren.TMS.Desktop.Forms;
using Telveren.TMS.Desktop.Handler.Batcom;
using Telveren.TMS.Desktop.Model.Batcom;
using Telveren.TMS.Desktop.Properties;
using Valtevel;
using Valtevel.Gui.Controls.Input;
using Valtevel.Gui.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Charts;
using Valtevel.Core.Data;
using Valtevel.Gui.Controls;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    public partial class ReportForm : PanForm
    {
        /// <summary>
        /// After the first call, the chart's first series is reused, so points pile up in one pie
        /// and the series name is whatever title was passed last. A legend entry joins title and
        /// formatted value, so "Laden" and "42 %" give "Laden: 42 %".
        /// </summary>
        public void CreateValuePieSeries(PieChart chart, string title, object name, object value, string valueFormatted)
        {
            PieSeries series = null;
            if (chart.ChartSeries.Count == 0)
            {
                series = new PieSeries();
                series.ShowInLegend = true;
                chart.ChartSeries.Add(series);
            }
            else
                series = chart.ChartSeries[0];

            series.Name = title;
            PieSeriesPoint point = new PieSeriesPoint(name, value);
            point.LegendText = title + ": " + valueFormatted;
            series.SeriesPoints.Add(point);
        }

        #region Print
        /// <summary>
        /// The window state, size and scroll position are saved first because the layout is forced
        /// to defaults for capture and must be put back at the end, whether printing went ahead or
        /// the dialog was cancelled.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            FormWindowState state = WindowState;
            var prePrintSize = this.Size;
            var prePrintPanelScrollPositionn = mainShadowPanel.AutoScrollPosition;

            //Reset reportform window and panel sizes for correct bitmap drawing
            WindowState = FormWindowState.Normal;
            mainShadowPanel.AutoScrollPosition = new Point(0, 0);
            this.Size = FormDefaultSize;
            // printCover starts true and printDetails false, so without advanced printing only the
            // cover page is produced.
            bool ok = true, printCover = true, printDetails = false;

            //Show all panel and tables since they are not displayed on the same time
            dischargePanel.SendToBack();
            amongChargePanel.SendToBack();
            electrolyteLevelPanel.SendToBack();
            lowTemperaturePanel.SendToBack();
            highTemperaturePanel.SendToBack();


            //print advancedForm 
            if (AdvancedPrinting)
            {
                // Cancelling the dialog clears ok, which skips all printing but still runs the
                // restore steps at the end.
                var pForm = new PrintReportForm();
                if (pForm.ShowDialog() == DialogResult.OK)
                {
                    printCover = pForm.PrintCover;
                    printDetails = pForm.PrintDetails;
                }
                else
                    ok = false;
            }

            if (ok)
            {
                // Globals.Loading stays set while the document is built and printed, and is
                // cleared only after Print returns.
                Globals.Loading = true;
                Papyrus p = new Papyrus();
                //switch from A4 to conti size
                p.ScaleMode = Papyrus.PrintScaleMode.FitWidth;

                if (printCover)
                {
                    // The cover passes FitToPage, while the detail pages below pass Default
                    // instead.
                    p.AddPage(mainShadowPanel, Papyrus.PrintScaleMode.FitToPage);
                }

                if (printDetails)
                {
                    //print Details Tables
                    //Add loading_Unloading Report Table
                    EventTableForm frm = null;
                    // Loading Table ...............

                    //"LADEEREIGNISSE"
                    frm = new EventTableForm(loadingLabel.Text);
                    frm.Handler = new LoadingHandler(Battery);


                    // PreparePrinting runs after the handler is assigned and before PrintPanel is
                    // added, so each page is laid out with that handler in place.
                    frm.PreparePrinting();
                    p.AddPage(frm.PrintPanel, Papyrus.PrintScaleMode.Default);


                    //"ENTLADEEREIGNISSE"
                    frm = new EventTableForm(unLoadingLabel.Text);
                    frm.Handler = new Unloadinghandler(Battery);

                    frm.PreparePrinting();
                    p.AddPage(frm.PrintPanel, Papyrus.PrintScaleMode.Default);


                    //"KAPAZITÄTSTEST"
                    frm = new EventTableForm(capacityLabel.Text);
                  
                    // The capacity page has no handler. Its grid is filled straight from the known
                    // event logs, keeping only start events of loading or unloading, and the
                    // mapping gives each log field a column header and, for times, a date format.
                    var data = new PanDataGridView();
                 
                    data.SetData(this.Battery.DataManager, LogTools.GetChargingLog(
                        Battery.BatcomDevice.KnownEventLogs
                        .Where(log => (log.IsUnloading || log.IsLoading) && log.IsStartEvent)
                        .ToList()
                        ), l => new Dictionary<object, PanColumnInfo>
            {
                { l.StartTime, new PanDateTimeColumnInfo("Startdatum", "dd.MM.yyyy HH:mm:ss") },
                { l.StartSOC, new PanTextBoxColumnInfo("Start-SOC [%]") },
                { l.EndTime, new PanDateTimeColumnInfo("Enddatum", "dd.MM.yyyy HH:mm:ss") },
                { l.EndSOC, new PanTextBoxColumnInfo("End-SOC [%]") },
                { l.AmpereHours, new PanTextBoxColumnInfo("[Ah]") },
                { l.WorkingTimeDuration, new PanTextBoxColumnInfo("Entladezeit") },
                { l.IdleTimeDuration, new PanTextBoxColumnInfo("Ruhezeit") },
                { l.TotalTimeDuration, new PanTextBoxColumnInfo("Betriebszeit") },
                { l.State, new PanTextBoxColumnInfo("Bemerkung") },
            });
                    data.PreparePrinting();
                    // The width is set after the grid's PreparePrinting at 94 per column, so nine
                    // columns give 846.
                    data.Width = 94 * data.Columns.Count;

                    // The grid must be attached as the form's Data before the form's own
                    // PreparePrinting lays out PrintPanel.
                    frm.Data = data;
                    frm.PreparePrinting();
                    p.AddPage(frm.PrintPanel, Papyrus.PrintScaleMode.Default);


                    // "ENTLADEN"
                    frm = new EventTableForm(dischargeLabel.Text);
                    frm.Handler = new DischargeHandler(Battery);

                    frm.PreparePrinting();
                    p.AddPage(frm.PrintPanel, Papyrus.PrintScaleMode.Default);


                    // "ZWISCHENLADUNG"
                    frm = new EventTableForm(amongChargeLabel.Text);
                    frm.Handler = new AmongChargeHandler(Battery);

                    frm.PreparePrinting();
                    p.AddPage(frm.PrintPanel, Papyrus.PrintScaleMode.Default);


                    // "ELEKTROLYTSTAND"
                    frm = new EventTableForm(electrolyteLevelLabel.Text);
                    frm.Handler = new ElectrolytLevelHandler(Battery);

                    frm.PreparePrinting();
                    p.AddPage(frm.PrintPanel, Papyrus.PrintScaleMode.Default);


                    // "HOHE_UND_TIEFE_TEMPERATUREN_%04HINWEISE_ZUR_KRITISCHEN_LIMITS"   
                    frm = new EventTableForm(highTemperatureLabel.Text);
                    frm.Handler = new HighTemperatureHandler(Battery);

                    frm.PreparePrinting();
                    p.AddPage(frm.PrintPanel, Papyrus.PrintScaleMode.Default);


                    // "HOHE_UND_TIEFE_TEMPERATUREN_%04HINWEISE_ZUR_KRITISCHEN_LIMITS"
                    frm = new EventTableForm(lowTemperatureLabel.Text);
                    frm.Handler = new LowTemperatureHandler(Battery);

                    frm.PreparePrinting();
                    p.AddPage(frm.PrintPanel, Papyrus.PrintScaleMode.Default);
                }
                //Printing, preview and pdf generation
                p.Print();
                Globals.Loading = false;
            }

            //reset all panel and tables position in reportForm
            dischargePanel.BringToFront();
            amongChargePanel.BringToFront();
            electrolyteLevelPanel.BringToFront();
            lowTemperaturePanel.BringToFront();
            highTemperaturePanel.BringToFront();

            //reset all build panels for reportForm/Print display
            WindowState = state;
            // Scroll position and size go back to the values captured before the layout was reset
            // for printing.
            mainShadowPanel.AutoScrollPosition = prePrintPanelScrollPositionn;
            this.Size = prePrintSize;
        }
        #endregion

        /// <summary>
        /// The control is drawn at the given x and y with its own width and height. Controls with
        /// empty bounds are skipped, and so are controls whose own top edge is at zero.
        /// </summary>
        public void DrawControl(Control control, Bitmap page, int x, int y)
        {
            if (!control.Bounds.IsEmpty)
            {
                Rectangle bounds = control.Bounds;
                bounds.X = x;
                bounds.Y = y;

                if (control.Bounds.Y != 0)
                {
                    control.DrawToBitmap(page, bounds);
                }
            }
        }

        public void MakeControlBitmap(ShadowPanel panel, bool scrollable)
        {
            // Every page bitmap has PrintingSize, whatever the panel's size.
            Bitmap page = new Bitmap(PrintingSize.Width, PrintingSize.Height);

            // The controls are copied into a list so they can be sorted by top edge, which makes
            // drawing run from top to bottom.
            List<Control> controls = new List<Control>();
            foreach (Control c in panel.Controls)
            {
                controls.Add(c);
            }
            foreach (Control c in controls.OrderBy(c => c.Bounds.Y))
            {
                DrawControl(c, page, c.Bounds.X, c.Bounds.Y);
            }
            // Each call adds exactly one page to Pages, the list that Pd_PrintPage reads.
            Pages.Add(page);
        }

        /// <summary>
        /// Pages are printed from the end of the list. With pageIndex starting at 3, it prints
        /// Pages[2], Pages[1] and then Pages[0], and HasMorePages turns false once pageIndex
        /// reaches 0.
        /// </summary>
        private void Pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            Draw(Pages[pageIndex - 1], e);
            pageIndex--;
            e.HasMorePages = (pageIndex - 1) >= 0;
        }

        /// <summary>
        /// The image is scaled into the margin rectangle, anchored at its top-left corner, keeping
        /// its aspect ratio.
        /// </summary>
        private void Draw(Bitmap img, PrintPageEventArgs e)
        {
            Rectangle rect = e.MarginBounds;

            // The image is wider in ratio than the margins, so the full width is used and the
            // height shrinks. A 800x400 image in 600x800 margins becomes 600x300.
            if ((double)img.Width / img.Height > (double)rect.Width / rect.Height)
            {
                rect.Height = (int)((double)img.Height / img.Width * rect.Width);
            }
            else
            {
                // Otherwise the full height is used and the width shrinks. A 400x800 image in
                // 600x800 margins becomes 400x800. The int cast truncates any fraction.
                rect.Width = (int)((double)img.Width / img.Height * rect.Height);
            }
            e.Graphics.DrawImage(img, rect);
        }
    }
}
