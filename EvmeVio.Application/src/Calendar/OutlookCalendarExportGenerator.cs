/*
 * Turns appointments into iCalendar text through the DDay.iCal library, as one calendar for one
 * appointment, one calendar string per appointment, or one calendar holding all of them. Each path
 * builds its events the same way: the method's name, upper-cased, becomes the calendar method, and
 * whether it is Publish sets the sequence, the status and the reminders. Appointments marked as
 * iteration templates get a recurrence rule; for the Custom type a datalayer session is opened,
 * the stored template is fetched through IterationTemplateCacheService, and the session is closed
 * in a finally block. IterationTypeToFrequencyType and its inverse map between the application's
 * iteration types and DDay frequencies.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DDay.iCal;
using DDay.iCal.Serialization.iCalendar;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.CalendarSync;

namespace EvmeVio.Application.Calendar
{
    public static class OutlookCalendarExportGenerator
    {
        /// <summary>
        /// Returns null for a null appointment, otherwise the serialized calendar. Unlike the list
        /// methods, the description here carries only the public notes. The Custom branch also
        /// fills in weekdays and an end date, and falls back to a weekly rule when no stored
        /// template is found.
        /// </summary>
        public static string CreateICal(Appointment appointment, AllowedCalendarMethod method)
        {
            if (appointment == null)
                return null;

            // The enum member name becomes the METHOD property; for example,
            // AllowedCalendarMethod.Publish gives PUBLISH.
            var iCal = new iCalendar { Version = "2.0", Method = Enum.GetName(typeof(AllowedCalendarMethod), method)?.ToUpper() };

            if (iCal == null)
                return null;

            Event item = iCal.Create<Event>();
            item.Summary = appointment.Title;
            item.Start = new iCalDateTime(appointment.ActualBegin);
            // Duration is rebuilt from its total hours, so 1.5 hours gives the same 90 minutes.
            item.Duration = TimeSpan.FromHours(appointment.Duration.TotalHours);
            item.End = new iCalDateTime(appointment.ActualEnd);
            item.Description = appointment.PublicNotes;
            item.IsAllDay = false;
            // The UID ties exports of one appointment together. A Publish export has sequence 0
            // and status Confirmed; any other method has sequence 1 and status Cancelled, so the
            // later message supersedes the first for the same UID.
            item.UID = appointment.AppointmentId;
            item.Sequence = method == AllowedCalendarMethod.Publish ? 0 : 1;
            item.Status = method == AllowedCalendarMethod.Publish ? EventStatus.Confirmed : EventStatus.Cancelled;

            if (method == AllowedCalendarMethod.Publish)
            {
                // Reminders are added only for Publish: one display alarm two hours before the
                // start, TimeSpan(-2,0,0), and one a day before, TimeSpan(-1,0,0,0).
                item.Alarms.Add(new Alarm { Trigger = new Trigger(new TimeSpan(-2, 0, 0)), Action = AlarmAction.Display, Description = "Reminder" });
                item.Alarms.Add(new Alarm { Trigger = new Trigger(new TimeSpan(-1, 0, 0, 0)), Action = AlarmAction.Display, Description = "Reminder" });
            }

            if (appointment.IsIterationTemplate)
            {
                if (item.RecurrenceRules == null)
                    item.RecurrenceRules = new List<IRecurrencePattern>();

                // Fixed types add a bare rule with the default interval of one and no end. Types
                // without a case, including None, add no rule.
                switch (appointment.IterationType)
                {
                    case IterationType.Daily:
                        item.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Daily));
                        break;
                    case IterationType.Weekly:
                        item.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Weekly));
                        break;
                    case IterationType.Monthly:
                        item.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Monthly));
                        break;
                    case IterationType.Yearly:
                        item.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Yearly));
                        break;
                    case IterationType.Custom:
                        // The lookup below needs this session key. Closing it in finally releases
                        // the session even when the lookup throws.
                        int count = EvmeVioApplication.Instance.Datalayer.OpenSession();
                        try
                        {
                            var customIterationTemplate = IterationTemplateCacheService.Instance.GetCustomIterationTemplate(appointment.CustomIterationTemplateId, appointment, count);

                            // Without a stored template, the rule falls back to weekly with the
                            // Every sequence.
                            if (customIterationTemplate == null)
                            {
                                customIterationTemplate = new CustomIterationTemplate
                                {
                                    IterationType = IterationType.Weekly,
                                    IterationSequence = IterationSequence.Every
                                };
                            }
                            // The template's iteration type picks the frequency; a stored type of
                            // Custom maps to Daily. The sequence's integer value becomes the
                            // interval, so a value of 2 on a weekly template repeats every second
                            // week.
                            var rp = new RecurrencePattern(IterationTypeToFrequencyType(customIterationTemplate.IterationType), (int)customIterationTemplate.IterationSequence);

                            // BYDAY is set only when weekdays are given; with none, the recurrence
                            // days follow the event's start date.
                            if (customIterationTemplate?.DaysOfWeek?.Count() > 0)
                            {
                                rp.ByDay = DayOfWeekToIWeekDayList(customIterationTemplate.DaysOfWeek);
                            }

                            // End dates in the year 2000 or earlier leave the rule open-ended; for
                            // example, a date with year 1 adds no UNTIL, while later dates become
                            // UNTIL.
                            if (customIterationTemplate.EndDate.Year > 2000)
                                rp.Until = customIterationTemplate.EndDate;

                            item.RecurrenceRules.Add(rp);
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            EvmeVioApplication.Instance.Datalayer.CloseSession(count);
                        }
                        break;
                }
            }

            return new iCalendarSerializer().SerializeToString(iCal);
        }

        /// <summary>
        /// Each day becomes a WeekDay with only DayOfWeek set, meaning every such weekday in the
        /// period. Input order and duplicates are kept, and an empty input gives an empty list.
        /// </summary>
        private static IList<IWeekDay> DayOfWeekToIWeekDayList(IEnumerable<DayOfWeek> daysOfWeek)
        {
            var iWeekDayList = new List<IWeekDay>();
            foreach (var dayOfWeek in daysOfWeek)
            {
                switch (dayOfWeek)
                {
                    case DayOfWeek.Monday:
                        iWeekDayList.Add(new WeekDay { DayOfWeek = DayOfWeek.Monday });
                        break;
                    case DayOfWeek.Tuesday:
                        iWeekDayList.Add(new WeekDay { DayOfWeek = DayOfWeek.Tuesday });
                        break;
                    case DayOfWeek.Wednesday:
                        iWeekDayList.Add(new WeekDay { DayOfWeek = DayOfWeek.Wednesday });
                        break;
                    case DayOfWeek.Thursday:
                        iWeekDayList.Add(new WeekDay { DayOfWeek = DayOfWeek.Thursday });
                        break;
                    case DayOfWeek.Friday:
                        iWeekDayList.Add(new WeekDay { DayOfWeek = DayOfWeek.Friday });
                        break;
                    case DayOfWeek.Saturday:
                        iWeekDayList.Add(new WeekDay { DayOfWeek = DayOfWeek.Saturday });
                        break;
                    case DayOfWeek.Sunday:
                        iWeekDayList.Add(new WeekDay { DayOfWeek = DayOfWeek.Sunday });
                        break;
                }
            }

            return iWeekDayList;
        }

        /// <summary>
        /// Builds a separate calendar per appointment and returns the serialized strings in input
        /// order; an empty list gives an empty result. Descriptions join the note and the public
        /// notes through ApplicationHelperTools.JoinAppointmentNotes.
        /// </summary>
        public static List<string> CreateMultipleSingleAppointmentICals(List<Appointment> bookedAppointments, AllowedCalendarMethod method)
        {
            var icsList = new List<string>();
            foreach (var bookedAppointment in bookedAppointments)
            {
                var iCal = new iCalendar();
                iCal.Version = "2.0";
                iCal.Method = Enum.GetName(typeof(AllowedCalendarMethod), method).ToUpper();
                Event item = iCal.Create<Event>();
                item.Summary = bookedAppointment.Title;
                item.Start = new iCalDateTime(bookedAppointment.ActualBegin);
                item.Duration = TimeSpan.FromHours(bookedAppointment.Duration.TotalHours);
                item.End = new iCalDateTime(bookedAppointment.ActualEnd);
                item.Description = ApplicationHelperTools.JoinAppointmentNotes(bookedAppointment.Note, bookedAppointment.PublicNotes);
                item.IsAllDay = false;
                item.UID = bookedAppointment.AppointmentId;
                item.Sequence = method == AllowedCalendarMethod.Publish ? 0 : 1;
                item.Status = method == AllowedCalendarMethod.Publish ? EventStatus.Confirmed : EventStatus.Cancelled;
                if (method == AllowedCalendarMethod.Publish)
                {
                    item.Alarms.Add(new Alarm { Trigger = new Trigger(new TimeSpan(-2, 0, 0)), Action = AlarmAction.Display, Description = "Reminder" });
                    item.Alarms.Add(new Alarm { Trigger = new Trigger(new TimeSpan(-1, 0, 0, 0)), Action = AlarmAction.Display, Description = "Reminder" });
                }

                if (bookedAppointment.IsIterationTemplate)
                {
                    switch (bookedAppointment.IterationType)
                    {
                        case IterationType.Daily:
                            item.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Daily));
                            break;
                        case IterationType.Weekly:
                            item.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Weekly));
                            break;
                        case IterationType.Monthly:
                            item.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Monthly));
                            break;
                        case IterationType.Yearly:
                            item.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Yearly));
                            break;
                        // In this method a Custom rule carries only frequency and interval, with
                        // no weekdays and no end date. No rule is added at all when the stored
                        // template is missing.
                        case IterationType.Custom:
                            var count = EvmeVioApplication.Instance.Datalayer.OpenSession();
                            try
                            {
                                var customIterationTemplate = IterationTemplateCacheService.Instance.GetCustomIterationTemplate(bookedAppointment.CustomIterationTemplateId, bookedAppointment, count);
                                if (customIterationTemplate != null)
                                    item.RecurrenceRules.Add(new RecurrencePattern(IterationTypeToFrequencyType(customIterationTemplate.IterationType), (int)customIterationTemplate.IterationSequence));
                            }
                            catch
                            {
                                throw;
                            }
                            finally
                            {
                                EvmeVioApplication.Instance.Datalayer.CloseSession(count);
                            }
                            break;
                    }
                }

                icsList.Add(new iCalendarSerializer().SerializeToString(iCal));
            }
            return icsList;
        }

        /// <summary>
        /// Puts every appointment as an event into one calendar and serializes it once; an empty
        /// list yields a calendar with no events. X-WR-RELCALID labels the calendar with a fixed
        /// identifier.
        /// </summary>
        public static String CreateMultiAppointmentICal(List<Appointment> bookedAppointments, AllowedCalendarMethod method)
        {
            var iCal = new iCalendar();
            iCal.Version = "2.0";
            iCal.Method = Enum.GetName(typeof(AllowedCalendarMethod), method).ToUpper();
            iCal.AddProperty("X-WR-RELCALID", "practice.calendar");

            foreach (var bookedAppointment in bookedAppointments)
            {
                Event item = iCal.Create<Event>();
                item.Summary = bookedAppointment.Title;
                item.Start = new iCalDateTime(bookedAppointment.ActualBegin);
                item.Duration = TimeSpan.FromHours(bookedAppointment.Duration.TotalHours);
                item.End = new iCalDateTime(bookedAppointment.ActualEnd);
                item.Description = ApplicationHelperTools.JoinAppointmentNotes(bookedAppointment.Note, bookedAppointment.PublicNotes);
                item.IsAllDay = false;
                item.UID = bookedAppointment.AppointmentId;
                item.Sequence = method == AllowedCalendarMethod.Publish ? 0 : 1;
                item.Status = method == AllowedCalendarMethod.Publish ? EventStatus.Confirmed : EventStatus.Cancelled;
                if (method == AllowedCalendarMethod.Publish)
                {
                    item.Alarms.Add(new Alarm { Trigger = new Trigger(new TimeSpan(-2, 0, 0)), Action = AlarmAction.Display, Description = "Reminder" });
                    item.Alarms.Add(new Alarm { Trigger = new Trigger(new TimeSpan(-1, 0, 0, 0)), Action = AlarmAction.Display, Description = "Reminder" });
                }

                if (bookedAppointment.IsIterationTemplate)
                {
                    switch (bookedAppointment.IterationType)
                    {
                        case IterationType.Daily:
                            item.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Daily));
                            break;
                        case IterationType.Weekly:
                            item.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Weekly));
                            break;
                        case IterationType.Monthly:
                            item.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Monthly));
                            break;
                        case IterationType.Yearly:
                            item.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Yearly));
                            break;
                        // As in the per-appointment method, the Custom rule here has only
                        // frequency and interval, and is skipped when no template is found.
                        case IterationType.Custom:
                            var count = EvmeVioApplication.Instance.Datalayer.OpenSession();
                            try
                            {
                                var customIterationTemplate = IterationTemplateCacheService.Instance.GetCustomIterationTemplate(bookedAppointment.CustomIterationTemplateId, bookedAppointment, count);
                                if (customIterationTemplate != null)
                                    item.RecurrenceRules.Add(new RecurrencePattern(IterationTypeToFrequencyType(customIterationTemplate.IterationType), (int)customIterationTemplate.IterationSequence));
                            }
                            catch
                            {
                                throw;
                            }
                            finally
                            {
                                EvmeVioApplication.Instance.Datalayer.CloseSession(count);
                            }
                            break;
                    }
                }
            }

            return new iCalendarSerializer().SerializeToString(iCal);
        }

        /// <summary>
        /// Frequencies without an iteration counterpart, such as Hourly, fall back to Daily.
        /// </summary>
        public static IterationType FrequencyTypeToIterationType(FrequencyType fType)
        {
            switch (fType)
            {
                case FrequencyType.Daily:
                    return IterationType.Daily;
                case FrequencyType.Weekly:
                    return IterationType.Weekly;
                case FrequencyType.Monthly:
                    return IterationType.Monthly;
                case FrequencyType.Yearly:
                    return IterationType.Yearly;
                case FrequencyType.None:
                    return IterationType.None;                
                default:
                    return IterationType.Daily;
            }
        }

        /// <summary>
        /// IterationType.Custom, and any other type not listed, falls back to Daily. The Custom
        /// export branches get this when a stored template itself has type Custom.
        /// </summary>
        public static FrequencyType IterationTypeToFrequencyType(IterationType iType)
        {
            switch (iType)
            {
                case IterationType.Daily:
                    return FrequencyType.Daily;
                case IterationType.Weekly:
                    return FrequencyType.Weekly;
                case IterationType.Monthly:
                    return FrequencyType.Monthly;
                case IterationType.Yearly:
                    return FrequencyType.Yearly;
                case IterationType.None:
                    return FrequencyType.None;
                default:
                    return FrequencyType.Daily;
            }
        }
        
        /// <summary>
        /// Reads the first template row whose IterationTemplateId matches, or null when none does.
        /// Single quotes in the id are doubled for the SQL literal, so a'b becomes 'a''b'. The
        /// caller opens and closes the session.
        /// </summary>
        public static CustomIterationTemplate LoadCustomIterationTemplate(string iterationTemplateId,
            int sessionId)
        {
            string where = "IterationTemplateId = '" + iterationTemplateId?.Replace("'", "''") + "'";
            return
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(CustomIterationTemplate),
                    filter: where).Cast<CustomIterationTemplate>().FirstOrDefault();
        }

        private static CustomIterationTemplate CreateNewIterationTemplate(IEvent iEvent)
        {
            return new CustomIterationTemplate { IterationTemplateId = Guid.NewGuid().ToString() };
        }
    }
}
