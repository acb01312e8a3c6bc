/*
 * Static date and time helpers used by DateInterval. They cover week and month bounds, working-day
 * arithmetic, Unix time conversion, lenient parsing of times and dates, and span formatting. They
 * also keep a per-process cache of public holidays fetched from a web service for each year and
 * German state. Week functions follow the current culture's calendar rules. Working days mean
 * Monday to Friday, with no holidays taken into account.
 */
using Valtevel.Tools.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Valtevel.Tools
{
    public class DateTools
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Maps year, then state name as given, to that state's holidays keyed by date. The
        /// dictionary is static, so its entries persist for the process and are shared by all
        /// callers.
        /// </summary>
        private static Dictionary<int, Dictionary<string, Dictionary<DateTime, Tuple<string, string>>>> PublicHolidayCache { get; set; } = new Dictionary<int, Dictionary<string, Dictionary<DateTime, Tuple<string, string>>>>();

        public static int GetWeekOfYear(DateTime date)
        {
            var ci = CultureInfo.CurrentCulture;
            var cal = ci.Calendar;
            // Week numbers follow the current culture's CalendarWeekRule and FirstDayOfWeek, so
            // the same date can get different numbers under different cultures.
            return cal.GetWeekOfYear(date, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek);
        }

        public static DateTime FirstDayOfWeek(DateTime date)
        {
            var ci = CultureInfo.CurrentCulture;
            var cal = ci.Calendar;
            var day = date.AddHours(-date.Hour).AddMinutes(-date.Minute).AddSeconds(-date.Second).AddMilliseconds(-date.Millisecond);
            // Steps back at most six days to the culture's first weekday; Date then drops any
            // remaining sub-millisecond part.
            while (day.DayOfWeek != ci.DateTimeFormat.FirstDayOfWeek)
            {
                day = day.AddDays(-1);
            }
            return day.Date;
        }

        public static DateTime LastDayOfWeek(DateTime date) => FirstDayOfWeek(date).AddDays(6);

        public static DateTime AddWorkingDays(DateTime date, int days)
        {
            DateTime target = date;
            // Advances target one day at a time until more than days working days lie between date
            // and target. With date on a Friday and days 1, the count stays 0 through Saturday and
            // Sunday and reaches 1 on Monday and 2 at Tuesday, so Monday is returned. A negative
            // days returns date unchanged.
            while (GetDifferenceInWorkingDays(date, target) <= days)
            {
                target = target.AddDays(1);
            }
            return target;
        }

        /// <summary>
        /// The fixed year only builds a date to format; a month outside 1 to 12 throws.
        /// </summary>
        public static string GetMonthName(int month) => new DateTime(2021, month, 1).ToString("MMMM", CultureInfo.CurrentCulture);

        public static DateTime FromUnixtime(long unixTimeStamp) => UnixEpoch.AddSeconds(unixTimeStamp);

        public static DateTime FromUnixtimeMilis(long unixTimeStamp) => UnixEpoch.AddMilliseconds(unixTimeStamp);

        public static long UnixTimestamp => (long)(DateTime.UtcNow - UnixEpoch).TotalSeconds;

        public static long UnixTimestampMillis => (long)(DateTime.UtcNow - UnixEpoch).TotalMilliseconds;

        /// <summary>
        /// Hours are floored from TotalHours, so spans over a day keep counting: 27 h 5 min gives
        /// 27:05:00.
        /// </summary>
        public static string FormatToHours(TimeSpan span) => string.Format("{0:00}:{1:00}:{2:00}", Math.Floor(span.TotalHours), span.Minutes, span.Seconds);

        /// <summary>
        /// Works the same way with total minutes: 90 min 5 s gives 90:05.
        /// </summary>
        public static string FormatToOperatingMinutes(TimeSpan span) => string.Format("{0:00}:{1:00}", Math.Floor(span.TotalMinutes), span.Seconds);


        /// <summary>
        /// DateTime subtraction ignores Kind, so a local date is counted as if it were UTC.
        /// </summary>
        public static long ToUnixtime(DateTime date) => (long)date.Subtract(UnixEpoch).TotalSeconds;

        public static DateTime FirstDateOfMonth(DateTime date) => date.AddDays(1 - date.Day);

        /// <summary>
        /// Steps back to the last day of the previous month, then adds this month's length, keeping
        /// the time of day. For example, the 15th of March goes back 15 days to February's last
        /// day, then 31 days forward to March 31.
        /// </summary>
        public static DateTime LastDateOfMonth(DateTime date) => date.AddDays(-date.Day).AddDays(DateTime.DaysInMonth(date.Year, date.Month));

        public static int MonthDays(DateTime date) => LastDateOfMonth(date).Day;

        public static DateTime FirstDateOfYear(int year) => new DateTime(year, 1, 1);

        public static DateTime FirstDateOfYear(DateTime year) => FirstDateOfYear(year.Year);

        public static DateTime LastDateOfYear(DateTime year) => new DateTime(year.Year, 12, 31);

        public static DateTime LastDateOfYear(int year) => new DateTime(year, 12, 31);

        public static bool IsDate(string date)
        {
            var result = true;
            result = DateTime.TryParse(date, out var v);
            return result;
        }

        /// <summary>
        /// Apostrophes are removed before an exact parse in the invariant culture.
        /// </summary>
        public static bool IsDateTime(string date, string dateTimeFormat) => DateTime.TryParseExact(date.Replace("'", ""), dateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var v);

        public static bool IsBetween(DateTime targetDate, DateTime startDate, DateTime endDate) => (targetDate >= startDate) && (targetDate <= endDate);

        /// <summary>
        /// Adds calendarWeek whole weeks to 1 January and returns the first day of the week that
        /// contains the result, per the current culture.
        /// </summary>
        public static DateTime FirstDayOfCalendarWeek(int year, int calendarWeek) => FirstDayOfWeek(FirstDateOfYear(year).AddDays(calendarWeek * 7));

        public static bool IsOverlapping(DateTime start, DateTime end, DateTime targetStart, DateTime targetEnd) => (start <= targetEnd) && (targetStart <= end);

        /// <summary>
        /// Relies on DayOfWeek numbering Sunday 0 to Saturday 6, so the Monday to Friday range
        /// excludes both weekend days.
        /// </summary>
        public static bool IsWorkday(DateTime day) => (day.DayOfWeek >= DayOfWeek.Monday) && (day.DayOfWeek <= DayOfWeek.Friday);

        public static bool IsWeekendDay(DateTime day) => !IsWorkday(day);

        [Obsolete("Use date.Date")]
        public static DateTime GetDate(DateTime date) => new DateTime(date.Year, date.Month, date.Day);

        public static string GetDayName(DateTime date) => CultureInfo.CurrentCulture.DateTimeFormat.DayNames[(int)date.DayOfWeek];

        /// <summary>
        /// Moves date's time of day, down to milliseconds, onto newDate's calendar day.
        /// </summary>
        public static DateTime ChangeDate(DateTime date, DateTime newDate) => newDate.Date.AddHours(date.Hour).AddMinutes(date.Minute).AddSeconds(date.Second).AddMilliseconds(date.Millisecond);
        public static DateTime Min(DateTime dateOne, DateTime dateTwo) => (dateOne <= dateTwo) ? dateOne : dateTwo;

        public static DateTime Max(DateTime dateOne, DateTime dateTwo) => (dateOne >= dateTwo) ? dateOne : dateTwo;

        public static int GetDifferenceInWorkingDays(DateTime start, DateTime end)
        {
            var count = 0;
            // Increments before testing, so start's own day is never counted and the loop ends on
            // the first day past end. Monday to Wednesday at equal times checks Tuesday, Wednesday
            // and Thursday and returns 3; a start after end returns 0.
            while (start <= end)
            {
                start = start.AddDays(1);
                if (IsWorkday(start))
                {
                    count++;
                }
            }
            return count;
        }

        public static DateTime GetNextWorkingDate(DateTime date)
        {
            // Drops the time, takes the next day and skips forward past Saturday and Sunday:
            // Friday and Saturday both yield Monday.
            var day = new DateTime(date.Year, date.Month, date.Day).AddDays(1);
            if (day.DayOfWeek == DayOfWeek.Saturday)
            {
                day = day.AddDays(1);
            }
            if (day.DayOfWeek == DayOfWeek.Sunday)
            {
                day = day.AddDays(1);
            }
            return day;
        }

        /// <summary>
        /// Counts calendar month boundaries only, ignoring days, and works in either direction: the
        /// 31st of January to the 1st of February gives 1.
        /// </summary>
        public static int GetDifferenceInMonths(DateTime start, DateTime end) => Math.Abs(start.Month - end.Month + 12 * (start.Year - end.Year));

        public static double GetDifferenceInWeeks(DateTime start, DateTime end) => (end - start).TotalDays / 7;

        /// <summary>
        /// Rebuilds the value without its sub-second part; the new value has Kind Unspecified.
        /// </summary>
        public static DateTime Fix(DateTime date) => new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

        public static DateTime DateAndTime(DateTime date, DateTime time) => date.Date.AddHours(time.Hour).AddMinutes(time.Minute).AddSeconds(time.Second);

        public static string ToTime(decimal d)
        {
            var h = (int)d;
            // The fraction is read as a part of an hour: 7.5 gives 07:30.
            var m = (int)Math.Round((d - (int)d) * 60, MidpointRounding.AwayFromZero);
            return h.ToString("00") + ":" + m.ToString("00");
        }

        public static DateTime? StringToDate(string s, string format)
        {
            DateTime? result = null;
            if (!string.IsNullOrEmpty(s))
            {
                try
                {
                    // A null provider means the current culture's formats apply.
                    result = (DateTime?)DateTime.ParseExact(s, format, (IFormatProvider)null);
                }
                catch (Exception ex)
                {
                    throw new Exception("Could not parse the date!", ex);
                }
            }
            return result;
        }

        public static TimeSpan ToTimeSpan(string s)
        {
            // Accepts H:mm text or bare digits. Three digits read as H mm (830 becomes 8:30) and
            // four as HH mm (0830). Any other length counts as whole hours, and empty input means
            // zero.
            if (string.IsNullOrEmpty(s))
            {
                s = "00:00";
            }
            else if (!s.Contains(":"))
            {
                if (s.Length == 3)
                {
                    s = s.Substring(0, 1) + ":" + s.Substring(1, 2);
                }
                else if (s.Length == 4)
                {
                    s = s.Substring(0, 2) + ":" + s.Substring(2, 2);
                }
                else
                {
                    s = s + ":00";
                }
            }
            string[] parts = s.Split(':');
            int h = int.Parse(parts[0]);
            int m = int.Parse(parts[1]);
            // Hours beyond 23 roll into days: 2630 gives 1 day, 2 hours and 30 minutes.
            int days = (int)Math.Floor((double)(h / 24));
            return new TimeSpan(days, h % 24, m, 0);
        }

        public static DateTime ToTime(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                s = "00:00";
            }
            else if (!s.Contains(":"))
            {
                if (s.Length == 3)
                {
                    s = s.Substring(0, 1) + ":" + s.Substring(1, 2);
                }
                else if (s.Length == 4)
                {
                    s = s.Substring(0, 2) + ":" + s.Substring(2, 2);
                }
                else
                {
                    s = s + ":00";
                }
            }
            // Uses the same normalisation as ToTimeSpan; a time-only string parses onto the
            // current date.
            return DateTime.Parse(s);
        }

        public static DateTime? ToTime(DateTime date, string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }
            // Keeps only the hour and minute, placed on date's calendar day; empty input yields
            // null rather than midnight.
            var time = ToTime(s);
            return date.Date.AddHours(time.Hour).AddMinutes(time.Minute);
        }

        public static string MonthName(int month)
        {
            return new DateTime(2014, month, 1).ToString("MMMM");
        }

        public static DateTime? FromExif(Exif exif)
        {
            DateTime? result = null;
            try
            {
                // NUL characters are stripped first; a null exif or any parse failure ends in the
                // empty catch and yields null.
                result = (DateTime?)(DateTime.ParseExact(exif?.Value.ToString().Replace("\0", ""), "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture));
            }
            catch
            {

            }
            return result;
        }

        public static bool IsSameMonth(DateTime d1, DateTime d2)
        {
            return (d1.Year == d2.Year) && (d1.Month == d2.Month);
        }

        /// <summary>
        /// Reads a ddMMyyyy string: two digits of day, two of month, then four of year.
        /// </summary>
        public static DateTime FromDatev(string str) => new DateTime(int.Parse(str.Substring(4, 4)), int.Parse(str.Substring(2, 2)), int.Parse(str.Substring(0, 2)));

        public static Dictionary<DateTime, Tuple<string, string>> GetPublicHolidays(int year,string state)
        {
            // The year level is created even when the state turns out to be unknown, so an empty
            // entry can remain.
            if (!PublicHolidayCache.TryGetValue(year, out var yearCache))
            {
                yearCache = new Dictionary<string, Dictionary<DateTime, Tuple<string, string>>>();
                PublicHolidayCache[year] = yearCache;
            }
            if(!yearCache.TryGetValue(state, out var stateCache))
            {
                stateCache = new Dictionary<DateTime, Tuple<string, string>>();
                string shortState;
                // State names map to two-letter codes for the request. Both spellings of
                // Sachsen-Anhalt give ST, but each spelling is cached under its own name.
                if (state == "Baden-Württemberg") { shortState = "BW"; }
                else if (state == "Bayern") { shortState = "BY"; }
                else if (state == "Berlin") { shortState = "BE"; }
                else if (state == "Brandenburg") { shortState = "BB"; }
                else if (state == "Bremen") { shortState = "HB"; }
                else if (state == "Hamburg") { shortState = "HH"; }
                else if (state == "Hessen") { shortState = "HE"; }
                else if (state == "Mecklenburg-Vorpommern") { shortState = "MV"; }
                else if (state == "Niedersachsen") { shortState = "NI"; }
                else if (state == "Nordrhein-Westfalen") { shortState = "NW"; }
                else if (state == "Rheinland Pfalz") { shortState = "RP"; }
                else if (state == "Saarland") { shortState = "SL"; }
                else if (state == "Sachsen") { shortState = "SN"; }
                else if (state == "Sachen-Anhalt" || state == "Sachsen-Anhalt") { shortState = "ST"; }
                else if (state == "Schleswig Holstein") { shortState = "SH"; }
                else if (state == "Thüringen") { shortState = "TH"; }
                else throw new Exception("Unknown state");
                // Fetches the year's holidays for that state; each element's key is stored with
                // its date from datum and its note from hinweis.
                var json = new JsonObject(new Uri(string.Format("http://feiertage-api.de/api/?jahr={0}&nur_land={1}", year, shortState), UriKind.RelativeOrAbsolute));
                foreach (var item in json.BaseElements)
                {
                    stateCache[(DateTime)item.JsonValue["datum"]] = new Tuple<string, string>(item.Key, (string)item.JsonValue["hinweis"]);
                }
                yearCache[state] = stateCache;
            }
            // The cached dictionary itself is returned, so changes made by a caller affect later
            // calls.
            return stateCache;
        }

        public static DateTime ParseMonth(string monthStr)
        {
            // Expects a month abbreviation and a year separated by a space, such as MAR 21; input
            // with no year part throws.
            var parts = monthStr.Split(' ');
            var name = parts[0].ToUpper();
            var year = parts[1];
            var month = 1;
            // Unrecognised names leave the default January; both OKT and OCT give October.
            if (name == "JAN") month = 1;
            if (name == "FEB") month = 2;
            if (name == "MAR") month = 3;
            if (name == "APR") month = 4;
            if (name == "MAY") month = 5;
            if (name == "JUN") month = 6;
            if (name == "JUL") month = 7;
            if (name == "AUG") month = 8;
            if (name == "SEP") month = 9;
            if (name == "OKT" || name == "OCT") month = 10;
            if (name == "NOV") month = 11;
            if (name == "DEC") month = 12;
            var y = StringTools.TryParseInt(year);
            // When StringTools.TryParseInt gives null, the current year is used; two-digit years
            // get 2000 added, so 21 becomes 2021.
            if (y == null) y = DateTime.Today.Year;
            else if (y < 100) y = y + 2000;
            return new DateTime(y.Value, month, 1);
        }
    }
}
