/*
 * Builds the high-temperature view of a battery: charts of how long and how often it was over
 * temperature, and the column layout for a grid of the matching logs. The constructor reads the
 * device's known event logs and passes the high-temperature and restart entries through
 * LogTools.GetLog, keeping the result as Logs. It also wraps each high-temperature entry in a
 * BatteryEvent and registers the four temperature thresholds. GenerateCharts then calls three
 * table builders that all read Logs. The first weighs summed time out of limits against total
 * uptime, and the other two sort each log's duration into five bands bounded by the threshold
 * levels.
 */
using Telveren.TMS.Core;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Controls;
using Telveren.TMS.Desktop.Model.Batcom;
using Valtevel.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using static Valtevel.Globals;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Handler.Batcom
{
    public class HighTemperatureHandler : AbstractHandler
    {
        private DataTable dt = new DataTable();

        public HighTemperatureHandler(Battery battery) : base(battery)
        {
            // Restart entries go into GetLog together with high-temperature ones, and only the
            // resulting Logs, not the raw entries, feed the three table builders.
            Logs = LogTools.GetLog(Battery.BatcomDevice.KnownEventLogs.Where(log => log.IsHighTemperature || log.IsRestart).ToList());

            BatEvents =
            Battery.BatcomDevice.KnownEventLogs.Where(e => e.IsHighTemperature)
                .Select(eventLog =>
                        {
                            // Each wrapper is created through the battery's DataManager with the
                            // true flag and then given its source log; GetDtTemperature2 and
                            // GetDtTemperature3 rebuild this same list.
                            BatteryEvent evt = Battery.DataManager.Create<BatteryEvent>(true);
                            evt.EventLog = eventLog;
                            return evt;
                        }).ToList();
            // The banding in GetDtTemperature2 and GetDtTemperature3 tests Level4 first and falls
            // through downward, so the bands are contiguous only when the four levels ascend.
            Thresholds.Add(Constants.ThresholdHighTemperatureLevel1);
            Thresholds.Add(Constants.ThresholdHighTemperatureLevel2);
            Thresholds.Add(Constants.ThresholdHighTemperatureLevel3);
            Thresholds.Add(Constants.ThresholdHighTemperatureLevel4);
        }

        public override Control GenerateCharts()
        {
            // The event-memory panel is headed by the date of FirstBatEvent, or a dash when there
            // is none; the lifetime panel uses the device's initial operation date.
            ChartGroupPanel logPanel = AddGroupPanel("Daten aus Eventspeicher ab",
                FirstBatEvent == null ? "-" : FirstBatEvent.EventLog.Date.ToString("dd.MM.yyyy"));
            ChartGroupPanel generellPanel = AddGroupPanel("Daten aus Gesamtbetriebszeit ab", Battery.BatcomDevice.InitialOperationDateFormatted);

            // The lifetime chart fills its panel, while the two event-memory charts are added to
            // logPanel without a dock setting.
            generellPanel.AddChart("Dauer", "h", GetDtTemperature1()).Dock = DockStyle.Fill;
            logPanel.AddChart("Dauer", "h", GetDtTemperature2());
            logPanel.AddChart("Anzahl", "", GetDtTemperature3());
            ChartPanel.Dock = DockStyle.Fill;

            return ChartPanel;
        }

        public override Expression<Func<ChargingLog, Dictionary<object, PanColumnInfo>>> FillDataGrid()
        {
            // The caller receives an expression rather than a result and applies it to each
            // ChargingLog; each key is a log property and its value names and formats the grid
            // column, with both timestamps shown to the second.
            return l => new Dictionary<object, PanColumnInfo>
                {
                    { l.StartTime, new PanDateTimeColumnInfo("Startdatum", "dd.MM.yyyy HH:mm:ss") },
                    { l.EndTime,  new PanDateTimeColumnInfo("Enddatum", "dd.MM.yyyy HH:mm:ss") },
                    { l.TotalTimeDuration, new PanTextBoxColumnInfo("Betriebszeit") },
                    {l.State, new PanTextBoxColumnInfo("Bemerkung")}
                };
        }

        public DataTable GetDtTemperature1()
        {
            DataTable dtTemp = new DataTable();
            dtTemp.Columns.Add(Translator.Translate("OK"));
            dtTemp.Columns.Add(Translator.Translate("nicht OK"));
            double lostUpTimeDur = 0;
            // Sums every log's TimeFrame as ticks and converts to hours rounded to two places; for
            // example, frames of 1.5 h and 0.25 h give 1.75.
            lostUpTimeDur = Math.Round(new TimeSpan(Logs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours, 2);

            // Zero uptime would make the percentage row divide by zero, so the table is returned
            // with its two columns but no rows.
            if (Battery.BatcomDevice.Uptime.TotalHours != 0)
            {
                // The first row is the split in hours, the second the split in percent of uptime.
                dtTemp.Rows.Add(Battery.BatcomDevice.Uptime.TotalHours - lostUpTimeDur, lostUpTimeDur);
                // Example: with 100 h uptime and 20 h out of limits, 20 / 100 * 100 = 20, so the
                // rows are 80 and 20.
                double ok = Math.Abs(100 - lostUpTimeDur / Battery.BatcomDevice.Uptime.TotalHours * 100);
                // Because of Math.Abs, lost time above uptime, say 150 h against 100 h, gives an
                // OK share of 50 rather than -50.
                dtTemp.Rows.Add(ok, 100 - ok);
            }
            return dtTemp;

        }

        public DataTable GetDtTemperature2()
        {
            // One counter per band: index 0 up to Level1, indexes 1 to 3 above the previous level
            // up to the next, index 4 above Level4.
            int[] countValues = new int[5];
            // Rebuilds BatEvents the same way as the constructor, replacing the shared list; the
            // counting below reads only Logs.
            BatEvents =
            Battery.BatcomDevice.KnownEventLogs.Where(e => e.IsHighTemperature)
                .Select(eventLog =>
                {
                    BatteryEvent evt = Battery.DataManager.Create<BatteryEvent>(true);
                    evt.EventLog = eventLog;
                    return evt;
                }).ToList();

            TimeSpan? duration = TimeSpan.Zero;

            foreach (ChargingLog log in Logs)
            {
                // A log with no EndTime is still open, so its duration runs to the current clock
                // time and grows between calls.
                duration = log.EndTime == null ? DateTime.Now - log.StartTime : log.EndTime - log.StartTime;

                // Strict comparisons put a duration lying exactly on a level into the lower band;
                // with example levels of 1, 2, 4 and 8 h, a 4 h log lands in index 2 and a 4.5 h
                // log in index 3.
                if (duration.Value.TotalHours > Constants.ThresholdHighTemperatureLevel4.IntValue)
                {
                    countValues[4]++;
                }
                else if (duration.Value.TotalHours > Constants.ThresholdHighTemperatureLevel3.IntValue)
                {
                    countValues[3]++;
                }
                else if (duration.Value.TotalHours > Constants.ThresholdHighTemperatureLevel2.IntValue)
                {
                    countValues[2]++;
                }
                else if (duration.Value.TotalHours > Constants.ThresholdHighTemperatureLevel1.IntValue)
                {
                    countValues[1]++;
                }
                else
                {
                    countValues[0]++;
                }
            }
            DataTable dtTemp = new DataTable();

            // Each of the first four columns is labeled with its band's upper level and the fifth
            // with Level4 as its lower bound, so columns match countValues by index.
            dtTemp.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdHighTemperatureLevel1.IntValue));
            dtTemp.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdHighTemperatureLevel2.IntValue));
            dtTemp.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdHighTemperatureLevel3.IntValue));
            dtTemp.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdHighTemperatureLevel4.IntValue));
            dtTemp.Columns.Add(Translator.Translate(">$1h", Constants.ThresholdHighTemperatureLevel4.IntValue));

            double totalCount = (countValues[0] + countValues[1] + countValues[2] + countValues[3] + countValues[4]);
            // Clamping only matters when Logs is empty, where every percentage becomes 0 instead
            // of dividing by zero; counts 2, 1, 0, 0, 0 give 66.7, 33.3, 0, 0, 0.
            totalCount = Math.Max(totalCount, 1);
            dtTemp.Rows.Add(countValues[0], countValues[1], countValues[2], countValues[3], countValues[4]);
            dtTemp.Rows.Add(countValues[0] / totalCount * 100, countValues[1] / totalCount * 100, countValues[2] / totalCount * 100, countValues[3] / totalCount * 100, countValues[4] / totalCount * 100);

            return dtTemp;
        }

        public DataTable GetDtTemperature3()
        {
            // Uses the same bands as GetDtTemperature2, but each band accumulates hours instead of
            // a count.
            double[] valuesDurations = new double[5];
            BatEvents =
            Battery.BatcomDevice.KnownEventLogs.Where(e => e.IsHighTemperature)
                .Select(eventLog =>
                {
                    BatteryEvent evt = Battery.DataManager.Create<BatteryEvent>(true);
                    evt.EventLog = eventLog;
                    return evt;
                }).ToList();

            TimeSpan? duration = TimeSpan.Zero;

            foreach (ChargingLog log in Logs)
            {
                duration = log.EndTime == null ? DateTime.Now - log.StartTime : log.EndTime - log.StartTime;

                if (duration.Value.TotalHours > Constants.ThresholdHighTemperatureLevel4.IntValue)
                {
                    valuesDurations[4] += duration.Value.TotalHours;
                }
                else if (duration.Value.TotalHours > Constants.ThresholdHighTemperatureLevel3.IntValue)
                {
                    valuesDurations[3] += duration.Value.TotalHours;
                }
                else if (duration.Value.TotalHours > Constants.ThresholdHighTemperatureLevel2.IntValue)
                {
                    valuesDurations[2] += duration.Value.TotalHours;
                }
                else if (duration.Value.TotalHours > Constants.ThresholdHighTemperatureLevel1.IntValue)
                {
                    valuesDurations[1] += duration.Value.TotalHours;
                }

                else
                {
                    valuesDurations[0] += duration.Value.TotalHours;
                }
            }

            DataTable dtTempe = new DataTable();

            // These labels use the same thresholds as GetDtTemperature2 but leave out the hour
            // suffix.
            dtTempe.Columns.Add(Translator.Translate("<=$1", Constants.ThresholdHighTemperatureLevel1.IntValue));
            dtTempe.Columns.Add(Translator.Translate("<=$1", Constants.ThresholdHighTemperatureLevel2.IntValue));
            dtTempe.Columns.Add(Translator.Translate("<=$1", Constants.ThresholdHighTemperatureLevel3.IntValue));
            dtTempe.Columns.Add(Translator.Translate("<=$1", Constants.ThresholdHighTemperatureLevel4.IntValue));
            dtTempe.Columns.Add(Translator.Translate(">$1", Constants.ThresholdHighTemperatureLevel4.IntValue));

            double totalDuration = (valuesDurations[0] + valuesDurations[1] + valuesDurations[2] + valuesDurations[3] + valuesDurations[4]);
            // Clamping prevents division by zero when no time was recorded, and it also applies to
            // totals under one hour: a single 0.5 h log in band 0 yields 50 rather than 100.
            totalDuration = Math.Max(totalDuration, 1);
            dtTempe.Rows.Add(valuesDurations[0], valuesDurations[1], valuesDurations[2], valuesDurations[3], valuesDurations[4]);
            // The second row holds each band's share of total hours in percent; for example, 3 h
            // and 1 h give 75 and 25.
            dtTempe.Rows.Add(valuesDurations[0] / totalDuration * 100, valuesDurations[1] / totalDuration * 100, valuesDurations[2] / totalDuration * 100, valuesDurations[3] / totalDuration * 100, valuesDurations[4] / totalDuration * 100);

            return dtTempe;
        }
    }
}
