// Stand-in for DDay.iCal (not served): date-time, period list, week day, recurrence rule,
// trigger and attendee values.
using System;
using System.Collections.Generic;

namespace DDay.iCal
{
    public class iCalDateTime : IDateTime
    {
        public iCalDateTime()
        {
        }

        public iCalDateTime(DateTime value) : this(value, null)
        {
        }

        public iCalDateTime(DateTime value, string tzid)
        {
            Value = value;
            TZID = tzid;
        }

        public DateTime Value { get; set; }
        public DateTime Date => Value.Date;
        public string TZID { get; set; }
        public bool HasTime { get; set; } = true;
        public bool IsUniversalTime => Value.Kind == DateTimeKind.Utc;

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    public class PeriodList : List<IDateTime>, IPeriodList
    {
    }

    public class WeekDay : IWeekDay
    {
        public WeekDay()
        {
        }

        public WeekDay(DayOfWeek day)
        {
            DayOfWeek = day;
        }

        public WeekDay(DayOfWeek day, int offset)
        {
            DayOfWeek = day;
            Offset = offset;
        }

        public DayOfWeek DayOfWeek { get; set; }

        /// <summary>
        /// The ordinal before the day, e.g. 2 in "2TU" or -1 in "-1FR"; 0 when there is none.
        /// </summary>
        public int Offset { get; set; }
    }

    public class RecurrencePattern : IRecurrencePattern
    {
        public RecurrencePattern()
        {
        }

        public RecurrencePattern(FrequencyType frequency)
        {
            Frequency = frequency;
        }

        public RecurrencePattern(FrequencyType frequency, int interval)
        {
            Frequency = frequency;
            Interval = interval;
        }

        /// <summary>
        /// Reads a rule such as "FREQ=WEEKLY;INTERVAL=2;BYDAY=MO,TH;UNTIL=20240131T235900Z".
        /// </summary>
        public RecurrencePattern(string value)
        {
            Serialization.RecurrenceRuleText.Read(value, this);
        }

        public FrequencyType Frequency { get; set; }

        /// <summary>
        /// 0 while the rule sets no INTERVAL (which then means every period).
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// DateTime.MinValue while the rule has no UNTIL.
        /// </summary>
        public DateTime Until { get; set; } = DateTime.MinValue;

        /// <summary>
        /// 0 while the rule has no COUNT.
        /// </summary>
        public int Count { get; set; }

        public IList<IWeekDay> ByDay { get; set; } = new List<IWeekDay>();
        public IList<int> ByMonthDay { get; set; } = new List<int>();
        public IList<int> ByMonth { get; set; } = new List<int>();

        public override string ToString()
        {
            return Serialization.RecurrenceRuleText.Write(this);
        }
    }

    public class Trigger : ITrigger
    {
        public Trigger()
        {
        }

        /// <summary>
        /// Relative to the event start: a negative span is before it.
        /// </summary>
        public Trigger(TimeSpan duration)
        {
            Duration = duration;
        }

        public TimeSpan? Duration { get; set; }
        public IDateTime DateTime { get; set; }
    }

    public class Attendee : IAttendee
    {
        public Attendee()
        {
        }

        /// <summary>
        /// The address as a URI, e.g. "mailto:anna@example.org"; throws when it is none.
        /// </summary>
        public Attendee(string value)
        {
            Value = new Uri(value);
        }

        public Uri Value { get; set; }
        public string CommonName { get; set; }
        public IDictionary<string, string> Parameters { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }
}
