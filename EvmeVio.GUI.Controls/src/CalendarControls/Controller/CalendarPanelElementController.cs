/*
 * A base for controllers that each own one calendar column view. The constructor creates the view
 * at once through the abstract OnCreateView. LoadData clears the view and shows a loading state.
 * It then starts a background thread that, under a per-instance lock, loads attendance and then
 * the day's appointments and work shifts. LoadingCompleted moves back to the view's thread, sets
 * visibility and title, and runs the LoadDay and OnLoaded hooks before raising LoadingReady.
 * Subclasses supply the id, the renderer and the item callbacks. The events pass appointment
 * changes, reload requests and mouse halts to listeners.
 */
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;
using EvmeVio.Localization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    /// <summary>
    /// provides a basic implementation of a controller
    /// which controls a CalendarPanelElement
    /// it is abstract since this pattern is impleneted Resources and Day
    /// for another View override the OnCreateView method and create the corresponding View
    /// </summary>
    /// <typeparam name="TView">the corresponding View</typeparam>
    public abstract class CalendarPanelElementController<TView> : CalendarPanelElementController
        where TView : CalendarPanelElement
    {
        /// <summary>
        /// Set by the subclass in OnCreateView; almost every member here uses it without a null
        /// check.
        /// </summary>
        public TView View { get; set; }


        public virtual string Title
        {
            // A placeholder title that subclasses override with a real name.
            get { return "Title"; }
        }

        public bool IsInPlaceAppointmentMode { get; set; }

        /// <summary>
        /// flag which describes if the controller state is loading or not
        /// </summary>
        public bool IsLoading { get; set; }

        /// <summary>
        /// Per-controller lock, so two LoadData calls on one controller load one after the other,
        /// while different controllers load in parallel.
        /// </summary>
        private readonly object loadLock = new object();

        /// <summary>
        /// flag which describes if the corresponding View should be visible or not
        /// </summary>
        public virtual bool IsVisible { get; set; }

        public virtual int MinimumSize
        {
            get { return GetDayViewMinSize(); }
        }

        /// <summary>
        /// provides a basic implementation of a controller
        /// which controls a CalendarPanelElement
        /// </summary>
        /// <param name="calendarController">parent controller</param>
        protected CalendarPanelElementController(AbstractCalendarPanelController calendarController) : base(calendarController)
        {
            // This virtual call runs before any derived constructor body, so fields that
            // subclasses set in their constructors are still unset inside OnCreateView.
            CreateView();
        }

        public abstract string CalendarId { get; }

        public event EventHandler AppointmentsChanged;

        /// <summary>
        /// Re-raises the view's request with the original sender and arguments.
        /// </summary>
        internal void OnReloadNeeded(object sender, ReloadCalendarEventArgs e)
        {
            ReloadNeeded?.Invoke(sender, e);
        }

        public abstract int PresentMembersCount { get; }

        public event EventHandler LoadingReady;

        public event EventHandler<MouseMoveHaltEventArgs> MouseHalt;

        public event EventHandler<ReloadCalendarEventArgs> ReloadNeeded;

        /// <summary>
        /// creates and fills its corresponding view 
        /// </summary>
        private void CreateView()
        {
            OnCreateView();
        }

        public static int GetDayViewMinSize()
        {
            // SlimSize gives 100, and every other display mode gives 250.
            if (EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember().CalendarDisplayMode ==
                CalendarDisplayModes.SlimSize)
                return 100;
            else
                return 250;
        }

        public abstract void SetScrollPositionForCalendars(int position);

        public abstract bool CanCreateItem(CalendarItem item);

        public abstract void ItemCreated(CalendarItem item);

        public abstract void ItemSelected(CalendarItem calendarItem);

        public abstract void ItemDateChanged(CalendarItem calendarItem);

        public abstract void ItemDoubleClicked(CalendarItem calendarItem, Point mousePosition);

        public abstract bool DeleteItem(CalendarItem item, bool controlPressed);

        public void UpdateAttendanceButton()
        {
            // Re-lays out the view because showing or hiding the button changes the column layout.
            View.IsMoveDayButtonVisible = PresentMembersCount > 1;
            View.InitializeLayout();
        }

        public virtual bool HasAppointment(string appointmentId)
        {
            return Appointments.Any(a => a.AppointmentId == appointmentId);
        }

        public void ScrollCalender(int position)
        {
            // Invalidate(true) also repaints child controls, and Update paints at once instead of
            // waiting for the message loop.
            View.Calendar.TimeUnitsOffset = position;
            View.Invalidate(true);
            View.Update();
        }

        public virtual Appointment OpenAppointmentIfExists(string appointmentId)
        {
            // Looks only in the appointments already loaded for this column.
            Appointment appointment = Appointments.FirstOrDefault(a => a.AppointmentId == appointmentId);
            if (appointment == null)
                return null;

            CalendarItem existingItem =
                View.Calendar.Items.FirstOrDefault(i => i.Tag == appointment);

            if (existingItem == null)
                return null;

            // Opens the item as if it were double-clicked at the current screen mouse position,
            // then raises AppointmentsChanged.
            ItemDoubleClicked(existingItem, Control.MousePosition);

            InvokeAppointmentsChanged();
            return appointment;
        }


        public virtual Appointment CreateAppointment(CalendarItem item)
        {
            // New appointments last 30 minutes by default; for example, a click at 09:00 gives
            // 09:00 to 09:30. The location id is null when no current CRM location is set.
            Appointment appointment = new Appointment
            {
                // A new appointment gets its id when it is made, as a cloned one does (saving finds it by that id).
                AppointmentId = Guid.NewGuid().ToString(),
                TeamMemberId = TeamMember.TeamMemberId,
                Begin = item.StartDate,
                End = item.StartDate.AddMinutes(30),
                CRMLocationId =
                    EvmeVioApplication.Instance.CRM.CurrentLocation == null
                        ? null
                        : EvmeVioApplication.Instance.CRM.CurrentLocation.Id
            };

            // While a participant is being dropped, that participant is moved into the new
            // appointment before it is stored.
            if (IsParticipantDropping)
                CalendarController.ParticipantDropHandler.MoveParticipantToAppointment(
                    CalendarController.ParticipantDropHandler.ParticipantToDrop, appointment, null);

            // Added to the in-memory list only; saving happens elsewhere.
            Appointments.Add(appointment);

            return appointment;
        }

        public void SetMouseHalt(bool isOnHalt)
        {
            View.Calendar.IsMouseMoveOnHalt = isOnHalt;
        }

        public void Dispose()
        {
            // Reverses the mouse and drag registrations so the global handler no longer refers to
            // this view.
            GlobalMouseHandler.Instance.RemoveControl(View.Calendar);
            View.Calendar.ItemDragging -= CalendarController.DragDropExtender.CalendarItemDragging;
            View.Calendar.ItemDropped -= CalendarController.DragDropExtender.CalendarItemDropped;
        }

        public override void LoadData()
        {
            // The view is cleared before the application check, so it is emptied even when nothing
            // is loaded.
            ClearAppointments();

            if (EvmeVioApplication.Instance == null)
                return;

            View.SetLoading();

            // The work runs off the UI thread; only LoadingCompleted touches the view, through its
            // thread switch.
            var loadThread = new Thread(() =>
            {
                // Loads run one after another under a lock, so a load started while another
                // is running waits for it and then loads the current date.
                lock (loadLock)
                {
                    if (IsLoading)
                        return;

                    IsLoading = true;

                    try
                    {
                        // Order matters: attendance first, then appointments and shifts, then the
                        // UI step that reads both.
                        LoadAnwesenheit();

                        LoadAppointmentsAndWorkshifts();

                        LoadingCompleted();
                    }
                    finally
                    {
                        // The flag is reset even if a load step throws, so later loads are not
                        // blocked.
                        IsLoading = false;
                    }
                }
            });

            loadThread.Start();
        }

        public virtual void LoadAppointmentsAndWorkshifts()
        {
            // The data is fetched before the lists are cleared, so the lists are empty only
            // briefly.
            DayDataStorage dayStorage = CachingCalendarServices.LoadDayWithCache(CurrentDate, TeamMember);

            Appointments.Clear();
            WorkShifts.Clear();

            Appointments.AddRange(dayStorage.Appointments);
            WorkShifts.AddRange(dayStorage.WorkShifts);
        }

        protected void LoadingCompleted()
        {
            if (View.InvokeRequired)
            {
                // When called off the view's thread, the method passes itself to InvokeSafe
                // instead of touching the view.
                View.InvokeSafe(LoadingCompleted);
            }
            else
            {
                try
                {
                    View.Visible = IsVisible;
                    View.Title = Title;

                    // LoadDay fills the items, OnLoaded adjusts them, and only then are the view
                    // and listeners told that loading is ready.
                    LoadDay();

                    OnLoaded();

                    View.LoadingReady();
                    InvokeLoadingReady();
                }
                catch (Exception ex)
                {
                    // Logs and rethrows, so the error still reaches the caller on the UI thread.
                    Logger.Error("Error in CalendarPanelElementController");
                    Logger.Error(ex.ToString());
                    throw;
                }
            }
        }

        protected virtual void OnLoaded()
        {
        }

        public void ClearAppointments()
        {
            View.ClearItems();
        }

        public virtual void MoveDayToTeamMember(string teamMemberId)
        {
        }

        protected virtual void LoadDay()
        {
        }

        protected void InvokeLoadingReady()
        {
            LoadingReady?.Invoke(this, new EventArgs());
        }

        protected void InvokeAppointmentsChanged()
        {
            AppointmentsChanged?.Invoke(this, new EventArgs());
        }

        protected void InvokeMouseHalt(bool isOnHalt)
        {
            MouseHalt?.Invoke(this, new MouseMoveHaltEventArgs(isOnHalt));
        }

        protected virtual void OnViewCreated()
        {
            // Sets only the minimum width; the height argument is -1.
            View.MinimumSize = new Size(MinimumSize, -1);
        }

        protected abstract CalendarEvmeVioRenderer CreateRenderer();

        protected abstract void OnCreateView();
        internal abstract void RefreshLayout();
    }
}
