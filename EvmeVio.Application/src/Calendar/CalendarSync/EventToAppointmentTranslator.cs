/*
 * Reads DDay.iCal events back into appointments, the reverse of AppointmentToEventTranslator.
 * Unknown X- properties are kept as text in ExternalProperties, attendees become participants, and
 * the first RRULE decides the iteration type. Bare rules keep the simple type. Richer rules, with
 * triggers that differ per frequency, are saved as a custom template through
 * IterationTemplateCacheService, and the appointment stores the returned id. A template already
 * named in the event's custom-template X- property is reused and updated.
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

namespace EvmeVio.Application.Calendar.CalendarSync
{
    internal class EventToAppointmentTranslator
    {
        /// <summary>
        /// Copies every X- property except the five keys the two translators use themselves into
        /// ExternalProperties as 'Name:Value' lines, the format that AddEventProperties splits
        /// again. The text is appended to, not replaced.
        /// </summary>
        private static void TranslateProperties(IEvent iEvent, Appointment result)
        {
            var externalProperties = iEvent.Properties.Where(p => p.Name.StartsWith("X-"));
            foreach (var property in externalProperties)
            {
                if (property.Name != AppointmentTranslator.AppointmentIdKey
                   && property.Name != AppointmentTranslator.CategoryIdKey
                   && property.Name != AppointmentTranslator.OriginalTitleKey
                   && property.Name != AppointmentTranslator.ExternalTitleKey
                   && property.Name != AppointmentTranslator.CustomIterationTemplateIdKey
                   )
                {
                    result.ExternalProperties += $"{property.Name}:{property.Value}{Environment.NewLine}";
                }
            }
        }

        /// <summary>
        /// Reads only the first RRULE: its frequency picks the Create*Iteration helper, and a set
        /// UNTIL becomes IterationEnd. A null rule list is replaced with an empty list on the event
        /// itself.
        /// </summary>
        private static void SetIterationTemplateProperties(IEvent iEvent, Appointment result, int sessionId)
        {
            if (iEvent == null)
            {
                return;
            }
            if (iEvent.RecurrenceRules == null)
            {
                iEvent.RecurrenceRules = new List<IRecurrencePattern>();
            }

            if (iEvent.RecurrenceRules.Count > 0)
            {
                result.IsIterationTemplate = true;

                var rrule = iEvent.RecurrenceRules.First();
                switch (rrule.Frequency)
                {
                    case FrequencyType.Daily:
                        CreateDailyIteration(iEvent, result, rrule, sessionId);
                        break;
                    case FrequencyType.Weekly:
                        CreateWeeklyIteration(iEvent, result, rrule, sessionId);
                        break;
                    case FrequencyType.Monthly:
                        CreateMonthlyIteration(iEvent, result, rrule, sessionId);
                        break;
                    case FrequencyType.Yearly:
                        // Set here because CreateYearlyIteration only touches IterationType when
                        // it switches to Custom.
                        result.IterationType = IterationType.Yearly;
                        CreateYearlyIteration(iEvent, result, rrule, sessionId);
                        break;
                }

                if (rrule.Until != DateTime.MinValue)
                {
                    result.IterationEnd = rrule.Until;
                }
            }

            // Runs last, so an id carried in the X- property overrides any id a helper saved
            // above. It also forces Custom, even for an event without an RRULE.
            if (iEvent.Properties.ContainsKey(AppointmentTranslator.CustomIterationTemplateIdKey))
            {
                result.CustomIterationTemplateId = iEvent.Properties[AppointmentTranslator.CustomIterationTemplateIdKey].Value.ToString();
                result.IsIterationTemplate = true;
                result.IterationType = IterationType.Custom;
            }
        }

        /// <summary>
        /// Only BYMONTH with BYMONTHDAY, or BYMONTH with exactly one BYDAY, becomes custom;
        /// anything else stays plain Yearly. Example: BYMONTH=3;BYDAY=2TU gives Month 3,
        /// UseSequence, IterationSequence cast from offset 2 and WorkDays Tuesday.
        /// </summary>
        private static void CreateYearlyIteration(IEvent iEvent, Appointment result, IRecurrencePattern rrule, int sessionId)
        {
            if ((rrule.ByMonth.Count > 0 && rrule.ByMonthDay.Count > 0) || (rrule.ByMonth.Count > 0 && rrule.ByDay.Count == 1))
            {
                var customTemplate = GetCustomIterationTemplateFromEvent(iEvent, result, sessionId);

                customTemplate.IterationType = IterationType.Yearly;
                customTemplate.Interruption = rrule.Interval;
                // An interval of 0 means the rule set none, and it is stored as every 1 year.
                if (customTemplate.Interruption == 0)
                {
                    customTemplate.Interruption = 1;
                }

                foreach (var day in rrule.ByMonthDay)
                {
                    customTemplate.Days.Add(day);
                }

                // With several BYMONTH values, the loop leaves the last one in Month.
                foreach (var month in rrule.ByMonth)
                {
                    customTemplate.Month = month;
                }

                if (rrule.ByDay.Count == 1)
                {
                    var workDay = CreateWorkDayFromRRule(rrule);

                    customTemplate.UseSequence = true;
                    customTemplate.IterationSequence = (IterationSequence)rrule.ByDay.First().Offset;
                    customTemplate.WorkDays = workDay;
                }
                result.IterationType = IterationType.Custom;
                result.CustomIterationTemplateId = IterationTemplateCacheService.Instance.SaveCustomIterationTemplate(customTemplate, result, sessionId);
            }
        }

        /// <summary>
        /// Becomes custom when there are month days, an interval above 1 or exactly one weekday.
        /// Example: FREQ=MONTHLY;INTERVAL=2 gives a template with Interruption 2, while a bare
        /// FREQ=MONTHLY stays Monthly.
        /// </summary>
        private static void CreateMonthlyIteration(IEvent iEvent, Appointment result, IRecurrencePattern rrule, int sessionId)
        {
            result.IterationType = IterationType.Monthly;
            if (rrule.ByMonthDay.Count > 0 || rrule.Interval > 1 || rrule.ByDay.Count == 1)
            {
                var customTemplate = GetCustomIterationTemplateFromEvent(iEvent, result, sessionId);

                customTemplate.IterationType = IterationType.Monthly;
                customTemplate.Interruption = rrule.Interval;
                // An interval of 0 means the rule set none, and it is stored as every 1 month.
                if (customTemplate.Interruption == 0)
                {
                    customTemplate.Interruption = 1;
                }

                foreach (var day in rrule.ByMonthDay)
                {
                    customTemplate.Days.Add(day);
                }

                // Several BYDAY entries are not copied into the template; only a single one
                // becomes an nth-weekday rule.
                if (rrule.ByDay.Count == 1)
                {
                    var workDay = CreateWorkDayFromRRule(rrule);

                    customTemplate.UseSequence = true;
                    customTemplate.IterationSequence = (IterationSequence)rrule.ByDay.First().Offset;
                    customTemplate.WorkDays = workDay;
                }
                result.CustomIterationTemplateId = IterationTemplateCacheService.Instance.SaveCustomIterationTemplate(customTemplate, result, sessionId);
                result.IterationType = IterationType.Custom;
            }
        }

        /// <summary>
        /// Any BYDAY or an interval above 1 makes the rule custom, with the weekdays as WorkDays
        /// flags and an interval of 0 stored as 1. Example: BYDAY=MO,TH;INTERVAL=2 gives
        /// Interruption 2 and WorkDays Monday|Thursday.
        /// </summary>
        private static void CreateWeeklyIteration(IEvent iEvent, Appointment result, IRecurrencePattern rrule, int sessionId)
        {
            result.IterationType = IterationType.Weekly;
            if (rrule.ByDay.Count > 0 || rrule.Interval > 1)
            {
                var customTemplate = GetCustomIterationTemplateFromEvent(iEvent, result, sessionId);

                customTemplate.IterationType = IterationType.Weekly;
                customTemplate.Interruption = rrule.Interval;
                if (customTemplate.Interruption == 0)
                {
                    customTemplate.Interruption = 1;
                }

                var workDay = CreateWorkDayFromRRule(rrule);
                customTemplate.WorkDays = workDay;
                result.CustomIterationTemplateId = IterationTemplateCacheService.Instance.SaveCustomIterationTemplate(customTemplate, result, sessionId);
                result.IterationType = IterationType.Custom;
            }
        }

        /// <summary>
        /// Becomes custom on any BYDAY or an interval above 1. Weekdays and interval exclude each
        /// other here, because Interruption is reset to 0 when any weekday is set. Example:
        /// BYDAY=MO,WE gives WorkDays Monday|Wednesday with Interruption 0, and INTERVAL=3 gives
        /// Interruption 3 with WorkDays None.
        /// </summary>
        private static void CreateDailyIteration(IEvent iEvent, Appointment result, IRecurrencePattern rrule, int sessionId)
        {
            result.IterationType = IterationType.Daily;
            if (rrule.ByDay.Count > 0 || rrule.Interval > 1)
            {
                var customTemplate = GetCustomIterationTemplateFromEvent(iEvent, result, sessionId);

                customTemplate.IterationType = IterationType.Daily;
                customTemplate.Interruption = rrule.Interval;

                var days = CreateWorkDayFromRRule(rrule);
                customTemplate.WorkDays = days;
                if (days != 0)
                {
                    customTemplate.Interruption = 0;
                }

                result.CustomIterationTemplateId = IterationTemplateCacheService.Instance.SaveCustomIterationTemplate(customTemplate, result, sessionId);
                result.IterationType = IterationType.Custom;
            }
        }

        /// <summary>
        /// ORs each BYDAY weekday into WorkDay flags and ignores offsets. With no BYDAY the result
        /// is WorkDay.None.
        /// </summary>
        private static WorkDay CreateWorkDayFromRRule(IRecurrencePattern rrule)
        {
            var returnValue = WorkDay.None;
            foreach (var day in rrule.ByDay)
            {
                switch (day.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                        returnValue |= WorkDay.Sunday;
                        break;
                    case DayOfWeek.Saturday:
                        returnValue |= WorkDay.Saturday;
                        break;
                    case DayOfWeek.Monday:
                        returnValue |= WorkDay.Monday;
                        break;
                    case DayOfWeek.Tuesday:
                        returnValue |= WorkDay.Tuesday;
                        break;
                    case DayOfWeek.Wednesday:
                        returnValue |= WorkDay.Wednesday;
                        break;
                    case DayOfWeek.Thursday:
                        returnValue |= WorkDay.Thursday;
                        break;
                    case DayOfWeek.Friday:
                        returnValue |= WorkDay.Friday;
                        break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Reuses the cached template whose id the event carries, so edits update that template.
        /// Without the property, or if the cache returns null, a new template is created.
        /// </summary>
        private static CustomIterationTemplate GetCustomIterationTemplateFromEvent(IEvent iEvent, Appointment appointment, int sessionId)
        {
            if (iEvent.Properties.ContainsKey(AppointmentTranslator.CustomIterationTemplateIdKey))
            {
                var templateId = iEvent.Properties[AppointmentTranslator.CustomIterationTemplateIdKey].Value.ToString();
                var result = IterationTemplateCacheService.Instance.GetCustomIterationTemplate(templateId, appointment, sessionId);
                return result ?? CreateNewIterationTemplate(iEvent);
            }

            return CreateNewIterationTemplate(iEvent);
        }

        /// <summary>
        /// Only the id is set here; the calling Create*Iteration helper fills in the rest.
        /// </summary>
        private static CustomIterationTemplate CreateNewIterationTemplate(IEvent iEvent)
        {
            return new CustomIterationTemplate
            {
                IterationTemplateId = Guid.NewGuid().ToString(),
            };
        }

        private static void CreateParticipants(IEvent @event, Appointment result)
        {
            foreach (var attendee in @event.Attendees)
            {
                AppointmentCustomerRelation participant = null;

                var isEvmeVioCustomer = false;

                if (attendee.Value.ToString().Contains("mailto:evmevio//"))
                {
                    isEvmeVioCustomer = true;
                    var customerId = attendee.Value.ToString().Replace("mailto:evmevio//", "");
                    participant = ParticipantsRepository.CreateById(result, customerId);
                }

                if (participant == null && attendee.Value.ToString().Contains("mailto:"))
                {
                    var mailAddress = attendee.Value.ToString().Replace("mailto:", "");
                    participant = ParticipantsRepository.CreateByMailAddress(result, mailAddress);
                }

                if (participant == null && attendee.Value.ToString().Contains("evmevio://"))
                {
                    isEvmeVioCustomer = true;
                    var customerId = attendee.Value.ToString().Replace("evmevio://", "");
                    participant = ParticipantsRepository.CreateById(result, customerId);
                }

                if (participant != null)
                {
                    result.Participants.Add(participant);
                }
                else
                {
                    // An unresolved attendee is kept as text: the common name, then an address
                    // note only for mailto: values, then a newline.
                    result.UnknownParticipantsString += attendee.CommonName;

                    if (attendee.Value.ToString().Contains("mailto:"))
                    {
                        // A evmevio id that no longer resolves is reported as a deleted customer
                        // instead of showing the raw address.
                        if (isEvmeVioCustomer)
                        {
                            result.UnknownParticipantsString += Localization.Application.EventToAppointmentTranslator_CustomerDeleted;
                        }
                        else
                        {
                            result.UnknownParticipantsString += $" ({attendee.Value})";
                        }
                    }
                    result.UnknownParticipantsString += Environment.NewLine;
                }
            }
        }
    }
}
