/*
 * Prepares the battery charging view. The constructor picks charging sessions and battery events
 * out of the device's known event logs. FillDataGrid returns an expression that maps one
 * ChargingLog to its grid cells. GenerateCharts places two chart panels, fed by GetDtCharge1 and
 * GetDtCharge2. Both tables share one layout: the first row holds hours and the second holds the
 * same figures as percentages of their total.
 */
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Model.Batcom;
using Valtevel.Core.Data;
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
  /// Charging-specific handler: selects the logs and events for loading and unloading, and
  /// describes how they appear in the grid and in the charts.
  /// </summary>
  public class LoadingHandler : AbstractHandler
  {
    public LoadingHandler(Model.Batcom.Battery battery) : base(battery)
    {
      // Only start events of loading or unloading are paired into ChargingLog entries. A session
      // is kept only if it ends in an unloading event and lasts strictly longer than ten minutes,
      // so an 8-minute or an exactly 10-minute session is dropped.
      Logs = LogTools.GetChargingLog(
                            Battery.BatcomDevice.KnownEventLogs
                              .Where(log => (log.IsUnloading || log.IsLoading) && log.IsStartEvent)
                              .ToList())
                      .Where(log => log.EndEvent.IsUnloading && log.TotalTime > new TimeSpan(0, 10, 0)).ToList();
      // One BatteryEvent per loading or unloading start event, kept in the order of
      // KnownEventLogs. The filter is the same as the one used for Logs, but without the duration
      // or end-event check.
      BatEvents = Battery.BatcomDevice.KnownEventLogs
                          .Where(e => (e.IsLoading || e.IsUnloading) && e.IsStartEvent)
                          .Select(eventLog =>
                          {
                            // The event is created through the battery's DataManager and then
                            // given its raw event log.
                            BatteryEvent obj = Battery.DataManager.Create<BatteryEvent>(true);
                            obj.EventLog = eventLog;
                            return obj;
                          }).ToList();
    }

    /// <summary>
    /// Returns an expression tree rather than a compiled delegate. It is equivalent to l =&gt; new
    /// Dictionary&lt;object, PanColumnInfo&gt; { { (object)l.StartTime, new
    /// PanDateTimeColumnInfo("Startdatum", "dd.MM.yyyy HH:mm:ss") }, ... }, with nine entries in a
    /// fixed order. Each key is the row's cell value and each value describes that column's header
    /// and format.
    /// </summary>
    public override Expression<Func<ChargingLog, Dictionary<object, PanColumnInfo>>> FillDataGrid()
    {
      Expression<Func<ChargingLog, Dictionary<object, PanColumnInfo>>> fillDict;
      // This single ParameterExpression is used by every property access and is also passed to
      // Lambda at the end. A separate instance in either place would leave the property accesses
      // bound to an undeclared variable.
      var log = Expression.Parameter(typeof(ChargingLog), "l");
      // Each ElementInit calls Dictionary.Add with a getter MethodInfo read through
      // Expression.Property. The first five entries are wrapped in Convert to object so their
      // values fit the object-typed key parameter.
      fillDict = Expression.Lambda<Func<ChargingLog, Dictionary<object, PanColumnInfo>>>(
      Expression.ListInit(
          Expression.New(typeof(Dictionary<object, PanColumnInfo>)),

          Expression.ElementInit(
              typeof(Dictionary<object, PanColumnInfo>).GetMethod(nameof(Dictionary<object, PanColumnInfo>.Add)),
              Expression.Convert(Expression.Property(
                  log,
                  typeof(ChargingLog).GetMethod($"get_StartTime")
                ), typeof(object)),
                  Expression.New(
                            typeof(PanDateTimeColumnInfo).GetConstructor(new Type[] { typeof(String), typeof(String) }),
                            Expression.Constant("Startdatum", typeof(string)),
                            Expression.Constant("dd.MM.yyyy HH:mm:ss", typeof(String)))
              ),

       Expression.ElementInit(
              typeof(Dictionary<object, PanColumnInfo>).GetMethod(nameof(Dictionary<object, PanColumnInfo>.Add)),
              Expression.Convert(
                  Expression.Property(
                  log,
                  typeof(ChargingLog).GetMethod($"get_StartSOC")
                ), typeof(object)),
                  Expression.New(
                            typeof(PanTextBoxColumnInfo).GetConstructor(new Type[] { typeof(String) }),
                            Expression.Constant("Start-SOC [%]", typeof(string))
                          )
              ),

       Expression.ElementInit(
              typeof(Dictionary<object, PanColumnInfo>).GetMethod(nameof(Dictionary<object, PanColumnInfo>.Add)),
              Expression.Convert(Expression.Property(
                  log,
                  typeof(ChargingLog).GetMethod($"get_EndTime")
                ), typeof(object)),
                  Expression.New(
                            typeof(PanDateTimeColumnInfo).GetConstructor(new Type[] { typeof(String), typeof(String) }),
                            Expression.Constant("Enddatum", typeof(string)),
                            Expression.Constant("dd.MM.yyyy HH:mm:ss", typeof(String)))
              ),

       Expression.ElementInit(
              typeof(Dictionary<object, PanColumnInfo>).GetMethod(nameof(Dictionary<object, PanColumnInfo>.Add)),
              Expression.Convert(
                  Expression.Property(
                  log,
                  typeof(ChargingLog).GetMethod($"get_EndSOC")
                ), typeof(object)),
                  Expression.New(
                            typeof(PanTextBoxColumnInfo).GetConstructor(new Type[] { typeof(String) }),
                            Expression.Constant("End-SOC [%]", typeof(string))
                          )
              ),

       Expression.ElementInit(
              typeof(Dictionary<object, PanColumnInfo>).GetMethod(nameof(Dictionary<object, PanColumnInfo>.Add)),
              Expression.Convert(Expression.Property(
                  log,
                  typeof(ChargingLog).GetMethod($"get_AmpereHours")
                ), typeof(object)),
                  Expression.New(
                            typeof(PanTextBoxColumnInfo).GetConstructor(new Type[] { typeof(String) }),
                            Expression.Constant("[Ah]", typeof(string))
                          )
              ),

       Expression.ElementInit(
              typeof(Dictionary<object, PanColumnInfo>).GetMethod(nameof(Dictionary<object, PanColumnInfo>.Add)),
              Expression.Property(
                  log,
                  typeof(ChargingLog).GetMethod($"get_WorkingTimeDuration")
                ),
                  Expression.New(
                            typeof(PanTextBoxColumnInfo).GetConstructor(new Type[] { typeof(String) }),
                            Expression.Constant("Ladezeit", typeof(string))
                          )
              ),

      Expression.ElementInit(
             typeof(Dictionary<object, PanColumnInfo>).GetMethod(nameof(Dictionary<object, PanColumnInfo>.Add)),

             Expression.Property(
                 log,
                 typeof(ChargingLog).GetMethod($"get_IdleTimeDuration")
               ),
                 Expression.New(
                           typeof(PanTextBoxColumnInfo).GetConstructor(new Type[] { typeof(String) }),
                           Expression.Constant("Ruhezeit", typeof(string))
                         )),

      Expression.ElementInit(
             typeof(Dictionary<object, PanColumnInfo>).GetMethod(nameof(Dictionary<object, PanColumnInfo>.Add)),
             Expression.Property(
                 log,
                 typeof(ChargingLog).GetMethod($"get_TotalTimeDuration")
               ),
                 Expression.New(
                           typeof(PanTextBoxColumnInfo).GetConstructor(new Type[] { typeof(String) }),
                           Expression.Constant("Betriebszeit", typeof(string))
                         )),

      Expression.ElementInit(
             typeof(Dictionary<object, PanColumnInfo>).GetMethod(nameof(Dictionary<object, PanColumnInfo>.Add)),
             Expression.Property(
                 log,
                 typeof(ChargingLog).GetMethod($"get_LoadingState")
               ),
                 Expression.New(
                           typeof(PanTextBoxColumnInfo).GetConstructor(new Type[] { typeof(String) }),
                           Expression.Constant("Bemerkung", typeof(string))
                         ))
     ), log);
      // The caller receives the tree unevaluated, so no ChargingLog is read until it is compiled
      // or invoked.
      return fillDict;
    }

    public override Control GenerateCharts()
    {
      // Two colours, one per column of the GetDtCharge1 table (idle and charging). The second
      // chart is given null instead of a palette.
      Color[] customPalette = new Color[]
      {
                Color.FromArgb(255, 79, 129, 189),
                Color.Gray
      };
      // The first panel is labelled with the date of the first battery event, or "-" when there is
      // none. The second panel uses the device's initial operation date, because its counters
      // cover the whole operating time.
      var chargeStart = AddGroupPanel("Daten aus Eventspeicher ab", FirstBatEvent == null ? "-" : FirstBatEvent.EventLog.Date.ToString("dd.MM.yyyy"));
      var chargeSum = AddGroupPanel("Daten aus Gesamtbetriebszeit ab", Battery.BatcomDevice.InitialOperationDateFormatted);

      // Both tables are built fresh on every call, so the charts reflect the current logs and
      // device counters.
      DataTable dt = GetDtCharge1();
      DataTable dtCapacity = GetDtCharge2();

      // Both charts are docked to fill their group panel, and ChartPanel fills its own host.
      chargeStart.AddChart("Ladezeiten", "h", dt, customPalette).Dock = DockStyle.Fill;
      chargeSum.AddChart("Lastbereich I5", "h", dtCapacity, null).Dock = DockStyle.Fill;
      ChartPanel.Dock = DockStyle.Fill;
      return ChartPanel;
    }

    /// <summary>
    /// Builds a two-column table of idle hours and active charging hours for loadingLogs. Row one
    /// holds hours and row two holds percentages of the total charging time.
    /// </summary>
    public DataTable GetDtCharge1()
    {
      DataTable dt = new DataTable();
      dt.Columns.Add(Translator.Translate("Ruhezeiten"));
      dt.Columns.Add(Translator.Translate("Ladezeiten"));
      // IdleTime is nullable and is read with .Value, so every loading log must carry an idle time
      // or the sum throws InvalidOperationException.
      double sumIdleTimeCharging = loadingLogs.Sum(x => x.IdleTime.Value.TotalHours);
      double sumTotalTimeCharging = loadingLogs.Sum(x => x.TotalTime.TotalHours);
      double sumIdleTimeDischarging = unloadingLogs.Sum(x => x.IdleTime.Value.TotalHours);
      double sumTotalTimeDischarging = unloadingLogs.Sum(x => x.TotalTime.TotalHours);
      // Charging time is the total minus the idle part. For example, 8 h total with 2 h idle gives
      // the row 2, 6.
      dt.Rows.Add(sumIdleTimeCharging, sumTotalTimeCharging - sumIdleTimeCharging);
      // Percentages are taken against max(total, 1). So 2 h idle of 8 h gives 25, 75. A total of 0
      // gives 0, 0 instead of dividing by zero. Below one hour the shares are taken against 1 and
      // add up to less than 100, for example 0.25 h idle of 0.5 h gives 25, 25.
      dt.Rows.Add((sumIdleTimeCharging * 100) / Math.Max(sumTotalTimeCharging, 1), ((sumTotalTimeCharging - sumIdleTimeCharging) * 100) / Math.Max(sumTotalTimeCharging, 1));
      return dt;
    }

    /// <summary>
    /// Builds the load-range table from the device's five loading-time counters, with one column
    /// per band of rated current. Row one holds hours and row two holds each band's share of the
    /// sum.
    /// </summary>
    public DataTable GetDtCharge2()
    {
      DataTable dt = new DataTable();

      double totalHours = 0;
      // Each header is produced by the translator from the "$1 I-Nenn" template, with the band
      // label as its argument.
      dt.Columns.Add(Translator.Translate("$1 I-Nenn", "<25 %"));
      dt.Columns.Add(Translator.Translate("$1 I-Nenn", "25-49%"));
      dt.Columns.Add(Translator.Translate("$1 I-Nenn", "50-74%"));
      dt.Columns.Add(Translator.Translate("$1 I-Nenn", "75-100%"));
      dt.Columns.Add(Translator.Translate("$1 I-Nenn", ">100%"));


      // Each counter is divided by 3600 so that it is charted in hours, matching the "h" unit
      // passed to AddChart.
      double lessThanSecondQuartarTime = Battery.BatcomDevice.FirstQuarterLoadingTime / 60d / 60d;
      double betweenFirstQuartarSecondQuartarTime = Battery.BatcomDevice.SecondQuarterLoadingTime / 60d / 60d;
      double betweenSecondQuartarThirdQuartarTime = Battery.BatcomDevice.ThirdQuarterLoadingTime / 60d / 60d;
      double betweenThirdQuartarFourthQuartarTime = Battery.BatcomDevice.FourthQuarterLoadingTime / 60d / 60d;
      double overFourthQuartarTime = Battery.BatcomDevice.OverFourthQuarterLoadingTime / 60d / 60d;

      totalHours = lessThanSecondQuartarTime + betweenFirstQuartarSecondQuartarTime + betweenSecondQuartarThirdQuartarTime
         + betweenThirdQuartarFourthQuartarTime + overFourthQuartarTime;
      // Clamping the divisor to at least 1 keeps all-zero counters from dividing by zero and
      // yields five zero percentages.
      double divisor = Math.Max(totalHours, 1);
      dt.Rows.Add(lessThanSecondQuartarTime, betweenFirstQuartarSecondQuartarTime, betweenSecondQuartarThirdQuartarTime, betweenThirdQuartarFourthQuartarTime, overFourthQuartarTime);
      // Each band becomes its percentage of the total. For example, counters of 7200 s and 3600 s
      // with the rest zero give 2 h and 1 h, and so 66.7 % and 33.3 %.
      dt.Rows.Add(lessThanSecondQuartarTime / divisor * 100,
                  betweenFirstQuartarSecondQuartarTime / divisor * 100,
                  betweenSecondQuartarThirdQuartarTime / divisor * 100,
                  betweenThirdQuartarFourthQuartarTime / divisor * 100,
                  overFourthQuartarTime / divisor * 100);
      return dt;
    }
  }
}
