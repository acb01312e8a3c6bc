/*
 * Shows one charger's measurement logs in three tabs: a table, a line chart and a live view of
 * gauges. The constructor attaches to the charger's new-log and state events and starts
 * collection, and both events lead into RefreshForm on the UI thread. RefreshForm refills the grid
 * on every call, but rebuilds only the selected tab's heavier content, and at most once per 500
 * ms. Chart zoom lives in ScaleX and ScaleY, which step by ScaleFactor within Min and Max. Dispose
 * stops collection, detaches the handlers and replaces the charger's log list with an empty one.
 */
using Telveren.TMS.Desktop.Controls;
using Telveren.TMS.Desktop.Model.Belatron;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Charts.Style;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Schedule;
using Valtevel;
using Valtevel.Core.Data;
using Valtevel.Gui.Controls.Input;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.Instrumentation;
using Telveren.TMS.Desktop.Properties;
using Telveren.TMS.Desktop.Model;
using ControlTools = Valtevel.Core.Tools.ControlTools;

namespace Telveren.TMS.Desktop.Forms.Belatron
{
    public class MeasurementsForm : PanForm
    {
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.CheckBoxItem autoScrollCheckBox;
        private Valtevel.Gui.Controls.PanTabControl panTabControl;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tableTabItem;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem graphicsTabItem;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem liveTabItem;
        private Valtevel.Gui.Controls.PanDataGridView logDataGridView;
        private DevComponents.DotNetBar.ButtonItem stopButton;
        private DevComponents.DotNetBar.ButtonItem playButton;
        private DevComponents.DotNetBar.ButtonItem deleteLogButton;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.Charts.ChartControl chartControl1;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem expandVerticallyButton;
        private DevComponents.DotNetBar.ButtonItem subtractVerticallyButton;
        private DevComponents.DotNetBar.ButtonItem expandHorizontallyButton;
        private DevComponents.DotNetBar.ButtonItem subtractHorizontallyButton;
        private Valtevel.Gui.Controls.PanPanel panDataPanel1;
        private DevComponents.Instrumentation.GaugeControl currentGaugeControl;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem resetZoomButton;
        private DevComponents.DotNetBar.ButtonItem printChartButtonItem;
        private Valtevel.Gui.Controls.PanPanel panPanel1;
        private Valtevel.Gui.Controls.PanCheckBox showSOCCheckBox;
        private Valtevel.Gui.Controls.PanCheckBox showCurrentCheckBox;
        private Valtevel.Gui.Controls.PanCheckBox showTemperatureCheckBox;
        private Valtevel.Gui.Controls.PanCheckBox showVoltageCheckBox;
        private DevComponents.Instrumentation.GaugeControl temperatureGaugeControl;
        private DevComponents.Instrumentation.GaugeControl socGaugeControl;
        private DevComponents.Instrumentation.GaugeControl voltageGaugeControl;
        private DevComponents.Instrumentation.GaugeControl loadedAhGaugeControl;
        private DevComponents.Instrumentation.GaugeControl cycleGaugeControl;
        private DevComponents.Instrumentation.GaugeControl operatingHoursGaugeControl;
        private Valtevel.Gui.Controls.Input.PanLabel temperaturePanLabel;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel2;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel1;
        private Valtevel.Gui.Controls.Input.PanLabel loadedAmpereHoursLabel;
        private Valtevel.Gui.Controls.Input.PanLabel CurrentCycleTimeLabel;
        private Valtevel.Gui.Controls.Input.PanLabel OperatingTimeLabel;
        private Valtevel.Gui.Controls.PanPictureBox panPictureBox4;
        private Valtevel.Gui.Controls.PanPictureBox panPictureBox3;
        private Valtevel.Gui.Controls.PanPictureBox panPictureBox2;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.TextBoxItem intervalTextBox;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel4;
        private Valtevel.Gui.Controls.PanPictureBox middleVoltagePictureBox;
        private Valtevel.Gui.Controls.PanPictureBox lowSocPictureBox;
        private Valtevel.Gui.Controls.PanPictureBox electrolytPictureBox;
        private Valtevel.Gui.Controls.PanPictureBox TemperaturePictureBox;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        /// <summary>
        /// Owns the tab items created with it, and is disposed together with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor dereferences it right away, so the form cannot be built without a
        /// charger.
        /// </summary>
        public Charger Charger { get; set; }
        /// <summary>
        /// Casts the first chart container; InitializeComponent adds chartXy1 as the only
        /// container, so every use of Chart in this form reaches that one ChartXy.
        /// </summary>
        public ChartXy Chart { get { return chartControl1.ChartPanel.ChartContainers[0] as ChartXy; } }
        public int CellCount { get; set; } = 0;
        public int UpperCellCount { get; set; } = 0;
        public int SlaveCount { get; set; } = 1;
        private GaugeCustomLabel CustomLabelTemperature = new GaugeCustomLabel();
        private GaugeCustomLabel CustomLabelVoltage = new GaugeCustomLabel();
        private GaugeCustomLabel CustomLabelCurrent = new GaugeCustomLabel();
        private GaugeCustomLabel CustomLabelSoc = new GaugeCustomLabel();
        /// <summary>
        /// Field initializers run before the constructor body, so Program.DataManager must be
        /// usable whenever this form is created.
        /// </summary>
        public List<RuleSet> ruleSetlist = Program.DataManager.GetAll<RuleSet>();
        /// <summary>
        /// Stays false until the first full refresh of the live tab finishes; while false,
        /// RefreshForm shows and steps the wait form.
        /// </summary>
        private bool loadingDataFlag = false;
        /// <summary>
        /// Unix time in milliseconds of the last refresh that passed the 500 ms gate; null lets the
        /// first call through.
        /// </summary>
        private long? lastRefresh = null;
        /// <summary>
        /// Set once for the first live-tab load and not reset to null after it closes;
        /// loadingDataFlag being true keeps later calls from touching it.
        /// </summary>
        private WaitForm form = null;
        /// <summary>
        /// Each zoom click multiplies or divides a scale by this value; for example, two V+ clicks
        /// from 1 give 1.25 × 1.25 = 1.5625.
        /// </summary>
        public static double ScaleFactor = 1.25;
        public double ScaleY = 1;
        public double ScaleX = 1;
        /// <summary>
        /// Lower and upper bounds for ScaleX and ScaleY; Min is also the value the reset button
        /// restores.
        /// </summary>
        public static int Min = 1;
        public static int Max = 1000;

        /// <summary>
        /// InitializeComponent must run first, because every later line reads controls that it
        /// creates, and the grid layout is loaded under the Name it assigns.
        /// </summary>
        public MeasurementsForm(Charger charger)
        {
            InitializeComponent();
            ControlTools.AutoTranslate(this);
            logDataGridView.LoadUserProperties(this.Name);
            Charger = charger;
            // Handlers are attached before collection starts, so any event raised once collection
            // is running already finds them.
            Charger.ReceivedNewLogs += Charger_ReceivedNewLogs;
            Charger.StateChanged += Charger_StateChanged;
            // Titles[0] and the "chargeLabel" gauge item are the chartTitle1 and gaugeText1
            // objects that InitializeComponent builds, looked up by index and by name.
            Chart.Titles[0].Text = Globals.Translator.Translate("Messwerte");
            (currentGaugeControl.GaugeItems["chargeLabel"] as GaugeText).Text = Globals.Translator.Translate("Laden");
            CurrentCycleTimeLabel.Text = Globals.Translator.Translate(CurrentCycleTimeLabel.Text);
            loadedAmpereHoursLabel.Text = Globals.Translator.Translate(loadedAmpereHoursLabel.Text);
            OperatingTimeLabel.Text = Globals.Translator.Translate(OperatingTimeLabel.Text);
            Charger.StartCollectingMeasurement();
            // At this point the window handle may not exist yet, in which case RefreshForm skips
            // FillDataGrid and the first later refresh fills the grid.
            RefreshForm();
        }

        /// <summary>
        /// Clears the grid and binds the whole current log list again on every call, so its cost
        /// grows with the number of collected logs.
        /// </summary>
        public void FillDataGrid()
        {
            logDataGridView.Clear();
            logDataGridView.SetData(Charger.DataManager, Charger.Datalogs, l => new Dictionary<object, PanColumnInfo>
                {
                    { l.Position, new PanTextBoxColumnInfo("Nummer") },
                    { l.UTCTimeFormatted, new PanDateTimeColumnInfo("Datum", "dd.MM.yyyy HH:mm:ss") },
                    { l.ElectricCurrent, new PanTextBoxColumnInfo($"I-Gesamt [A]") },
                    { l.CapacityLoaded, new PanTextBoxColumnInfo($"C Eingeladen [Ah]") },
                    { l.VoltageMaster, new PanTextBoxColumnInfo($"U Master [V]") },
                    { l.CellVoltage, new PanTextBoxColumnInfo($"U Master [V/Z]") },
                    { l.Temperature, new PanTextBoxColumnInfo($"Batterietemperatur [°C]") },
                });
        }

