using System;
using System.Globalization;

namespace Valtevel.Extensions {
	public static class ExtendedDateTime {

		/// <summary>
		/// Prüft ob Nullable[DateTime] inhaltslos ist.
		/// </summary>
		public static bool IsNullOrEmpty(this DateTime? d1) {
			return d1.HasValue ? d1 == default(DateTime) : true;
		}

		/// <summary>
		/// Prüft ob die DateTime inhaltslos ist.
		/// </summary>
		public static bool IsEmpty(this DateTime d1) {
			return d1 == default(DateTime);
		}

		/// <summary>
		/// Prüft ob die beiden DateTimes in der gleichen Woche liegen.
		/// </summary>
		public static bool SameWeek(this DateTime date1, DateTime date2) {
			Calendar cal = DateTimeFormatInfo.CurrentInfo.Calendar;
			// Subtracting the DayOfWeek index moves each date back to its Sunday, so weeks always
			// start on Sunday whatever the culture. For example, Wednesday minus 3 days gives
			// Sunday.
			DateTime d1 = date1.Date.AddDays(-1 * (int)cal.GetDayOfWeek(date1));
			DateTime d2 = date2.Date.AddDays(-1 * (int)cal.GetDayOfWeek(date2));
			return d1 == d2;
		}

		/// <summary>
		/// Gibt den ersten Tag des Monats der <paramref name="date"/> zurück.
		/// </summary>
		public static DateTime FirstDayOfMonth(this DateTime date) {
			return new DateTime(date.Year, date.Month, 1);
		}

		/// <summary>
		/// Gibt den letzte Tag des Monats der <paramref name="date"/> zurück.
		/// </summary>
		public static DateTime LastDayOfMonth(this DateTime date) {
			var first = new DateTime(date.Year, date.Month, 1);
			first = first.AddMonths(1);
			// The result is the last tick of the month. For example, February 2024 gives
			// 29.02.2024 23:59:59.9999999, not midnight.
			return first.AddTicks(-1);
		}

		/// <summary>
		/// Gibt das spätere Datum der beiden DateTimes zurück.
		/// </summary>
		public static DateTime Max(this DateTime me, DateTime other) {
			return me > other ? me : other;
		}

		/// <summary>
		/// Gibt das frühere Datum der beiden DateTimes zurück.
		/// </summary>
		public static DateTime Min(this DateTime me, DateTime other) {
			return me < other ? me : other;
		}

		/// <summary>
		/// Gibt das Datum als String im allgemeinen Format, u.a. zur Anzeige von Chatnachrichten nach Tag und Zeit zurück.
		/// </summary>
		public static string ToCommon(this DateTime ts) {
			DateTime now = DateTime.Now;
			string d = "";
			// A value equal to now goes to the second branch. Both branches give the same result
			// for today.
			if (now > ts) {
				if (ts.Date == now.Date) {
					d = ts.ToString("HH:mm");
				} else if (ts.Date.AddDays(1) == now.Date) {
					d = Globals.Translator.Translate("gestern");
				} else if (SameWeek(ts, now)) {
					d = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(ts.DayOfWeek);
				} else {
					d = ts.ToString("dd.MM.yyyy");
				}
			} else {
				if (ts.Date == now.Date) {
					d = ts.ToString("HH:mm");
				} else if (ts.Date == now.Date.AddDays(1)) {
					d = Globals.Translator.Translate("morgen");
				} else if (SameWeek(ts, now)) {
					d = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(ts.DayOfWeek);
				} else {
					d = ts.ToString("dd.MM.yyyy");
				}
			}
			return d;
		}

		/// <summary>
		/// Ändert die Datumsbestandteile der gegenbenen DateTime.
		/// </summary>
		public static DateTime Change(this DateTime dt, int? millisecond = null, int? second = null, int? minute = null, int? hour = null, int? day = null, int? month = null, int? year = null) {
			// Components that are not given keep their current value, and Kind is preserved. An
			// invalid combination throws, for example day 31 in a 30-day month.
			return new DateTime(year ?? dt.Year, month ?? dt.Month, day ?? dt.Day, hour ?? dt.Hour, minute ?? dt.Minute, second ?? dt.Second, millisecond ?? dt.Millisecond, dt.Kind);
		}

		/// <summary>
		/// Gibt die Kalenderwoche nach ISO 8601 des gegebenen Datums zurück.
		/// </summary>
		public static int GetIso8601WeekOfYear(this DateTime time) {
			DayOfWeek day = CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(time);
			// Shifting Monday to Wednesday by 3 days lands in the same week's Thursday, which
			// makes GetWeekOfYear agree with ISO. For example, Monday 31.12.2018 becomes
			// 03.01.2019, which is week 1.
			if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday) {
				time = time.AddDays(3);
			}
			return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
		}

		/// <summary>
		/// Fügt soviele Tage hinzu, wie in <paramref name="weeks"/> steht mal 7.
		/// </summary>
		public static DateTime AddWeeks(this DateTime time, double weeks) {
			return time.AddDays(weeks * 7);
		}

		/// <summary>
		/// Kürzt die DateTime auf ein Vielfaches von <paramref name="timeSpan"/>.
		/// </summary>
		public static DateTime Truncate(this DateTime dateTime, TimeSpan timeSpan) {
			if (timeSpan == TimeSpan.Zero) throw new ArgumentException("timeSpan");
			if (dateTime == DateTime.MinValue || dateTime == DateTime.MaxValue) throw new ArgumentException("dateTime");
			// Removes the remainder of the ticks. For example, 10:15:42.5 truncated to one minute
			// gives 10:15:00. Kind is kept.
			return dateTime.AddTicks(-(dateTime.Ticks % timeSpan.Ticks));
		}

		/// <summary>
		/// Kürzt die DateTime auf ganze Millisekunden.
		/// </summary>
		public static DateTime TruncateTicks(this DateTime dateTime) {
			return dateTime.Truncate(TimeSpan.FromMilliseconds(1));
		}

		/// <summary>
		/// Kürzt die DateTime auf ganze Sekunden.
		/// </summary>
		public static DateTime TruncateMilliseconds(this DateTime dateTime) {
			return dateTime.Truncate(TimeSpan.FromSeconds(1));
		}

		/// <summary>
		/// Kürzt die DateTime auf ganze Minuten.
		/// </summary>
		public static DateTime TruncateSeconds(this DateTime dateTime) {
			return dateTime.Truncate(TimeSpan.FromMinutes(1));
		}
	}
}
