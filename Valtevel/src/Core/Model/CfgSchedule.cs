/*
 * Persists a recurring run time and computes its next occurrence. Weekdays is a bit mask with
 * Monday as 1 up to Sunday as 64, read and written through the Is* day properties. CalcNext sets
 * NextDate from Hour, Minute and either MonthDay or the selected days, and IsNext reports when
 * that date is missing or past. Clone copies a schedule, clears LastDate and recomputes it without
 * saving.
 */
using System;
using Valtevel.Core.Data;
using Valtevel.Tools;

namespace Valtevel.Core.Model
{

	[DbTable(Name = "CfgSchedules")]
	public class CfgSchedule : PersistentObject
	{
		[DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
		public int Id { get; set; }

		[DbColumn]
		public DateTime? LastDate { get; set; }

		[DbColumn]
		public DateTime? NextDate { get; set; }

		[DbColumn]
		public int Minute { get; set; }
		[DbColumn]
		public int Hour { get; set; }
		[DbColumn]
		public int Weekdays { get; set; }
		[DbColumn]
		public bool Monthly { get; set; }
		[DbColumn]
		public int MonthDay { get; set; }

		/// <summary>
		/// Clearing ANDs with an eight-bit mask, so it also drops any bits above 128.
		/// </summary>
		public bool IsMonday { get { return (Weekdays & 1) > 0; } set { Weekdays = (value ? Weekdays | 1 : Weekdays & 254); } }
		public bool IsTuesday { get { return (Weekdays & 2) > 0; } set { Weekdays = (value ? Weekdays | 2 : Weekdays & 253); } }
		public bool IsWednesday { get { return (Weekdays & 4) > 0; } set { Weekdays = (value ? Weekdays | 4 : Weekdays & 251); } }
		public bool IsThursday { get { return (Weekdays & 8) > 0; } set { Weekdays = (value ? Weekdays | 8 : Weekdays & 247); } }
		public bool IsFriday { get { return (Weekdays & 16) > 0; } set { Weekdays = (value ? Weekdays | 16 : Weekdays & 239); } }
		public bool IsSaturday { get { return (Weekdays & 32) > 0; } set { Weekdays = (value ? Weekdays | 32 : Weekdays & 223); } }
		public bool IsSunday { get { return (Weekdays & 64) > 0; } set { Weekdays = (value ? Weekdays | 64 : Weekdays & 191); } }

		public bool IsNext { get { return !NextDate.HasValue || NextDate.Value < DateTime.Now; } }

		public CfgSchedule Clone()
		{
			var result = Clone<CfgSchedule>();
			result.LastDate = null;
			result.CalcNext(false);

			return result;
		}

		public void CalcNext(bool save = true)
		{
			DateTime newTime;
			// Starts at today's Hour:Minute, and LastDate is stamped first when save is set. At
			// 14:30 with Hour 9, the loop below moves it to tomorrow at 09:00.
			newTime = DateTime.Today.AddHours(Hour).AddMinutes(Minute);
			if (save)
			{
				LastDate = DateTime.Now;
			}

			// Nur die Zeit zählt am heutigen Tag
			while (newTime < DateTime.Now)
			{
				newTime = newTime.AddDays(1);
			}

			if (Monthly)
			{
				// FirstDateOfMonth plus MonthDay - 1 days picks the day, and a month is added if
				// that is already past, so MonthDay 5 on the 20th gives the 5th of next month.
				// MonthDay 31 in a 30-day month spills into the next month.
				newTime = newTime.FirstDateOfMonth();
				newTime = newTime.AddDays(MonthDay - 1);
				if (newTime < DateTime.Now)
				{
					newTime = newTime.AddMonths(1);
				}
			}
			else
			{
				// These checks run in week order; a second round passes over the skipped days that
				// follow Sunday, up to the first selected day.
				for (int round = 0; round < 2; round++)
				{
					// With only Wednesday selected and a Thursday start, the first round steps
					// from Thursday to Monday and the second from Monday to Wednesday, where it
					// stops.
					if (newTime.DayOfWeek == DayOfWeek.Monday && !IsMonday)
					{
						newTime = newTime.AddDays(1);
					}
					if (newTime.DayOfWeek == DayOfWeek.Tuesday && !IsTuesday)
					{
						newTime = newTime.AddDays(1);
					}
					if (newTime.DayOfWeek == DayOfWeek.Wednesday && !IsWednesday)
					{
						newTime = newTime.AddDays(1);
					}
					if (newTime.DayOfWeek == DayOfWeek.Thursday && !IsThursday)
					{
						newTime = newTime.AddDays(1);
					}
					if (newTime.DayOfWeek == DayOfWeek.Friday && !IsFriday)
					{
						newTime = newTime.AddDays(1);
					}
					if (newTime.DayOfWeek == DayOfWeek.Saturday && !IsSaturday)
					{
						newTime = newTime.AddDays(1);
					}
					if (newTime.DayOfWeek == DayOfWeek.Sunday && !IsSunday)
					{
						newTime = newTime.AddDays(1);
					}
				}
			}
			NextDate = newTime;
			if (save) Save();
		}

	}
}
