// Stand-in for DDay.iCal (not served): the calendar (VCALENDAR) with its events (VEVENT), their
// alarms (VALARM) and the time zones (VTIMEZONE) a calendar names.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using DDay.iCal.Serialization.iCalendar;

namespace DDay.iCal
{
    public class Alarm : CalendarComponent, IAlarm
    {
        public Alarm() : base("VALARM")
        {
        }

        public AlarmAction Action { get; set; }
        public Trigger Trigger { get; set; }
        public string Description { get; set; }
        public string Summary { get; set; }
    }

    public class iCalTimeZone : CalendarComponent, ITimeZone
    {
        public iCalTimeZone() : base("VTIMEZONE")
        {
        }

        public string TZID { get; set; }
    }

    public class Event : CalendarComponent, IEvent
    {
        private TimeSpan _duration;

        public Event() : base("VEVENT")
        {
        }

        public string UID { get; set; } = Guid.NewGuid().ToString();
        public string Summary { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public int Sequence { get; set; }
        public IDateTime Start { get; set; }
        public IDateTime End { get; set; }

        /// <summary>
        /// End minus start while both are set; setting it with a start set moves the end.
        /// </summary>
        public TimeSpan Duration
        {
            get { return Start != null && End != null ? End.Value - Start.Value : _duration; }
            set
            {
                _duration = value;
                if (Start != null)
                {
                    End = new iCalDateTime(Start.Value.Add(value), Start.TZID) { HasTime = Start.HasTime };
                }
            }
        }

        public bool IsAllDay { get; set; }
        public EventStatus Status { get; set; } = EventStatus.Confirmed;
        public IDateTime RecurrenceID { get; set; }
        public IList<IRecurrencePattern> RecurrenceRules { get; set; } = new List<IRecurrencePattern>();
        public IList<IPeriodList> ExceptionDates { get; set; } = new List<IPeriodList>();
        public IList<IAlarm> Alarms { get; } = new List<IAlarm>();
        public IList<IAttendee> Attendees { get; } = new List<IAttendee>();
        public IICalendar Calendar { get; set; }
    }

    /// <summary>
    /// The events of one calendar; an event added here points back at the calendar.
    /// </summary>
    public class EventList : Collection<IEvent>
    {
        private readonly IICalendar _calendar;

        internal EventList(IICalendar calendar)
        {
            _calendar = calendar;
        }

        protected override void InsertItem(int index, IEvent item)
        {
            item.Calendar = _calendar;
            base.InsertItem(index, item);
        }
    }

    public class iCalendar : CalendarComponent, IICalendar
    {
        public iCalendar() : base("VCALENDAR")
        {
            Events = new EventList(this);
        }

        public string Version { get; set; } = "2.0";
        public string Method { get; set; }
        public string ProductID { get; set; } = "-//DDay.iCal stand-in//EN";
        public IList<IEvent> Events { get; }
        public IList<ITimeZone> TimeZones { get; } = new List<ITimeZone>();

        /// <summary>
        /// Makes a component and adds it to this calendar.
        /// </summary>
        public T Create<T>() where T : ICalendarComponent, new()
        {
            var component = new T();
            if (component is IEvent calendarEvent)
            {
                Events.Add(calendarEvent);
            }
            else if (component is ITimeZone timeZone)
            {
                TimeZones.Add(timeZone);
            }
            return component;
        }

        /// <summary>
        /// Every VCALENDAR of the file (one file may hold several); null when the file is missing.
        /// </summary>
        public static IICalendarCollection LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            using (var reader = new StreamReader(path, Encoding.UTF8, true))
            {
                return (IICalendarCollection)new iCalendarSerializer().Deserialize(reader);
            }
        }
    }

    public class iCalendarCollection : List<IICalendar>, IICalendarCollection
    {
    }
}
