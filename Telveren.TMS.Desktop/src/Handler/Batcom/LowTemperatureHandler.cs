/*
 * Builds the low-temperature charts and the grid layout for one battery. The constructor takes the
 * device's low-temperature and restart event logs, passes them through LogTools.GetLog to fill
 * Logs, wraps the low-temperature events as BatteryEvent objects in BatEvents, and registers four
 * thresholds. GenerateCharts calls the three GetDtTemperature methods. Each reads Logs and fills a
 * table whose first row holds absolute values and whose second row holds percentages. The duration
 * and count tables sort logs into five bands by the same four thresholds, so their column headings
 * must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telveren.TMS.Desktop.Controls;
using Telveren.TMS.Desktop.Model.Batcom;
using static Valtevel.Globals;
using Valtevel.Gui.Controls;
using Telveren.TMS.Core.Batcom;

namespace Telveren.TMS.Desktop.Handler.Batcom
{
    public class LowTemperatureHandler : AbstractHandler
    {
        private DataTable dt = new DataTable();
        public LowTemperatureHandler(Model.Batcom.Battery battery) : base(battery)
        {
            // Restart logs go into Logs together with the low-temperature logs. BatEvents below
            // takes only the low-temperature logs, each wrapped in a BatteryEvent created by the
            // DataManager.
            Logs = LogTools.GetLog(Battery.BatcomDevice.KnownEventLogs.Where(log => log.IsLowTemperature || log.IsRestart).ToList());
            BatEvents = Battery.BatcomDevice.KnownEventLogs.Where(e => e.IsLowTemperature).Select(eventLog => { BatteryEvent batEvent = Battery.DataManager.Create<BatteryEvent>(); batEvent.EventLog = eventLog; return batEvent; }).ToList();
            Thresholds.Add(Constants.ThresholdLowTemperatureLevel1);
            Thresholds.Add(Constants.ThresholdLowTemperatureLevel2);
            Thresholds.Add(Constants.ThresholdLowTemperatureLevel3);
            Thresholds.Add(Constants.ThresholdLowTemperatureLevel4);
        }

        public override Control GenerateCharts()
        {
            // The first panel's heading shows the date of FirstBatEvent, or "-" when there is
            // none. The second panel's heading shows the device's initial operation date, because
            // its chart compares against total uptime.
            ChartGroupPanel panel1 = AddGroupPanel("Daten aus Eventspeicher ab", FirstBatEvent == null ? "-" : FirstBatEvent.EventLog.Date.ToString("dd.MM.yyyy"));
            ChartGroupPanel panel2 = AddGroupPanel("Daten aus Gesamtbetriebszeit ab", Battery.BatcomDevice.InitialOperationDateFormatted);

            // Only the uptime chart is docked to fill its panel. The event-store panel holds two
            // charts: duration in hours and number of events.
            panel2.AddChart("Dauer", "h", GetDtTemperature1()).Dock = DockStyle.Fill;
            panel1.AddChart("Dauer", "h", GetDtTemperature2());
            panel1.AddChart("Anzahl", "", GetDtTemperature3());

            ChartPanel.Dock = DockStyle.Fill;
            return ChartPanel;
        }

        public override System.Linq.Expressions.Expression<Func<ChargingLog, Dictionary<object, PanColumnInfo>>> FillDataGrid()
        {
            // Returns an expression rather than a filled grid. Each key is a ChargingLog property,
            // and its value gives the column heading and, for the two dates, the display format.
            return l => new Dictionary<object, PanColumnInfo>
            {
                {l.StartTime, new PanDateTimeColumnInfo ("Startdatum", "dd.MM.yyyy HH:mm:ss")},
                {l.EndTime, new PanDateTimeColumnInfo ("Enddatum", "dd.MM.yyyy HH:mm:ss")},
                {l.TotalTimeDuration, new PanTextBoxColumnInfo ("Betriebszeit")},
                {l.State, new PanTextBoxColumnInfo ("Bemerkung")}
            };
        }

        /// <summary>
        /// Compares time spent cold with total device uptime. hoursLowTemp sums TimeFrame over
        /// every entry in Logs, restart entries included, and rounds to two decimals. When uptime
        /// is zero the table keeps its two columns but gets no rows, which also avoids a division
        /// by zero.
        /// </summary>
        public DataTable GetDtTemperature1()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(Translator.Translate("OK"));
            dt.Columns.Add(Translator.Translate("nicht OK"));
            double hoursLowTemp = 0;
            hoursLowTemp = Math.Round(new TimeSpan(Logs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours, 2);
            if (Battery.BatcomDevice.Uptime.TotalHours != 0)
            {
                // The first row holds hours: uptime minus cold hours, then cold hours.
                dt.Rows.Add(Battery.BatcomDevice.Uptime.TotalHours - hoursLowTemp, hoursLowTemp);
                // The cold share is taken against total uptime. For example,
                // uptime 100 h and cold 20 h give 20/100*100 = 20, so num = 80 and the row is (80,
                // 20).
                double num = Math.Abs(100.0 - (hoursLowTemp / Battery.BatcomDevice.Uptime.TotalHours * 100.0));
                dt.Rows.Add(num, 100 - num);
            }
            return dt;
        }
        /// <summary>
        /// Sums the hours spent cold into five bands. A log with no EndTime is still open and is
        /// measured up to DateTime.Now, so the result changes between calls. BatEvents is rebuilt
        /// from the current device logs in the same way the constructor builds it.
        /// </summary>
        public DataTable GetDtTemperature2()
        {
            double[] subIndexArray = new double[5]; 
            BatEvents = Battery.BatcomDevice.KnownEventLogs
                                          .Where(e => e.IsLowTemperature)
                                          .Select(eventLog => { BatteryEvent batEvent = Battery.DataManager.Create<BatteryEvent>(); batEvent.EventLog = eventLog; return batEvent; }).ToList();
            TimeSpan? duration = new TimeSpan(0);

            foreach (ChargingLog chargeLog in Logs)
            {
               
                duration = chargeLog.EndTime == null ? DateTime.Now - chargeLog.StartTime : chargeLog.EndTime - chargeLog.StartTime;
                // The comparisons are strict, so a duration exactly equal to a threshold falls
                // into the lower band, which matches the "<=" headings. For example, if Level1
                // were 1 and the other levels were above 3, a 1 h log would go to index 0 and a
                // 2.5 h log to index 1.
                if (duration.Value.TotalHours > Constants.ThresholdLowTemperatureLevel4.IntValue)
                {
                    subIndexArray[4] += duration.Value.TotalHours;
                }
                else if (duration.Value.TotalHours > Constants.ThresholdLowTemperatureLevel3.IntValue)
                {
                    subIndexArray[3] += duration.Value.TotalHours;
                }
                else if (duration.Value.TotalHours > Constants.ThresholdLowTemperatureLevel2.IntValue)
                {
                    subIndexArray[2] += duration.Value.TotalHours;
                }
                else if (duration.Value.TotalHours > Constants.ThresholdLowTemperatureLevel1.IntValue)
                {
                    subIndexArray[1] += duration.Value.TotalHours;
                }
                else
                {
                    subIndexArray[0] += duration.Value.TotalHours;
                }
            }
            DataTable dt = new DataTable();
            // The column order follows subIndexArray: four "<=" bands by level, then everything
            // above Level4.
            dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdLowTemperatureLevel1.IntValue));
            dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdLowTemperatureLevel2.IntValue));
            dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdLowTemperatureLevel3.IntValue));
            dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdLowTemperatureLevel4.IntValue));
            dt.Columns.Add(Translator.Translate(">$1h", Constants.ThresholdLowTemperatureLevel4.IntValue));

            double totalDuration = subIndexArray[0] + subIndexArray[1] + subIndexArray[2] + subIndexArray[3] + subIndexArray[4];
            // With no logs the sum is zero, and clamping it to 1 keeps the percentage row at zeros
            // instead of NaN. A total under one hour is also divided by 1, so 0.5 h in band 0
            // gives 50 rather than 100.
            totalDuration = Math.Max(totalDuration, 1);

            dt.Rows.Add(subIndexArray[0], subIndexArray[1], subIndexArray[2], subIndexArray[3], subIndexArray[4]);
            dt.Rows.Add(subIndexArray[0] / totalDuration * 100, subIndexArray[1] / totalDuration * 100, subIndexArray[2] / totalDuration * 100, subIndexArray[3] / totalDuration * 100, subIndexArray[4] / totalDuration * 100);
            return dt;
        }

        /// <summary>
        /// Uses the same banding as GetDtTemperature2, but counts the logs in each band instead of
        /// summing their hours. It rebuilds BatEvents in the same way.
        /// </summary>
        public DataTable GetDtTemperature3()
        {
            int[] subIndexArray = new int[5];
            BatEvents = Battery.BatcomDevice.KnownEventLogs
                                           .Where(e => e.IsLowTemperature)
                                           .Select(eventLog => { BatteryEvent batEvent = Battery.DataManager.Create<BatteryEvent>(); batEvent.EventLog = eventLog; return batEvent; }).ToList();
            TimeSpan? duration = new TimeSpan(0);

            foreach (ChargingLog chargeLog in Logs)
            {
         
                duration = chargeLog.EndTime == null ? DateTime.Now - chargeLog.StartTime : chargeLog.EndTime - chargeLog.StartTime;
                if (duration.Value.TotalHours > Constants.ThresholdLowTemperatureLevel4.IntValue)
                {
                    subIndexArray[4]++;
                }
                else if (duration.Value.TotalHours > Constants.ThresholdLowTemperatureLevel3.IntValue)
                {
                    subIndexArray[3]++;
                }
                else if (duration.Value.TotalHours > Constants.ThresholdLowTemperatureLevel2.IntValue)
                {
                    subIndexArray[2]++;
                }
                else if (duration.Value.TotalHours > Constants.ThresholdLowTemperatureLevel1.IntValue)
                {
                    subIndexArray[1]++;
                }
                else
                {
                    subIndexArray[0]++;
                }
            }
            DataTable dt = new DataTable();
            dt.Columns.Add(Translator.Translate("<=$1", Constants.ThresholdLowTemperatureLevel1.IntValue));
            dt.Columns.Add(Translator.Translate("<=$1", Constants.ThresholdLowTemperatureLevel2.IntValue));
            dt.Columns.Add(Translator.Translate("<=$1", Constants.ThresholdLowTemperatureLevel3.IntValue));
            dt.Columns.Add(Translator.Translate("<=$1", Constants.ThresholdLowTemperatureLevel4.IntValue));
            dt.Columns.Add(Translator.Translate(">$1", Constants.ThresholdLowTemperatureLevel4.IntValue));

            // totalCount is a double, so the divisions below are floating-point. With an int they
            // would truncate: 1 of 3 would give 0 instead of 33.3. The clamp to 1 only matters
            // when Logs is empty, because any log makes the count at least 1.
            double totalCount = subIndexArray[0] + subIndexArray[1] + subIndexArray[2] + subIndexArray[3] + subIndexArray[4];
            totalCount = Math.Max(totalCount, 1);

            dt.Rows.Add(subIndexArray[0], subIndexArray[1], subIndexArray[2], subIndexArray[3], subIndexArray[4]);
            dt.Rows.Add(subIndexArray[0] / totalCount * 100, subIndexArray[1] / totalCount * 100, subIndexArray[2] / totalCount * 100, subIndexArray[3] / totalCount * 100, subIndexArray[4] / totalCount * 100);
            return dt;
        }
    }
}
