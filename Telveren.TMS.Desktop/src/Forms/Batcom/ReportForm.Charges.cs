/*
 * Fills the battery report's usage panels and charts from the device's event logs and counters.
 * SetCharges wraps each loading or unloading start event in a BatteryEvent and walks them once to
 * total ampere-hours, run counts and time gaps. It then writes the labels and passes the values to
 * the chart helpers below. The bar and line helpers add a new series on every call, while
 * CreateValuePieSeries2 keeps adding points to a pie's first series, so PieChartColor must run
 * after that series exists. The log-based counts and durations are replaced by the device's own
 * counters when useDeviceValues is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telveren.TMS.Desktop.Controls;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using Valtevel.Core.Data;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Model;
using Telveren.TMS.Desktop.Model.Batcom;
using static Valtevel.Globals;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    public partial class ReportForm : PanForm
    {
        #region BatcomDevice
        /// <summary>
        /// Rebuilds BatEvents and fills every usage label, chart and global property from it and
        /// from Battery.BatcomDevice. Nothing here clears the charts first, so a second call adds
        /// further series and pie points next to the old ones.
        /// </summary>
        public void SetCharges()
        {
            // Only start events of a loading or unloading are kept, each wrapped in a fresh
            // BatteryEvent from the battery's data manager; the list keeps the order of
            // KnownEventLogs.
            this.BatEvents = Battery.BatcomDevice.KnownEventLogs.Where(e => (e.IsLoading || e.IsUnloading) && e.IsStartEvent).Select(eventLog => { BatteryEvent batteryEvent = Battery.DataManager.Create<BatteryEvent>(true); batteryEvent.EventLog = eventLog; return batteryEvent; }).ToList();
            int loadings = 0;
            int unloadings = 0;
            double avCharge = 0;
            double avDischarge = 0;
            double chargedAh = 0;
            double dischargedAh = 0;
            TimeSpan totalLoadingTime = new TimeSpan(), totalLoadingIdleTime = new TimeSpan(),
            totalUnLoadingTime = new TimeSpan(), totalUnLoadingIdleTime = new TimeSpan();
            // The first and last dates are taken from a date-sorted view, while the loop below
            // uses list order.
            DateTime? startTime = BatEvents.OrderBy(b => b.EventLog.Date).FirstOrDefault()?.EventLog.Date;
            BatteryEvent lastTime = BatEvents.OrderBy(b => b.EventLog.Date).LastOrDefault();
            // With no events, lastTime is null and the whole expression, including the
            // FirstOrDefault argument, is skipped, so totalTime stays null.
            TimeSpan? totalTime = lastTime?.EventLog.Date.Subtract(BatEvents.OrderBy(b => b.EventLog.Date).FirstOrDefault().EventLog.Date);
            // A zero span (a single event, or all events at one instant) becomes null, so the time
            // shares in the properties fall back to 0 instead of dividing by zero.
            if (totalTime == TimeSpan.Zero) totalTime = null;
            BatteryEvent lastBatEvent = null;
            // Tracks the kind of the previous event, so that consecutive events of the same kind
            // count as one run.
            bool? lastWasLoading = null;
            // The gaps added here assume BatEvents is in date order; a date that goes back would
            // subtract time.
            foreach (BatteryEvent batEvent in BatEvents)
            {
                if (batEvent.EventLog.IsLoading)
                {
                    // Counts runs, not events: for the sequence loading, loading, unloading,
                    // loading, loadings ends at 2 and unloadings at 1.
                    if (lastWasLoading == null || lastWasLoading == false)
                        loadings++;
                    lastWasLoading = true;
                    chargedAh += Math.Abs(batEvent.EventLog.AmpereHours);
                    // The gap from the previous event, whatever its kind, is credited to this
                    // event's kind, so each event owns the time since the one before it; the first
                    // event adds no time.
                    if (lastBatEvent != null)
                        totalLoadingTime += batEvent.EventLog.Date - lastBatEvent.EventLog.Date;
                    totalLoadingIdleTime += batEvent.EventLog.IdleTime;
                }
                else if (batEvent.EventLog.IsUnloading)
                {
                    if (lastWasLoading == null || lastWasLoading == true)
                        unloadings++;
                    lastWasLoading = false;
                    dischargedAh += Math.Abs(batEvent.EventLog.AmpereHours);
                    if (lastBatEvent != null)
                        totalUnLoadingTime += batEvent.EventLog.Date - lastBatEvent.EventLog.Date;
                    totalUnLoadingIdleTime += batEvent.EventLog.IdleTime;
                }
                lastBatEvent = batEvent;
            }

            // Each average is the ampere-hours of one kind divided by the run count of the other
            // kind: 300 discharged Ah over 3 unloading runs gives avCharge 100. With no runs, the
            // plain total is used instead of dividing by zero.
            avCharge = unloadings != 0 ? (dischargedAh / unloadings) : dischargedAh; avDischarge = loadings != 0 ? (chargedAh / loadings) : chargedAh;
            this.usageDataTitlePanel.Title = Translator.Translate("NUTZUNGSDATEN $1", new object[] { startTime.HasValue ? Translator.Translate("AB: $1", new object[] { startTime.Value.ToString("dd.MM.yyyy HH:mm:ss") }) : "" });
            this.profileTitlePanel.Title = Translator.Translate("NUTZUNGSPROFIL $1", new object[] { startTime.HasValue ? Translator.Translate("AB: $1", new object[] { startTime.Value.ToString("dd.MM.yyyy HH:mm:ss") }) : "" });
            

            // The loading labels show the unloading totals and the unloading labels the loading
            // totals, each rounded to whole hours or Ah.
            sumLoadingTimeLabel.Text = Translator.Translate("∑ $1 h", new object[] { Math.Round(totalUnLoadingTime.TotalHours, 0) });
            sumLoadingAmpereHours.Text = Translator.Translate("∑ $1 Ah", new object[] { Math.Round(dischargedAh, 0) });
            sumUnLoadingTimeLabel.Text = Translator.Translate("∑ $1 h", new object[] { Math.Round(totalLoadingTime.TotalHours, 0) });
            sumUnLoadingAmpereHours.Text = Translator.Translate("∑ $1 Ah", new object[] { Math.Round(chargedAh, 0) });
            // Shows "-" when chargedAh is 0, rather than dividing by it.
            avLFLabel.Text = Translator.Translate("Ø LF = $1", new object[] { chargedAh != 0 ? (dischargedAh / chargedAh).ToString("#,##0.00") : "-" });

            this.Chart.ChartCrosshair.ShowValueXLabels = false;
            this.Chart.ChartCrosshair.ShowValueYLabels = false;
            // The int casts truncate, so 99.9 Ah is drawn as a 99 Ah bar.
            this.CreateValueSeries(this.Chart, Translator.Translate("Ø geladene Ah"), (int)avCharge);
            this.CreateValueSeries(this.Chart, Translator.Translate("Ø entladene Ah"), (int)avDischarge);
            // The third bar is 80% of NominalCapacity, truncated, drawn beside the two averages.
            this.CreateValueSeries(this.Chart, Translator.Translate("nutzbare Ah"), (int)(Battery.BatcomDevice.NominalCapacity * 0.8));

            // The divisor is at least one hour, which avoids a division by zero. Below one hour,
            // percentages are shares of a full hour: 0.1 h idle out of 0.5 h shows 10%, not 20%.
            double totalChargingHours = Math.Max(1, totalUnLoadingTime.TotalHours);
            // Example: 10 h unloading time with 2.5 h idle gives a 25% idle slice of 2.5 h and, on
            // the next line, a 75% slice of 7.5 h.
            this.CreateValuePieSeries2(this.Chart2, Translator.Translate("Ruhezeit"), Math.Round(totalUnLoadingIdleTime.TotalHours * 100 / totalChargingHours, 1) + "%", Math.Round(totalUnLoadingIdleTime.TotalHours, 2), Math.Round(totalUnLoadingIdleTime.TotalHours, 2) + " h");
            this.CreateValuePieSeries2(this.Chart2, Translator.Translate("Ladezeit"), Math.Round((totalUnLoadingTime - totalUnLoadingIdleTime).TotalHours * 100 / totalChargingHours, 1) + "%", Math.Round((totalUnLoadingTime - totalUnLoadingIdleTime).TotalHours, 2), Math.Round((totalUnLoadingTime - totalUnLoadingIdleTime).TotalHours, 2) + " h");
            // Runs after both points exist, because PieChartColor reads ChartSeries[0], which
            // CreateValuePieSeries2 creates on its first call.
            PieChartColor(this.Chart2, new Color[] { Chart.GetPaletteColor(0), Color.Gray });
            this.Chart2.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleLeft;

            double totalUnChargingHours = Math.Max(1, totalLoadingTime.TotalHours);
            this.CreateValuePieSeries2(this.Chart3, Translator.Translate("Ruhezeit"), Math.Round(totalLoadingIdleTime.TotalHours * 100 / totalUnChargingHours, 1) + "%", Math.Round(totalLoadingIdleTime.TotalHours, 2), Math.Round(totalLoadingIdleTime.TotalHours, 2) + " h");
            this.CreateValuePieSeries2(this.Chart3, Translator.Translate("Entladezeit"), Math.Round((totalLoadingTime - totalLoadingIdleTime).TotalHours * 100 / totalUnChargingHours, 1) + "%", Math.Round((totalLoadingTime - totalLoadingIdleTime).TotalHours, 2), Math.Round((totalLoadingTime - totalLoadingIdleTime).TotalHours, 2) + " h");
            PieChartColor(this.Chart3, new Color[] { Chart.GetPaletteColor(1), Color.Gray });
            this.Chart3.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleLeft;

            // Plots the state of charge of each event at its date, resolving the path string
            // against each BatteryEvent.
            this.CreateValueSeries(this.Chart4, this.BatEvents, "EventLog.SOC", Translator.Translate("Ladezustand [%]"));
            this.Chart4.AxisX.UseAutoMinGridInterval = false;
            this.Chart4.AxisX.MinGridInterval = 0;
            this.Chart4.AxisX.MinorGridLines.Visible = false;
            this.Chart4.AxisX.MinorTickmarks.Visible = false;
            this.Chart4.AxisY.UseAutoMinGridInterval = false;
            this.Chart4.AxisY.MinGridInterval = 0;
            this.Chart4.AxisY.MinorGridLines.Visible = false;
            this.Chart4.AxisY.MinorTickmarks.Visible = false;

            // Capacity shares use GuaranteedCapacity with a floor of 1 Ah, so a zero capacity
            // cannot divide by zero.
            double totalCapacity = Math.Max(1, Battery.BatcomDevice.GuaranteedCapacity);
            double lostCapacity = 0;
            // Example: 2,000 Ah removed out of a guaranteed 10,000 Ah gives a 20% slice.
            this.CreateValuePieSeries2(this.Chart5, Translator.Translate("Genutzte (gebrauchte) Kapazität"), Math.Round(Battery.BatcomDevice.RemovedAmpereHours * 100 / totalCapacity, 1) + "%", Battery.BatcomDevice.RemovedAmpereHours, Battery.BatcomDevice.RemovedAmpereHours + " Ah");
            this.CreateValuePieSeries2(this.Chart5, Translator.Translate("Verlorene Kapazität durch falsche Behandlung"), Math.Round(lostCapacity * 100 / totalCapacity, 1) + "%", lostCapacity, lostCapacity + " Ah");
            this.CreateValuePieSeries2(this.Chart5, Translator.Translate("Noch verbleibende (nutzbare) Restkapazität"), Math.Round(Battery.BatcomDevice.GuaranteedResidualCapacity * 100 / totalCapacity, 1) + "%", Battery.BatcomDevice.GuaranteedResidualCapacity, Battery.BatcomDevice.GuaranteedResidualCapacity + " Ah");
            PieChartColor(this.Chart5, new Color[] { Color.Blue, Color.Gray, Color.Red });
            this.Chart5.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleLeft;

            // Count and duration labels first come from the form's log lists; every log must have
            // a TimeFrame, since reading Value of an empty nullable throws.
            this.dischargeCountLabel.Text = this.DischargeLogs.Count.ToString();
            // Summing ticks and converting once gives exact hours: two logs of 90 minutes each
            // show 3.
            this.dischargeTimeLabel.Text = Math.Round(new TimeSpan(this.DischargeLogs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours, 2).ToString();
            this.fullChargeCountLabel.Text = this.FullChargeLogs.Count.ToString();
            this.intermediateChargeCountLabel.Text = this.IntermediateLogs.Count.ToString();
            this.badElectrolyteLevelCountLabel.Text = this.BadElectrolyteLevelLogs.Count.ToString();
            this.badElectrolyteLevelTimeLabel.Text = Math.Round(new TimeSpan(this.BadElectrolyteLevelLogs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours, 2).ToString();
            this.lowTemperatureCountLabel.Text = this.LowTemperatureLogs.Count.ToString();
            this.lowTemperatureTimeLabel.Text = Math.Round(new TimeSpan(this.LowTemperatureLogs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours, 2).ToString();
            this.highTemperatureCountLabel.Text = this.HighTemperatureLogs.Count.ToString();
            this.highTemperatureTimeLabel.Text = Math.Round(new TimeSpan(this.HighTemperatureLogs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours, 2).ToString();
            CycleCountPanLabel.Text = Battery.BatcomDevice.CycleCount.ToString();

            // Written after the log-based values, so the device's own counters replace them when
            // this flag is set.
            if (useDeviceValues)
            {
                this.dischargeCountLabel.Text = Battery.BatcomDevice.TotalDischargeCount.ToString();
                this.dischargeTimeLabel.Text = Math.Round(Battery.BatcomDevice.TotalDischargeTimeHours, 2).ToString();
                this.fullChargeCountLabel.Text = Battery.BatcomDevice.FullChargeCount.ToString();
                this.intermediateChargeCountLabel.Text = Battery.BatcomDevice.IntermediateChargeCount.ToString();
                this.badElectrolyteLevelCountLabel.Text = Battery.BatcomDevice.BadElectrolyteLevelCount.ToString();
                this.badElectrolyteLevelTimeLabel.Text = Math.Round(Battery.BatcomDevice.BadElectrolyteLevelTimeHours, 2).ToString();
                this.lowTemperatureCountLabel.Text = Battery.BatcomDevice.LowTemperatureCount.ToString();
                this.lowTemperatureTimeLabel.Text = Math.Round(Battery.BatcomDevice.LowTemperatureTimeHours, 2).ToString();
                this.highTemperatureCountLabel.Text = Battery.BatcomDevice.HighTemperatureCount.ToString();
                this.highTemperatureTimeLabel.Text = Math.Round(Battery.BatcomDevice.HighTemperatureTimeHours, 2).ToString();
                CycleCountPanLabel.Text = Battery.BatcomDevice.CycleCount.ToString();
            }
            // Shading
            this.dischargeLabel.ForeColor = DischargeLogs.Count > 0 ? Color.Blue : dischargeLabel.ForeColor;
            // A label is blue, bold and underlined when its logs exist, and only bold otherwise;
            // each call builds a new Font from the label's current one.
            this.dischargeLabel.Font = DischargeLogs.Count > 0 ? new Font(dischargeLabel.Font, FontStyle.Bold | FontStyle.Underline) : new Font(dischargeLabel.Font, FontStyle.Bold);
            this.amongChargeLabel.ForeColor = IntermediateLogs.Count > 0 ? Color.Blue : amongChargeLabel.ForeColor;
            this.amongChargeLabel.Font = IntermediateLogs.Count > 0 ? new Font(amongChargeLabel.Font, FontStyle.Bold | FontStyle.Underline) : new Font(amongChargeLabel.Font, FontStyle.Bold);
            this.electrolyteLevelLabel.ForeColor = BadElectrolyteLevelLogs.Count > 0 ? Color.Blue : electrolyteLevelLabel.ForeColor;
            this.electrolyteLevelLabel.Font = BadElectrolyteLevelLogs.Count > 0 ? new Font(electrolyteLevelLabel.Font, FontStyle.Bold | FontStyle.Underline) : new Font(electrolyteLevelLabel.Font, FontStyle.Bold);
            this.lowTemperatureLabel.ForeColor = LowTemperatureLogs.Count > 0 ? Color.Blue : lowTemperatureLabel.ForeColor;
            this.lowTemperatureLabel.Font = LowTemperatureLogs.Count > 0 ? new Font(lowTemperatureLabel.Font, FontStyle.Bold | FontStyle.Underline) : new Font(lowTemperatureLabel.Font, FontStyle.Bold);
            this.highTemperatureLabel.ForeColor = HighTemperatureLogs.Count > 0 ? Color.Blue : highTemperatureLabel.ForeColor;
            this.highTemperatureLabel.Font = HighTemperatureLogs.Count > 0 ? new Font(highTemperatureLabel.Font, FontStyle.Bold | FontStyle.Underline) : new Font(highTemperatureLabel.Font, FontStyle.Bold);
            //Global Properties
            List<Property> properties = Program.DataManager.GetAll<Property>();
            // A double here makes the count ratios below floating-point divisions: 3 discharge
            // logs over 120 cycles give 2.5, not 0.
            double totalCycles = Battery.BatcomDevice.CycleCount;

            // The properties are addressed by position, so the stored list must hold at least 11
            // entries in this order: count shares of cycles at even indexes up to 8, time shares
            // at odd ones, then the two capacity shares.
            properties[0].Value = Math.Round(totalCycles != 0 ? (DischargeLogs.Count / totalCycles) * 100 : 0, 2);
            // Time shares are the logs' summed hours as a percentage of the span between the first
            // and last event, and 0 when that span is null.
            properties[1].Value = Math.Round(totalTime.HasValue ? new TimeSpan(this.DischargeLogs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours / totalTime.Value.TotalHours * 100 : 0, 2);
            properties[2].Value = Math.Round(totalCycles != 0 ? (IntermediateLogs.Count / totalCycles) * 100 : 0, 2);
            properties[3].Value = Math.Round(totalCycles != 0 ? (BadElectrolyteLevelLogs.Count / totalCycles) * 100 : 0, 2);
            properties[4].Value = Math.Round(totalTime.HasValue ? new TimeSpan(this.BadElectrolyteLevelLogs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours / totalTime.Value.TotalHours * 100 : 0, 2);
            properties[5].Value = Math.Round(totalCycles != 0 ? (LowTemperatureLogs.Count / totalCycles) * 100 : 0, 2);
            properties[6].Value = Math.Round(totalTime.HasValue ? new TimeSpan(this.LowTemperatureLogs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours / totalTime.Value.TotalHours * 100 : 0, 2);
            properties[7].Value = Math.Round(totalCycles != 0 ? (HighTemperatureLogs.Count / totalCycles) * 100 : 0, 2);
            properties[8].Value = Math.Round(totalTime.HasValue ? new TimeSpan(this.HighTemperatureLogs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours / totalTime.Value.TotalHours * 100 : 0, 2);
            properties[9].Value = Math.Round(Battery.BatcomDevice.GuaranteedResidualCapacity * 100 / totalCapacity, 1);
            properties[10].Value = Math.Round(lostCapacity * 100 / totalCapacity, 1);
            this.residualCapacityLabel.Text = Math.Round(Battery.BatcomDevice.GuaranteedResidualCapacity * 100 / totalCapacity, 1) + "%";
            lostCapacityLabel.Text = Math.Round(lostCapacity * 100 / totalCapacity, 1) + "%";
            
            // Estimated Residual Capacity
            // 1. estimate capacity overall used
            double totalAhUsed = Battery.BatcomDevice.RemovedAmpereHours + lostCapacity;
            double residualCapacity = Battery.BatcomDevice.GuaranteedResidualCapacity;
            // Days since the device started, counted up to midnight of today.
            var totalDays = (DateTime.Today - Battery.BatcomDevice.StartupDate).TotalDays;

            // Extrapolates the past rate of use: 730 days for 10,000 Ah used, with 5,000 Ah left,
            // gives 365 days, which is 1 year. While lostCapacity stays 0, totalAhUsed equals
            // RemovedAmpereHours.
            double estimatedUsageDays = residualCapacity * (totalDays / totalAhUsed);
            double estimatedUsageYears = estimatedUsageDays / 365.0;   

            // When no ampere-hours were used, the estimate is infinite or not a number, so "-" is
            // shown in place of the years.
            this.estimatedResidualTimePanLabel.Text = Translator.Translate("Voraussichtliche Restnutzung: $1 Jahre oder $2 Ah", new object[] { totalAhUsed != 0 ? (object)Math.Round(estimatedUsageYears, 2) : "-", Battery.BatcomDevice.GuaranteedResidualCapacity.ToString("#,##0") });

            // The heading joins the licensed name, a translated text and the last read time in its
            // default string form.
            this.batcomDataTitlePanel.Title = License.Instance.BatcomName + "-" + Translator.Translate("DATEN VOM") + " " + Battery.BatcomDevice.LastReadDateTime;
        }
        #endregion

        #region PropertiesImplementation
        /// <summary>
        /// Adds a new bar series holding one point labelled with the title, and keeps it out of the
        /// legend. Each call adds another series, so callers add one bar per value.
        /// </summary>
        public void CreateValueSeries(DevComponents.DotNetBar.Charts.ChartXy chart, string title, object value)
        {
            DevComponents.DotNetBar.Charts.ChartSeries series = new DevComponents.DotNetBar.Charts.ChartSeries();
            series.ShowInLegend = false;

            series.CrosshairHighlightPoints = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            series.Name = title;
            series.SeriesPoints.Add(new DevComponents.DotNetBar.Charts.SeriesPoint(title, value));
            series.SeriesType = DevComponents.DotNetBar.Charts.SeriesType.VerticalBar;
            chart.ChartSeries.Add(series);
        }

        /// <summary>
        /// Adds a new step-line series with one point per log, at the log's event date, in list
        /// order. The value comes from resolving propertyName against each BatteryEvent.
        /// </summary>
        public void CreateValueSeries(DevComponents.DotNetBar.Charts.ChartXy chart, List<BatteryEvent> logs, string propertyName, string title)
        {
            DevComponents.DotNetBar.Charts.ChartSeries series = new DevComponents.DotNetBar.Charts.ChartSeries();
            series.ChartLineAreaDisplayMode = DevComponents.DotNetBar.Charts.ChartLineAreaDisplayMode.Step;
            series.CrosshairHighlightPoints = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            series.EmptyValues = null;
            series.Name = title;
            foreach (var log in logs)
                series.SeriesPoints.Add(new DevComponents.DotNetBar.Charts.SeriesPoint(log.EventLog.Date, ClassTools.Resolve(log, propertyName)));
            series.SeriesType = DevComponents.DotNetBar.Charts.SeriesType.Line;
            chart.ChartSeries.Add(series);
        }

        /// <summary>
        /// Sets a custom palette on the chart's first series, so slices take the given colors in
        /// point order. It must be called after that series exists.
        /// </summary>
        public void PieChartColor(DevComponents.DotNetBar.Charts.PieChart chart, Color[] color)
        {
            chart.ChartSeries[0].CustomPalette = color;
            chart.ChartSeries[0].PaletteGroup = DevComponents.DotNetBar.Charts.PaletteGroup.Custom;
        }

        /// <summary>
        /// Adds one slice to a pie chart. The first call creates the chart's single series, shown
        /// in the legend, and later calls add their points to that same series.
        /// </summary>
        public void CreateValuePieSeries2(DevComponents.DotNetBar.Charts.PieChart chart, string title, string name, object value, string valueFormatted)
        {
            DevComponents.DotNetBar.Charts.PieSeries series = null;
            if (chart.ChartSeries.Count == 0)
            {
                series = new DevComponents.DotNetBar.Charts.PieSeries();
                series.ShowInLegend = true;
                chart.ChartSeries.Add(series);
            }
            else
            {
                // Reuses the existing series, so all slices of one chart end up in one pie.
                series = chart.ChartSeries[0];
            }

            // Overwritten on each call, so the series keeps the title of the last slice added.
            series.Name = title;

            DevComponents.DotNetBar.Charts.PieSeriesPoint point = new DevComponents.DotNetBar.Charts.PieSeriesPoint(valueFormatted, value);
            // The slice itself shows the formatted value, such as "2.5 h", while the legend shows
            // the title followed by the percentage text.
            point.LegendText = title + " " + name;
            series.SeriesPoints.Add(point);
        }
        #endregion
    }
}
