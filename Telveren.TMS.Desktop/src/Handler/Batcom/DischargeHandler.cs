/*
 * Computes deep-discharge statistics for one battery from its device event log. It exposes them as
 * a grid column layout and as four chart tables, each with a row of absolute values followed by a
 * row of percentages. The constructor fills Logs from discharge and restart events, fills
 * BatEvents from discharge events, and registers four discharge thresholds. The two cycle
 * properties rebuild charge cycles from loading and unloading start events each time they are
 * read. GenerateCharts puts the lifetime comparisons against all cycles in one group and the
 * threshold-bucketed tables in another.
 */
using Telveren.TMS.Core.Batcom;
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
	public class DischargeHandler : AbstractHandler
	{
		/// <summary>
		/// Cycles that end on an unloading event below 100 % SOC and last more than ten minutes.
		/// The list is rebuilt from the event log on every read, so each chart method that uses it
		/// rescans the log.
		/// </summary>
		public List<ChargingLog> IntermediateLogs => LogTools.GetChargingLog(Battery.BatcomDevice.KnownEventLogs.Where(log => (log.IsUnloading || log.IsLoading) && log.IsStartEvent).ToList()).Where(log => log.EndEvent.IsUnloading && log.EndSOC < 100 && log.TotalTime > new TimeSpan(0 ,10, 0)).ToList();

		/// <summary>
		/// Same filter as IntermediateLogs except that the end SOC must be exactly 100, so a cycle
		/// can fall into at most one of the two lists.
		/// </summary>
		public List<ChargingLog> FullChargeLogs => LogTools.GetChargingLog(Battery.BatcomDevice.KnownEventLogs.Where(log => (log.IsUnloading || log.IsLoading) && log.IsStartEvent).ToList()).Where(log => log.EndEvent.IsUnloading && log.EndSOC == 100 && log.TotalTime > new TimeSpan(0, 10, 0)).ToList();

		public DischargeHandler(Model.Batcom.Battery battery) : base(battery)
		{
			// Discharge and restart events go to LogTools.GetLog together, and the resulting
			// entries are what all four chart tables count and time.
			Logs = LogTools.GetLog(Battery.BatcomDevice.KnownEventLogs.Where(log => log.IsDischarge || log.IsRestart).ToList());
			// Each discharge event is wrapped in a BatteryEvent created through the battery's data
			// manager.
			BatEvents = Battery.BatcomDevice.KnownEventLogs.Where(e => e.IsDischarge).Select(eventLog =>
			{
				var batEvent = Battery.DataManager.Create<BatteryEvent>();
				batEvent.EventLog = eventLog;
				return batEvent;
			}).ToList();
			// The bucketing in GetDtDischarge3 and GetDtDischarge4 tests level 4 first and works
			// downwards. The buckets are only disjoint ranges if the levels rise from 1 to 4.
			Thresholds.Add(Constants.ThresholdDischargeLevel1);
			Thresholds.Add(Constants.ThresholdDischargeLevel2);
			Thresholds.Add(Constants.ThresholdDischargeLevel3);
			Thresholds.Add(Constants.ThresholdDischargeLevel4);
		}

		public override Expression<Func<ChargingLog, Dictionary<object, PanColumnInfo>>> FillDataGrid()
		{
			// Maps each ChargingLog to its displayed values, keyed by value with the column header
			// and format. Both date columns use day.month.year with seconds.
			return l => new Dictionary<object, PanColumnInfo>
			{
				{
					l.StartTime, new PanDateTimeColumnInfo("Startdatum", "dd.MM.yyyy HH:mm:ss")
				},
				{
					l.StartVoltage,  new PanTextBoxColumnInfo("Start-Batteriespannung [V]")
				},
				{
					l.StartSOC,  new PanTextBoxColumnInfo("Start-SOC [%]")
				},
				{
					l.EndTime,  new PanDateTimeColumnInfo("Enddatum", "dd.MM.yyyy HH:mm:ss")
				},
				{
					l.EndVoltage,  new PanTextBoxColumnInfo("End-Batteriespannung [V]")
				},
				{
					l.EndSOC,  new PanTextBoxColumnInfo("End-SOC [%]")
				},
				{
					l.TotalTimeDuration, new PanTextBoxColumnInfo("Betriebszeit")
				},
				{
					l.State, new PanTextBoxColumnInfo("Bemerkung")
				}
			};
		}

		public override Control GenerateCharts()
		{
			// The battery group's start date is the first battery event's date, or "-" when there
			// are no events.
			ChartGroupPanel chartPanelBattery = AddGroupPanel("Daten aus Eventspeicher ab", FirstBatEvent == null ? "-" : FirstBatEvent.EventLog.Date.ToString("dd.MM.yyyy"));
			ChartGroupPanel chartPanelDevice = AddGroupPanel("Daten aus Gesamtbetriebszeit ab", Battery.BatcomDevice.InitialOperationDateFormatted);
			// The device group shows the lifetime tables. The battery group shows the bucketed
			// duration table (4) before the bucketed count table (3).
			chartPanelDevice.AddChart("Dauer", "h", GetDtDischarge1());
			chartPanelDevice.AddChart("Anzahl", "", GetDtDischarge2());
			chartPanelBattery.AddChart("Dauer", "h", GetDtDischarge4());
			chartPanelBattery.AddChart("Anzahl", "", GetDtDischarge3());

			ChartPanel.Dock = DockStyle.Fill;
			return ChartPanel;
		}

		public DataTable GetDtDischarge1()
		{
			var dt = new DataTable();
			dt.Columns.Add(Translator.Translate("Gesamte Dauer"));
			dt.Columns.Add(Translator.Translate("Tiefentladung Dauer"));
			
			// Each part is rounded before adding. For example, full cycles of 10.004 h and
			// intermediate cycles of 5.006 h give 10.0 + 5.01 = 15.01.
			var totalHours = Math.Round(new TimeSpan(FullChargeLogs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours,2) + Math.Round(new TimeSpan(IntermediateLogs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours, 2);
            var dischargeHours = Math.Round(new TimeSpan(Logs.Sum(l => l.TimeFrame.Value.Ticks)).TotalHours, 2);
			dt.Rows.Add(totalHours, dischargeHours);
			// The percentage row splits the total. For example, 20 h total with 5 h deep discharge
			// gives 75 and 25. A zero total yields 0 and 0 instead of dividing by zero.
			dt.Rows.Add(totalHours == 0 ? 0 : 100 - (dischargeHours / totalHours * 100), totalHours == 0 ? 0 : dischargeHours / totalHours * 100);
			return dt;
		}

		public DataTable GetDtDischarge2()
		{
			var dt = new DataTable();
			dt.Columns.Add(Translator.Translate("Zyklen gesamt"));
			dt.Columns.Add(Translator.Translate("Tiefentladungen"));

			// Declared as double so the division below is floating point. For example, 3 deep
			// discharges out of 12 cycles gives 75 and 25 rather than an integer result.
			double cyclesCount = FullChargeLogs.Count + IntermediateLogs.Count;
			dt.Rows.Add(cyclesCount, Logs.Count);
			dt.Rows.Add(cyclesCount == 0 ? 0 : 100 - (Logs.Count / cyclesCount * 100), cyclesCount == 0 ? 0 : Logs.Count / cyclesCount * 100);
			return dt;
		}

		public DataTable GetDtDischarge3()
		{
			var countValues = new double[5];
			TimeSpan? duration = null;
			foreach (var log in Logs)
			{
				// An entry without an end time is measured up to now, so repeated calls can give
				// different results.
				duration = log.EndTime == null
					? DateTime.Now - log.StartTime
					: log.EndTime - log.StartTime;

				// Thresholds are whole hours and compared with a strict greater-than, so a
				// duration exactly on a level stays in the lower bucket, matching the "<="
				// headers. For example, if level 1 were 2 and level 2 were 4, a 3 h discharge
				// would go to index 1.
				if (duration.Value.TotalHours > Constants.ThresholdDischargeLevel4.IntValue)
				{
					countValues[4]++;
				}
				else if (duration.Value.TotalHours > Constants.ThresholdDischargeLevel3.IntValue)
				{
					countValues[3]++;
				}
				else if (duration.Value.TotalHours > Constants.ThresholdDischargeLevel2.IntValue)
				{
					countValues[2]++;
				}
				else if (duration.Value.TotalHours > Constants.ThresholdDischargeLevel1.IntValue)
				{
					countValues[1]++;
				}
				else
				{
					countValues[0]++;
				}
			}

			var dt = new DataTable();
			// The first four headers name each bucket's upper limit. The fifth header covers
			// everything above level 4.
			dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdDischargeLevel1.IntValue));
			dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdDischargeLevel2.IntValue));
			dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdDischargeLevel3.IntValue));
			dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdDischargeLevel4.IntValue));
			dt.Columns.Add(Translator.Translate(">$1h", Constants.ThresholdDischargeLevel4.IntValue));

			var totalCount = countValues[0] + countValues[1] + countValues[2] + countValues[3] + countValues[4];
			// Clamping to 1 only matters when there are no logs: all percentages are then 0
			// instead of a division by zero.
			totalCount = Math.Max(totalCount, 1);
			dt.Rows.Add(countValues[0], countValues[1], countValues[2], countValues[3], countValues[4]);
			dt.Rows.Add(countValues[0] / totalCount * 100, countValues[1] / totalCount * 100, countValues[2] / totalCount * 100, countValues[3] / totalCount * 100, countValues[4] / totalCount * 100);
			return dt;
		}

		public DataTable GetDtDischarge4()
		{
			// Uses the same buckets as GetDtDischarge3 but adds up hours instead of counting
			// entries.
			var valuesDurations = new double[5];
			TimeSpan? duration = TimeSpan.Zero;
			foreach (var log in Logs)
			{
				duration = log.EndTime == null
					? DateTime.Now - log.StartTime
					: log.EndTime - log.StartTime;

				if (duration.Value.TotalHours > Constants.ThresholdDischargeLevel4.IntValue)
				{
					valuesDurations[4] += duration.Value.TotalHours;
				}
				else if (duration.Value.TotalHours > Constants.ThresholdDischargeLevel3.IntValue)
				{
					valuesDurations[3] += duration.Value.TotalHours;
				}
				else if (duration.Value.TotalHours > Constants.ThresholdDischargeLevel2.IntValue)
				{
					valuesDurations[2] += duration.Value.TotalHours;
				}
				else if (duration.Value.TotalHours > Constants.ThresholdDischargeLevel1.IntValue)
				{
					valuesDurations[1] += duration.Value.TotalHours;
				}
				else
				{
					valuesDurations[0] += duration.Value.TotalHours;
				}
			}

			var dt = new DataTable();
			dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdDischargeLevel1.IntValue));
			dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdDischargeLevel2.IntValue));
			dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdDischargeLevel3.IntValue));
			dt.Columns.Add(Translator.Translate("<=$1h", Constants.ThresholdDischargeLevel4.IntValue));
			dt.Columns.Add(Translator.Translate(">$1h", Constants.ThresholdDischargeLevel4.IntValue));

			var totalDuration = valuesDurations[0] + valuesDurations[1] + valuesDurations[2] + valuesDurations[3] + valuesDurations[4];
			// Because the total is clamped to 1, a total below one hour gives percentages that sum
			// to less than 100. For example, 0.5 h in a single bucket shows as 50 %.
			totalDuration = Math.Max(totalDuration, 1);
			dt.Rows.Add(valuesDurations[0], valuesDurations[1], valuesDurations[2], valuesDurations[3], valuesDurations[4]);
			dt.Rows.Add(valuesDurations[0] / totalDuration * 100, valuesDurations[1] / totalDuration * 100, valuesDurations[2] / totalDuration * 100, valuesDurations[3] / totalDuration * 100, valuesDurations[4] / totalDuration * 100);
			return dt;
		}
	}
}
