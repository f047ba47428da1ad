/*
 * Abstract base for a controller that drives one element of a calendar panel. It reads the user,
 * the configuration, the attendance flag and the drag state through its parent panel controller.
 * It keeps its own appointment list, work shift list and date-keyed attendance map. Attendance is
 * read and written through a private AttendanceService, and appointment saves go through the
 * static AppointmentService. After each save, NotifyChanges passes control back to the parent
 * controller. Subclasses set TeamMember or Resource and implement LoadData.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;
using log4net;
using EvmeVio.Application;
using System.Linq;
using EvmeVio.Application.Calendar.Services;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public abstract class CalendarPanelElementController
    {
        
        protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public event EventHandler AttendanceLoaded;

        private readonly AttendanceService _attendanceService = new AttendanceService();

        /// <summary>
        /// CurrentDate starts as today's date with the time cut off, so it can match the attendance
        /// keys written under CurrentDate.
        /// </summary>
        protected CalendarPanelElementController(AbstractCalendarPanelController calendarController)
        {
            CalendarController = calendarController;
            CurrentDate = DateTime.Now.Date;
            Appointments = new List<Appointment>();
            WorkShifts = new List<WorkShift>();
            Attendances = new Dictionary<DateTime, DayScheduleType>();
        }

        public AbstractCalendarPanelController CalendarController { get; set; }

        public User CurrentUser => CalendarController.CurrentUser;

        public CalendarConfiguration Configuration => CalendarController.Configuration;
        public AppointmentTypeConfiguration AppointmentTypeConfiguration => CalendarController.AppointmentTypeConfiguration;
        public bool ShowAttendances => CalendarController.ShowAttendances;

        public DateTime CurrentDate { get; set; }

        public bool IsParticipantDropping { get; set; }

        public ITeamMember TeamMember { get; protected set; }
        public Resource Resource { get; protected set; }
        public List<Appointment> Appointments { get; }
        public List<WorkShift> WorkShifts { get; }
        public CalendarManager CalendarManager => EvmeVioApplication.Instance.CalendarManager;

        public bool IsDragging => CalendarController.DragDropExtender.IsItemDragging;

        protected Dictionary<DateTime, DayScheduleType> Attendances { get; set; }

        public void NotifyChanges()
        {
            CalendarController.NotifyChanges();
        }

        /// <summary>
        /// The lookup needs an exact DateTime key, so a date with a time part misses and gets the
        /// default. The default is the first configured schedule type, and First throws if that
        /// list is empty.
        /// </summary>
        public DayScheduleType GetAttendace(DateTime date)
        {
            if (Attendances.ContainsKey(date))
                return Attendances[date];
            return Configuration.DefaultConfig.DayScheduleTypes.First();
        }

        public virtual void SaveAttendance(string scheduleId)
        {
            _attendanceService.SaveAttendance(TeamMember.TeamMemberId, CurrentDate, scheduleId);

            // FirstOrDefault stores null when no default schedule type has this id. GetAttendace
            // then returns that null for the date instead of the fallback, because the key now
            // exists.
            Attendances[CurrentDate] = Configuration.DefaultConfig.DayScheduleTypes.FirstOrDefault(dst => dst.Id == scheduleId);
            NotifyChanges();
        }

        protected virtual void LoadAnwesenheit()
        {
            // Clearing first leaves at most one entry, for CurrentDate, so attendances for earlier
            // dates are dropped on each load.
            Attendances.Clear();

            if (TeamMember != null)
            {
                var anwesenheit = _attendanceService.GetAnwesenheit(TeamMember.TeamMemberId, CurrentDate);
                // The map was just cleared, so in this method the Add branch is the one reached.
                if (Attendances.ContainsKey(CurrentDate))
                {
                    Attendances[CurrentDate] = anwesenheit;
                }
                else
                {
                    Attendances.Add(CurrentDate, anwesenheit);
                }
            }

            // Target is the target of the last handler in the invocation list, so the event is not
            // raised when that handler is static. Without a TeamMember the event still fires, with
            // an empty map.
            if (AttendanceLoaded != null && AttendanceLoaded.Target != null)
            {
                AttendanceLoaded.Invoke(this, new EventArgs());
            }
        }
        
        public abstract void LoadData();


        /// <summary>
        /// NotifyChanges runs only after the service call returns, so a save that throws does not
        /// notify the parent.
        /// </summary>
        public virtual void SaveAppointment(Appointment appointment, bool performUnlock, string userId)
        {
            AppointmentService.SaveAppointment(appointment, performUnlock, userId);
            NotifyChanges();
        }
        public virtual void SaveAppointmentWithParticipants(Appointment appointment, bool performUnlock, string userId)
        {
            AppointmentService.SaveAppointmentWithParticipants(appointment, performUnlock, userId);
            NotifyChanges();
        }
        public virtual void SaveAppointmentWithParticipantLists(Appointment appointment, IEnumerable<AppointmentCustomerRelation> addedParticipants,
            IEnumerable<AppointmentCustomerRelation> removedParticipants, bool performUnlock, string userId)
        {
            AppointmentService.SaveAppointmentWithParticipantLists(appointment, addedParticipants, removedParticipants, performUnlock, userId);
            NotifyChanges();
        }
    }
}