        /// <summary>
        /// Collection is stopped and both handlers are removed before base disposal, so charger
        /// events no longer call into controls that are being disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Charger.StopCollectingMeasurement();
                Charger.ReceivedNewLogs -= Charger_ReceivedNewLogs;
                Charger.StateChanged -= Charger_StateChanged;
                // Replacing the list drops the logs gathered for this form, so the charger no
                // longer holds them.
                Charger.Datalogs = new List<ChargerDataLog>();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows the wait form only on the first live-tab load, refreshes the buttons and the grid
        /// on every call, and passes through the 500 ms gate before it does the tab-specific work.
        /// </summary>
        public void RefreshForm()
        {
            if (panTabControl.SelectedTab == liveTabItem && !(loadingDataFlag) && form == null)
            {
                form = new WaitForm(Globals.Translator.Translate("Lade Daten"));
                form.Show();
                form.SetProgress(10, Globals.Translator.Translate("Lade Daten"));
            }
            RefreshButtons();
            Refresh();
            if (IsHandleCreated)
                FillDataGrid();

            if (panTabControl.SelectedTab == liveTabItem && !(loadingDataFlag))
            {
                form?.SetProgress(30, Globals.Translator.Translate("Lade Daten"));
            }
            // Example: a refresh at 1000 ms stores 1000; a call at 1300 ms is skipped because 1000
            // is not below 800; a call at 1600 ms runs because 1000 is below 1100.
            if (lastRefresh == null || lastRefresh < (DateTools.UnixTimestampMillis - 500))
            {
                if (panTabControl.SelectedTab == tableTabItem)
                {
                    // The scroll position is saved before formatting so that, with auto-scroll
                    // off, the view can go back to the row the user was looking at.
                    var lastFirstDisplayedScrollingRowIndex = logDataGridView.FirstDisplayedScrollingRowIndex;
                    ControlTools.FormatDataGridView(logDataGridView);
                    // The row check is needed because an empty grid has no valid row index to
                    // scroll to.
                    if (logDataGridView.Rows.Count > 0)
                        logDataGridView.FirstDisplayedScrollingRowIndex = (autoScrollCheckBox.Checked) ? Math.Max(logDataGridView.RowCount - 1, 0) : lastFirstDisplayedScrollingRowIndex;
                }
                else if (panTabControl.SelectedTab == graphicsTabItem)
                {
                    RefreshChart();
                }
                else if (panTabControl.SelectedTab == liveTabItem)
                {
                    // These progress steps run only during the first live-tab load; on that pass,
                    // form was created above under the same tab and flag conditions.
                    if (!(loadingDataFlag))
                    {
                        form.SetProgress(50, Globals.Translator.Translate("Lade Daten"));
                    }

                    RefreshLiveView();

                    if (!(loadingDataFlag))
                    {
                        form.SetProgress(70, Globals.Translator.Translate("Lade Daten"));
                    }

                    RefreshEventImages();

                    if (!(loadingDataFlag))
                    {
                        form.SetProgress(100, "Daten geladen");
                        // After this point the wait form is never shown again, even if the user
                        // leaves the live tab and comes back.
                        loadingDataFlag = true;
                        form.Close();
                        form.Dispose();
                    }
                }
                lastRefresh = DateTools.UnixTimestampMillis;
            }
        }

        public void RefreshEventImages()
        {
        }

        /// <summary>
        /// Reads only the newest log and leaves every gauge unchanged when the list is empty.
        /// </summary>
        public void RefreshLiveView()
        {
            if (Charger.Datalogs.Any())
            {
                ChargerDataLog data = Charger.Datalogs.Last();

                // Values above 99.9 get one decimal and others get two, so 105.3 shows as "105.3"
                // and 48.25 as "48.25".
                var voltage = data.VoltageMaster;

                (voltageGaugeControl.GaugeItems[0] as NumericIndicator).FormatString = (voltage > 99.9) ? "0.0" : "0.00";
                (currentGaugeControl.GaugeItems[0] as NumericIndicator).MinValue = -80;
                (currentGaugeControl.GaugeItems[0] as NumericIndicator).MaxValue = 80;
                (currentGaugeControl.CircularScales[0] as GaugeCircularScale).MinValue = -80;
                (currentGaugeControl.CircularScales[0] as GaugeCircularScale).MaxValue = 80;
                // On every call, the current gauge is forced to a range of −80 to 80, replacing
                // the designer's −50 scale minimum and ±1000 indicator range.
                var gaugeValueCurrent = data.ElectricCurrent;

                (socGaugeControl.CircularScales[0] as GaugeCircularScale).Pointers[0].Value = data.SOC;
                (temperatureGaugeControl.CircularScales[0] as GaugeCircularScale).Pointers[0].Value =
                    data.Temperature;
                (currentGaugeControl.CircularScales[0] as GaugeCircularScale).Pointers[0].Value =
                    gaugeValueCurrent;
                (voltageGaugeControl.CircularScales[0] as GaugeCircularScale).Pointers[0].Value = voltage;

                (socGaugeControl.GaugeItems[0] as NumericIndicator).Value = data.SOC;
                (temperatureGaugeControl.GaugeItems[0] as NumericIndicator).Value = data.Temperature;
                (currentGaugeControl.GaugeItems[0] as NumericIndicator).Value = gaugeValueCurrent;
                (voltageGaugeControl.GaugeItems[0] as NumericIndicator).Value = voltage;
                (loadedAhGaugeControl.GaugeItems[0] as NumericIndicator).Value = data.CapacityLoaded;

                (loadedAhGaugeControl.GaugeItems[0] as NumericIndicator).Value = data.CapacityLoaded;

                // Device uptime is measured from the Unix epoch; for example, an UpTime of
                // 1970-01-03 12:00 gives 60 hours. MaxValue is set to the same value so the
                // indicator never caps it.
                var timespan = (this.Charger.BelatronDevice.UpTime - new DateTime(1970, 1, 01, 0, 0, 0));
                var hoursSinceActivation = Math.Round(timespan.TotalHours, 2);
                (operatingHoursGaugeControl.GaugeItems[0] as NumericIndicator).MaxValue = hoursSinceActivation;
                (operatingHoursGaugeControl.GaugeItems[0] as NumericIndicator).Value = hoursSinceActivation;

                // The cycle starts at the earliest log time, not the first list entry. Abs keeps
                // the hour count positive, so a start 90 minutes before DateTime.Now shows 1.5.
                var start = Charger.Datalogs.Min(l => l.UTCTime);
                var cycleBegin = DateTools.FromUnixtime(start);
                var hourSinceCycleBegin = cycleBegin != null ? Math.Round(Math.Abs( (DateTime.Now - (DateTime)cycleBegin).TotalHours ), 2) : 0;
                (cycleGaugeControl.GaugeItems[0] as NumericIndicator).MaxValue = hourSinceCycleBegin;
                (cycleGaugeControl.GaugeItems[0] as NumericIndicator).Value = hourSinceCycleBegin;
            }
        }

        /// <summary>
        /// Rebuilds all four series on each call; an unchecked box still adds an empty series, so
        /// series i always lines up with palette color i, which the checkbox text colors below rely
        /// on.
        /// </summary>
        public void RefreshChart()
        {
            Chart.ChartSeries.Clear();
            // The checkbox named for state of charge controls the CapacityLoaded series, in line
            // with its designer caption about loaded capacity.
            CreateValueSeries((showSOCCheckBox.Checked) ? Charger.Datalogs : new List<ChargerDataLog>(), "CapacityLoaded", "Kapazität [Ah]");
            CreateValueSeries((showVoltageCheckBox.Checked) ? Charger.Datalogs : new List<ChargerDataLog>(), "VoltageMaster", "Spannung [V]");
            CreateValueSeries((showCurrentCheckBox.Checked) ? Charger.Datalogs : new List<ChargerDataLog>(), "ElectricCurrent", "Strom [A]");
            CreateValueSeries((showTemperatureCheckBox.Checked) ? Charger.Datalogs : new List<ChargerDataLog>(), "Temperature", "Temperatur [°C]");
            showSOCCheckBox.TextColor = Chart.GetPaletteColor(0);
            showVoltageCheckBox.TextColor = Chart.GetPaletteColor(1);
            showCurrentCheckBox.TextColor = Chart.GetPaletteColor(2);
            showTemperatureCheckBox.TextColor = Chart.GetPaletteColor(3);
            Chart.AxisX.UseAutoMinGridInterval = false;
            Chart.AxisX.MinGridInterval = 0;
            Chart.AxisX.MinorGridLines.Visible = false;
            Chart.AxisX.MinorTickmarks.Visible = false;
            Chart.AxisY.UseAutoMinGridInterval = false;
            Chart.AxisY.MinGridInterval = 0;
            Chart.AxisY.MinorGridLines.Visible = false;
            Chart.AxisY.MinorTickmarks.Visible = false;
        }

        /// <summary>
        /// Remembers the legend checkbox state stored under the same title before building the new
        /// series, then applies it to the new legend item, so the user's legend toggles survive
        /// each rebuild.
        /// </summary>
        public void CreateValueSeries(List<ChargerDataLog> logs, String propertyName, String title)
        {
            ChartLegendItem legend = null;
            if (Chart.Legend.LegendItems.Any())
            {
                legend = Chart.Legend.LegendItems.Where(e => e.Name == title).First();
            }
            ChartSeries chartSeries1 = new ChartSeries();
            chartSeries1.ChartLineAreaDisplayMode = ChartLineAreaDisplayMode.None;
            chartSeries1.CrosshairHighlightPoints = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            chartSeries1.EmptyValues = null;
            chartSeries1.Name = title;
            foreach (var log in logs)
            {
                // The X value is the formatted timestamp string, so each point's category is its
                // date and time text.
                SeriesPoint seriesPoint1 = new SeriesPoint(log.UTCTimeFormatted.ToString("dd.MM.yyyy HH:mm:ss"),
                    ClassTools.Resolve(log, propertyName));
                chartSeries1.SeriesPoints.Add(seriesPoint1);
            }
            chartSeries1.SeriesType = SeriesType.Line;
            Chart.ChartSeries.Add(chartSeries1);
            if (legend != null)
                Chart.Legend.LegendItems.Where(e => e.Name == title).First().CheckState = legend.CheckState;
        }

        /// <summary>
        /// Turning auto-scroll on jumps to the last row right away instead of waiting for the next
        /// refresh.
        /// </summary>
        private void autoScrollCheckBox_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (autoScrollCheckBox.Checked && logDataGridView.Rows.Count > 0)
                logDataGridView.FirstDisplayedScrollingRowIndex = Math.Max(logDataGridView.RowCount - 1, 0);
        }

        /// <summary>
        /// The refresh afterwards swaps which of the play and stop buttons is visible.
        /// </summary>
        private void stopButton_Click(object sender, EventArgs e)
        {
            Charger.StopCollectingMeasurement();
            RefreshForm();
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            Charger.StartCollectingMeasurement();
            RefreshForm();
        }

        private void deleteLogButton_click(object sender, EventArgs e)
        {
            RefreshForm();
        }

        /// <summary>
        /// Sets the chart's minimum content size to the axis size times the scale; for example, an
        /// 800-pixel X axis at ScaleX 1.25 gives 1000.
        /// </summary>
        public void RefreshScale()
        {
            Chart.MinContentSize = new Size(Convert.ToInt32(Chart.AxisX.Size.Width * ScaleX), Convert.ToInt32(Chart.AxisY.Size.Height * ScaleY));
            chartControl1.Refresh();
        }

        /// <summary>
        /// The play and stop buttons are shown only while connected, and never both; when the
        /// charger is disconnected, both are hidden.
        /// </summary>
        public void RefreshButtons()
        {
            resetZoomButton.Visible = ScaleX != 1 || ScaleY != 1;
            playButton.Visible = Charger != null && Charger.IsConnected && !Charger.IsCollectingMeasurement;
            stopButton.Visible = Charger != null && Charger.IsConnected && Charger.IsCollectingMeasurement;
            // Writing Text raises intervalTextBox_TextChanged, which writes the interval back
            // after integer division: 2500 ms shows as "2" and becomes 2000 ms.
            intervalTextBox.Text = (Charger.MeasurementInterval / 1000).ToString();
            bar1.Refresh();
            bar2.Refresh();
        }

