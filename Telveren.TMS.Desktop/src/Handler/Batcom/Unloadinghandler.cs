using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Model.Batcom;
using static Valtevel.Globals;
using Valtevel.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Handler.Batcom
{
  /// <summary>
  /// Unloading (discharge) phases, like LoadingHandler for the charging ones: the cycles that end
  /// in a loading event and lasted more than 10 minutes.
  /// </summary>
  public class Unloadinghandler : AbstractHandler
  {
    public Unloadinghandler(Model.Batcom.Battery battery) : base(battery)
    {
      Logs = unloadingLogs;
      BatEvents = Battery.BatcomDevice.KnownEventLogs
                          .Where(e => e.IsUnloading && e.IsStartEvent)
                          .Select(eventLog =>
                          {
                            BatteryEvent obj = Battery.DataManager.Create<BatteryEvent>(true);
                            obj.EventLog = eventLog;
                            return obj;
                          }).ToList();
    }

    public override Expression<Func<ChargingLog, Dictionary<object, PanColumnInfo>>> FillDataGrid()
    {
      return l => new Dictionary<object, PanColumnInfo>
      {
        { l.StartTime, new PanDateTimeColumnInfo("Startdatum", "dd.MM.yyyy HH:mm:ss") },
        { l.StartSOC, new PanTextBoxColumnInfo("Start-SOC [%]") },
        { l.EndTime, new PanDateTimeColumnInfo("Enddatum", "dd.MM.yyyy HH:mm:ss") },
        { l.EndSOC, new PanTextBoxColumnInfo("End-SOC [%]") },
        { l.AmpereHours, new PanTextBoxColumnInfo("[Ah]") },
        { l.WorkingTimeDuration, new PanTextBoxColumnInfo("Entladezeit") },
        { l.IdleTimeDuration, new PanTextBoxColumnInfo("Ruhezeit") },
        { l.TotalTimeDuration, new PanTextBoxColumnInfo("Betriebszeit") },
      };
    }

    public override Control GenerateCharts()
    {
      Color[] customPalette = new Color[] { Color.FromArgb(255, 79, 129, 189), Color.Gray };
      var unloadStart = AddGroupPanel("Daten aus Eventspeicher ab", FirstBatEvent == null ? "-" : FirstBatEvent.EventLog.Date.ToString("dd.MM.yyyy"));
      var unloadSum = AddGroupPanel("Daten aus Gesamtbetriebszeit ab", Battery.BatcomDevice.InitialOperationDateFormatted);
      unloadStart.AddChart("Entladezeiten", "h", GetDtUnload1(), customPalette).Dock = DockStyle.Fill;
      unloadSum.AddChart("Lastbereich I5", "h", GetDtUnload2(), null).Dock = DockStyle.Fill;
      ChartPanel.Dock = DockStyle.Fill;
      return ChartPanel;
    }

    /// <summary>
    /// Row 0: idle and working hours of the unloading phases; row 1: their shares in percent.
    /// </summary>
    public DataTable GetDtUnload1()
    {
      DataTable dt = new DataTable();
      dt.Columns.Add(Translator.Translate("Ruhezeiten"));
      dt.Columns.Add(Translator.Translate("Entladezeiten"));
      double idle = unloadingLogs.Sum(x => x.IdleTime.Value.TotalHours);
      double total = unloadingLogs.Sum(x => x.TotalTime.TotalHours);
      dt.Rows.Add(idle, total - idle);
      dt.Rows.Add(idle * 100 / Math.Max(total, 1), (total - idle) * 100 / Math.Max(total, 1));
      return dt;
    }

    /// <summary>
    /// Hours per discharge-current band (device counters in seconds) and their shares.
    /// </summary>
    public DataTable GetDtUnload2()
    {
      DataTable dt = new DataTable();
      foreach (var band in new[] { "<25 %", "25-49%", "50-74%", "75-100%", ">100%" })
        dt.Columns.Add(Translator.Translate("$1 I-Nenn", band));
      var hours = new object[]
      {
        Battery.BatcomDevice.FirstQuarterUnloadingTime / 3600d,
        Battery.BatcomDevice.SecondQuarterUnloadingTime / 3600d,
        Battery.BatcomDevice.ThirdQuarterUnloadingTime / 3600d,
        Battery.BatcomDevice.FourthQuarterUnloadingTime / 3600d,
        Battery.BatcomDevice.OverFourthQuarterUnloadingTime / 3600d,
      };
      double sum = Math.Max(hours.Sum(h => (double)h), 1);
      dt.Rows.Add(hours);
      dt.Rows.Add(hours.Select(h => (object)((double)h / sum * 100)).ToArray());
      return dt;
    }
  }
}
