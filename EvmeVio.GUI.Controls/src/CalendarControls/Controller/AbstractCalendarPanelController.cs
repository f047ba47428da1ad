/*
 * Provides the shared base for the calendar panel controllers: the current user, configuration,
 * the selected date and the events that views subscribe to. The constructor seeds the selected
 * date from the memorized last calendar date, and subclasses supply loading, layout and scrolling
 * through the abstract members. The place-appointment flow uses three static cockpit fields on
 * ParticipantsService. StartPlaceAppointment raises SetPlaceAppointmentMode.
 * PlacedInsideAppointment reads the cockpit fields to attach the chosen customer to an
 * appointment. StopPlaceAppointment clears them and raises EndPlaceAppointmentMode.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Reminder;
using EvmeVio.GUI.Controls.Calendar;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public abstract class AbstractCalendarPanelController : IObservableCalendarController 
    {
        public event EventHandler SetPlaceAppointmentMode;
        public event EventHandler EndPlaceAppointmentMode;

        public event EventHandler SelectedDateLoaded;
        public event EventHandler SelectedDateChanged;
        public event EventHandler<CalendarPanelElementAddedEventArgs> CalendarPanelElementAdded;

        /// <summary>
        /// Looked up from the application's user manager on every read, so it follows user changes.
        /// </summary>
        public User CurrentUser { get { return EvmeVioApplication.Instance.UserManager.GetCurrentUser (); } }

        public bool ShowAttendances { get; set; }

        public bool HasChanges { get; set; }

        public DragDropExtender DragDropExtender { get; private set; }
        public ParticipantDropHandler ParticipantDropHandler { get; private set; }

        public CalendarConfiguration Configuration { get { return CalendarManager.Configuration; } }

        public AppointmentTypeConfiguration AppointmentTypeConfiguration {
            get { return AppointmentTypeConfiguration.StaticInstance; }
        }

        public bool IsInitialized;

        protected AbstractCalendarPanelController()
        {
            // The drag-drop extender receives this controller, so it is created once per
            // controller.
            DragDropExtender = new DragDropExtender ( this );
            ParticipantDropHandler = new ParticipantDropHandler ();
            // Assigned to the field directly, bypassing the SelectedDate setter, so the memorized
            // value keeps any time-of-day part until the setter is used.
            _selectedDate = MemorizeCalendarDateService.Instance.LastSelectedCalendarDate;
            _panelId = "Calendar";
        }

        public void Initialize ()
        {
            OnInitialize();
        }

        /// <summary>
        /// Passes this controller to the observer service so that other observers can react to its
        /// changes.
        /// </summary>
        public void NotifyChanges ()
        {
            CalendarObserverService.NotifyChanges(this);
        }

        protected void InvokeSelectedDateLoaded ()
        {
            // The null check stops a NullReferenceException when the event has no subscribers; the
            // other Invoke helpers use the same pattern.
            if ( SelectedDateLoaded != null )
                SelectedDateLoaded.Invoke ( this, new EventArgs () );
        }

        protected void InvokeSelectedDateChanged ()
        {
            if ( SelectedDateChanged != null )
                SelectedDateChanged.Invoke ( this, new EventArgs () );
        }

        protected void InvokeCalendarElementAdded ( CalendarPanelElementController elementController )
        {
            if ( CalendarPanelElementAdded != null )
                CalendarPanelElementAdded.Invoke ( this, new CalendarPanelElementAddedEventArgs ( elementController ) );
        }


        public abstract void Reload ();
        internal abstract void RefreshLayout ();

        public virtual string PanelId
        {
            get { return _panelId; }
            set { _panelId = value; }
        }

        private DateTime _selectedDate;

        public virtual DateTime SelectedDate
        {
            get { return _selectedDate; }
            // Keeps only the day, so 14:30 on a date is stored as midnight of that date.
            set { _selectedDate = value.Date; }
        }
        private string _panelId;

        protected CalendarManager CalendarManager
        {
            get { return EvmeVioApplication.Instance.CalendarManager; }
        }

        public abstract Calendar.Calendar FirstCalendar { get; } 

        public void StartPlaceAppointment ()
        {
            if ( SetPlaceAppointmentMode != null )
                SetPlaceAppointmentMode.Invoke ( this, new EventArgs () );
        }

        public void StopPlaceAppointment(bool successfull)
        {
            // Clears the shared cockpit selection before EndPlaceAppointmentMode fires, so
            // handlers of that event see no customer, temporary appointment or reminder item.
            ParticipantsService.CockpitSelectedCustomer = null;
            ParticipantsService.CockpitTempAppointment = null;
            ParticipantsService.CockpitSelectedReminderItem = null;
            if (EndPlaceAppointmentMode != null)
                EndPlaceAppointmentMode.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Does nothing unless a temporary appointment is set. It builds a customer relation from
        /// the cockpit selection and moves the participant into the appointment. It then saves the
        /// appointment under the calendar manager's current user and processes reminder items.
        /// Finally it leaves placement mode.
        /// </summary>
        public void PlacedInsideAppointment ( Appointment appointment )
        {
            if ( ParticipantsService.CockpitTempAppointment == null ) return;

            // The relation must be built before StopPlaceAppointment runs, because that call sets
            // the cockpit fields it reads to null.
            var relation = new AppointmentCustomerRelation(ParticipantsService.CockpitSelectedCustomer, appointment)
                                   {
                                           ReminderItem = ParticipantsService.CockpitSelectedReminderItem
                                   };

            ParticipantDropHandler.MoveParticipantToAppointment ( relation, appointment );
            AppointmentService.SaveAppointment ( appointment, false, CalendarManager.CurrentUser.Id );
            AppointmentEditor.HandleReminderItems ( CalendarManager, new []{relation},appointment );
            StopPlaceAppointment ( true );
        }

        public abstract void OnInitialize ();

        public abstract void ScrollCalendars ( int position );
        public abstract void UpdateChildrenLayout ();
        public abstract void OpenAppointmentIfExists ( string appointmentId );
        public abstract void SetResourceFilter ( IEnumerable<Resource> selectedResources );
        public abstract void DeleteAllFollowingAppointments ( bool deleteIterations );
        public abstract void ScrollElementIntoView ( CalendarPanelElement element );
        public abstract void SetView ( CalendarPanelElementController view );
        protected abstract void ClearAppointments ();
        protected abstract void SetDate ();
    }
}