        private void Charger_StateChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the refresh on the UI thread without waiting, so the thread
                // that raised the state change continues at once.
                BeginInvoke(new Action(() =>
                {
                    RefreshForm();
                }));
            }
            else
            {
                RefreshForm();
            }
        }

        /// <summary>
        /// Invoke waits for the UI thread, so the thread that raised the event stays blocked until
        /// RefreshForm returns. Any exception from the refresh is dropped.
        /// </summary>
        private void Charger_ReceivedNewLogs(object sender, EventArgs e)
        {
            Action action = new Action(() =>
            {
                try
                {
                    RefreshForm();
                }
                catch
                {
                }
            });
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        /// <summary>
        /// From 1, the 31st V+ click reaches the 1000 cap, because 1.25^31 is about 1009.
        /// RefreshButtons runs afterwards so the reset button appears.
        /// </summary>
        private void expandVerticallyButton_Click(object sender, EventArgs e)
        {
            ScaleY = Math.Min(ScaleY * ScaleFactor, Max);
            RefreshScale();
            RefreshButtons();
        }

        private void subtractVerticallyButton_Click(object sender, EventArgs e)
        {
            // At 1, V- stays at 1, because 1 / 1.25 = 0.8 is raised back to Min.
            ScaleY = Math.Max(ScaleY / ScaleFactor, Min);
            RefreshScale();
            RefreshButtons();
        }

        private void expandHorizontallyButton_Click(object sender, EventArgs e)
        {
            ScaleX = Math.Min(ScaleX * ScaleFactor, Max);
            RefreshScale();
            RefreshButtons();
        }

        private void subtractHorizontallyButton_Click(object sender, EventArgs e)
        {
            ScaleX = Math.Max(ScaleX / ScaleFactor, Min);
            RefreshScale();
            RefreshButtons();
        }

        private void resetZoomButton_Click(object sender, EventArgs e)
        {
            ScaleY = Min;
            ScaleX = Min;
            RefreshScale();
            RefreshButtons();
        }

        /// <summary>
        /// Saves the grid layout under the same form Name the constructor loaded it with; a failed
        /// save is ignored so closing still completes.
        /// </summary>
        private void MeasurementsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                logDataGridView.SaveUserProperties(this.Name);
            }
            catch { }
        }

        private void printChartButtonItem_Click(object sender, EventArgs e)
        {
            Papyrus.PrintChart(chartControl1);
        }

        private void showSOCCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshChart();
        }

        private void showVoltageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshChart();
        }

        private void showTemperatureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshChart();
        }

        private void showCurrentCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshChart();
        }

        /// <summary>
        /// Input is clamped to 1 to 9 seconds and stored in milliseconds: "15" becomes 9000 and "0"
        /// becomes 1000. The box keeps showing "15" until RefreshButtons rewrites it. Text that
        /// does not parse clears the box.
        /// </summary>
        private void intervalTextBox_TextChanged(object sender, EventArgs e)
        {
            var interval = 0;
            if (int.TryParse(intervalTextBox.Text, out interval))
            {
                Charger.MeasurementInterval = Math.Min(9, Math.Max(1, interval)) * 1000;
            }
            else
            {
                intervalTextBox.Text = "";
            }
        }

        /// <summary>
        /// The new tab's content is built by this refresh only if the 500 ms gate lets it through;
        /// otherwise it is built on a later call.
        /// </summary>
        private void panTabControl_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            RefreshForm();
        }

        /// <summary>
        /// Other methods depend on this setup: chartXy1 is the only chart container, item 0 in each
        /// gauge's GaugeItems is its numeric indicator, each circular gauge has one scale with one
        /// pointer, and the tabs are added in the order table, chart, live.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevComponents.DotNetBar.Charts.ChartXy chartXy1 = new DevComponents.DotNetBar.Charts.ChartXy();
            DevComponents.DotNetBar.Charts.Style.Background background1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background3 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor1 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness1 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding1 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background4 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor2 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Background background5 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor3 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness2 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding2 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Padding padding3 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.ChartTitle chartTitle1 = new DevComponents.DotNetBar.Charts.ChartTitle();
            DevComponents.DotNetBar.Charts.Style.Padding padding4 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background6 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background7 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background8 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background9 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background10 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background11 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background12 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background13 = new DevComponents.DotNetBar.Charts.Style.Background();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementsForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor1 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor2 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator1 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor3 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor4 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator2 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor5 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor6 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator3 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GaugeCircularScale gaugeCircularScale1 = new DevComponents.Instrumentation.GaugeCircularScale();
            DevComponents.Instrumentation.GaugePointer gaugePointer1 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugeSection gaugeSection1 = new DevComponents.Instrumentation.GaugeSection();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor7 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor8 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator4 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GaugeCircularScale gaugeCircularScale2 = new DevComponents.Instrumentation.GaugeCircularScale();
            DevComponents.Instrumentation.GaugePointer gaugePointer2 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugeSection gaugeSection2 = new DevComponents.Instrumentation.GaugeSection();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor9 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor10 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator5 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GaugeCircularScale gaugeCircularScale3 = new DevComponents.Instrumentation.GaugeCircularScale();
            DevComponents.Instrumentation.GaugePointer gaugePointer3 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugeSection gaugeSection3 = new DevComponents.Instrumentation.GaugeSection();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor11 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor12 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator6 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GaugeCircularScale gaugeCircularScale4 = new DevComponents.Instrumentation.GaugeCircularScale();
            DevComponents.Instrumentation.GaugePointer gaugePointer4 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugeSection gaugeSection4 = new DevComponents.Instrumentation.GaugeSection();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor13 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor14 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator7 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GaugeText gaugeText1 = new DevComponents.Instrumentation.GaugeText();
            DevComponents.Instrumentation.GaugeImage gaugeImage1 = new DevComponents.Instrumentation.GaugeImage();
            bar1 = new DevComponents.DotNetBar.Bar();
            stopButton = new DevComponents.DotNetBar.ButtonItem();
            playButton = new DevComponents.DotNetBar.ButtonItem();
            deleteLogButton = new DevComponents.DotNetBar.ButtonItem();
            labelItem3 = new DevComponents.DotNetBar.LabelItem();
            autoScrollCheckBox = new DevComponents.DotNetBar.CheckBoxItem();
            labelItem2 = new DevComponents.DotNetBar.LabelItem();
            intervalTextBox = new DevComponents.DotNetBar.TextBoxItem();
            labelItem1 = new DevComponents.DotNetBar.LabelItem();
            buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            panTabControl = new Valtevel.Gui.Controls.PanTabControl();
            tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            chartControl1 = new DevComponents.DotNetBar.Charts.ChartControl();
            panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            showCurrentCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            showTemperatureCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            showVoltageCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            showSOCCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            bar2 = new DevComponents.DotNetBar.Bar();
            expandVerticallyButton = new DevComponents.DotNetBar.ButtonItem();
            subtractVerticallyButton = new DevComponents.DotNetBar.ButtonItem();
            expandHorizontallyButton = new DevComponents.DotNetBar.ButtonItem();
            subtractHorizontallyButton = new DevComponents.DotNetBar.ButtonItem();
            resetZoomButton = new DevComponents.DotNetBar.ButtonItem();
            printChartButtonItem = new DevComponents.DotNetBar.ButtonItem();
            graphicsTabItem = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            logDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            tableTabItem = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            panDataPanel1 = new Valtevel.Gui.Controls.PanPanel();
            middleVoltagePictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            lowSocPictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            electrolytPictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            TemperaturePictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            panLabel4 = new Valtevel.Gui.Controls.Input.PanLabel();
            panPictureBox4 = new Valtevel.Gui.Controls.PanPictureBox();
            panPictureBox3 = new Valtevel.Gui.Controls.PanPictureBox();
            panPictureBox2 = new Valtevel.Gui.Controls.PanPictureBox();
            loadedAmpereHoursLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            CurrentCycleTimeLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            OperatingTimeLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            temperaturePanLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            panLabel2 = new Valtevel.Gui.Controls.Input.PanLabel();
            panLabel1 = new Valtevel.Gui.Controls.Input.PanLabel();
            loadedAhGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            cycleGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            operatingHoursGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            voltageGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            temperatureGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            socGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            currentGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            liveTabItem = new DevComponents.DotNetBar.TabItem(components);
            ((System.ComponentModel.ISupportInitialize)bar1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panTabControl).BeginInit();
            panTabControl.SuspendLayout();
            tabControlPanel2.SuspendLayout();
            tabControlPanel4.SuspendLayout();
            panPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bar2).BeginInit();
            tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)logDataGridView).BeginInit();
            tabControlPanel3.SuspendLayout();
            panDataPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)middleVoltagePictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lowSocPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)electrolytPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TemperaturePictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panPictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panPictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panPictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)loadedAhGaugeControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cycleGaugeControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)operatingHoursGaugeControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)voltageGaugeControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)temperatureGaugeControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)socGaugeControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)currentGaugeControl).BeginInit();
            SuspendLayout();
            // 
            // bar1
            // 
            bar1.AntiAlias = true;
            bar1.Dock = System.Windows.Forms.DockStyle.Top;
            bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            bar1.IsMaximized = false;
            bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            stopButton,
            playButton,
            deleteLogButton,
            labelItem3,
            autoScrollCheckBox,
            labelItem2,
            intervalTextBox,
            labelItem1,
            buttonItem1});
            bar1.Location = new System.Drawing.Point(0, 0);
            bar1.Name = "bar1";
            bar1.Size = new System.Drawing.Size(974, 27);
            bar1.Stretch = true;
            bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            bar1.TabIndex = 0;
            bar1.TabStop = false;
            bar1.Text = "bar1";
            // 
            // stopButton
            // 
            stopButton.Image = Properties.Resources.stop;
            stopButton.Name = "stopButton";
            stopButton.Text = "buttonItem1";
            stopButton.Tooltip = "Aufzeichnung stoppen";
            stopButton.Click += new System.EventHandler(stopButton_Click);
            // 
            // playButton
            // 
            playButton.Image = Properties.Resources.control_play;
            playButton.Name = "playButton";
            playButton.Tooltip = "Aufzeichnung starten";
            playButton.Visible = false;
            playButton.Click += new System.EventHandler(playButton_Click);
            // 
            // deleteLogButton
            // 
            deleteLogButton.Image = Properties.Resources.script_delete;
            deleteLogButton.Name = "deleteLogButton";
            deleteLogButton.Text = "buttonItem1";
            deleteLogButton.Tooltip = "Aufzeichnungen löschen";
            deleteLogButton.Click += new System.EventHandler(deleteLogButton_click);
            // 
            // labelItem3
            // 
            labelItem3.Name = "labelItem3";
            labelItem3.Width = 20;
            // 
            // autoScrollCheckBox
            // 
            autoScrollCheckBox.Checked = true;
            autoScrollCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            autoScrollCheckBox.Name = "autoScrollCheckBox";
            autoScrollCheckBox.Text = "Automatisch mitscrollen";
            autoScrollCheckBox.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(autoScrollCheckBox_CheckedChanged);
            // 
            // labelItem2
            // 
            labelItem2.Name = "labelItem2";
            labelItem2.Width = 20;
            // 
            // intervalTextBox
            // 
            intervalTextBox.Name = "intervalTextBox";
            intervalTextBox.TextBoxWidth = 22;
            intervalTextBox.WatermarkColor = System.Drawing.SystemColors.GrayText;
            intervalTextBox.TextChanged += new System.EventHandler(intervalTextBox_TextChanged);
            // 
            // labelItem1
            // 
            labelItem1.Name = "labelItem1";
            labelItem1.Text = "Messintervall [Sek]";
            // 
            // buttonItem1
            // 
            buttonItem1.Image = Properties.Resources.printer;
            buttonItem1.Name = "buttonItem1";
            buttonItem1.Text = "Drucken";
            buttonItem1.Tooltip = "Drucken";
            buttonItem1.Visible = false;
            // 
            // panTabControl
            // 
            panTabControl.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            panTabControl.CanReorderTabs = true;
            panTabControl.Controls.Add(tabControlPanel1);
            panTabControl.Controls.Add(tabControlPanel2);
            panTabControl.Controls.Add(tabControlPanel3);
            panTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            panTabControl.ForeColor = System.Drawing.Color.Black;
            panTabControl.Location = new System.Drawing.Point(0, 27);
            panTabControl.Name = "panTabControl";
            panTabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            panTabControl.SelectedTabIndex = 0;
            panTabControl.Size = new System.Drawing.Size(974, 624);
            panTabControl.Style = DevComponents.DotNetBar.eTabStripStyle.Metro;
            panTabControl.TabIndex = 1;
            panTabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            panTabControl.Tabs.Add(tableTabItem);
            panTabControl.Tabs.Add(graphicsTabItem);
            panTabControl.Tabs.Add(liveTabItem);
            panTabControl.Text = "panTabControl1";
            panTabControl.UserPropertiesEnabled = true;
            panTabControl.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(panTabControl_SelectedTabChanged);
            // 
            // tabControlPanel2
            // 
            tabControlPanel2.Controls.Add(tabControlPanel4);
            tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel2.Location = new System.Drawing.Point(0, 27);
            tabControlPanel2.Name = "tabControlPanel2";
            tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel2.Size = new System.Drawing.Size(974, 597);
            tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(204, 204, 204);
            tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel2.Style.GradientAngle = 90;
            tabControlPanel2.TabIndex = 5;
            tabControlPanel2.TabItem = graphicsTabItem;
            // 
            // tabControlPanel4
            // 
            tabControlPanel4.Controls.Add(chartControl1);
            tabControlPanel4.Controls.Add(panPanel1);
            tabControlPanel4.Controls.Add(bar2);
            tabControlPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel4.Location = new System.Drawing.Point(1, 1);
            tabControlPanel4.Name = "tabControlPanel4";
            tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel4.Size = new System.Drawing.Size(972, 595);
            tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(204, 204, 204);
            tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel4.Style.GradientAngle = 90;
            tabControlPanel4.TabIndex = 9;
            // 
            // chartControl1
            // 
            chartControl1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            chartXy1.AxisX.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy1.AxisX.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy1.AxisX.Title.Name = null;
            chartXy1.AxisY.AxisAlignment = DevComponents.DotNetBar.Charts.AxisAlignment.Far;
            chartXy1.AxisY.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy1.AxisY.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy1.AxisY.Title.Name = null;
            chartXy1.ChartCrosshair.CrosshairLabelMode = DevComponents.DotNetBar.Charts.CrosshairLabelMode.EachSeries;
            background1.Color1 = System.Drawing.Color.White;
            chartXy1.ChartCrosshair.CrosshairVisualStyle.Background = background1;
            chartXy1.ChartCrosshair.HighlightPoints = true;
            chartXy1.ChartCrosshair.ShowCrosshairLabels = true;
            chartXy1.ChartCrosshair.ShowValueXLabels = true;
            chartXy1.ChartCrosshair.ShowValueXLine = true;
            chartXy1.ChartCrosshair.ShowValueYLabels = true;
            chartXy1.ChartCrosshair.ShowValueYLine = true;
            background2.Color1 = System.Drawing.Color.Yellow;
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Background = background2;
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Size = new System.Drawing.Size(15, 15);
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Ellipse;
            background3.Color1 = System.Drawing.Color.White;
            chartXy1.ChartVisualStyle.Background = background3;
            borderColor1.Bottom = System.Drawing.Color.Black;
            borderColor1.Left = System.Drawing.Color.Black;
            borderColor1.Right = System.Drawing.Color.Black;
            borderColor1.Top = System.Drawing.Color.Black;
            chartXy1.ChartVisualStyle.BorderColor = borderColor1;
            thickness1.Bottom = 1;
            thickness1.Left = 1;
            thickness1.Right = 1;
            thickness1.Top = 1;
            chartXy1.ChartVisualStyle.BorderThickness = thickness1;
            padding1.Bottom = 6;
            padding1.Left = 6;
            padding1.Right = 6;
            padding1.Top = 6;
            chartXy1.ChartVisualStyle.Padding = padding1;
            background4.Color1 = System.Drawing.Color.White;
            chartXy1.ContainerVisualStyles.Default.Background = background4;
            borderColor2.Bottom = System.Drawing.Color.DimGray;
            borderColor2.Left = System.Drawing.Color.DimGray;
            borderColor2.Right = System.Drawing.Color.DimGray;
            borderColor2.Top = System.Drawing.Color.DimGray;
            chartXy1.ContainerVisualStyles.Default.BorderColor = borderColor2;
            chartXy1.ContainerVisualStyles.Default.DropShadow.Enabled = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            chartXy1.HScrollBar.ScrollBarVisualStyles.Default.ThumbColor = System.Drawing.Color.Transparent;
            chartXy1.HScrollBarHeight = 14;
            chartXy1.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.TopLeft;
            chartXy1.Legend.AlignVerticalItems = true;
            background5.Color1 = System.Drawing.Color.FromArgb(200, 255, 255, 255);
            chartXy1.Legend.ChartLegendVisualStyles.Default.Background = background5;
            borderColor3.Bottom = System.Drawing.Color.Black;
            borderColor3.Left = System.Drawing.Color.Black;
            borderColor3.Right = System.Drawing.Color.Black;
            borderColor3.Top = System.Drawing.Color.Black;
            chartXy1.Legend.ChartLegendVisualStyles.Default.BorderColor = borderColor3;
            thickness2.Bottom = 1;
            thickness2.Left = 1;
            thickness2.Right = 1;
            thickness2.Top = 1;
            chartXy1.Legend.ChartLegendVisualStyles.Default.BorderThickness = thickness2;
            padding2.Bottom = 8;
            padding2.Left = 8;
            padding2.Right = 8;
            padding2.Top = 8;
            chartXy1.Legend.ChartLegendVisualStyles.Default.Margin = padding2;
            padding3.Bottom = 4;
            padding3.Left = 4;
            padding3.Right = 4;
            padding3.Top = 4;
            chartXy1.Legend.ChartLegendVisualStyles.Default.Padding = padding3;
            chartXy1.Legend.Direction = DevComponents.DotNetBar.Charts.Direction.LeftToRight;
            chartXy1.Legend.MaxHorizontalPct = 75D;
            chartXy1.Legend.Placement = DevComponents.DotNetBar.Charts.Placement.Outside;
            chartXy1.Legend.ShowCheckBoxes = true;
            chartXy1.Legend.Visible = false;
            chartXy1.Name = "Chart";
            chartTitle1.ChartTitleVisualStyle.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleCenter;
            chartTitle1.ChartTitleVisualStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            padding4.Bottom = 8;
            padding4.Left = 8;
            padding4.Right = 8;
            padding4.Top = 8;
            chartTitle1.ChartTitleVisualStyle.Padding = padding4;
            chartTitle1.ChartTitleVisualStyle.TextColor = System.Drawing.Color.Navy;
            chartTitle1.Name = "Title1";
            chartTitle1.Text = "Messwerte";
            chartTitle1.XyAlignment = DevComponents.DotNetBar.Charts.XyAlignment.Top;
            chartXy1.Titles.Add(chartTitle1);
            chartXy1.VScrollBar.ScrollBarVisualStyles.Default.ThumbColor = System.Drawing.Color.Transparent;
            chartXy1.VScrollBarWidth = 14;
            chartControl1.ChartPanel.ChartContainers.Add(chartXy1);
            chartControl1.ChartPanel.Legend.Visible = false;
            chartControl1.ChartPanel.Name = "PrimaryPanel";
            background6.Color1 = System.Drawing.Color.AliceBlue;
            chartControl1.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = background6;
            background7.Color1 = System.Drawing.Color.AliceBlue;
            chartControl1.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = background7;
            background8.Color1 = System.Drawing.Color.White;
            chartControl1.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background8;
            background9.Color1 = System.Drawing.Color.White;
            chartControl1.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background9;
            background10.Color1 = System.Drawing.Color.AliceBlue;
            chartControl1.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = background10;
            background11.Color1 = System.Drawing.Color.AliceBlue;
            chartControl1.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = background11;
            background12.Color1 = System.Drawing.Color.White;
            chartControl1.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background12;
            background13.Color1 = System.Drawing.Color.White;
            chartControl1.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background13;
            chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            chartControl1.ForeColor = System.Drawing.Color.Black;
            chartControl1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            chartControl1.Location = new System.Drawing.Point(1, 53);
            chartControl1.Name = "chartControl1";
            chartControl1.Size = new System.Drawing.Size(970, 541);
            chartControl1.TabIndex = 1;
            chartControl1.Text = "chartControl1";
            // 
            // panPanel1
            // 
            panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            panPanel1.Controls.Add(showCurrentCheckBox);
            panPanel1.Controls.Add(showTemperatureCheckBox);
            panPanel1.Controls.Add(showVoltageCheckBox);
            panPanel1.Controls.Add(showSOCCheckBox);
            panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            panPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            panPanel1.Location = new System.Drawing.Point(1, 28);
            panPanel1.Name = "panPanel1";
            panPanel1.Padding = new System.Windows.Forms.Padding(5);
            panPanel1.Size = new System.Drawing.Size(970, 25);
            panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panPanel1.Style.GradientAngle = 90;
            panPanel1.TabIndex = 2;
            panPanel1.Transparent = false;
            // 
            // showCurrentCheckBox
            // 
            showCurrentCheckBox.AutoSize = true;
            showCurrentCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            showCurrentCheckBox.Checked = true;
            showCurrentCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            showCurrentCheckBox.CheckValue = "Y";
            showCurrentCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            showCurrentCheckBox.Location = new System.Drawing.Point(337, 5);
            showCurrentCheckBox.Name = "showCurrentCheckBox";
            showCurrentCheckBox.Owner = null;
            showCurrentCheckBox.PropertyDescription = null;
            showCurrentCheckBox.PropertyLabel = null;
            showCurrentCheckBox.PropertyName = null;
            showCurrentCheckBox.Size = new System.Drawing.Size(68, 15);
            showCurrentCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            showCurrentCheckBox.TabIndex = 4;
            showCurrentCheckBox.Text = "Strom [A]";
            showCurrentCheckBox.UserProperties = null;
            showCurrentCheckBox.CheckedChanged += new System.EventHandler(showCurrentCheckBox_CheckedChanged);
            // 
            // showTemperatureCheckBox
            // 
            showTemperatureCheckBox.AutoSize = true;
            showTemperatureCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            showTemperatureCheckBox.Checked = true;
            showTemperatureCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            showTemperatureCheckBox.CheckValue = "Y";
            showTemperatureCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            showTemperatureCheckBox.Location = new System.Drawing.Point(236, 5);
            showTemperatureCheckBox.Name = "showTemperatureCheckBox";
            showTemperatureCheckBox.Owner = null;
            showTemperatureCheckBox.PropertyDescription = null;
            showTemperatureCheckBox.PropertyLabel = null;
            showTemperatureCheckBox.PropertyName = null;
            showTemperatureCheckBox.Size = new System.Drawing.Size(101, 15);
            showTemperatureCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            showTemperatureCheckBox.TabIndex = 3;
            showTemperatureCheckBox.Text = "Temperatur [°C]";
            showTemperatureCheckBox.UserProperties = null;
            showTemperatureCheckBox.CheckedChanged += new System.EventHandler(showTemperatureCheckBox_CheckedChanged);
            // 
            // showVoltageCheckBox
            // 
            showVoltageCheckBox.AutoSize = true;
            showVoltageCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            showVoltageCheckBox.Checked = true;
            showVoltageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            showVoltageCheckBox.CheckValue = "Y";
            showVoltageCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            showVoltageCheckBox.Location = new System.Drawing.Point(147, 5);
            showVoltageCheckBox.Name = "showVoltageCheckBox";
            showVoltageCheckBox.Owner = null;
            showVoltageCheckBox.PropertyDescription = null;
            showVoltageCheckBox.PropertyLabel = null;
            showVoltageCheckBox.PropertyName = null;
            showVoltageCheckBox.Size = new System.Drawing.Size(89, 15);
            showVoltageCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            showVoltageCheckBox.TabIndex = 1;
            showVoltageCheckBox.Text = "Spannung [V]";
            showVoltageCheckBox.UserProperties = null;
            showVoltageCheckBox.CheckedChanged += new System.EventHandler(showVoltageCheckBox_CheckedChanged);
            // 
            // showSOCCheckBox
            // 
            showSOCCheckBox.AutoSize = true;
            showSOCCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            showSOCCheckBox.Checked = true;
            showSOCCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            showSOCCheckBox.CheckValue = "Y";
            showSOCCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            showSOCCheckBox.Location = new System.Drawing.Point(5, 5);
            showSOCCheckBox.Name = "showSOCCheckBox";
            showSOCCheckBox.Owner = null;
            showSOCCheckBox.PropertyDescription = null;
            showSOCCheckBox.PropertyLabel = null;
            showSOCCheckBox.PropertyName = null;
            showSOCCheckBox.Size = new System.Drawing.Size(142, 15);
            showSOCCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            showSOCCheckBox.TabIndex = 0;
            showSOCCheckBox.Text = "Geladene Kapazität [Ah]";
            showSOCCheckBox.UserProperties = null;
            showSOCCheckBox.CheckedChanged += new System.EventHandler(showSOCCheckBox_CheckedChanged);
            // 
            // bar2
            // 
            bar2.AntiAlias = true;
            bar2.Dock = System.Windows.Forms.DockStyle.Top;
            bar2.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            bar2.Font = new System.Drawing.Font("Segoe UI", 9F);
            bar2.IsMaximized = false;
            bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            expandVerticallyButton,
            subtractVerticallyButton,
            expandHorizontallyButton,
            subtractHorizontallyButton,
            resetZoomButton,
            printChartButtonItem});
            bar2.Location = new System.Drawing.Point(1, 1);
            bar2.Name = "bar2";
            bar2.Size = new System.Drawing.Size(970, 27);
            bar2.Stretch = true;
            bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            bar2.TabIndex = 0;
            bar2.TabStop = false;
            bar2.Text = "bar2";
            // 
            // expandVerticallyButton
            // 
            expandVerticallyButton.Name = "expandVerticallyButton";
            expandVerticallyButton.Text = "V+";
            expandVerticallyButton.Click += new System.EventHandler(expandVerticallyButton_Click);
            // 
            // subtractVerticallyButton
            // 
            subtractVerticallyButton.Name = "subtractVerticallyButton";
            subtractVerticallyButton.Text = "V-";
            subtractVerticallyButton.Click += new System.EventHandler(subtractVerticallyButton_Click);
            // 
            // expandHorizontallyButton
            // 
            expandHorizontallyButton.Name = "expandHorizontallyButton";
            expandHorizontallyButton.Text = "H+";
            expandHorizontallyButton.Click += new System.EventHandler(expandHorizontallyButton_Click);
            // 
            // subtractHorizontallyButton
            // 
            subtractHorizontallyButton.Name = "subtractHorizontallyButton";
            subtractHorizontallyButton.Text = "H-";
            subtractHorizontallyButton.Click += new System.EventHandler(subtractHorizontallyButton_Click);
            // 
            // resetZoomButton
            // 
            resetZoomButton.Image = Properties.Resources.arrow_out;
            resetZoomButton.Name = "resetZoomButton";
            resetZoomButton.Text = "buttonItem2";
            resetZoomButton.Click += new System.EventHandler(resetZoomButton_Click);
            // 
            // printChartButtonItem
            // 
            printChartButtonItem.Image = Properties.Resources.printer;
            printChartButtonItem.Name = "printChartButtonItem";
            printChartButtonItem.Text = "buttonItem2";
            printChartButtonItem.Click += new System.EventHandler(printChartButtonItem_Click);
            // 
            // graphicsTabItem
            // 
            graphicsTabItem.AttachedControl = tabControlPanel2;
            graphicsTabItem.Name = "graphicsTabItem";
            graphicsTabItem.Text = "Grafik";
            // 
            // tabControlPanel1
            // 
            tabControlPanel1.Controls.Add(logDataGridView);
            tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel1.Location = new System.Drawing.Point(0, 27);
            tabControlPanel1.Name = "tabControlPanel1";
            tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel1.Size = new System.Drawing.Size(974, 597);
            tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(204, 204, 204);
            tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel1.Style.GradientAngle = 90;
            tabControlPanel1.TabIndex = 1;
            tabControlPanel1.TabItem = tableTabItem;
            // 
            // logDataGridView
            // 
            logDataGridView.ActiveType = null;
            logDataGridView.ActiveView = null;
            logDataGridView.AllowBulkInput = false;
            logDataGridView.AllowUserToAddRows = false;
            logDataGridView.AllowUserToDeleteRows = false;
            logDataGridView.AllowUserToResizeRows = false;
            logDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.None;
            logDataGridView.AutoShowExport = true;
            logDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            logDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            logDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            logDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            logDataGridView.DataManager = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            logDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            logDataGridView.Defaults = (System.Collections.Generic.Dictionary<string, object>)resources.GetObject("logDataGridView.Defaults");
            logDataGridView.DisableRendering = false;
            logDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            logDataGridView.EnableHeadersVisualStyles = false;
            logDataGridView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            logDataGridView.FontSize = 8.25F;
            logDataGridView.GridColor = System.Drawing.Color.FromArgb(200, 200, 200);
            logDataGridView.Location = new System.Drawing.Point(1, 1);
            logDataGridView.ModuleName = null;
            logDataGridView.Name = "logDataGridView";
            logDataGridView.OwningObj = null;
            logDataGridView.PanColumns = null;
            logDataGridView.PersistentType = null;
            logDataGridView.PropertyDescription = null;
            logDataGridView.PropertyLabel = null;
            logDataGridView.PropertyName = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            logDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            logDataGridView.RowHeadersVisible = false;
            logDataGridView.ShowFilter = false;
            logDataGridView.Size = new System.Drawing.Size(972, 595);
            logDataGridView.SumColumns = null;
            logDataGridView.TabIndex = 1;
            logDataGridView.UserProperties = null;
            logDataGridView.UserPropertiesEnabled = true;
            logDataGridView.ViewName = null;
            // 
            // tableTabItem
            // 
            tableTabItem.AttachedControl = tabControlPanel1;
            tableTabItem.Name = "tableTabItem";
            tableTabItem.Text = "Tabellarische Daten";
            // 
            // tabControlPanel3
            // 
            tabControlPanel3.Controls.Add(panDataPanel1);
            tabControlPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel3.Location = new System.Drawing.Point(0, 27);
            tabControlPanel3.Name = "tabControlPanel3";
            tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel3.Size = new System.Drawing.Size(974, 597);
            tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(204, 204, 204);
            tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel3.Style.GradientAngle = 90;
            tabControlPanel3.TabIndex = 9;
            tabControlPanel3.TabItem = liveTabItem;
            // 
            // panDataPanel1
            // 
            panDataPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            panDataPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            panDataPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            panDataPanel1.Controls.Add(middleVoltagePictureBox);
            panDataPanel1.Controls.Add(lowSocPictureBox);
            panDataPanel1.Controls.Add(electrolytPictureBox);
            panDataPanel1.Controls.Add(TemperaturePictureBox);
            panDataPanel1.Controls.Add(panLabel4);
            panDataPanel1.Controls.Add(panPictureBox4);
            panDataPanel1.Controls.Add(panPictureBox3);
            panDataPanel1.Controls.Add(panPictureBox2);
            panDataPanel1.Controls.Add(loadedAmpereHoursLabel);
            panDataPanel1.Controls.Add(CurrentCycleTimeLabel);
            panDataPanel1.Controls.Add(OperatingTimeLabel);
            panDataPanel1.Controls.Add(temperaturePanLabel);
            panDataPanel1.Controls.Add(panLabel2);
            panDataPanel1.Controls.Add(panLabel1);
            panDataPanel1.Controls.Add(loadedAhGaugeControl);
            panDataPanel1.Controls.Add(cycleGaugeControl);
            panDataPanel1.Controls.Add(operatingHoursGaugeControl);
            panDataPanel1.Controls.Add(voltageGaugeControl);
            panDataPanel1.Controls.Add(temperatureGaugeControl);
            panDataPanel1.Controls.Add(socGaugeControl);
            panDataPanel1.Controls.Add(currentGaugeControl);
            panDataPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            panDataPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panDataPanel1.Location = new System.Drawing.Point(1, 1);
            panDataPanel1.Name = "panDataPanel1";
            panDataPanel1.Size = new System.Drawing.Size(972, 595);
            panDataPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            panDataPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panDataPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panDataPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panDataPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panDataPanel1.Style.GradientAngle = 90;
            panDataPanel1.TabIndex = 0;
            panDataPanel1.Transparent = false;
            // 
            // middleVoltagePictureBox
            // 
            middleVoltagePictureBox.Image = Properties.Resources.middle_voltage_inactive;
            middleVoltagePictureBox.Location = new System.Drawing.Point(704, 520);
            middleVoltagePictureBox.MasterImage = null;
            middleVoltagePictureBox.Name = "middleVoltagePictureBox";
            middleVoltagePictureBox.OverlayImage = null;
            middleVoltagePictureBox.PosX = 0;
            middleVoltagePictureBox.PosY = 0;
            middleVoltagePictureBox.ShowOverlayImage = false;
            middleVoltagePictureBox.Size = new System.Drawing.Size(55, 55);
            middleVoltagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            middleVoltagePictureBox.TabIndex = 17;
            middleVoltagePictureBox.TabStop = false;
            middleVoltagePictureBox.ZoomFactor = 0D;
            middleVoltagePictureBox.ZoomStep = 0.5D;
            // 
            // lowSocPictureBox
            // 
            lowSocPictureBox.Image = Properties.Resources.SOClow;
            lowSocPictureBox.Location = new System.Drawing.Point(899, 520);
            lowSocPictureBox.MasterImage = null;
            lowSocPictureBox.Name = "lowSocPictureBox";
            lowSocPictureBox.OverlayImage = null;
            lowSocPictureBox.PosX = 0;
            lowSocPictureBox.PosY = 0;
            lowSocPictureBox.ShowOverlayImage = false;
            lowSocPictureBox.Size = new System.Drawing.Size(55, 55);
            lowSocPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            lowSocPictureBox.TabIndex = 17;
            lowSocPictureBox.TabStop = false;
            lowSocPictureBox.ZoomFactor = 0D;
            lowSocPictureBox.ZoomStep = 0.5D;
            // 
            // electrolytPictureBox
            // 
            electrolytPictureBox.Image = Properties.Resources.Electrolyte;
            electrolytPictureBox.Location = new System.Drawing.Point(835, 520);
            electrolytPictureBox.MasterImage = null;
            electrolytPictureBox.Name = "electrolytPictureBox";
            electrolytPictureBox.OverlayImage = null;
            electrolytPictureBox.PosX = 0;
            electrolytPictureBox.PosY = 0;
            electrolytPictureBox.ShowOverlayImage = false;
            electrolytPictureBox.Size = new System.Drawing.Size(55, 55);
            electrolytPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            electrolytPictureBox.TabIndex = 17;
            electrolytPictureBox.TabStop = false;
            electrolytPictureBox.ZoomFactor = 0D;
            electrolytPictureBox.ZoomStep = 0.5D;
            // 
            // TemperaturePictureBox
            // 
            TemperaturePictureBox.Image = Properties.Resources.temperature_inactive;
            TemperaturePictureBox.Location = new System.Drawing.Point(768, 520);
            TemperaturePictureBox.MasterImage = null;
            TemperaturePictureBox.Name = "TemperaturePictureBox";
            TemperaturePictureBox.OverlayImage = null;
            TemperaturePictureBox.PosX = 0;
            TemperaturePictureBox.PosY = 0;
            TemperaturePictureBox.ShowOverlayImage = false;
            TemperaturePictureBox.Size = new System.Drawing.Size(55, 55);
            TemperaturePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            TemperaturePictureBox.TabIndex = 16;
            TemperaturePictureBox.TabStop = false;
            TemperaturePictureBox.ZoomFactor = 0D;
            TemperaturePictureBox.ZoomStep = 0.5D;
            // 
            // panLabel4
            // 
            panLabel4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            panLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            panLabel4.ForeColor = System.Drawing.Color.Gray;
            panLabel4.Location = new System.Drawing.Point(468, 380);
            panLabel4.Name = "panLabel4";
            panLabel4.PropertyDescription = null;
            panLabel4.PropertyFormat = null;
            panLabel4.PropertyName = null;
            panLabel4.ReadOnly = false;
            panLabel4.SingleLineColor = System.Drawing.Color.Black;
            panLabel4.Size = new System.Drawing.Size(46, 39);
            panLabel4.TabIndex = 8;
            panLabel4.Text = "[A]";
            panLabel4.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panPictureBox4
            // 
            panPictureBox4.Image = Properties.Resources.Temperature;
            panPictureBox4.Location = new System.Drawing.Point(11, 443);
            panPictureBox4.MasterImage = null;
            panPictureBox4.Name = "panPictureBox4";
            panPictureBox4.OverlayImage = null;
            panPictureBox4.PosX = 0;
            panPictureBox4.PosY = 0;
            panPictureBox4.ShowOverlayImage = false;
            panPictureBox4.Size = new System.Drawing.Size(21, 61);
            panPictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            panPictureBox4.TabIndex = 15;
            panPictureBox4.TabStop = false;
            panPictureBox4.ZoomFactor = 1D;
            panPictureBox4.ZoomStep = 0.5D;
            // 
            // panPictureBox3
            // 
            panPictureBox3.Image = Properties.Resources.BatterySOC;
            panPictureBox3.Location = new System.Drawing.Point(11, 3);
            panPictureBox3.MasterImage = null;
            panPictureBox3.Name = "panPictureBox3";
            panPictureBox3.OverlayImage = null;
            panPictureBox3.PosX = 0;
            panPictureBox3.PosY = 0;
            panPictureBox3.ShowOverlayImage = false;
            panPictureBox3.Size = new System.Drawing.Size(50, 30);
            panPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            panPictureBox3.TabIndex = 14;
            panPictureBox3.TabStop = false;
            panPictureBox3.ZoomFactor = 1D;
            panPictureBox3.ZoomStep = 0.5D;
            // 
            // panPictureBox2
            // 
            panPictureBox2.Image = Properties.Resources.BatteryVoltage;
            panPictureBox2.Location = new System.Drawing.Point(676, 6);
            panPictureBox2.MasterImage = null;
            panPictureBox2.Name = "panPictureBox2";
            panPictureBox2.OverlayImage = null;
            panPictureBox2.PosX = 0;
            panPictureBox2.PosY = 0;
            panPictureBox2.ShowOverlayImage = false;
            panPictureBox2.Size = new System.Drawing.Size(65, 50);
            panPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            panPictureBox2.TabIndex = 13;
            panPictureBox2.TabStop = false;
            panPictureBox2.ZoomFactor = 1D;
            panPictureBox2.ZoomStep = 0.5D;
            // 
            // loadedAmpereHoursLabel
            // 
            loadedAmpereHoursLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            loadedAmpereHoursLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            loadedAmpereHoursLabel.ForeColor = System.Drawing.Color.Gray;
            loadedAmpereHoursLabel.Location = new System.Drawing.Point(431, 563);
            loadedAmpereHoursLabel.Name = "loadedAmpereHoursLabel";
            loadedAmpereHoursLabel.PropertyDescription = null;
            loadedAmpereHoursLabel.PropertyFormat = null;
            loadedAmpereHoursLabel.PropertyName = null;
            loadedAmpereHoursLabel.ReadOnly = false;
            loadedAmpereHoursLabel.Size = new System.Drawing.Size(268, 23);
            loadedAmpereHoursLabel.TabIndex = 10;
            loadedAmpereHoursLabel.Text = "eingeladene Ah";
            // 
            // CurrentCycleTimeLabel
            // 
            CurrentCycleTimeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            CurrentCycleTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            CurrentCycleTimeLabel.ForeColor = System.Drawing.Color.Gray;
            CurrentCycleTimeLabel.Location = new System.Drawing.Point(221, 563);
            CurrentCycleTimeLabel.Name = "CurrentCycleTimeLabel";
            CurrentCycleTimeLabel.PropertyDescription = null;
            CurrentCycleTimeLabel.PropertyFormat = null;
            CurrentCycleTimeLabel.PropertyName = null;
            CurrentCycleTimeLabel.ReadOnly = false;
            CurrentCycleTimeLabel.Size = new System.Drawing.Size(168, 23);
            CurrentCycleTimeLabel.TabIndex = 11;
            CurrentCycleTimeLabel.Text = "Zeit aktueller Zyklus";
            // 
            // OperatingTimeLabel
            // 
            OperatingTimeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            OperatingTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            OperatingTimeLabel.ForeColor = System.Drawing.Color.Gray;
            OperatingTimeLabel.Location = new System.Drawing.Point(11, 563);
            OperatingTimeLabel.Name = "OperatingTimeLabel";
            OperatingTimeLabel.PropertyDescription = null;
            OperatingTimeLabel.PropertyFormat = null;
            OperatingTimeLabel.PropertyName = null;
            OperatingTimeLabel.ReadOnly = false;
            OperatingTimeLabel.Size = new System.Drawing.Size(133, 23);
            OperatingTimeLabel.TabIndex = 9;
            OperatingTimeLabel.Text = "Betriebsstunden";
            // 
            // temperaturePanLabel
            // 
            temperaturePanLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            temperaturePanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            temperaturePanLabel.ForeColor = System.Drawing.Color.Gray;
            temperaturePanLabel.Location = new System.Drawing.Point(218, 457);
            temperaturePanLabel.Name = "temperaturePanLabel";
            temperaturePanLabel.PaddingBottom = 15;
            temperaturePanLabel.PropertyDescription = null;
            temperaturePanLabel.PropertyFormat = null;
            temperaturePanLabel.PropertyName = "";
            temperaturePanLabel.ReadOnly = false;
            temperaturePanLabel.SingleLineColor = System.Drawing.Color.Black;
            temperaturePanLabel.Size = new System.Drawing.Size(36, 36);
            temperaturePanLabel.TabIndex = 8;
            temperaturePanLabel.Text = "[°C]";
            // 
            // panLabel2
            // 
            panLabel2.BackColor = System.Drawing.Color.Transparent;
            panLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            panLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            panLabel2.ForeColor = System.Drawing.Color.Gray;
            panLabel2.Location = new System.Drawing.Point(930, 6);
            panLabel2.Name = "panLabel2";
            panLabel2.PropertyDescription = null;
            panLabel2.PropertyFormat = null;
            panLabel2.PropertyName = null;
            panLabel2.ReadOnly = false;
            panLabel2.SingleLineColor = System.Drawing.Color.Black;
            panLabel2.Size = new System.Drawing.Size(25, 30);
            panLabel2.TabIndex = 6;
            panLabel2.Text = "[V]";
            // 
            // panLabel1
            // 
            panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            panLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            panLabel1.ForeColor = System.Drawing.Color.Gray;
            panLabel1.Location = new System.Drawing.Point(221, 3);
            panLabel1.Name = "panLabel1";
            panLabel1.PropertyDescription = null;
            panLabel1.PropertyFormat = null;
            panLabel1.PropertyName = null;
            panLabel1.ReadOnly = false;
            panLabel1.SingleLineColor = System.Drawing.Color.Black;
            panLabel1.Size = new System.Drawing.Size(32, 30);
            panLabel1.TabIndex = 5;
            panLabel1.Text = "[%]";
            // 
            // loadedAhGaugeControl
            // 
            gradientFillColor1.Color1 = System.Drawing.Color.Gainsboro;
            gradientFillColor1.Color2 = System.Drawing.Color.DarkGray;
            loadedAhGaugeControl.Frame.BackColor = gradientFillColor1;
            gradientFillColor2.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor2.BorderWidth = 1;
            gradientFillColor2.Color1 = System.Drawing.Color.White;
            gradientFillColor2.Color2 = System.Drawing.Color.DimGray;
            loadedAhGaugeControl.Frame.FrameColor = gradientFillColor2;
            numericIndicator1.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator1.BackColor.BorderWidth = 3;
            numericIndicator1.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator1.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator1.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator1.DigitColor = System.Drawing.Color.Black;
            numericIndicator1.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator1.FormatString = "0";
            numericIndicator1.Location = (System.Drawing.PointF)resources.GetObject("numericIndicator1.Location");
            numericIndicator1.MaxValue = 100000D;
            numericIndicator1.Name = "NumericIndicator1";
            numericIndicator1.NumberOfDigits = 10;
            numericIndicator1.Size = new System.Drawing.SizeF(0.9915966F, 0.7563025F);
            numericIndicator1.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            loadedAhGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator1});
            loadedAhGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            loadedAhGaugeControl.Location = new System.Drawing.Point(431, 510);
            loadedAhGaugeControl.Name = "loadedAhGaugeControl";
            loadedAhGaugeControl.Size = new System.Drawing.Size(204, 56);
            loadedAhGaugeControl.TabIndex = 3;
            loadedAhGaugeControl.Text = "gaugeControl3";
            // 
            // cycleGaugeControl
            // 
            gradientFillColor3.Color1 = System.Drawing.Color.Gainsboro;
            gradientFillColor3.Color2 = System.Drawing.Color.DarkGray;
            cycleGaugeControl.Frame.BackColor = gradientFillColor3;
            gradientFillColor4.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor4.BorderWidth = 1;
            gradientFillColor4.Color1 = System.Drawing.Color.White;
            gradientFillColor4.Color2 = System.Drawing.Color.DimGray;
            cycleGaugeControl.Frame.FrameColor = gradientFillColor4;
            numericIndicator2.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator2.BackColor.BorderWidth = 3;
            numericIndicator2.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator2.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator2.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator2.DigitColor = System.Drawing.Color.Black;
            numericIndicator2.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator2.FormatString = "0.00";
            numericIndicator2.Location = (System.Drawing.PointF)resources.GetObject("numericIndicator2.Location");
            numericIndicator2.Name = "NumericIndicator1";
            numericIndicator2.NumberOfDigits = 10;
            numericIndicator2.Size = new System.Drawing.SizeF(0.9915966F, 0.7563025F);
            numericIndicator2.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            cycleGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator2});
            cycleGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            cycleGaugeControl.Location = new System.Drawing.Point(221, 510);
            cycleGaugeControl.Name = "cycleGaugeControl";
            cycleGaugeControl.Size = new System.Drawing.Size(204, 56);
            cycleGaugeControl.TabIndex = 3;
            cycleGaugeControl.Text = "gaugeControl2";
            // 
            // operatingHoursGaugeControl
            // 
            gradientFillColor5.Color1 = System.Drawing.Color.Gainsboro;
            gradientFillColor5.Color2 = System.Drawing.Color.DarkGray;
            operatingHoursGaugeControl.Frame.BackColor = gradientFillColor5;
            gradientFillColor6.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor6.BorderWidth = 1;
            gradientFillColor6.Color1 = System.Drawing.Color.White;
            gradientFillColor6.Color2 = System.Drawing.Color.DimGray;
            operatingHoursGaugeControl.Frame.FrameColor = gradientFillColor6;
            numericIndicator3.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator3.BackColor.BorderWidth = 3;
            numericIndicator3.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator3.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator3.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator3.DigitColor = System.Drawing.Color.Black;
            numericIndicator3.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator3.Location = (System.Drawing.PointF)resources.GetObject("numericIndicator3.Location");
            numericIndicator3.Name = "NumericIndicator1";
            numericIndicator3.NumberOfDigits = 12;
            numericIndicator3.Size = new System.Drawing.SizeF(0.9915966F, 0.7563025F);
            numericIndicator3.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            operatingHoursGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator3});
            operatingHoursGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            operatingHoursGaugeControl.Location = new System.Drawing.Point(11, 510);
            operatingHoursGaugeControl.Name = "operatingHoursGaugeControl";
            operatingHoursGaugeControl.Size = new System.Drawing.Size(204, 56);
            operatingHoursGaugeControl.TabIndex = 2;
            operatingHoursGaugeControl.Text = "gaugeControl1";
            // 
            // voltageGaugeControl
            // 
            gaugeCircularScale1.MaxPin.Name = "MaxPin";
            gaugeCircularScale1.MinPin.Name = "MinPin";
            gaugeCircularScale1.Name = "Scale1";
            gaugePointer1.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer1.CapFillColor.BorderWidth = 1;
            gaugePointer1.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer1.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer1.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer1.FillColor.BorderWidth = 1;
            gaugePointer1.FillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer1.FillColor.Color2 = System.Drawing.Color.Red;
            gaugePointer1.Length = 0.358F;
            gaugePointer1.Name = "Pointer1";
            gaugePointer1.Style = DevComponents.Instrumentation.PointerStyle.Needle;
            gaugeCircularScale1.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] {
            gaugePointer1});
            gaugeSection1.FillColor.Color1 = System.Drawing.Color.Green;
            gaugeSection1.FillColor.Color2 = System.Drawing.Color.Red;
            gaugeSection1.Name = "Section1";
            gaugeCircularScale1.Sections.AddRange(new DevComponents.Instrumentation.GaugeSection[] {
            gaugeSection1});
            voltageGaugeControl.CircularScales.AddRange(new DevComponents.Instrumentation.GaugeCircularScale[] {
            gaugeCircularScale1});
            gradientFillColor7.Color1 = System.Drawing.Color.White;
            gradientFillColor7.Color2 = System.Drawing.Color.White;
            voltageGaugeControl.Frame.BackColor = gradientFillColor7;
            gradientFillColor8.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor8.BorderWidth = 1;
            gradientFillColor8.Color1 = System.Drawing.Color.White;
            gradientFillColor8.Color2 = System.Drawing.Color.Gray;
            voltageGaugeControl.Frame.FrameColor = gradientFillColor8;
            voltageGaugeControl.Frame.Style = DevComponents.Instrumentation.GaugeFrameStyle.Circular;
            numericIndicator4.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator4.BackColor.BorderWidth = 3;
            numericIndicator4.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator4.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator4.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator4.DigitColor = System.Drawing.Color.Black;
            numericIndicator4.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator4.FormatString = "0.00";
            numericIndicator4.Location = (System.Drawing.PointF)resources.GetObject("numericIndicator4.Location");
            numericIndicator4.MaxValue = 999D;
            numericIndicator4.Name = "NumericIndicator1";
            numericIndicator4.NumberOfDecimals = 1;
            numericIndicator4.NumberOfDigits = 5;
            numericIndicator4.Size = new System.Drawing.SizeF(0.4F, 0.15F);
            numericIndicator4.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator4.Value = 0D;
            voltageGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator4});
            voltageGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            voltageGaugeControl.Location = new System.Drawing.Point(724, 3);
            voltageGaugeControl.Name = "voltageGaugeControl";
            voltageGaugeControl.Size = new System.Drawing.Size(237, 240);
            voltageGaugeControl.TabIndex = 4;
            voltageGaugeControl.Text = "gaugeControl4";
            // 
            // temperatureGaugeControl
            // 
            gaugeCircularScale2.MaxPin.Name = "MaxPin";
            gaugeCircularScale2.MinPin.Name = "MinPin";
            gaugeCircularScale2.Name = "Scale1";
            gaugePointer2.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer2.CapFillColor.BorderWidth = 1;
            gaugePointer2.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer2.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer2.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer2.FillColor.BorderWidth = 1;
            gaugePointer2.FillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer2.FillColor.Color2 = System.Drawing.Color.Red;
            gaugePointer2.Length = 0.358F;
            gaugePointer2.Name = "Pointer1";
            gaugePointer2.Style = DevComponents.Instrumentation.PointerStyle.Needle;
            gaugeCircularScale2.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] {
            gaugePointer2});
            gaugeSection2.FillColor.Color1 = System.Drawing.Color.Green;
            gaugeSection2.FillColor.Color2 = System.Drawing.Color.Red;
            gaugeSection2.Name = "Section1";
            gaugeCircularScale2.Sections.AddRange(new DevComponents.Instrumentation.GaugeSection[] {
            gaugeSection2});
            temperatureGaugeControl.CircularScales.AddRange(new DevComponents.Instrumentation.GaugeCircularScale[] {
            gaugeCircularScale2});
            gradientFillColor9.Color1 = System.Drawing.Color.White;
            gradientFillColor9.Color2 = System.Drawing.Color.White;
            temperatureGaugeControl.Frame.BackColor = gradientFillColor9;
            gradientFillColor10.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor10.BorderWidth = 1;
            gradientFillColor10.Color1 = System.Drawing.Color.White;
            gradientFillColor10.Color2 = System.Drawing.Color.Gray;
            temperatureGaugeControl.Frame.FrameColor = gradientFillColor10;
            temperatureGaugeControl.Frame.Style = DevComponents.Instrumentation.GaugeFrameStyle.Circular;
            numericIndicator5.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator5.BackColor.BorderWidth = 3;
            numericIndicator5.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator5.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator5.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator5.DigitColor = System.Drawing.Color.Black;
            numericIndicator5.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator5.FormatString = "0.00";
            numericIndicator5.Location = (System.Drawing.PointF)resources.GetObject("numericIndicator5.Location");
            numericIndicator5.Name = "NumericIndicator1";
            numericIndicator5.NumberOfDecimals = 1;
            numericIndicator5.NumberOfDigits = 5;
            numericIndicator5.Size = new System.Drawing.SizeF(0.4F, 0.15F);
            numericIndicator5.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator5.Value = 0D;
            temperatureGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator5});
            temperatureGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            temperatureGaugeControl.Location = new System.Drawing.Point(19, 249);
            temperatureGaugeControl.Name = "temperatureGaugeControl";
            temperatureGaugeControl.Size = new System.Drawing.Size(237, 240);
            temperatureGaugeControl.TabIndex = 4;
            temperatureGaugeControl.Text = "gaugeControl3";
            // 
            // socGaugeControl
            // 
            gaugeCircularScale3.MaxPin.Name = "MaxPin";
            gaugeCircularScale3.MinPin.Name = "MinPin";
            gaugeCircularScale3.Name = "Scale1";
            gaugePointer3.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer3.CapFillColor.BorderWidth = 1;
            gaugePointer3.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer3.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer3.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer3.FillColor.BorderWidth = 1;
            gaugePointer3.FillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer3.FillColor.Color2 = System.Drawing.Color.Red;
            gaugePointer3.Length = 0.358F;
            gaugePointer3.Name = "Pointer1";
            gaugePointer3.Style = DevComponents.Instrumentation.PointerStyle.Needle;
            gaugeCircularScale3.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] {
            gaugePointer3});
            gaugeSection3.FillColor.Color1 = System.Drawing.Color.Red;
            gaugeSection3.FillColor.Color2 = System.Drawing.Color.Green;
            gaugeSection3.Name = "Section1";
            gaugeCircularScale3.Sections.AddRange(new DevComponents.Instrumentation.GaugeSection[] {
            gaugeSection3});
            socGaugeControl.CircularScales.AddRange(new DevComponents.Instrumentation.GaugeCircularScale[] {
            gaugeCircularScale3});
            gradientFillColor11.Color1 = System.Drawing.Color.White;
            gradientFillColor11.Color2 = System.Drawing.Color.White;
            socGaugeControl.Frame.BackColor = gradientFillColor11;
            gradientFillColor12.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor12.BorderWidth = 1;
            gradientFillColor12.Color1 = System.Drawing.Color.White;
            gradientFillColor12.Color2 = System.Drawing.Color.Gray;
            socGaugeControl.Frame.FrameColor = gradientFillColor12;
            socGaugeControl.Frame.Style = DevComponents.Instrumentation.GaugeFrameStyle.Circular;
            numericIndicator6.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator6.BackColor.BorderWidth = 3;
            numericIndicator6.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator6.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator6.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator6.DigitColor = System.Drawing.Color.Black;
            numericIndicator6.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator6.FormatString = "0";
            numericIndicator6.Location = (System.Drawing.PointF)resources.GetObject("numericIndicator6.Location");
            numericIndicator6.Name = "NumericIndicator1";
            numericIndicator6.NumberOfDecimals = 0;
            numericIndicator6.NumberOfDigits = 3;
            numericIndicator6.Size = new System.Drawing.SizeF(0.4F, 0.15F);
            numericIndicator6.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator6.Value = 0D;
            socGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator6});
            socGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            socGaugeControl.Location = new System.Drawing.Point(19, 3);
            socGaugeControl.Name = "socGaugeControl";
            socGaugeControl.Size = new System.Drawing.Size(237, 240);
            socGaugeControl.TabIndex = 3;
            socGaugeControl.Text = "gaugeControl1";
            // 
            // currentGaugeControl
            // 
            gaugeCircularScale4.MaxPin.Name = "MaxPin";
            gaugeCircularScale4.MinPin.Name = "MinPin";
            gaugeCircularScale4.MinValue = -50D;
            gaugeCircularScale4.Name = "Scale1";
            gaugePointer4.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer4.CapFillColor.BorderWidth = 1;
            gaugePointer4.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer4.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer4.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer4.FillColor.BorderWidth = 1;
            gaugePointer4.FillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer4.FillColor.Color2 = System.Drawing.Color.Red;
            gaugePointer4.Length = 0.358F;
            gaugePointer4.Name = "Pointer1";
            gaugePointer4.Style = DevComponents.Instrumentation.PointerStyle.Needle;
            gaugeCircularScale4.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] {
            gaugePointer4});
            gaugeSection4.FillColor.Color1 = System.Drawing.Color.Green;
            gaugeSection4.FillColor.Color2 = System.Drawing.Color.Red;
            gaugeSection4.Name = "Section1";
            gaugeCircularScale4.Sections.AddRange(new DevComponents.Instrumentation.GaugeSection[] {
            gaugeSection4});
            currentGaugeControl.CircularScales.AddRange(new DevComponents.Instrumentation.GaugeCircularScale[] {
            gaugeCircularScale4});
            gradientFillColor13.Color1 = System.Drawing.Color.White;
            gradientFillColor13.Color2 = System.Drawing.Color.White;
            currentGaugeControl.Frame.BackColor = gradientFillColor13;
            gradientFillColor14.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor14.BorderWidth = 1;
            gradientFillColor14.Color1 = System.Drawing.Color.White;
            gradientFillColor14.Color2 = System.Drawing.Color.Gray;
            currentGaugeControl.Frame.FrameColor = gradientFillColor14;
            currentGaugeControl.Frame.Style = DevComponents.Instrumentation.GaugeFrameStyle.Circular;
            numericIndicator7.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator7.BackColor.BorderWidth = 3;
            numericIndicator7.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator7.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator7.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator7.DigitColor = System.Drawing.Color.Black;
            numericIndicator7.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator7.FormatString = "0";
            numericIndicator7.MaxValue = 1000D;
            numericIndicator7.MinValue = -1000D;
            numericIndicator7.Name = "NumericIndicator1";
            numericIndicator7.NumberOfDigits = 4;
            numericIndicator7.Size = new System.Drawing.SizeF(0.3F, 0.08F);
            numericIndicator7.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator7.Value = 0D;
            gaugeText1.BackColor.BorderColor = System.Drawing.Color.Black;
            gaugeText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            gaugeText1.Location = (System.Drawing.PointF)resources.GetObject("gaugeText1.Location");
            gaugeText1.Name = "chargeLabel";
            gaugeText1.Size = new System.Drawing.SizeF(0.4F, 0.4F);
            gaugeText1.Text = "Laden";
            gaugeImage1.AutoFit = true;
            gaugeImage1.Image = Properties.Resources.chargeGaugeImage;
            gaugeImage1.Location = (System.Drawing.PointF)resources.GetObject("gaugeImage1.Location");
            gaugeImage1.Name = "chargeGaugeImage";
            gaugeImage1.Size = new System.Drawing.SizeF(0.1F, 0.15F);
            currentGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator7,
            gaugeText1,
            gaugeImage1});
            currentGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            currentGaugeControl.Location = new System.Drawing.Point(184, 3);
            currentGaugeControl.Name = "currentGaugeControl";
            currentGaugeControl.Size = new System.Drawing.Size(610, 460);
            currentGaugeControl.TabIndex = 2;
            currentGaugeControl.Text = "Strom";
            // 
            // liveTabItem
            // 
            liveTabItem.AttachedControl = tabControlPanel3;
            liveTabItem.Name = "liveTabItem";
            liveTabItem.Text = "Live Ansicht";
            // 
            // MeasurementsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(974, 651);
            Controls.Add(panTabControl);
            Controls.Add(bar1);
            DoubleBuffered = true;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "MeasurementsForm";
            Text = "Messwerte";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(MeasurementsForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)bar1).EndInit();
            ((System.ComponentModel.ISupportInitialize)panTabControl).EndInit();
            panTabControl.ResumeLayout(false);
            tabControlPanel2.ResumeLayout(false);
            tabControlPanel4.ResumeLayout(false);
            panPanel1.ResumeLayout(false);
            panPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bar2).EndInit();
            tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)logDataGridView).EndInit();
            tabControlPanel3.ResumeLayout(false);
            panDataPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)middleVoltagePictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)lowSocPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)electrolytPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)TemperaturePictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)panPictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)panPictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)panPictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)loadedAhGaugeControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)cycleGaugeControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)operatingHoursGaugeControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)voltageGaugeControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)temperatureGaugeControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)socGaugeControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)currentGaugeControl).EndInit();
            ResumeLayout(false);
        }
    }
}
