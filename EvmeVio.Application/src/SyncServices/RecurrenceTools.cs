using System;
using System.Linq;
using DDay.iCal;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.CalendarSync;
using EvmeVio.Application.Calendar.Services;

namespace EvmeVio.Application.SyncServices
{
    /// <summary>
    /// Writes an appointment series as the iCalendar texts the sync API carries in its raw data:
    /// "RRULE:..." for a series template (empty for any other appointment) and the exception
    /// dates as comma separated UTC times ("yyyyMMddTHHmmssZ").
    /// </summary>
    internal static class RecurrenceTools
    {
        public static void CreateICalRecurrenceRule(Appointment appointment, out string recurrenceRule, out string exclusionRule, out string exclusionDates, int sessionId)
        {
            recurrenceRule = string.Empty;
            exclusionRule = string.Empty;
            exclusionDates = string.Empty;
            if (!appointment.IsIterationTemplate)
                return;

            // The rule is built the way the calendar export builds it.
            var iEvent = new Event();
            AppointmentToEventTranslator.SetRecurrenceRule(iEvent, appointment, new IterationService(), sessionId);
            if (iEvent.RecurrenceRules.Count > 0)
                recurrenceRule = "RRULE:" + iEvent.RecurrenceRules.First();

            if (appointment.IterationExceptionDates != null && appointment.IterationExceptionDates.Count > 0)
                exclusionDates = string.Join(",", appointment.IterationExceptionDates.Select(d => d.ToUniversalTime().ToString("yyyyMMddTHHmmssZ")));
        }
    }
}
