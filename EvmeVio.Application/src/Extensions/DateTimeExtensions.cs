using System;

namespace EvmeVio.Application
{
    /// <summary>
    /// Date helpers of the calendar and CRM code. Weeks start on Monday.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The last second of the day, e.g. 2020-05-01 23:59:59.
        /// </summary>
        public static DateTime DayEnd(this DateTime date)
        {
            return date.Date.AddDays(1).AddSeconds(-1);
        }

        /// <summary>
        /// The Monday (00:00) of the week the date lies in.
        /// </summary>
        public static DateTime GetFirstDayOfWeek(this DateTime date)
        {
            int offset = ((int)date.DayOfWeek + 6) % 7;
            return date.Date.AddDays(-offset);
        }

        /// <summary>
        /// True when the date lies between start and end, both included.
        /// </summary>
        public static bool IsWithin(this DateTime date, DateTime start, DateTime end)
        {
            return date >= start && date <= end;
        }

        /// <summary>
        /// Seconds since 1970-01-01 00:00 UTC.
        /// </summary>
        public static long ToUnixTimestamp(this DateTime date)
        {
            return (long)(date.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// The first day (00:00) of the date's month.
        /// </summary>
        public static DateTime First(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>
        /// The last day (00:00) of the date's month.
        /// </summary>
        public static DateTime Last(this DateTime date)
        {
            return date.First().AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// The last given weekday (00:00) of the date's month.
        /// </summary>
        public static DateTime Last(this DateTime date, DayOfWeek dayOfWeek)
        {
            return date.GetDayInMonth(dayOfWeek, 999);
        }

        /// <summary>
        /// The n-th given weekday of the date's month (1 = first ... 5 = fifth, 999 = last), or
        /// DateTime.MinValue when the month has no such day.
        /// </summary>
        public static DateTime GetDayInMonth(this DateTime date, DayOfWeek dayOfWeek, int sequence)
        {
            var first = new DateTime(date.Year, date.Month, 1);
            var firstMatch = first.AddDays(((int)dayOfWeek - (int)first.DayOfWeek + 7) % 7);
            if (sequence == 999)
            {
                var last = firstMatch;
                while (last.AddDays(7).Month == date.Month)
                    last = last.AddDays(7);
                return last;
            }
            if (sequence < 1)
                return DateTime.MinValue;
            var result = firstMatch.AddDays(7 * (sequence - 1));
            return result.Month == date.Month ? result : DateTime.MinValue;
        }

        /// <summary>
        /// The ISO 8601 week number (weeks start on Monday; week 1 holds the year's first Thursday).
        /// </summary>
        public static int GetIso8601WeekOfYear(this DateTime date)
        {
            var calendar = System.Globalization.CultureInfo.InvariantCulture.Calendar;
            var day = calendar.GetDayOfWeek(date);
            if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
                date = date.AddDays(3);
            return calendar.GetWeekOfYear(date, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        /// <summary>
        /// True when the span begin..end and the span otherBegin..otherEnd share time; spans that
        /// only touch do not overlap.
        /// </summary>
        public static bool Overlaps(this DateTime begin, DateTime end, DateTime otherBegin, DateTime otherEnd)
        {
            return begin < otherEnd && otherBegin < end;
        }
    }
}
