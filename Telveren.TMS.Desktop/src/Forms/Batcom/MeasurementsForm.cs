/*
 * Shows one battery's logged measurements in three tabs (a table, a chart and live gauges) and
 * keeps them current while the battery reports new logs. The constructor subscribes to the
 * battery's ReceivedNewLogs and StateChanged events, starts measurement collection and queues a
 * background event load. Every event, button, checkbox and tab switch funnels into RefreshForm,
 * which updates the toolbar buttons and then, at most once per 500 ms, rebuilds only the visible
 * tab from Battery.Datalogs. On the live tab, RefreshLiveView computes middleVoltageDif and
 * RefreshEventImages then reads it, so the two must run in that order. Dispose stops collection,
 * unhooks both events and replaces the log list with an empty one.
 */
using Valtevel.Core.Tools;
using ClassTools = Valtevel.Tools.ClassTools;
using Telveren.TMS.Desktop.Model;
using Telveren.TMS.Desktop.Model.Batcom;
using Telveren.TMS.Desktop.Properties;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Charts.Style;
using DevComponents.Instrumentation;
using Valtevel.Core.Data;
using static Valtevel.Globals;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using Valtevel.Tools.Tasker;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    public partial class MeasurementsForm : PanForm
    {
        /// <summary>
        /// Multiplier for each zoom step. Two expand clicks take a scale from 1 to 1.25 and then to
        /// 1.5625.
        /// </summary>
        public static double ScaleFactor = 1.25;

        /// <summary>
        /// Lower clamp for ScaleX and ScaleY. Reset zoom also sets both scales to this value, which
        /// is what hides the reset button again.
        /// </summary>
        public static int Min = 1;

        /// <summary>
        /// Upper clamp for ScaleX and ScaleY, so repeated expand clicks stop growing once the scale
        /// reaches 1000.
        /// </summary>
        public static int Max = 1000;

        /// <summary>
        /// Written by RefreshLiveView from the newest log and read by RefreshEventImages to pick
        /// the middle-voltage icon. It keeps its last value when there are no logs.
        /// </summary>
        public double middleVoltageDif { get; set; } = 0;

        /// <summary>
        /// Both counts are read from the device once, in the constructor. They scale the measured
        /// total voltage down to the expected voltage of the upper cells.
        /// </summary>
        public int CellCount { get; set; } = 0;
        public int UpperCellCount { get; set; } = 0;

        public Battery Battery { get; set; }


        /// <summary>
        /// The designer adds exactly one ChartXy container, so index 0 is the chart that every
        /// series and zoom call works on.
        /// </summary>
        public ChartXy Chart
        {
            get
            {
                return (ChartXy)chartControl1.ChartPanel.ChartContainers[0];
            }
        }

        /// <summary>
        /// Loaded once from Program.DataManager when the form is constructed, before the
        /// constructor body runs.
        /// </summary>
        public List<RuleSet> ruleSetlist = Program.DataManager.GetAll<RuleSet>();

        /// <summary>
        /// Starts false and becomes true after the first complete live-tab refresh. While it is
        /// false, RefreshForm shows the wait dialog and advances its progress.
        /// </summary>
        private bool loadingDataFlag = false;

        private GaugeCustomLabel CustomLabelTemperature = new GaugeCustomLabel();

        private GaugeCustomLabel CustomLabelVoltage = new GaugeCustomLabel();

        private GaugeCustomLabel CustomLabelMiddleVoltage = new GaugeCustomLabel();

        private GaugeCustomLabel CustomLabelCurrent = new GaugeCustomLabel();

        private GaugeCustomLabel CustomLabelSoc = new GaugeCustomLabel();

        /// <summary>
        /// Unix time in milliseconds of the last full tab rebuild. A null value means no rebuild
        /// has run yet, so the first call always rebuilds.
        /// </summary>
        private long? lastRefresh = null;

        /// <summary>
        /// Wait dialog shown during the first live-tab load. It is created only while
        /// loadingDataFlag is false and the field is still null.
        /// </summary>
        private WaitForm form = null;

        private DateTime? BadMiddleVoltageStartTime = null;

        private TimeSpan? BadMiddleVoltageTimeSpan = TimeSpan.Zero;

        /// <summary>
        /// Zoom multipliers applied to the axis sizes in RefreshScale. A value of 1 means no zoom.
        /// </summary>
        public double ScaleY = 1d;

        public double ScaleX = 1d;

        public MeasurementsForm(Battery battery)
        {
            // Controls must exist before translation, user-property loading and the gauge lookups
            // below.
            InitializeComponent();
            ControlTools.AutoTranslate(this);

            // Restores the grid's saved column settings under the form's name.
            // MeasurementsForm_FormClosed saves them under the same key.
            this.logDataGridView.LoadUserProperties(this.Name);
            this.Battery = battery;
            this.Battery.ReceivedNewLogs += Battery_ReceivedNewLogs;
            this.Battery.StateChanged += Battery_StateChanged;

            // Synchronous device queries. Their results feed the middle-voltage calculation in
            // RefreshLiveView.
            this.CellCount = battery.BatcomDevice.SendCommand<int>("GetCellCount");
            this.UpperCellCount = battery.BatcomDevice.SendCommand<int>("GetUpperCellCount");

            // Translates the chart title and the two text items on the current gauge. The gauge
            // items are found by the names given to them in the designer ("chargeLabel",
            // "dischargeLabel").
            this.Chart.Titles[0].Text = Translator.Translate("Messwerte");

            (this.currentGaugeControl.GaugeItems["chargeLabel"] as GaugeText).Text = Translator.Translate("Laden");
            (this.currentGaugeControl.GaugeItems["dischargeLabel"] as GaugeText).Text = Translator.Translate("Entladen");

            // change labels to native language
            // use translator
            this.CurrentCycleTimeLabel.Text = Translator.Translate(this.CurrentCycleTimeLabel.Text);
            this.RemainingCapacityLabel.Text = Translator.Translate(this.RemainingCapacityLabel.Text);
            this.OperatingTimeLabel.Text = Translator.Translate(this.OperatingTimeLabel.Text);

            // The interval is stored in milliseconds (intervalTextBox_TextChanged writes seconds ×
            // 1000), so it is divided by 1000 here for display.
            this.intervalTextBox.Text = (Battery.MeasurementInterval / 1000).ToString();

            Battery.StartCollectingMeasurement();

            // Events are loaded as a background job. Until the load finishes,
            // Battery.IsLoadingEvents holds the cycle gauge at zero in RefreshLiveView.
            MultiTasker.AddJob((TaskJob t)=> {
                this.Battery.LoadEvents(true);
            }, "Task", "general");

            // First render. It also opens the wait dialog if the live tab is the one selected.
            this.RefreshForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stops collection and unhooks both handlers, so the battery no longer calls into
                // a disposed form. Replacing Datalogs leaves the battery with an empty log list
                // after the form closes.
                Battery.StopCollectingMeasurement();
                this.Battery.ReceivedNewLogs -= Battery_ReceivedNewLogs;
                this.Battery.StateChanged -= Battery_StateChanged;
                this.Battery.Datalogs = new List<BatteryDataLog>();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// May be raised off the UI thread. BeginInvoke queues the refresh on the UI thread without
        /// blocking the caller.
        /// </summary>
        private void Battery_ReceivedNewLogs(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.RefreshForm();
                }));
            }
            else
            {
                this.RefreshForm();
            }
        }

        /// <summary>
        /// Shared refresh entry point. The button state and repaint always run. The 500 ms throttle
        /// gates only the per-tab rebuild, so calls that arrive in quick succession update only the
        /// buttons.
        /// </summary>
        public void RefreshForm()
        {
            // If loading process
            if (panTabControl.SelectedTab == liveTabItem)
            {
                // The wait dialog is created at most once, only before the first live load
                // completes.
                if (!loadingDataFlag && form == null)
                {
                    form = new WaitForm(Translator.Translate("Lade Daten"));
                    form.Show();
                    form.SetProgress(10, Translator.Translate("Lade Daten"));
                }
            }
            
            this.RefreshButtons();
            this.Refresh();
            if (panTabControl.SelectedTab == liveTabItem)
            {
                if (!loadingDataFlag)
                {
                    form?.SetProgress(30, Translator.Translate("Lade Daten"));
                }
            }
            // Example of the throttle: if the last rebuild ran 300 ms ago, this call skips the
            // rebuild and lastRefresh stays unchanged.
            if (lastRefresh == null || lastRefresh < DateTools.UnixTimestampMillis - 500)
            {
                if (panTabControl.SelectedTab == tableTabItem)
                {
                    // get the index of the first displayed row in the datagridview
                    var index = logDataGridView.FirstDisplayedScrollingRowIndex;
                    // Rebinds the whole grid from Battery.Datalogs with fixed German headers. The
                    // first visible row index is captured before this call so the scroll position
                    // can be restored afterwards.
                    logDataGridView.SetData(this.Battery.DataManager, this.Battery.Datalogs, l => new Dictionary<object, PanColumnInfo>
                    {
                        {l.Position, new PanTextBoxColumnInfo("Nummer")},
                        {l.Timestamp, new PanDateTimeColumnInfo("Datum", "dd.MM.yyyy HH:mm:ss")},
                        {l.SOC, new PanTextBoxColumnInfo("Ladezustand [%]") },
                        {l.Voltage, new PanTextBoxColumnInfo("Spannung [V]") },
                        {l.MiddleVoltageFormatted, new PanTextBoxColumnInfo("Mittelspannung [V]") },
                        {l.TemperatureFormatted, new PanTextBoxColumnInfo("Temperatur [°C]") },
                        {l.IsElectrolyteLevelGoodFormatted, new PanTextBoxColumnInfo("Elektrolytstand") },
                        {l.ElectricCurrentFormatted, new PanTextBoxColumnInfo("Strom [A]") }
                    }); 
                    ControlTools.FormatDataGridView(logDataGridView);
                    if (logDataGridView.Rows.Count > 0)
                    {
                        // With auto-scroll on, the grid jumps to the last row. Otherwise it goes
                        // back to the row captured before the rebind. Math.Max guards against the
                        // -1 index that an empty view reports.
                        logDataGridView.FirstDisplayedScrollingRowIndex = this.autoScrollCheckBox.Checked ? Math.Max(logDataGridView.RowCount - 1, 0) : Math.Max(index, 0);
                    }
                }
                else if (panTabControl.SelectedTab == graphicsTabItem)
                {
                    // Only the visible tab is rebuilt. A hidden tab catches up when
                    // panTabControl_SelectedTabChanged calls RefreshForm again.
                    this.RefreshChart();
                }
                else if (panTabControl.SelectedTab == liveTabItem)
                {
                    if (!loadingDataFlag)
                    {
                        form.SetProgress(50, Translator.Translate("Lade Daten"));
                    }
                    // RefreshLiveView must run before RefreshEventImages, because it updates
                    // middleVoltageDif, which the icon check reads.
                    this.RefreshLiveView();
                    if (!loadingDataFlag)
                    {
                        form.SetProgress(70, Translator.Translate("Lade Daten"));
                    }
                    this.RefreshEventImages();
                    if (!loadingDataFlag)
                    {
                        // Setting loadingDataFlag here ends the progress reporting for good. Later
                        // live refreshes run without a dialog.
                        form.SetProgress(100, "Daten geladen");
                        loadingDataFlag = true;
                        form.Close();
                        form.Dispose();
                    }
                }
                // The timestamp is updated only when a rebuild actually ran, which is what makes
                // the throttle work.
                lastRefresh = DateTools.UnixTimestampMillis;
            }
        }

        /// <summary>
        /// Display icons for monitored rules 
        /// </summary>
        public void RefreshEventImages()
        {
            //Event rule image for low SOC
            lowSocPictureBox.Image = Battery.BatcomDevice.SOC < Convert.ToDouble(Constants.LowSocTreshold.Value) ? Resources.SOClow_active : Resources.SOClow;

            //Event rule image for electrolyte
            electrolytPictureBox.Image = Battery.BatcomDevice.IsElectrolyteLevelGoodLiveView ? Resources.Electrolyte : Resources.Electrolyte_active;

            //Event rule image for toolow middle voltage
            if (Battery.Datalogs.Any())
            {
                // get bad middle voltage recognition settings
                var maxPermittedImbalance = (Battery.BatcomDevice.BadMiddleVoltageRecognitionVoltage / 1000d);
                // The icon threshold grows with the number of upper cells. Example: a recognition
                // voltage of 200 gives 0.2 V per cell, and 6 upper cells give a limit of 1.2 V.
                var cellCount = Battery.BatcomDevice._UpperCellCount;

                // wenn enabled
                if (Battery.BatcomDevice.IsMiddleVoltageEnabled)
                {
                    // Compares the absolute difference, so both over- and under-voltage of the
                    // upper half trigger the icon. A difference exactly at the limit stays
                    // inactive.
                    if(Math.Abs(middleVoltageDif) > maxPermittedImbalance * cellCount)
                    {
                        middleVoltagePictureBox.Image = Resources.middle_voltage_active;
                    }
                    else
                    {
                        middleVoltagePictureBox.Image = Resources.middle_voltage_inactive;
                        // Clears the start time whenever the imbalance is back within the limit.
                        BadMiddleVoltageStartTime = null;
                    }
                }
                else
                {
                    // With middle-voltage monitoring disabled on the device, the icon is always
                    // inactive.
                    middleVoltagePictureBox.Image = Resources.middle_voltage_inactive;
                }
            }
            

            //Event rule image for Temperature
            if (Battery.BatcomDevice.Temperature < Convert.ToDouble(Constants.LowTemperatureTreshold.Value))
            {
                // Temperature icon: below the low threshold it shows the low image, above the high
                // threshold the high image. Values equal to either threshold fall through to the
                // inactive image.
                TemperaturePictureBox.Image = Resources.temperature_low;
            }
            else if (Battery.BatcomDevice.Temperature > Convert.ToDouble(Constants.HighTemperatureTreshold.Value))
            {
                TemperaturePictureBox.Image = Resources.temperature_high;
            }
            else
            {
                TemperaturePictureBox.Image = Resources.temperature_inactive;
            }
        }

        /// <summary>
        /// Drives every live gauge from the newest log and the device settings. With no logs,
        /// nothing changes and the gauges keep their previous values.
        /// </summary>
        public void RefreshLiveView()
        {
            if (Battery.Datalogs.Any())
            {
                // Only the last entry of Datalogs is shown, which assumes logs are appended in
                // time order.
                BatteryDataLog log = Battery.Datalogs.Last();
                // set the max of display: half of the middle Volatge alarm settings due to upper and lower cells
                var maxPermittedImbalance = Math.Round(Battery.BatcomDevice.NominalVoltage / 2d * (Battery.BatcomDevice.BadMiddleVoltageRecognitionVoltage / 1000d), 1);

                // Worked example of the imbalance below: Voltage 24 V with 12 cells and 6 upper
                // cells gives an expected 12 V. A measured middle voltage of 11.8 V gives a
                // difference of 0.2 V.
                var voltage = log.Voltage;

                // difference between the expected voltage of the upper cells and the measured middle voltage
                middleVoltageDif = log.Voltage / CellCount * UpperCellCount - log.MiddleVoltage;

                // set the formatstring of voltage based on the value of the measured value
                (voltageGaugeControl.GaugeItems[0] as NumericIndicator).FormatString = voltage > 99.9 ? "0.0" : "0.00";

                // The unit label comes from the device's LCD temperature mode instead of the fixed
                // "[°C]" set in the designer.
                temperaturePanLabel.Text = Battery.BatcomDevice.LCDTemperatureModeFormatted;

                // current gauge: adding the ability to show negative values

                (currentGaugeControl.GaugeItems[0] as GaugeIndicator).MinValue = -Battery.BatcomDevice.LoadingRatedCurrent;
                (currentGaugeControl.GaugeItems[0] as GaugeIndicator).MaxValue = Battery.BatcomDevice.LoadingRatedCurrent;
                
                // The current scale is symmetric around zero so that charge and discharge both
                // fit. A rated current of 100 gives a range of -100 to 100, major ticks every 20
                // and minor ticks every 4.
                currentGaugeControl.CircularScales[0].MinValue = -Battery.BatcomDevice.LoadingRatedCurrent;
                currentGaugeControl.CircularScales[0].MaxValue = Battery.BatcomDevice.LoadingRatedCurrent;
                currentGaugeControl.CircularScales[0].MajorTickMarks.Interval = Battery.BatcomDevice.LoadingRatedCurrent / 5d;
                currentGaugeControl.CircularScales[0].MinorTickMarks.Interval = Battery.BatcomDevice.LoadingRatedCurrent * 0.04;

                // middle voltage gauge
                (middleVoltageGaugeControl.GaugeItems[0] as GaugeIndicator).MinValue = - maxPermittedImbalance;
                (middleVoltageGaugeControl.GaugeItems[0] as GaugeIndicator).MaxValue =  maxPermittedImbalance;

                // The middle-voltage scale range is derived from the nominal voltage. Nominal 48 V
                // with a recognition value of 200 gives 24 × 0.2 = 4.8, so the range is -4.8 to
                // 4.8, with major ticks every 0.96 and minor ticks every 0.192.
                middleVoltageGaugeControl.CircularScales[0].MinValue = - maxPermittedImbalance;
                middleVoltageGaugeControl.CircularScales[0].MaxValue =  maxPermittedImbalance;
                middleVoltageGaugeControl.CircularScales[0].MajorTickMarks.Interval = maxPermittedImbalance / 5;
                middleVoltageGaugeControl.CircularScales[0].MinorTickMarks.Interval = maxPermittedImbalance * 0.04;

                // soc gauge
                socGaugeControl.CircularScales[0].Pointers[0].Value = log.SOC;

                // temperature gauge
                temperatureGaugeControl.CircularScales[0].Pointers[0].Value = log.Temperature;

                // current gauge
                currentGaugeControl.CircularScales[0].Pointers[0].Value = log.ElectricCurrent;

                // tension gauge
                voltageGaugeControl.CircularScales[0].Pointers[0].Value = voltage;

                // middle voltage gauge
                middleVoltageGaugeControl.CircularScales[0].Pointers[0].Value = middleVoltageDif;

                // soc gauge numeric indicator
                (socGaugeControl.GaugeItems[0] as NumericIndicator).Value = log.SOC;
                
                // temperature gauge numeric indicator
                (temperatureGaugeControl.GaugeItems[0] as NumericIndicator).Value = log.Temperature;

                // current gauge numeric indicator
                (currentGaugeControl.GaugeItems[0] as NumericIndicator).Value = log.ElectricCurrent;

                // tension gauge numeric indicator
                (voltageGaugeControl.GaugeItems[0] as NumericIndicator).Value = voltage;

                // middle voltage gauge numeric indicator
                (middleVoltageGaugeControl.GaugeItems[0] as NumericIndicator).Value = middleVoltageDif;

                // remaining gauges of "Betriebsstunden" etc.

                // gauge of operating hours
                var operatingHours = Math.Round(Battery.BatcomDevice.Uptime.TotalHours, 2);

                // gauge of current cycle
                double currentCycle = 0;
                // this cycle ist measured of the last charge/discharge event
                if(Battery.BatcomDevice.KnownEventLogs.Any())
                {
                    // The cycle start is the latest start event of any charge or discharge. If
                    // there is none, the cycle stays at 0 hours.
                    var lastCycleStart = Battery.BatcomDevice.KnownEventLogs.Where(e => (e.IsLoading || e.IsUnloading) && e.IsStartEvent).OrderBy(e => e.Date).LastOrDefault()?.Date;
                    
                    // Hours since the cycle start, rounded to two decimals. A start 3 h 30 min ago
                    // gives 3.5.
                    currentCycle = (lastCycleStart != null ? Math.Abs(Math.Round((DateTime.Now - lastCycleStart.Value).TotalHours, 2)) : 0);
                }
                
                (operatingHoursGaugeControl.GaugeItems[0] as GaugeIndicator).MaxValue = operatingHours;

                (operatingHoursGaugeControl.GaugeItems[0] as GaugeIndicator).Value = operatingHours;

                // While events are still loading, the gauge is disabled and forced to zero, so an
                // incomplete event list does not show a wrong cycle time.
                cycleGaugeControl.Enabled = !Battery.IsLoadingEvents;
                cycleGaugeControl.Text = "TODO!";
                if (Battery.IsLoadingEvents)
                {
                    (cycleGaugeControl.GaugeItems[0] as GaugeIndicator).MaxValue = 0;
                    (cycleGaugeControl.GaugeItems[0] as GaugeIndicator).Value = 0;
                }
                else
                {
                    (cycleGaugeControl.GaugeItems[0] as GaugeIndicator).MaxValue = currentCycle;
                    (cycleGaugeControl.GaugeItems[0] as GaugeIndicator).Value = currentCycle;
                }

                // gauge for remaining capacity
                (remainingCapacityGaugeControl.GaugeItems[0] as GaugeIndicator).MaxValue = Battery.BatcomDevice.GuaranteedResidualCapacity;

                (remainingCapacityGaugeControl.GaugeItems[0] as GaugeIndicator).Value = Battery.BatcomDevice.GuaranteedResidualCapacity;
            }
        }

        /// <summary>
        /// Rebuilds all five series from scratch on every call. Each checkbox toggle and each
        /// throttled refresh of the chart tab lands here.
        /// </summary>
        public void RefreshChart()
        {
              
            // Clearing first keeps series from piling up. CreateValueSeries adds a fresh series
            // each time.
            this.Chart.ChartSeries.Clear();

            // Call the create data function passing in what to chart and the title of the value being displayed
            // The final chosen charts from  client: SOC,Voltage, Middle Voltage, Temperature, Current
            CreateValueSeries(((PanCheckBox)showSOCCheckBox).Checked ? Battery.Datalogs : new List<BatteryDataLog>(), "SOC", "Ladezustand [%]");
            // An unchecked series still gets an empty list rather than being skipped. That way all
            // five series are always added, in the same order.
            CreateValueSeries(((PanCheckBox)showVoltageCheckBox).Checked ? Battery.Datalogs : new List<BatteryDataLog>(), "Voltage", "Spannung [V]");
            // The middle-voltage, temperature and current series contain only logs whose flags
            // show that the sensor was enabled or available when logged.
            CreateValueSeries(((PanCheckBox)showMiddleVoltageCheckBox).Checked ? Battery.Datalogs.Where(d => d.IsMiddleVoltageEnabled).ToList() : new List<BatteryDataLog>(), "MiddleVoltage", "Mittelspannung [V]");
            CreateValueSeries(((PanCheckBox)showTemperatureCheckBox).Checked ? Battery.Datalogs.Where(d => d.IsTemperatureSensorEnabled).ToList() : new List<BatteryDataLog>(), "Temperature", "Temperatur [°C]");
            CreateValueSeries(((PanCheckBox)showCurrentCheckBox).Checked ? Battery.Datalogs.Where(d => d.IsCurrentSensorAvailable && d.IsCurrentSensorEnabled).ToList() : new List<BatteryDataLog>(), "ElectricCurrent", "Strom [A]");

            // configure series labels
            ((PanCheckBox)showSOCCheckBox).TextColor = Chart.GetPaletteColor(0);
            ((PanCheckBox)showVoltageCheckBox).TextColor = Chart.GetPaletteColor(1);
            ((PanCheckBox)showMiddleVoltageCheckBox).TextColor = Chart.GetPaletteColor(2);
            ((PanCheckBox)showTemperatureCheckBox).TextColor = Chart.GetPaletteColor(3);
            ((PanCheckBox)showCurrentCheckBox).TextColor = Chart.GetPaletteColor(4);

            // Minor grid lines and tick marks are turned off on both axes after each rebuild.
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
        /// Turning auto-scroll on jumps to the last row at once. Turning it off leaves the current
        /// position alone.
        /// </summary>
        private void autoScrollCheckBox_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (this.autoScrollCheckBox.Checked && logDataGridView.Rows.Count > 0)
            {
                this.logDataGridView.FirstDisplayedScrollingRowIndex = Math.Max(logDataGridView.RowCount - 1, 0);
            }
        }

        /// <summary>
        /// The play/stop visibility swap happens in RefreshButtons, which is called through
        /// RefreshForm.
        /// </summary>
        private void stopButton_Click(object sender, EventArgs e)
        {
            this.Battery.StopCollectingMeasurement();
            this.RefreshForm();
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            this.Battery.StartCollectingMeasurement();
            this.RefreshForm();
        }

        /// <summary>
        /// Unlike ReceivedNewLogs, this handler uses Invoke, so the raising thread waits until the
        /// UI refresh has finished.
        /// </summary>
        private void Battery_StateChanged(object sender, EventArgs e)
        {
            Action a = new Action(() =>
            {
                this.RefreshForm();
            });
            if (this.InvokeRequired)
            {
                this.Invoke(a);
            }
            else
            {
                a();
            }
        }

        /// <summary>
        /// Clears the shared log list that all three tabs read, then refreshes the visible tab,
        /// subject to the 500 ms throttle.
        /// </summary>
        private void deleteLogButton_click(object sender, EventArgs e)
        {
            Battery.Datalogs.Clear();

            this.RefreshForm();
        }

        /// <summary>
        /// Zooming enlarges the chart's minimum content size. Example: an X axis 800 px wide with
        /// ScaleX 1.5625 asks for 1250 px of width.
        /// </summary>
        public void RefreshScale()
        {
            Chart.MinContentSize = new Size(Convert.ToInt32(Chart.AxisX.Size.Width * ScaleX), Convert.ToInt32(Chart.AxisY.Size.Height * ScaleY));
            chartControl1.Refresh();
        }

        public void RefreshButtons()
        {
            // The reset button is visible only while a zoom is active. Play and stop are both
            // hidden when no battery is connected.
            resetZoomButton.Visible = ScaleX != 1 || ScaleY != 1;
            playButton.Visible = Battery != null && Battery.IsConnected && !Battery.IsCollectingMeasurement;
            stopButton.Visible = Battery != null && Battery.IsConnected && Battery.IsCollectingMeasurement;
            bar1.Refresh();
            bar2.Refresh();
        }

        private void expandVerticallyButton_Click(object sender, EventArgs e)
        {
            // Multiplies and then clamps. From a scale of 800, one click gives 1000, not 1000 ×
            // 1.25.
            ScaleY = Math.Min(ScaleY * ScaleFactor, Max);
            RefreshScale();
            RefreshButtons();
        }

        private void subtractVerticallyButton_Click(object sender, EventArgs e)
        {
            // Shrinking divides by the factor but never goes below Min, so the chart cannot zoom
            // out past its unzoomed size.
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

        /**
	 * This function is used to create the Series data to display in the chart.
	 */
        public void CreateValueSeries(List<BatteryDataLog> logs, String propertyName, String title)
        {
            // The legend item with the same title is captured before the new series is added. Its
            // check state is then copied onto the legend entry named after the new series.
            ChartLegendItem legendItem = null;

            if (Chart.Legend.LegendItems.Any())
            {
                legendItem = Chart.Legend.LegendItems.Where(e => e.Name == title).First();
            }

            // Name is set to the title, which is what the legend lookups below match on.
            ChartSeries cs = new ChartSeries
            {
                ChartLineAreaDisplayMode = ChartLineAreaDisplayMode.None,
                CrosshairHighlightPoints = Tbool.True,
                EmptyValues = null,
                Name = title
            };
            // Each point's X value is the formatted timestamp text. The Y value is whatever
            // ClassTools.Resolve returns for that log and propertyName.
            foreach (var log in logs)
            {
                // Loop through each log and add it as a Series point in our Chart series
                SeriesPoint point = new SeriesPoint(log.Timestamp.ToString("dd.MM.yyyy HH:mm:ss"), ClassTools.Resolve(log, propertyName));
                cs.SeriesPoints.Add(point);
            }
            // Add the Chart series data to the main Chart Control
            cs.SeriesType = SeriesType.Line;
            Chart.ChartSeries.Add(cs);

            if (legendItem != null)
            {

                Chart.Legend.LegendItems.Where(e => e.Name == title).First().CheckState = legendItem.CheckState;
            }
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {

        }

        private void resetZoomButton_Click(object sender, EventArgs e)
        {
            // Both scales go back to Min (1), which also hides the reset button in RefreshButtons.
            ScaleY = MeasurementsForm.Min;
            ScaleX = MeasurementsForm.Min;
            RefreshScale();
            RefreshButtons();
        }

        private void MeasurementsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Any exception while saving the grid settings is swallowed, so the form still
                // finishes closing.
                logDataGridView.SaveUserProperties(this.Name);
            } catch(Exception)
            {

            }
        }

        private void printChartButtonItem_Click(object sender, EventArgs e)
        {
            // Prints the chart control as it is currently displayed, including any zoom.
            Papyrus.PrintChart(chartControl1);
        }

        /// <summary>
        /// Each visibility checkbox rebuilds the chart directly, bypassing RefreshForm and its
        /// throttle.
        /// </summary>
        private void showSOCCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshChart();
        }
        

        private void showVoltageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshChart();
        }

        private void showMiddleVoltageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshChart();
        }

        private void showTemperatureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshChart();
        }

        private void showCurrentCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshChart();
        }

        private void intervalTextBox_TextChanged(object sender, EventArgs e)
        {
            // Input is accepted only as an integer number of seconds.
            int value = 0;
            if (int.TryParse(this.intervalTextBox.Text, out value))
            {
                // Clamped to 1–9 seconds and stored in milliseconds. "15" stores 9000 and "0"
                // stores 1000, but the box keeps showing the text that was typed.
                this.Battery.MeasurementInterval = Math.Min(9, Math.Max(1, value)) * 1000;
                this.RefreshForm();
            }
            else
            {
                // Anything that does not parse as an integer, such as "2.5" or letters, empties
                // the box and leaves the stored interval unchanged.
                this.intervalTextBox.Text = "";
            }
        }

        /// <summary>
        /// Switching tabs triggers a rebuild of the newly visible tab, as long as the 500 ms
        /// throttle allows it.
        /// </summary>
        private void panTabControl_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            this.RefreshForm();
        }
    }
}
