/*
 * Turns a battery's electrolyte-level event logs into chart tables and a grid column mapping. The
 * constructor loads the matching logs into Logs, wraps each electrolyte-level event in a
 * BatteryEvent and registers four duration thresholds. GenerateCharts builds two chart groups from
 * three tables. The first table splits device uptime into hours with and without an
 * electrolyte-level log. The other two place each log's duration into five threshold buckets, one
 * counting logs and one summing hours. Each table holds a row of raw values followed by a row of
 * percentages.
 */
using System;
using System.Linq;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Controls;
using Telveren.TMS.Desktop.Model.Batcom;
using static Valtevel.Globals;
using Valtevel.Gui.Controls;

namespace Telveren.TMS.Desktop.Handler.Batcom {
    public class ElectrolytLevelHandler : AbstractHandler {
        private System.Data.DataTable dt = new System.Data.DataTable();

        public ElectrolytLevelHandler(Battery battery)
            : base(battery) {
            // Restart events are kept in Logs together with the electrolyte-level events, so the
            // durations summed and bucketed below cover both kinds.
            Logs = LogTools.GetLog(Battery.BatcomDevice.KnownEventLogs.Where(log => log.IsElectrolyteLevel || log.IsRestart).ToList());
            // Each electrolyte-level event is wrapped in a new BatteryEvent created through the
            // DataManager, with the event log attached to it.
            BatEvents = Battery.BatcomDevice.KnownEventLogs.Where(e => e.IsElectrolyteLevel).Select(eventLog => {
                                                                                                        BatteryEvent batt = Battery.DataManager.Create<BatteryEvent>(true);
                                                                                                        batt.EventLog = eventLog;
                                                                                                        return batt;
                                                                                                    }).ToList();
            // GetDtElectrolytlevel2 and GetDtElectrolytlevel3 test these from Level4 down to
            // Level1 and use the first threshold a duration exceeds.
            Thresholds.Add(Constants.ThresholdElectrolytLevelLevel1);
            Thresholds.Add(Constants.ThresholdElectrolytLevelLevel2);
            Thresholds.Add(Constants.ThresholdElectrolytLevelLevel3);
            Thresholds.Add(Constants.ThresholdElectrolytLevelLevel4);
        }

        public override System.Windows.Forms.Control GenerateCharts() {
            // The first group's header shows the date of FirstBatEvent, or "-" when there is none.
            ChartGroupPanel group1 = AddGroupPanel("Daten aus Eventspeicher ab", FirstBatEvent == null ? "-" : FirstBatEvent.EventLog.Date.ToString("dd.MM.yyyy"));
            ChartGroupPanel group2 = AddGroupPanel("Daten aus Gesamtbetriebszeit ab", Battery.BatcomDevice.InitialOperationDateFormatted);

            // The uptime split fills the second group. The first group shows summed hours per
            // bucket, then the log count per bucket.
            group2.AddChart("Dauer", "h", GetDtElectrolytlevel1()).Dock = System.Windows.Forms.DockStyle.Fill;
            group1.AddChart("Dauer", "h", GetDtElectrolytlevel3());
            group1.AddChart("Anzahl", "", GetDtElectrolytlevel2());

            ChartPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            return ChartPanel;
        }

        public override System.Linq.Expressions.Expression<System.Func<ChargingLog, System.Collections.Generic.Dictionary<object, PanColumnInfo>>> FillDataGrid() {
            // Maps each ChargingLog member to a grid column. Each key is the member's value and
            // each entry gives the column header and, for dates, the display format.
            System.Linq.Expressions.Expression<System.Func<ChargingLog, System.Collections.Generic.Dictionary<object, PanColumnInfo>>> expr = l => new System.Collections.Generic.Dictionary<object, PanColumnInfo>
                                                                                                         {
                                                                                                             {l.StartTime, new PanDateTimeColumnInfo("Startdatum", "dd.MM.yyyy HH:mm:ss")},
                                                                                                             {l.EndTime, new PanDateTimeColumnInfo("Enddatum", "dd.MM.yyyy HH:mm:ss")},
                                                                                                             {l.TotalTimeDuration, new PanTextBoxColumnInfo("Betriebszeit")},
                                                                                                             {l.State, new PanTextBoxColumnInfo("Bemerkung")}
                                                                                                         };
            return expr;
        }

