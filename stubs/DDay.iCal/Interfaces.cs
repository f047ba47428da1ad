// Stand-in for DDay.iCal (not served): the interfaces the callers hold calendars, events,
// alarms, attendees and recurrence rules by.
using System;
using System.Collections.Generic;

namespace DDay.iCal
{
    public interface ICalendarProperty
    {
        string Name { get; set; }
        object Value { get; set; }
        IDictionary<string, string> Parameters { get; }
    }

    public interface ICalendarPropertyList : IEnumerable<ICalendarProperty>
    {
        int Count { get; }
        bool ContainsKey(string name);
        ICalendarProperty this[string name] { get; }
        void Add(ICalendarProperty property);
    }

    public interface ICalendarComponent
    {
        string Name { get; }
        ICalendarPropertyList Properties { get; }
        void AddProperty(string name, string value);
    }

    public interface IDateTime
    {
        DateTime Value { get; set; }
        DateTime Date { get; }
        string TZID { get; set; }
        bool HasTime { get; set; }
        bool IsUniversalTime { get; }
    }

    public interface IPeriodList : IList<IDateTime>
    {
    }

    public interface IWeekDay
    {
        DayOfWeek DayOfWeek { get; set; }
        int Offset { get; set; }
    }

    public interface IRecurrencePattern
    {
        FrequencyType Frequency { get; set; }
        int Interval { get; set; }
        DateTime Until { get; set; }
        int Count { get; set; }
        IList<IWeekDay> ByDay { get; set; }
        IList<int> ByMonthDay { get; set; }
        IList<int> ByMonth { get; set; }
    }

    public interface ITrigger
    {
        TimeSpan? Duration { get; set; }
        IDateTime DateTime { get; set; }
    }

    public interface IAlarm : ICalendarComponent
    {
        AlarmAction Action { get; set; }
        Trigger Trigger { get; set; }
        string Description { get; set; }
        string Summary { get; set; }
    }

    public interface IAttendee
    {
        Uri Value { get; set; }
        string CommonName { get; set; }
    }

    public interface ITimeZone : ICalendarComponent
    {
        string TZID { get; set; }
    }

    public interface IEvent : ICalendarComponent
    {
        string UID { get; set; }
        string Summary { get; set; }
        string Description { get; set; }
        string Location { get; set; }
        int Sequence { get; set; }
        IDateTime Start { get; set; }
        IDateTime End { get; set; }
        TimeSpan Duration { get; set; }
        bool IsAllDay { get; set; }
        EventStatus Status { get; set; }
        IDateTime RecurrenceID { get; set; }
        IList<IRecurrencePattern> RecurrenceRules { get; set; }
        IList<IPeriodList> ExceptionDates { get; set; }
        IList<IAlarm> Alarms { get; }
        IList<IAttendee> Attendees { get; }
        IICalendar Calendar { get; set; }
    }

    public interface IICalendar : ICalendarComponent
    {
        string Version { get; set; }
        string Method { get; set; }
        string ProductID { get; set; }
        IList<IEvent> Events { get; }
        IList<ITimeZone> TimeZones { get; }
    }

    public interface IICalendarCollection : IList<IICalendar>
    {
    }
}
