// Stand-in for DDay.iCal (not served): writes calendars, events and alarms as iCalendar text and
// reads such text back into calendars.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace DDay.iCal.Serialization.iCalendar
{
    public class iCalendarSerializer
    {
        /// <summary>
        /// A calendar gives a whole VCALENDAR, an event a VEVENT block, an alarm a VALARM block;
        /// every line ends with CRLF.
        /// </summary>
        public string SerializeToString(object obj)
        {
            RawComponent raw;
            if (obj is IICalendar calendar) raw = ComponentMapper.FromCalendar(calendar);
            else if (obj is IEvent calendarEvent) raw = ComponentMapper.FromEvent(calendarEvent);
            else if (obj is IAlarm alarm) raw = ComponentMapper.FromAlarm(alarm);
            else throw new ArgumentException("Cannot serialize " + (obj == null ? "null" : obj.GetType().FullName));
            var output = new StringBuilder();
            raw.Write(output);
            return output.ToString();
        }

        /// <summary>
        /// Returns an iCalendarCollection holding every VCALENDAR of the text.
        /// </summary>
        public object Deserialize(TextReader reader)
        {
            var result = new iCalendarCollection();
            foreach (var raw in RawComponent.Read(reader).Where(c => c.Name == "VCALENDAR"))
            {
                result.Add(ComponentMapper.ToCalendar(raw));
            }
            return result;
        }
    }

    internal static class ComponentMapper
    {
        public static RawComponent FromCalendar(IICalendar calendar)
        {
            var raw = new RawComponent("VCALENDAR");
            raw.Lines.Add(new ContentLine("VERSION", calendar.Version ?? "2.0"));
            raw.Lines.Add(new ContentLine("PRODID", calendar.ProductID ?? "-//DDay.iCal stand-in//EN"));
            if (!string.IsNullOrEmpty(calendar.Method)) raw.Lines.Add(new ContentLine("METHOD", calendar.Method));
            AddProperties(raw, calendar);
            foreach (var timeZone in calendar.TimeZones)
            {
                raw.Children.Add(FromOther(timeZone, new ContentLine("TZID", timeZone.TZID)));
            }
            foreach (var calendarEvent in calendar.Events)
            {
                raw.Children.Add(FromEvent(calendarEvent));
            }
            if (calendar is CalendarComponent component) raw.Children.AddRange(component.OtherComponents);
            return raw;
        }

        public static RawComponent FromEvent(IEvent e)
        {
            var raw = new RawComponent("VEVENT");
            raw.Lines.Add(new ContentLine("UID", e.UID ?? string.Empty));
            // DTSTAMP is always the time of writing, and reading skips it. DDay.iCal events keep
            // their own DTSTAMP value through both directions.
            raw.Lines.Add(new ContentLine("DTSTAMP", DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture)));
            if (e.Start != null) raw.Lines.Add(DateTimeText.Write("DTSTART", AllDay(e.Start, e.IsAllDay)));
            if (e.End != null) raw.Lines.Add(DateTimeText.Write("DTEND", AllDay(e.End, e.IsAllDay)));
            else if (e.Duration != TimeSpan.Zero) raw.Lines.Add(new ContentLine("DURATION", DurationText.Write(e.Duration)));
            if (e.Summary != null) raw.Lines.Add(new ContentLine("SUMMARY", ContentLine.EscapeText(e.Summary)));
            if (!string.IsNullOrEmpty(e.Description)) raw.Lines.Add(new ContentLine("DESCRIPTION", ContentLine.EscapeText(e.Description)));
            if (!string.IsNullOrEmpty(e.Location)) raw.Lines.Add(new ContentLine("LOCATION", ContentLine.EscapeText(e.Location)));
            raw.Lines.Add(new ContentLine("SEQUENCE", e.Sequence.ToString(CultureInfo.InvariantCulture)));
            raw.Lines.Add(new ContentLine("STATUS", e.Status.ToString().ToUpperInvariant()));
            if (e.RecurrenceID != null) raw.Lines.Add(DateTimeText.Write("RECURRENCE-ID", e.RecurrenceID));
            if (e.RecurrenceRules != null)
            {
                foreach (var rule in e.RecurrenceRules) raw.Lines.Add(new ContentLine("RRULE", RecurrenceRuleText.Write(rule)));
            }
            if (e.ExceptionDates != null)
            {
                foreach (var dates in e.ExceptionDates.Where(d => d.Count > 0))
                {
                    var line = DateTimeText.Write("EXDATE", dates[0]);
                    line.Value = string.Join(",", dates.Select(d => DateTimeText.Write("EXDATE", d).Value));
                    raw.Lines.Add(line);
                }
            }
            foreach (var attendee in e.Attendees)
            {
                var line = new ContentLine("ATTENDEE", attendee.Value?.OriginalString ?? string.Empty);
                if (attendee is Attendee known)
                {
                    foreach (var parameter in known.Parameters) line.Parameters[parameter.Key] = parameter.Value;
                }
                if (!string.IsNullOrEmpty(attendee.CommonName)) line.Parameters["CN"] = attendee.CommonName;
                raw.Lines.Add(line);
            }
            AddProperties(raw, e);
            foreach (var alarm in e.Alarms) raw.Children.Add(FromAlarm(alarm));
            if (e is CalendarComponent component) raw.Children.AddRange(component.OtherComponents);
            return raw;
        }

        public static RawComponent FromAlarm(IAlarm alarm)
        {
            var raw = new RawComponent("VALARM");
            raw.Lines.Add(new ContentLine("ACTION", alarm.Action.ToString().ToUpperInvariant()));
            if (alarm.Trigger?.Duration != null) raw.Lines.Add(new ContentLine("TRIGGER", DurationText.Write(alarm.Trigger.Duration.Value)));
            else if (alarm.Trigger?.DateTime != null)
            {
                var line = DateTimeText.Write("TRIGGER", alarm.Trigger.DateTime);
                line.Parameters["VALUE"] = "DATE-TIME";
                raw.Lines.Add(line);
            }
            if (alarm.Description != null) raw.Lines.Add(new ContentLine("DESCRIPTION", ContentLine.EscapeText(alarm.Description)));
            if (alarm.Summary != null) raw.Lines.Add(new ContentLine("SUMMARY", ContentLine.EscapeText(alarm.Summary)));
            AddProperties(raw, alarm);
            return raw;
        }

        private static RawComponent FromOther(ICalendarComponent component, ContentLine first)
        {
            var raw = new RawComponent(component.Name);
            raw.Lines.Add(first);
            AddProperties(raw, component);
            if (component is CalendarComponent known) raw.Children.AddRange(known.OtherComponents);
            return raw;
        }

        private static IDateTime AllDay(IDateTime value, bool isAllDay)
        {
            return isAllDay && value.HasTime ? new iCalDateTime(value.Value.Date, value.TZID) { HasTime = false } : value;
        }

        private static void AddProperties(RawComponent raw, ICalendarComponent component)
        {
            foreach (var property in component.Properties)
            {
                var line = new ContentLine(property.Name, Convert.ToString(property.Value, CultureInfo.InvariantCulture));
                foreach (var parameter in property.Parameters) line.Parameters[parameter.Key] = parameter.Value;
                raw.Lines.Add(line);
            }
        }

        public static DDay.iCal.iCalendar ToCalendar(RawComponent raw)
        {
            var calendar = new DDay.iCal.iCalendar();
            foreach (var line in raw.Lines)
            {
                switch (line.Name)
                {
                    case "VERSION": calendar.Version = line.Value; break;
                    case "PRODID": calendar.ProductID = line.Value; break;
                    case "METHOD": calendar.Method = line.Value; break;
                    default: AddProperty(calendar, line); break;
                }
            }
            foreach (var child in raw.Children)
            {
                switch (child.Name)
                {
                    case "VEVENT":
                        calendar.Events.Add(ToEvent(child));
                        break;
                    case "VTIMEZONE":
                        var timeZone = new iCalTimeZone();
                        foreach (var line in child.Lines)
                        {
                            if (line.Name == "TZID") timeZone.TZID = line.Value;
                            else AddProperty(timeZone, line);
                        }
                        timeZone.OtherComponents.AddRange(child.Children);
                        calendar.TimeZones.Add(timeZone);
                        break;
                    default:
                        calendar.OtherComponents.Add(child);
                        break;
                }
            }
            return calendar;
        }

        public static Event ToEvent(RawComponent raw)
        {
            var e = new Event();
            TimeSpan? duration = null;
            foreach (var line in raw.Lines)
            {
                switch (line.Name)
                {
                    case "UID": e.UID = line.Value; break;
                    case "DTSTAMP": break;
                    case "DTSTART":
                        e.Start = DateTimeText.Read(line);
                        e.IsAllDay = !e.Start.HasTime;
                        break;
                    case "DTEND": e.End = DateTimeText.Read(line); break;
                    case "DURATION": duration = DurationText.Read(line.Value); break;
                    case "SUMMARY": e.Summary = ContentLine.UnescapeText(line.Value); break;
                    case "DESCRIPTION": e.Description = ContentLine.UnescapeText(line.Value); break;
                    case "LOCATION": e.Location = ContentLine.UnescapeText(line.Value); break;
                    case "SEQUENCE":
                        int sequence;
                        if (int.TryParse(line.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out sequence)) e.Sequence = sequence;
                        break;
                    case "STATUS":
                        EventStatus status;
                        if (Enum.TryParse(line.Value.Trim(), true, out status)) e.Status = status;
                        break;
                    case "RECURRENCE-ID": e.RecurrenceID = DateTimeText.Read(line); break;
                    case "RRULE": e.RecurrenceRules.Add(new RecurrencePattern(line.Value)); break;
                    case "EXDATE":
                        var dates = new PeriodList();
                        foreach (var value in line.Value.Split(','))
                        {
                            var single = new ContentLine(line.Name, value) { Parameters = line.Parameters };
                            dates.Add(DateTimeText.Read(single));
                        }
                        e.ExceptionDates.Add(dates);
                        break;
                    case "ATTENDEE":
                        var attendee = new Attendee { CommonName = line.Parameter("CN") };
                        Uri address;
                        if (Uri.TryCreate(line.Value.Trim(), UriKind.Absolute, out address)) attendee.Value = address;
                        foreach (var parameter in line.Parameters.Where(p => !string.Equals(p.Key, "CN", StringComparison.OrdinalIgnoreCase)))
                        {
                            attendee.Parameters[parameter.Key] = parameter.Value;
                        }
                        e.Attendees.Add(attendee);
                        break;
                    default: AddProperty(e, line); break;
                }
            }
            if (e.End == null && e.Start != null)
            {
                // Without DTEND the end follows from DURATION, or a date-only event lasts one day.
                var length = duration ?? (e.Start.HasTime ? TimeSpan.Zero : TimeSpan.FromDays(1));
                e.End = new iCalDateTime(e.Start.Value.Add(length), e.Start.TZID) { HasTime = e.Start.HasTime };
            }
            foreach (var child in raw.Children)
            {
                if (child.Name == "VALARM") e.Alarms.Add(ToAlarm(child));
                else e.OtherComponents.Add(child);
            }
            return e;
        }

        public static Alarm ToAlarm(RawComponent raw)
        {
            var alarm = new Alarm();
            foreach (var line in raw.Lines)
            {
                switch (line.Name)
                {
                    case "ACTION":
                        AlarmAction action;
                        if (Enum.TryParse(line.Value.Trim(), true, out action)) alarm.Action = action;
                        break;
                    case "TRIGGER":
                        alarm.Trigger = string.Equals(line.Parameter("VALUE"), "DATE-TIME", StringComparison.OrdinalIgnoreCase)
                            ? new Trigger { DateTime = DateTimeText.Read(line) }
                            : new Trigger(DurationText.Read(line.Value));
                        break;
                    case "DESCRIPTION": alarm.Description = ContentLine.UnescapeText(line.Value); break;
                    case "SUMMARY": alarm.Summary = ContentLine.UnescapeText(line.Value); break;
                    default: AddProperty(alarm, line); break;
                }
            }
            return alarm;
        }

        private static void AddProperty(ICalendarComponent component, ContentLine line)
        {
            var property = new CalendarProperty(line.Name, line.Value);
            foreach (var parameter in line.Parameters) property.Parameters[parameter.Key] = parameter.Value;
            component.Properties.Add(property);
        }
    }
}
