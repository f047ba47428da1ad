// Stand-in for DDay.iCal (not served): the text forms of date-times ("20240131T100000",
// "...Z" for UTC, "20240131" for dates), durations ("-PT2H", "P1D") and recurrence rules.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DDay.iCal.Serialization
{
    internal static class DateTimeText
    {
        /// <summary>
        /// UTC values get a "Z"; others are written as they are, with their TZID parameter if any.
        /// </summary>
        public static ContentLine Write(string name, IDateTime value)
        {
            var line = new ContentLine(name, null);
            if (!value.HasTime)
            {
                line.Parameters["VALUE"] = "DATE";
                line.Value = value.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                return line;
            }
            if (value.Value.Kind == DateTimeKind.Utc)
            {
                line.Value = value.Value.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
                return line;
            }
            if (!string.IsNullOrEmpty(value.TZID))
            {
                line.Parameters["TZID"] = value.TZID;
            }
            line.Value = value.Value.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
            return line;
        }

        /// <summary>
        /// "...Z" gives a UTC value; a TZID this machine knows is turned into UTC; any other value
        /// is taken as local time.
        /// </summary>
        public static iCalDateTime Read(ContentLine line)
        {
            var tzid = line.Parameter("TZID");
            var result = Parse(line.Value.Split(',')[0].Trim(), tzid);
            if (string.Equals(line.Parameter("VALUE"), "DATE", StringComparison.OrdinalIgnoreCase))
            {
                result.HasTime = false;
            }
            return result;
        }

        public static iCalDateTime Parse(string text, string tzid)
        {
            if (text.Length == 8)
            {
                var date = DateTime.ParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture);
                return new iCalDateTime(DateTime.SpecifyKind(date, DateTimeKind.Local), tzid) { HasTime = false };
            }
            if (text.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
            {
                var utc = DateTime.ParseExact(text.Substring(0, text.Length - 1), "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
                return new iCalDateTime(DateTime.SpecifyKind(utc, DateTimeKind.Utc));
            }
            var local = DateTime.ParseExact(text, "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
            var zone = FindZone(tzid);
            if (zone != null)
            {
                // A TZID is looked up only among this machine's time zones, and the wall time is
                // turned into UTC. DDay.iCal keeps the wall time with its TZID and resolves it
                // against the calendar's VTIMEZONE blocks.
                return new iCalDateTime(TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(local, DateTimeKind.Unspecified), zone), tzid);
            }
            return new iCalDateTime(DateTime.SpecifyKind(local, DateTimeKind.Local), tzid);
        }

        private static TimeZoneInfo FindZone(string tzid)
        {
            if (string.IsNullOrEmpty(tzid)) return null;
            try
            {
                return TimeZoneInfo.FindSystemTimeZoneById(tzid.Trim('/'));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    internal static class DurationText
    {
        public static string Write(TimeSpan span)
        {
            var sb = new StringBuilder(span < TimeSpan.Zero ? "-P" : "P");
            span = span.Duration();
            if (span.Days > 0) sb.Append(span.Days).Append('D');
            if (span.Hours > 0 || span.Minutes > 0 || span.Seconds > 0 || span.Days == 0)
            {
                sb.Append('T');
                if (span.Hours > 0) sb.Append(span.Hours).Append('H');
                if (span.Minutes > 0) sb.Append(span.Minutes).Append('M');
                if (span.Seconds > 0 || (span.Hours == 0 && span.Minutes == 0)) sb.Append(span.Seconds).Append('S');
            }
            return sb.ToString();
        }

        public static TimeSpan Read(string text)
        {
            text = text.Trim().ToUpperInvariant();
            var negative = text.StartsWith("-");
            text = text.TrimStart('+', '-').TrimStart('P');
            var result = TimeSpan.Zero;
            var number = new StringBuilder();
            var inTime = false;
            foreach (var c in text)
            {
                if (char.IsDigit(c))
                {
                    number.Append(c);
                    continue;
                }
                var n = number.Length > 0 ? int.Parse(number.ToString(), CultureInfo.InvariantCulture) : 0;
                number.Clear();
                switch (c)
                {
                    case 'T': inTime = true; break;
                    case 'W': result += TimeSpan.FromDays(7 * n); break;
                    case 'D': result += TimeSpan.FromDays(n); break;
                    case 'H': result += TimeSpan.FromHours(n); break;
                    case 'M': result += inTime ? TimeSpan.FromMinutes(n) : TimeSpan.Zero; break;
                    case 'S': result += TimeSpan.FromSeconds(n); break;
                }
            }
            return negative ? result.Negate() : result;
        }
    }

    internal static class RecurrenceRuleText
    {
        private static readonly string[] Days = { "SU", "MO", "TU", "WE", "TH", "FR", "SA" };

        public static string Write(IRecurrencePattern rule)
        {
            var parts = new List<string> { "FREQ=" + rule.Frequency.ToString().ToUpperInvariant() };
            if (rule.Until != DateTime.MinValue)
            {
                var until = rule.Until.Kind == DateTimeKind.Utc ? rule.Until : rule.Until.ToUniversalTime();
                parts.Add("UNTIL=" + until.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture));
            }
            if (rule.Count > 0) parts.Add("COUNT=" + rule.Count.ToString(CultureInfo.InvariantCulture));
            if (rule.Interval > 1) parts.Add("INTERVAL=" + rule.Interval.ToString(CultureInfo.InvariantCulture));
            if (rule.ByMonth != null && rule.ByMonth.Count > 0) parts.Add("BYMONTH=" + string.Join(",", rule.ByMonth));
            if (rule.ByMonthDay != null && rule.ByMonthDay.Count > 0) parts.Add("BYMONTHDAY=" + string.Join(",", rule.ByMonthDay));
            if (rule.ByDay != null && rule.ByDay.Count > 0)
            {
                parts.Add("BYDAY=" + string.Join(",", rule.ByDay.Select(d => (d.Offset != 0 ? d.Offset.ToString(CultureInfo.InvariantCulture) : string.Empty) + Days[(int)d.DayOfWeek])));
            }
            return string.Join(";", parts);
        }

        public static void Read(string text, IRecurrencePattern rule)
        {
            foreach (var part in text.Split(';'))
            {
                var eq = part.IndexOf('=');
                if (eq <= 0) continue;
                var name = part.Substring(0, eq).Trim().ToUpperInvariant();
                var value = part.Substring(eq + 1).Trim();
                // Only FREQ, INTERVAL, COUNT, UNTIL, BYMONTH, BYMONTHDAY and BYDAY are read here.
                // Other parts such as BYSETPOS, BYHOUR or WKST are dropped, while DDay.iCal's
                // RecurrencePattern keeps them.
                switch (name)
                {
                    case "FREQ":
                        rule.Frequency = (FrequencyType)Enum.Parse(typeof(FrequencyType), value, true);
                        break;
                    case "INTERVAL":
                        rule.Interval = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "COUNT":
                        rule.Count = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "UNTIL":
                        rule.Until = DateTimeText.Parse(value, null).Value;
                        break;
                    case "BYMONTH":
                        rule.ByMonth = value.Split(',').Select(v => int.Parse(v, CultureInfo.InvariantCulture)).ToList();
                        break;
                    case "BYMONTHDAY":
                        rule.ByMonthDay = value.Split(',').Select(v => int.Parse(v, CultureInfo.InvariantCulture)).ToList();
                        break;
                    case "BYDAY":
                        rule.ByDay = value.Split(',').Select(ReadWeekDay).ToList();
                        break;
                }
            }
        }

        private static IWeekDay ReadWeekDay(string text)
        {
            text = text.Trim().ToUpperInvariant();
            var day = Array.IndexOf(Days, text.Substring(text.Length - 2));
            if (day < 0) throw new FormatException("Unknown week day in BYDAY: " + text);
            var offset = text.Length > 2 ? int.Parse(text.Substring(0, text.Length - 2), CultureInfo.InvariantCulture) : 0;
            return new WeekDay((DayOfWeek)day, offset);
        }
    }
}
