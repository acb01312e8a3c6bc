/*
 * Represents an inclusive date-time range. Its bounds, and any date passed to Contains, are cut to
 * whole seconds by DateTools.Fix. It derives the span, a calendar-month count, a day count and a
 * weekday count from those bounds.
 */
using System;

namespace Valtevel.Tools
{
    public class DateInterval
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }

        public DateInterval(DateTime start, DateTime end)
        {
            Start = DateTools.Fix(start);
            End = DateTools.Fix(end);
        }

        public bool Contains(DateTime date) => DateTools.Fix(date) >= Start && DateTools.Fix(date) <= End;

        public bool Intersects(DateInterval interval) => Start <= interval.End && interval.Start <= End;

        public TimeSpan Span => End - Start;

        public int Month
        {
            get
            {
                // Counts the calendar months touched, both ends included: November to February of
                // the next year gives 13 - 11 + 2 + 0 = 4.
                int months = 0;
                if (End.Year == Start.Year)
                {
                    months = 1 + (End.Month - Start.Month);
                }
                else
                {
                    months = 13 - Start.Month + End.Month + ((End.Year - Start.Year) - 1) * 12;
                }
                return months;
            }
        }

        public decimal Days => ((decimal)Span.TotalDays);

        public decimal WorkingDays
        {
            get
            {
                var days = 0;
                // Steps day by day from Start's midnight while before End, so End's own day counts
                // only if End is past midnight: Monday 00:00 to Friday 00:00 gives 4, and to
                // Friday 12:00 gives 5.
                for (var i = Start.Date; i < End; i = i.AddDays(1))
                {
                    if (i.DayOfWeek == DayOfWeek.Saturday || i.DayOfWeek == DayOfWeek.Sunday)
                    {
                        // Weekend!
                    }
                    else
                    {
                        // Working day!
                        days++;
                    }
                }
                return days;
            }
        }

        public override string ToString() => Start.ToString() + "-" + End.ToString();

    }
}
