/*
 * Sorts a battery's charging sessions into partial and full charges and shows them as a grid and a
 * count chart. Start events of loading or unloading are passed to LogTools.GetChargingLog to build
 * sessions. Only sessions that end in unloading and last longer than ten minutes are kept. The
 * grid lists the partial charges, and the chart compares them with all kept sessions.
 */
using Telveren.TMS.Desktop.Controls;
using Telveren.TMS.Desktop.Model.Batcom;
using static Valtevel.Globals;
using Valtevel.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Handler.Batcom
{
    public class AmongChargeHandler : AbstractHandler
    {
        /// <summary>
        /// Rebuilt from the device's event logs on every access. A session of exactly ten minutes
        /// is dropped because the comparison is strict.
        /// </summary>
        public List<ChargingLog> IntermediateLogs => LogTools.GetChargingLog(Battery.BatcomDevice.KnownEventLogs.Where(log => (log.IsUnloading || log.IsLoading) && log.IsStartEvent).ToList()).Where(log => log.EndEvent.IsUnloading && log.EndSOC < 100 && log.TotalTime > new TimeSpan(0, 10, 0)).ToList();
        /// <summary>
        /// Shares IntermediateLogs' filter except it needs an end SOC of exactly 100, so a session
        /// above 100 falls into neither list.
        /// </summary>
        public List<ChargingLog> FullChargeLogs => LogTools.GetChargingLog(Battery.BatcomDevice.KnownEventLogs.Where(log => (log.IsUnloading || log.IsLoading) && log.IsStartEvent).ToList()).Where(log => log.EndEvent.IsUnloading && log.EndSOC == 100 && log.TotalTime > new TimeSpan(0, 10, 0)).ToList();

        public AmongChargeHandler(Battery battery) : base(battery)
        {
            // Logs gets the same filter as IntermediateLogs, but it is evaluated once here rather
            // than on each access.
            Logs = (LogTools.GetChargingLog(Battery.BatcomDevice.KnownEventLogs.Where(log => (log.IsUnloading || log.IsLoading) && log.IsStartEvent).ToList()).Where(log => log.EndEvent.IsUnloading && log.EndSOC < 100 && log.TotalTime > new TimeSpan(0, 10, 0)).ToList());
        }

        /// <summary>
        /// Each entry pairs a session value with its column's header and display format, and the
        /// dictionary order gives the column order.
        /// </summary>
        public override Expression<Func<ChargingLog, Dictionary<object, PanColumnInfo>>> FillDataGrid()
        {
            Expression<Func<ChargingLog, Dictionary<object, PanColumnInfo>>> expression =
                l => new Dictionary<object, PanColumnInfo>()
                {
                    {l.StartTime, new PanDateTimeColumnInfo("Startdatum","dd.MM.yyyy HH:mm:ss")},
                    {l.StartSOC, new PanTextBoxColumnInfo("Start-SOC [%]") },
                    {l.EndTime, new PanDateTimeColumnInfo("Enddatum", "dd.MM.yyyy HH:mm:ss")},
                    {l.EndSOC, new PanTextBoxColumnInfo("End-SOC [%]") },
                    {l.AmpereHours, new PanTextBoxColumnInfo("[Ah]") },
                    {l.WorkingTimeDuration, new PanTextBoxColumnInfo("Entladezeit") },
                    {l.IdleTimeDuration, new PanTextBoxColumnInfo("Ruhezeit") },
                    {l.TotalTimeDuration, new PanTextBoxColumnInfo("Betriebszeit") },
                    {l.State, new PanTextBoxColumnInfo("Bemerkung") }
                };

            return expression;
        }

        public override Control GenerateCharts()
        {
            //info
            var chartInfoGroup = AddGroupPanel("Daten aus Gesamtbetriebszeit ab", Battery.BatcomDevice.InitialOperationDateFormatted);

            // The chart table is built once, when the charts are generated.
            chartInfoGroup.AddChart("Anzahl", "", GetDtDischarge(), null).Dock = DockStyle.Fill;

            ChartPanel.Dock = DockStyle.Fill;
            return ChartPanel;
        }

        public DataTable GetDtDischarge()
        {
            var dt = new DataTable();
            // Column headers pass through the translator, while the cell values are numbers.
            dt.Columns.Add(Translator.Translate("Ladungen gesamt"));
            dt.Columns.Add(Translator.Translate("Zwischen-Ladungen"));

            // The cast to double makes Logs.Count / all a fractional division. For example, 30
            // full and 10 partial sessions give all = 40, so the shares are 75 and 25. With no
            // sessions at all, both shares are 0.
            var all = (double)(FullChargeLogs.Count + IntermediateLogs.Count);

            // The first row holds counts: all kept sessions, then the partial charges taken from
            // Logs.
            dt.Rows.Add(all, Logs.Count);
            // The second row holds percentages, which add up to 100 when there are sessions: the
            // share of full charges, then the share of partial charges.
            dt.Rows.Add(all > 0 ? 100 - ((Logs.Count / all) * 100) : 0, all > 0 ? (Logs.Count / all) * 100 : 0);

            return dt;
        }
    }
}
