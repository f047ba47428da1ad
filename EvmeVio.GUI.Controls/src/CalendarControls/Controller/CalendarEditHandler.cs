/*
 * Provides static checks for appointment conflicts and blocked times, and the events that concrete
 * edit handlers raise. The checks ask AppointmentService or ResourceService for the items at a
 * time, copy them into a list and then test the count. Before testing, the list removal helpers
 * take out the appointment being edited and its iteration template. Without that step, an edited
 * appointment would conflict with itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public abstract class CalendarEditHandler
    {
        public event EventHandler AppointmentChanged;
        public event EventHandler<CalendarItemEventArgs> EventItemUpdated;
        public event EventHandler<AttendanceEventArgs> AttendanceChanged;

        /// <summary>
        /// Returns null instead of throwing when no application instance exists.
        /// </summary>
        public CalendarManager CalendarManager { get { return EvmeVioApplication.Instance == null ? null : EvmeVioApplication.Instance.CalendarManager; } }

        protected static void RemoveOriginalItemFromList ( Appointment senderAppointment, List<Appointment> appointments )
        {
            if ( senderAppointment == null ) return;

            // Matches on either the database id or the appointment id, and removes at most the
            // first match.
            var originalAppointment = appointments.FirstOrDefault ( a => ( a.DBId == senderAppointment.DBId || a.AppointmentId == senderAppointment.AppointmentId ) );
            if ( originalAppointment != null ) appointments.Remove ( originalAppointment );
        }

        protected static void RemoveDependentIterationTemplateFromList(Appointment senderAppointment, List<Appointment> appointments)
        {
            if (senderAppointment == null) return;

            // Removes the template whose AppointmentId equals the sender's IterationTemplateId, so
            // a recurring instance is not compared with the template it comes from.
            var originalAppointment = appointments.FirstOrDefault(a => (a.AppointmentId == senderAppointment.IterationTemplateId));
            if (originalAppointment != null) appointments.Remove(originalAppointment);
        }

        public static bool IsDateBlocked ( string userId, CalendarItem item )
        {
            // The item's Tag is used as the sender only if it is an Appointment; otherwise the
            // sender is null and nothing is excluded.
            return IsDateBlocked(userId, item.Date, item.Tag as Appointment);
        }
        /// <summary>
        /// True only when another appointment at that moment is a block appointment. An empty list,
        /// or a list holding only the sender, gives false.
        /// </summary>
        public static bool IsDateBlocked ( string userId, DateTime date, Appointment senderAppointment = null )
        {
            var list = AppointmentService.GetAppointmentsAtDatetime ( userId, date ).ToList ();
            RemoveOriginalItemFromList(senderAppointment, list);
            if ( list.Count == 0 ) return false;
            return list.Any(a=>a.IsBlockAppointment);
        }

        public static bool ExistsAppointmentAtDatetime(string userId, DateTime startDate)
        {
            var list = AppointmentService.GetAppointmentsAtDatetime(userId, startDate).ToList();
            return list.Count > 0;
        }

        public static bool ExistsResourceAppointmentAtDatetime(string resourceId, DateTime startDate)
        {
            // Any resource entry on that day counts as a match, whatever its time.
            var list = ResourceService.GetResourcesForDay(resourceId, startDate).ToList();
            return list.Count > 0;
        }

        /// <summary>
        /// When the sender has a resource id, only appointments on the same resource count. For
        /// example, an overlap with an appointment on resource B does not matter to a sender booked
        /// on resource A. Without a resource id, any remaining appointment in the range counts.
        /// </summary>
        public static bool ExistsAppointmentAtDatetime ( string userId, DateTime startDate, DateTime endDate,
                                                         Appointment senderAppointment = null )
        {
            var list = AppointmentService.GetAppointmentsAtDatetime(userId, startDate, endDate).ToList();
            RemoveOriginalItemFromList ( senderAppointment, list );
            RemoveDependentIterationTemplateFromList ( senderAppointment, list );

            if ( !string.IsNullOrEmpty(senderAppointment?.ResourceId))
            {
                list = list.Where(a => a.ResourceId == senderAppointment.ResourceId).ToList();
            }
            return list.Count > 0;
        }

        protected void InvokeAppointmentChanged ()
        {
            if ( AppointmentChanged != null )
                AppointmentChanged.Invoke ( this, new EventArgs () );
        }

        protected void InvokeEventItemUpdated ( CalendarItem item )
        {
            if ( EventItemUpdated != null )
                EventItemUpdated.Invoke ( this, new CalendarItemEventArgs ( item ) );
        }

        protected void InvokeAttendanceChanged ( DayScheduleType attendance )
        {
            if ( AttendanceChanged != null )
                AttendanceChanged.Invoke ( this, new AttendanceEventArgs ( attendance ) );
        }
    }
}