        public System.Data.DataTable GetDtElectrolytlevel1() {
            System.Data.DataTable dtElectrolytlevel1 = new System.Data.DataTable();
            dtElectrolytlevel1.Columns.Add(Translator.Translate("OK"));
            dtElectrolytlevel1.Columns.Add(Translator.Translate("nicht OK"));

            // BatEvents is rebuilt on each call in the same way as in the constructor.
            BatEvents = Battery.BatcomDevice.KnownEventLogs.Where((EventLog e) => e.IsElectrolyteLevel).Select(eventLog => {
                                                                                                                           BatteryEvent batt = Battery.DataManager.Create<BatteryEvent>(true);
                                                                                                                           batt.EventLog = eventLog;
                                                                                                                           return batt;
                                                                                                                       }).ToList();
            // Adds up the ticks of every log's TimeFrame, so each TimeFrame must have a value. The
            // total is converted to hours and rounded to two decimals; for example, logs of 1.5 h
            // and 2.25 h give 3.75.
            double summe = System.Math.Round(new TimeSpan(Logs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours, 2);
            // Guards the divisions below. With zero uptime the table keeps its two columns but has
            // no rows.
            if (Battery.BatcomDevice.Uptime.TotalHours != 0) {
                // Row one holds hours: with 100 h uptime and summe 3.75, it is 96.25 OK and 3.75
                // not OK. Row two holds the same split as percentages of uptime, here also 96.25
                // and 3.75.
                dtElectrolytlevel1.Rows.Add(Battery.BatcomDevice.Uptime.TotalHours - summe, summe);
                dtElectrolytlevel1.Rows.Add(100.0 - summe / Battery.BatcomDevice.Uptime.TotalHours * 100, summe / Battery.BatcomDevice.Uptime.TotalHours * 100);
            }
            return dtElectrolytlevel1;
        }

        public System.Data.DataTable GetDtElectrolytlevel2() {
            double[] anzahl = new double[5];
            TimeSpan? timeSpan = null;

            foreach (ChargingLog log in Logs) {
                // A log with no EndTime is still open, so it is measured up to the current time.
                timeSpan = log.EndTime == null ? DateTime.Now - log.StartTime : log.EndTime - log.StartTime;
                // The comparisons are strict, so a duration exactly on a threshold falls into the
                // lower bucket, which matches the "<=" column headers. For example, with Level1 at
                // 2 and Level2 at 4, a 3 h log lands in anzahl[1].
                if (timeSpan.Value.TotalHours > Constants.ThresholdElectrolytLevelLevel4.IntValue) {
                    anzahl[4]++;
                } else if (timeSpan.Value.TotalHours > Constants.ThresholdElectrolytLevelLevel3.IntValue) {
                    anzahl[3]++;
                } else if (timeSpan.Value.TotalHours > Constants.ThresholdElectrolytLevelLevel2.IntValue) {
                    anzahl[2]++;
                } else if (timeSpan.Value.TotalHours > Constants.ThresholdElectrolytLevelLevel1.IntValue) {
                    anzahl[1]++;
                } else {
                    anzahl[0]++;
                }
            }

            System.Data.DataTable dt = new System.Data.DataTable();
            // The four "<=" columns use the four thresholds in turn, and the last ">" column
            // reuses Level4. Each threshold is passed as the argument for the $1 placeholder.
            dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdElectrolytLevelLevel1.IntValue));
            dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdElectrolytLevelLevel2.IntValue));
            dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdElectrolytLevelLevel3.IntValue));
            dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdElectrolytLevelLevel4.IntValue));
            dt.Columns.Add(Translator.Translate(">$1h", Constants.ThresholdElectrolytLevelLevel4.IntValue));
            double summe = anzahl[0] + anzahl[1] + anzahl[2] + anzahl[3] + anzahl[4];
            // With no logs the total is clamped to 1, so the percentage row becomes all zeros
            // instead of a division by zero.
            summe = System.Math.Max(summe, 1);
            // Row one holds counts and row two holds each count's share of the total; for example,
            // counts 3,1,0,0,0 become 75,25,0,0,0.
            dt.Rows.Add(anzahl[0], anzahl[1], anzahl[2], anzahl[3], anzahl[4]);
            dt.Rows.Add(anzahl[0] / summe * 100, anzahl[1] / summe * 100, anzahl[2] / summe * 100, anzahl[3] / summe * 100, anzahl[4] / summe * 100);
            return dt;
        }

        public System.Data.DataTable GetDtElectrolytlevel3() {
            double[] anzahl = new double[5];
            TimeSpan? timeSpan = null;

            foreach (ChargingLog log in Logs) {
                // Uses the same bucketing as GetDtElectrolytlevel2, but each bucket accumulates
                // hours instead of counting logs.
                timeSpan = log.EndTime == null ? DateTime.Now - log.StartTime : log.EndTime - log.StartTime;
                if (timeSpan.Value.TotalHours > Constants.ThresholdElectrolytLevelLevel4.IntValue) {
                    anzahl[4] += timeSpan.Value.TotalHours;
                } else if (timeSpan.Value.TotalHours > Constants.ThresholdElectrolytLevelLevel3.IntValue) {
                    anzahl[3] += timeSpan.Value.TotalHours;
                } else if (timeSpan.Value.TotalHours > Constants.ThresholdElectrolytLevelLevel2.IntValue) {
                    anzahl[2] += timeSpan.Value.TotalHours;
                } else if (timeSpan.Value.TotalHours > Constants.ThresholdElectrolytLevelLevel1.IntValue) {
                    anzahl[1] += timeSpan.Value.TotalHours;
                } else {
                    anzahl[0] += timeSpan.Value.TotalHours;
                }
            }

            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdElectrolytLevelLevel1.IntValue));
            dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdElectrolytLevelLevel2.IntValue));
            dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdElectrolytLevelLevel3.IntValue));
            dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdElectrolytLevelLevel4.IntValue));
            dt.Columns.Add(Translator.Translate(">$1h", Constants.ThresholdElectrolytLevelLevel4.IntValue));
            double summe = anzahl[0] + anzahl[1] + anzahl[2] + anzahl[3] + anzahl[4];
            // Clamping applies to total hours here. When the logs add up to less than an hour, the
            // percentages sum to less than 100; for example, a single 0.5 h log shows 50 in the
            // first column.
            summe = System.Math.Max(summe, 1);
            dt.Rows.Add(anzahl[0], anzahl[1], anzahl[2], anzahl[3], anzahl[4]);
            // Each bucket's hours are expressed as a share of the total hours of all logs.
            dt.Rows.Add(anzahl[0] / summe * 100, anzahl[1] / summe * 100, anzahl[2] / summe * 100, anzahl[3] / summe * 100, anzahl[4] / summe * 100);
            return dt;
        }
    }
}
