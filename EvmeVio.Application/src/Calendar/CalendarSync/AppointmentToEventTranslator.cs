/*
 * Turns application appointments into DDay.iCal events and adds them to the iCalendar held in the
 * Calendar property. A plain appointment becomes one event. For a series, the template becomes a
 * master event with an RRULE built by SetRecurrenceRule, and each instance becomes its own event.
 * CreateIEvent builds every event the same way: times in the calendar's first time zone, joined
 * notes, exception dates, alarms, X- properties and attendees. Calendar must hold an iCalendar
 * before TranslateSimpleAppointment or either iteration method runs, because they add to it
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DDay.iCal;
using log4net;
using EvmeVio.Application.Calendar.Repositories;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Application.DataObjects;
using Newtonsoft.Json;

namespace EvmeVio.Application.Calendar.CalendarSync
{
    internal class AppointmentToEventTranslator
    {
        private SyncConfiguration Configuration => AppointmentTranslator.Configuration;
        private iCalendar Calendar { get; set; }

        private readonly IterationService _iterationService = new IterationService();

        /// <summary>
        /// Handles the template itself: it looks up every instance by the template's id, then emits
        /// the master event followed by one event per instance.
        /// </summary>
        private void TranslateIterationTemplate(Appointment appointment, int sessionId)
        {
            var iterationInstances = _iterationService.GetIterationInstances(appointment.AppointmentId);

            CreateRecurringEvent(Calendar, appointment, iterationInstances, _iterationService, sessionId);
        }

        /// <summary>
        /// Handles a changed instance by rebuilding the whole series from its template, with the
        /// stored copy of this instance swapped for the one passed in, so its in-memory edits reach
        /// the output. If the template id resolves to null, nothing is added to the calendar.
        /// </summary>
        private void TranslateIterationInstance(Appointment appointment, int sessionId)
        {
            var iterationTemplate = AppointmentService.GetAppointment(appointment.IterationTemplateId);
            if (iterationTemplate == null)
            {
                return;
            }

            var iterationInstances = _iterationService.GetIterationInstances(iterationTemplate.AppointmentId).ToList();

            // Replaces rather than updates: the stored instance is removed and the passed
            // appointment is appended, so the list order changes but the id still appears once.
            if (iterationInstances.Any(a => a.AppointmentId == appointment.AppointmentId))
            {
                var reccurence = iterationInstances.First(a => a.AppointmentId == appointment.AppointmentId);
                iterationInstances.Remove(reccurence);
                iterationInstances.Add(appointment);
            }
            // Covers an instance that is not in the stored list yet. After the swap above this
            // check is false, so the appointment is not added twice.
            if (iterationInstances.All(i => i.AppointmentId != appointment.AppointmentId))
            {
                iterationInstances.Add(appointment);
            }

            CreateRecurringEvent(Calendar, iterationTemplate, iterationInstances, _iterationService, sessionId);
        }

        private static void CreateRecurringEvent(iCalendar calendar, Appointment iterationTemplate, IEnumerable<Appointment> instances, IterationService iterationService, int sessionId)
        {
            // The master event goes in first, then the instances, each built by CreateIEvent.
            // Instances whose IterationTemplateId is set get a RECURRENCE-ID there.
            var iEvent = CreateIEvent(iterationTemplate, calendar);
            SetRecurrenceRule(iEvent, iterationTemplate, iterationService, sessionId);
            calendar.Events.Add(iEvent);

            foreach (var instance in instances)
            {
                var iEventInstance = CreateIEvent(instance, calendar);
                calendar.Events.Add(iEventInstance);
            }
        }

        /// <summary>
        /// Simple iteration types map to a bare FREQ pattern. Custom looks up the cached template
        /// by CustomIterationTemplateId and fills one pattern through the matching Create*Rule
        /// helper. With no id, or a null template, no rule is added here. A template type outside
        /// the four still adds a pattern holding only its defaults.
        /// </summary>
        internal static void SetRecurrenceRule(IEvent iEvent, Appointment result, IterationService iterationService, int sessionId)
        {
            switch (result.IterationType)
            {
                case IterationType.Daily:
                    iEvent.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Daily));
                    break;
                case IterationType.Weekly:
                    iEvent.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Weekly));
                    break;
                case IterationType.Monthly:
                    iEvent.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Monthly));
                    break;
                case IterationType.Yearly:
                    iEvent.RecurrenceRules.Add(new RecurrencePattern(FrequencyType.Yearly));
                    break;
                case IterationType.Custom:
                    if (!string.IsNullOrEmpty(result.CustomIterationTemplateId))
                    {
                        var customTemplate = IterationTemplateCacheService.Instance.GetCustomIterationTemplate(result.CustomIterationTemplateId, result, sessionId);
                        if (customTemplate != null)
                        {
                            var rule = new RecurrencePattern();
                            if (customTemplate.IterationType == IterationType.Daily)
                            {
                                CreateCustomeDailyRule(rule, customTemplate);
                            }
                            if (customTemplate.IterationType == IterationType.Weekly)
                            {
                                CreateCustomWeeklyRule(rule, customTemplate);
                            }
                            if (customTemplate.IterationType == IterationType.Monthly)
                            {
                                CreateCustomMonthlyRule(rule, customTemplate);
                            }
                            if (customTemplate.IterationType == IterationType.Yearly)
                            {
                                CreateCustomYearlyRule(rule, customTemplate);
                            }

                            iEvent.RecurrenceRules.Add(rule);
                        }
                    }
                    break;
            }

            // A DateTime.MinValue date counts as no end. If an end is set but no rule was added
            // above, an empty pattern is created just to carry UNTIL, and UNTIL is only set on the
            // first rule.
            if (result.IterationEnd.Date != DateTime.MinValue)
            {
                if (iEvent.RecurrenceRules.Count == 0)
                {
                    iEvent.RecurrenceRules.Add(new RecurrencePattern());
                }
                iEvent.RecurrenceRules.First().Until = result.IterationEnd;
            }
        }

        /// <summary>
        /// Interruption becomes INTERVAL, and each listed weekday becomes a BYDAY entry without an
        /// offset. CreateDailyIteration in EventToAppointmentTranslator reads this back and stores
        /// Interruption 0 whenever weekdays are present.
        /// </summary>
        private static void CreateCustomeDailyRule(RecurrencePattern rule, CustomIterationTemplate customTemplate)
        {
            rule.Frequency = FrequencyType.Daily;
            foreach (var day in customTemplate.DaysOfWeek)
            {
                rule.ByDay.Add(new WeekDay(day));
            }
            rule.Interval = customTemplate.Interruption;
        }

        /// <summary>
        /// Interval comes from Interruption. A Month of 0 or less means no BYMONTH. With
        /// UseSequence every weekday gets the same offset, such as the 2nd Tuesday.
        /// </summary>
        private static void CreateCustomYearlyRule(RecurrencePattern rule, CustomIterationTemplate customTemplate)
        {
            rule.Frequency = FrequencyType.Yearly;
            rule.Interval = customTemplate.Interruption;
            if (customTemplate.Month > 0)
            {
                rule.ByMonth.Add(customTemplate.Month);
            }
            foreach (var day in customTemplate.Days)
            {
                rule.ByMonthDay.Add(day);
            }
            foreach (var day in customTemplate.DaysOfWeek)
            {
                rule.ByDay.Add(customTemplate.UseSequence ? new WeekDay(day, customTemplate.IterationSequenceValue) : new WeekDay(day));
            }
        }

        /// <summary>
        /// Each entry in Days becomes BYMONTHDAY, and each weekday becomes BYDAY, using
        /// IterationSequenceValue as offset when UseSequence is set. Example: UseSequence with
        /// value 2 and DaysOfWeek Tuesday gives BYDAY=2TU.
        /// </summary>
        private static void CreateCustomMonthlyRule(RecurrencePattern rule, CustomIterationTemplate customTemplate)
        {
            rule.Frequency = FrequencyType.Monthly;
            foreach (var day in customTemplate.Days)
            {
                rule.ByMonthDay.Add(day);
            }
            rule.Interval = customTemplate.Interruption;
            foreach (var day in customTemplate.DaysOfWeek)
            {
                rule.ByDay.Add(customTemplate.UseSequence ? new WeekDay(day, customTemplate.IterationSequenceValue) : new WeekDay(day));
            }
        }

        /// <summary>
        /// Sets FREQ=WEEKLY, one BYDAY per listed weekday and INTERVAL from Interruption. Example:
        /// Monday and Thursday with Interruption 2 gives those two days every second week.
        /// </summary>
        private static void CreateCustomWeeklyRule(RecurrencePattern rule, CustomIterationTemplate customTemplate)
        {
            rule.Frequency = FrequencyType.Weekly;
            foreach (var day in customTemplate.DaysOfWeek)
            {
                rule.ByDay.Add(new WeekDay(day));
            }
            rule.Interval = customTemplate.Interruption;
        }

        /// <summary>
        /// A non-recurring appointment becomes one event, added straight to Calendar.
        /// </summary>
        private void TranslateSimpleAppointment(Appointment appointment)
        {
            var iEvent = CreateIEvent(appointment, Calendar);
            Calendar.Events.Add(iEvent);
        }

        /// <summary>
        /// Builds one event and returns it, and the caller adds it to a calendar. Start and End
        /// take the TZID of the calendar's first time zone, or a null zone id when the calendar has
        /// none. Sequence is fixed at 1.
        /// </summary>
        private static DDay.iCal.IEvent CreateIEvent(Appointment appointment, iCalendar calendar)
        {
            var iEvent = new Event
            {
                UID = appointment.ExternalId,
                Summary = appointment.Title,
                Description = ApplicationHelperTools.JoinAppointmentNotes(appointment.Note, appointment.PublicNotes),
                Sequence = 1,
                Start = new iCalDateTime(appointment.Begin, calendar.TimeZones.FirstOrDefault()?.TZID),
                End = new iCalDateTime(appointment.End, calendar.TimeZones.FirstOrDefault()?.TZID)
            };

            // Runs after the initializer because it may overwrite Summary with a title that lists
            // customer names.
            UpdateExternalTitle(appointment, iEvent);

            // An instance points back at its original slot through RECURRENCE-ID.
            if (!string.IsNullOrEmpty(appointment.IterationTemplateId))
            {
                iEvent.RecurrenceID = new iCalDateTime(appointment.OrignalIterationDate);
                TruncateRecurrenceIdFromExternalId(appointment, iEvent);
            }

            TranslateIterationExceptionDates(appointment, iEvent);
            TranslateAlarms(appointment, iEvent);
            AddEventProperties(appointment, iEvent);
            AddAttendees(appointment, iEvent);

            return iEvent;
        }

        /// <summary>
        /// Acts only when there are participants. Summary becomes the title plus the customer
        /// names, and both versions are kept as X- properties, which TranslateProperties in the
        /// reverse translator skips. Example: title Checkup with two loaded customers gives
        /// 'Checkup - GivenName1 Name1, GivenName2 Name2'. Participants without a loaded Customer
        /// are left out, so if none has one the title ends in ' - '.
        /// </summary>
        private static void UpdateExternalTitle(Appointment appointment, Event iEvent)
        {
            if (iEvent != null && appointment.Participants != null && appointment.Participants.Count > 0)
            {
                var customerNames = appointment.Participants.Where(p => p.Customer != null).Select(p => p.Customer.GivenName + " " + p.Customer.Name).ToArray();
                var originalTitle = appointment.Title ?? string.Empty;
                var externalTitle = originalTitle + " - " + string.Join(", ", customerNames);
                iEvent.AddProperty(AppointmentTranslator.OriginalTitleKey, originalTitle);
                iEvent.AddProperty(AppointmentTranslator.ExternalTitleKey, externalTitle);
                iEvent.Summary = externalTitle;
            }
        }

        private static void TranslateAlarms(Appointment appointment, Event iEvent)
        {
            foreach (var alarm in appointment.Alarms)
            {
                iEvent.Alarms.Add(alarm);
            }
        }

        /// <summary>
        /// Each date gets its own PeriodList, so each becomes a separate entry in ExceptionDates.
        /// </summary>
        private static void TranslateIterationExceptionDates(Appointment appointment, Event iEvent)
        {
            foreach (var exDate in appointment.IterationExceptionDates)
            {
                var pList = new PeriodList { new iCalDateTime(exDate) };
                iEvent.ExceptionDates.Add(pList);
            }
        }

        /// <summary>
        /// When the external id contains an underscore, only the text before the first underscore
        /// becomes the UID. For example, 'abc_123' gives 'abc', so ids that differ only after the
        /// underscore share one UID.
        /// </summary>
        private static void TruncateRecurrenceIdFromExternalId(Appointment appointment, Event iEvent)
        {
            if (!string.IsNullOrEmpty(appointment.ExternalId) && appointment.ExternalId.Contains("_"))
            {
                var parts = appointment.ExternalId.Split("_".ToCharArray());
                iEvent.UID = parts[0];
            }
        }

        /// <summary>
        /// Writes the app's own ids as X- properties, then replays ExternalProperties. That text
        /// holds one 'NAME:value' per line, in the format TranslateProperties in
        /// EventToAppointmentTranslator builds.
        /// </summary>
        private static void AddEventProperties(Appointment appointment, Event iEvent)
        {
            iEvent.AddProperty(AppointmentTranslator.AppointmentIdKey, appointment.AppointmentId);
            iEvent.AddProperty(AppointmentTranslator.CategoryIdKey, appointment.CategoryId);
            if (!string.IsNullOrEmpty(appointment.CustomIterationTemplateId))
            {
                iEvent.AddProperty(AppointmentTranslator.CustomIterationTemplateIdKey, appointment.CustomIterationTemplateId);
            }
            if (!string.IsNullOrEmpty(appointment.ResourceId))
            {
                iEvent.AddProperty(AppointmentTranslator.ResourceIdKey, appointment.ResourceId);
            }
            // Splitting on each newline character with RemoveEmptyEntries drops the empty piece
            // between carriage return and line feed.
            var externalPropertiesArray = appointment.ExternalProperties.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (var externalProperty in externalPropertiesArray)
            {
                // Splits at the first colon only, so 'X-FOO:a:b' keeps 'a:b' as the value. A line
                // without a colon gets an empty value.
                var temp = externalProperty.Split(":".ToCharArray(), 2);
                var tempValue = temp.Length > 1 ? temp[1] : string.Empty;
                iEvent.AddProperty(temp[0], tempValue);
            }
        }

        /// <summary>
        /// Adds one ATTENDEE per usable participant. A participant without a loaded Customer is
        /// fetched by CustomerId, and the result is stored back on that participant. An empty id or
        /// a failed lookup is logged and the participant is skipped.
        /// </summary>
        private static void AddAttendees(Appointment appointment, Event iEvent)
        {
            if (appointment == null || appointment.Participants == null)
            {
                return;
            }
            foreach (var participant in appointment.Participants)
            {
                if (participant != null)
                {
                    if (participant.Customer == null)
                    {
                        if (string.IsNullOrEmpty(participant.CustomerId))
                        {
                            ApplicationHelperTools.LogCriticalError(new Exception("Participant with empty CustomerId found."), JsonConvert.SerializeObject(participant), "AppointmentToEventTranslator", JsonConvert.SerializeObject(appointment) + "\r\n" + JsonConvert.SerializeObject(iEvent));
                            continue;
                        }
                        var fullCustomer = Customer.GetCustomerById(participant.CustomerId);
                        if (fullCustomer == null)
                        {
                            ApplicationHelperTools.LogCriticalError(new Exception("Get Customer by Id failed for participant."), JsonConvert.SerializeObject(participant), "AppointmentToEventTranslator", JsonConvert.SerializeObject(appointment) + "\r\n" + JsonConvert.SerializeObject(iEvent));
                            continue;
                        }
                        participant.Customer = fullCustomer;
                    }

                    var attendeeAddress = string.IsNullOrEmpty(participant?.Customer?.Contact?.Email) ? 
                        "evmevio://" + participant.CustomerId : "mailto:" + participant.Customer?.Contact?.Email;

                    // A failure while building one attendee is logged and skipped, so the
                    // remaining participants are still added.
                    try
                    {
                        // Customer is non-null at this point, so the CustomerFullName fallback
                        // only applies when GivenName is null.
                        var attendee = new Attendee(attendeeAddress)
                        {
                            CommonName = (participant.Customer?.GivenName ?? participant.CustomerFullName) + " " + (participant.Customer?.Name ?? string.Empty),
                        };
                        iEvent.Attendees.Add(attendee);
                    }
                    catch (Exception ex)
                    {
                        ApplicationHelperTools.LogCriticalError(ex, JsonConvert.SerializeObject(iEvent), "AppointmentToEventTranslator", attendeeAddress + "\r\n" + JsonConvert.SerializeObject(appointment) + "\r\n" + JsonConvert.SerializeObject(participant));
                        LogManager.GetLogger("GetAttendees").Error(ex);
                    }
                }
            }
        }
    }
}
