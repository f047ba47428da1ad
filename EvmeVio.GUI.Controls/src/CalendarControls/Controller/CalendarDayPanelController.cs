/*
 * Runs a day-view calendar panel that shows one column controller per team member, or per resource
 * when CalendarState is in Resource mode, and wires each column's events back to this controller.
 * Reload locks the view, resets two counters and starts every column loading; each LoadingReady or
 * AttendanceLoaded event from a column bumps a counter, and when a counter equals
 * ActiveViews.Count the controls are unlocked or AttendanceLoaded is raised. Scroll position and
 * selected date are stored per PanelId in CalendarManager caches, so a panel with the same id gets
 * them back. The constructor registers with CalendarObserverService and Dispose unregisters it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Reminder;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller {
    /// <summary>
    ///     Controller of calendar panel. It provides and controls calendar views, group header and resource headers.
    /// </summary>
    public class CalendarDayPanelController : SomewhatImplementedCalendarPanelController<CalendarDayPanel, CalendarPanelElementController<CalendarDayColumn>>, IDisposable {
        #region private fields
        /// <summary>
        /// Number of columns that raised LoadingReady since the last Reload; when it reaches
        /// ActiveViews.Count, the controls are unlocked.
        /// </summary>
        private int _viewLoadingReadyCount;
        /// <summary>
        /// Number of columns that finished their attendance check since the last Reload; compared
        /// to ActiveViews.Count before AttendanceLoaded is raised.
        /// </summary>
        private int _viewAttendancesLoaded;
        #endregion
        /// <summary>
        /// Registers as an observer before the view exists, so Dispose must be called to remove
        /// this controller from CalendarObserverService.
        /// </summary>
        public CalendarDayPanelController() {
            CalendarObserverService.RegisterObserver(this);
            View = CreateView();
        }

        /// <summary>
        /// An id with no matching active column is ignored; only the first column with that
        /// CalendarId is changed.
        /// </summary>
        private void SetViewVisibility(string id, bool isVisible) {
            CalendarPanelElementController<CalendarDayColumn> calView = ActiveViews.FirstOrDefault(v => v.CalendarId == id);
            if (calView == null) {
                return;
            }

            calView.IsVisible = isVisible;
        }

        #region events
        /// <summary>
        ///     Is triggered, if active calendars have changed (reloaded).
        /// </summary>
        public event EventHandler ViewsChanged;
        /// <summary>
        ///     Check of user absences has finished.
        /// </summary>
        public event EventHandler AttendanceLoaded;
        #endregion

        #region properties
        /// <summary>
        ///     Mode of the panel, which determines extended personal tasks.
        /// </summary>
        public bool IsExtendedMode { get; set; }
        /// <summary>
        ///     A day panel element, which represents the logged in user.
        /// </summary>
        public CalendarPanelElementController MainDayView { get; protected set; }

        /// <summary>
        /// Before initialization only the id is stored, because OnInitialize restores the scroll
        /// position itself; afterwards a new id applies that id's cached scroll position at once.
        /// </summary>
        public override string PanelId {
            get { return base.PanelId; }
            set {
                base.PanelId = value;
                if (!IsInitialized) return;
                InitializeDateAndScrollPosition();
            }
        }

        /// <summary>
        ///     Cached scroll position.
        /// </summary>
        public int CachedScrollPosition {
            // Returns -1 when there is no PanelId or nothing is cached for it. ScrollCalendars
            // stores the negated position, so scrolling to -240 caches 240.
            get {
                if (String.IsNullOrEmpty(PanelId)) return -1;
                if (!EvmeVio.Application.Calendar.CalendarManager.ScrollPositionCache.ContainsKey(PanelId)) return -1;
                return EvmeVio.Application.Calendar.CalendarManager.ScrollPositionCache[PanelId];
            }
        }

        /// <summary>
        ///     Flags if initialization has been finished.
        /// </summary>
        public bool IsInitialized {
            get;
            private set;
        }

        /// <summary>
        /// With no columns loaded, returns a new EvmeVioCalendar bound to the current user's id, so
        /// callers always get a calendar.
        /// </summary>
        public override EvmeVio.GUI.Controls.Calendar.Calendar FirstCalendar {
            get {
                if (ActiveViews.Count > 0) return ActiveViews[0].View.Calendar;
                return new EvmeVio.GUI.Controls.Calendar.EvmeVio.EvmeVioCalendar {
                    TeamMemberId = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Id
                };
            }
        }
        #endregion

        #region public methods
        /// <summary>
        ///     Gets reminder for the specified id.
        /// </summary>
        /// <param name="id">Id of the reminder to fetch.</param>
        /// <returns>Specific reminder item.</returns>
        public static JournaledReminderItemDBObject GetReminderItem(string id) {
            // Zero means no session was opened, so the finally block closes a session only if
            // OpenSession returned one.
            int session = 0;
            try {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                // Single quotes in the id are doubled so it stays one quoted literal in the
                // filter, e.g. O'Neil becomes ItemId='O''Neil'; a null id gives ItemId=''.
                AbstractDataObject[] dataObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                    typeof(JournaledReminderItemDBObject), "ItemId='" + id?.Replace("'", "''") + "'", null);
                // No match gives null; with several matches only the first is returned.
                if (dataObjects == null || dataObjects.Length == 0) return null;
                return (JournaledReminderItemDBObject)dataObjects[0];
            }
            finally {
                if (session != 0) EvmeVioApplication.Instance.Datalayer.CloseSession(session);
            }
        }


        /// <summary>
        ///     Handles the event, if a team member should repaint his calendar view.
        /// </summary>
        private void OnReloadNeeded(object sender, ReloadCalendarEventArgs e) {
            // A column matches on team member id equal to e.CalendarId, or failing that on
            // resource id equal to e.ResourceId; only the first match reloads its data.
            foreach (CalendarPanelElementController<CalendarDayColumn> t in ActiveViews) {
                if (t.TeamMember == null || t.TeamMember.TeamMemberId != e.CalendarId) {
                    if (t.Resource == null || t.Resource.Id != e.ResourceId) continue;
                }
                t.LoadData();
                break;
            }
            // The resource panel is reloaded for the event's resource id whether or not a column
            // matched.
            var calendarPanel = ((CalendarDayPanel)View);
            calendarPanel.ResourcePanel.Reload(e?.ResourceId);
        }
        #endregion

        #region overrides

        /// <summary>
        /// IsInitialized makes repeated calls do nothing. The order is: build the columns, restore
        /// the cached scroll position, start placing a pending cockpit appointment, then apply the
        /// PanelId scroll position again.
        /// </summary>
        public override void OnInitialize() {
            if (IsInitialized) return;
            IsInitialized = true;
            LoadViewController();
            if (!String.IsNullOrEmpty(PanelId) && EvmeVio.Application.Calendar.CalendarManager.ScrollPositionCache.ContainsKey(PanelId)) {
                View.SetScrollPosition(EvmeVio.Application.Calendar.CalendarManager.ScrollPositionCache[PanelId]);
            }

            // A temporary appointment held by ParticipantsService puts the panel straight into
            // placement mode once the columns exist.
            if (ParticipantsService.CockpitTempAppointment != null) {
                StartPlaceAppointment();
            }

            InitializeDateAndScrollPosition();
            IsInitialized = true;
        }

        private void InitializeDateAndScrollPosition() {
            if (String.IsNullOrEmpty(PanelId)) return;
            if (EvmeVio.Application.Calendar.CalendarManager.ScrollPositionCache.ContainsKey(PanelId)) {
                View.SetScrollPosition(EvmeVio.Application.Calendar.CalendarManager.ScrollPositionCache[PanelId]);
            }
        }

        /// <summary>
        ///     Opens the appointment with the specified id, if it exists.
        /// </summary>
        /// <param name="appointmentId">id of appointment</param>
        public override void OpenAppointmentIfExists(string appointmentId) {
            // Stops at the first column that can open the appointment and scrolls the panel to its
            // actual begin time.
            foreach (var t in ActiveViews) {
                Appointment appointment = t.OpenAppointmentIfExists(appointmentId);
                if (appointment == null) {
                    continue;
                }
                View.ScrollToTime(appointment.ActualBegin);
                break;
            }
        }

        /// <summary>
        ///     Updates the calendar views to the currently set theme.
        /// </summary>
        public override void UpdateChildrenLayout() {
            // Asks each column's view to lay itself out again.
            foreach (CalendarPanelElementController<CalendarDayColumn> t in ActiveViews) {
                t.View.DoLayout();
            }
        }
        #endregion

        #region view initialization 
        /// <summary>
        ///     Loads and creates the calendar views to display in this panel.
        /// </summary>
        public virtual void LoadViewController() {
            // Clears the active columns and rebuilds them. Resource mode builds resource columns
            // and every other mode builds team member columns; ViewsChanged is raised afterwards
            // in both cases.
            ActiveViews.Clear();
            if (CalendarState.Instance.Mode == CalendarMode.Resource) {
                LoadResourceViewController();

            }
            else {
                InitTeamCalendar();
            }
            InvokeViewsChanged();
        }

        private void InitTeamCalendar() {
            var teamCalendarsToDisplay = GetAvailableTeamMembers();

            //Filter for the current location
            if (Configuration.FilterByLocation) {
                // The location filter applies only when a current CRM location id exists; it keeps
                // members that have no location or the same location.
                if (!String.IsNullOrEmpty(EvmeVioApplication.Instance?.CRM?.CurrentLocation?.Id)) {
                    teamCalendarsToDisplay = teamCalendarsToDisplay.Where(t => String.IsNullOrEmpty(t.CRMLocationId) || t.CRMLocationId == EvmeVioApplication.Instance?.CRM?.CurrentLocation?.Id).ToList();
                }
            }

            foreach (ITeamMember t in teamCalendarsToDisplay) {
                // Appointment mode uses DayViewAppointmentController for each member; every other
                // mode uses CalendarDayViewController.
                CalendarPanelElementController<CalendarDayColumn> dayController = CalendarState.Instance.Mode == CalendarMode.Appointment ? (CalendarPanelElementController<CalendarDayColumn>)new DayViewAppointmentController(t, this) : new CalendarDayViewController(t, this);
                AddDayViewController(dayController);
                // MainDayView is set only when the current user is among the displayed members;
                // otherwise it keeps its earlier value.
                if (t.TeamMemberId == CurrentUser.Id) {
                    MainDayView = dayController;
                }
            }
        }

        /// <summary>
        /// In planning WorkShift mode, lists all team members not set to CalendarOff, limited to
        /// the current location when one is set, and sorted. Otherwise lists only members marked
        /// Visible, sorted, with the current team member first if it is visible.
        /// </summary>
        private List<ITeamMember> GetAvailableTeamMembers() {
            ITeamMember user = CalendarManager.CurrentTeamMember;
            List<ITeamMember> teamMemberToDisplay = new List<ITeamMember>();

            if (CalendarState.Instance.IsInPlanningMode && CalendarState.Instance.Mode == CalendarMode.WorkShift) {
                if (EvmeVioApplication.Instance.CRM.CurrentLocation == null || String.IsNullOrEmpty(EvmeVioApplication.Instance.CRM.CurrentLocation.Id)) {
                    teamMemberToDisplay.AddRange(
                        EvmeVioApplication.Instance.UserManager.GetTeamMembers(false).Where(tm => tm.ShowInCalendar != CalendarVisibility.CalendarOff));
                }
                else {
                    teamMemberToDisplay.AddRange(
                        EvmeVioApplication.Instance.UserManager.GetTeamMembers(false).Where(tm => tm.CRMLocationId == EvmeVioApplication.Instance.CRM.CurrentLocation.Id && tm.ShowInCalendar != CalendarVisibility.CalendarOff));
                }
                teamMemberToDisplay.Sort((a, b) => TeamMemberDatabaseObject.TeamMemberComparer(a, b));
            }
            else {
                if (user.IsVisible(true)) {
                    // The list is still empty here, so the current team member is always first.
                    if (!teamMemberToDisplay.Any(t => t.TeamMemberId == user.TeamMemberId)) teamMemberToDisplay.Add(user);

                    List<ITeamMember> visibleMembers = CalendarManager.TeamMembers.Where(tm => tm.ShowInCalendar == CalendarVisibility.Visible && tm.TeamMemberId != user.TeamMemberId).ToList();
                    visibleMembers.Sort((a, b) => TeamMemberDatabaseObject.TeamMemberComparer(a, b));
                    teamMemberToDisplay.AddRange(visibleMembers);
                }
                else {
                    List<ITeamMember> visibleMembers = CalendarManager.TeamMembers.Where(tm => tm.ShowInCalendar == CalendarVisibility.Visible).ToList();
                    visibleMembers.Sort((a, b) => TeamMemberDatabaseObject.TeamMemberComparer(a, b));
                    teamMemberToDisplay.AddRange(visibleMembers);
                }
            }

            return teamMemberToDisplay;
        }

        private void LoadResourceViewController() {
            // Resource columns are ordered by Title, and each one is connected to the shared
            // reload handling.
            foreach (Resource resource in CalendarManager.ResourceConfiguration.UserResources.OrderBy(r => r.Title)) {
                CalendarPanelElementController<CalendarDayColumn> dayController = new DayViewResourceController(resource, this);
                dayController.ReloadNeeded += ReloadNeeded;
                AddDayViewController(dayController);
            }
        }

        private void ReloadNeeded(object sender, ReloadCalendarEventArgs e) {
            OnReloadNeeded(sender, e);
        }

        /// <summary>
        /// Every column's loading, attendance, mouse-halt and reload events go to this controller;
        /// an AppointmentsChanged event from any column reloads the resource panel.
        /// </summary>
        private void AddDayViewController(CalendarPanelElementController<CalendarDayColumn> dayViewController) {
            dayViewController.LoadingReady += CalendarTeamMemberLoadingReady;
            dayViewController.AttendanceLoaded += DayViewControllerAttendanceLoaded;
            dayViewController.AppointmentsChanged += (s, args) => ReloadResources();
            dayViewController.MouseHalt += DayViewControllerMouseHalt;
            dayViewController.View.AttendanceChanged += ViewAttendanceChanged;
            dayViewController.ReloadNeeded += OnReloadNeeded;
            ActiveViews.Add(dayViewController);
        }


        /// <summary>
        /// An attendance change in one column refreshes the attendance button in every column.
        /// </summary>
        void ViewAttendanceChanged(object sender, AttendanceEventArgs e) {
            foreach (CalendarPanelElementController<CalendarDayColumn> t in ActiveViews) {
                t.UpdateAttendanceButton();
            }
        }

        /// <summary>
        ///     Invokes the event ViewsChanged.
        /// </summary>
        protected void InvokeViewsChanged() {
            if (ViewsChanged != null) ViewsChanged(this, new EventArgs());
        }
        #endregion

        #region public methods
        /// <summary>
        ///     Resets all resource selections and reload. Is needed if the resource configuration has changed from extern.
        /// </summary>
        public void ReloadResources() {
            // Reloads the resource panel, then invalidates the whole view including child controls
            // so it repaints.
            View.ResourcePanel.Reload();
            View.Invalidate(true);
        }
        /// <summary>
        /// Set the scroll position.
        /// </summary>
        /// <param name="position">y-position of the scrollbar of the calendar panel</param>
        public override void ScrollCalendars(int position) {
            // The position is cached negated (a position of -300 is stored as 300), and is then
            // passed on to every column and the resource panel.
            if (!String.IsNullOrEmpty(PanelId)) EvmeVio.Application.Calendar.CalendarManager.ScrollPositionCache[PanelId] = position * -1;
            foreach (CalendarPanelElementController<CalendarDayColumn> t in ActiveViews) {
                t.ScrollCalender(position);
            }
            View.ResourcePanel.ScrollCalendar(position);
        }
        #endregion

        #region implemented members
        /// <summary>
        ///     Sets the view (unused).
        /// </summary>
        public override void SetView(CalendarPanelElementController view) {

        }

        /// <summary>
        /// After deleting, the calling thread is blocked for one second before View.SelectedDate is
        /// assigned its own value, so the view applies the current date again.
        /// </summary>
        public override void DeleteAllFollowingAppointments(bool deleteIterations) {
            AppointmentService.DeleteAllFollwingAppointments(SelectedDate.Date, deleteIterations);
            Thread.Sleep(1000);
            View.SelectedDate = View.SelectedDate;
        }

        /// <summary>
        /// Works the same way for work shifts: delete from the selected date, wait one second, then
        /// assign the selected date again.
        /// </summary>
        public void DeleteAllFollowingWorkshifts() {
            WorkshiftService.DeleteAllFollowingWorkShifts(SelectedDate.Date);
            Thread.Sleep(1000);
            View.SelectedDate = View.SelectedDate;
        }

        /// <summary>
        /// Returns an object, that handles copying of appointments or workshifts.
        /// </summary>
        /// <returns>A copy handler.</returns>
        public CalendarCopyHandler GetCopyHandler() {
            return AppointmentService.CreateCopyHandler();
        }

        /// <summary>
        /// A mouse halt in any column is passed on to all columns, so they share one halt state.
        /// </summary>
        private void DayViewControllerMouseHalt(object sender, MouseMoveHaltEventArgs e) {
            foreach (CalendarPanelElementController<CalendarDayColumn> t in ActiveViews) {
                t.SetMouseHalt(e.IsOnHalt);
            }
        }

        /// <summary>
        ///     Sets the currently selected date.
        /// </summary>
        protected override void SetDate() {
            // Calls from another thread are passed to the UI thread with Invoke. On the UI thread,
            // the date is stored as the last selected calendar date and all columns are reloaded.
            if (View.InvokeRequired) {
                View.Invoke(new MethodInvoker(SetDate));
                return;
            }
            MemorizeCalendarDateService.Instance.LastSelectedCalendarDate = SelectedDate;
            Reload();
        }

        /// <summary>
        /// Reloads the current calendar views.
        /// </summary>
        public override void Reload() {
            // Controls stay locked until every column reports LoadingReady. The counters are reset
            // before any LoadData call, so all reports are counted against this reload.
            View.LockControls();
            _viewLoadingReadyCount = 0;
            _viewAttendancesLoaded = 0;
            if (!String.IsNullOrEmpty(PanelId)) EvmeVio.Application.Calendar.CalendarManager.DateCache[PanelId] = SelectedDate;
            View.ResourcePanel.SelectedDate = SelectedDate.Date;
            foreach (CalendarPanelElementController<CalendarDayColumn> t in ActiveViews) {
                t.CurrentDate = SelectedDate.Date;
                t.LoadData();
            }
            // The resource panel is reloaded only when the compact resource view is configured.
            if (Configuration.ShowResourceCompactView) ReloadResources();
        }

        /// <summary>
        ///     Counts the finished attendance check of the views.
        ///     Invokes the event fo it is finished.
        /// </summary>
        protected void DayViewControllerAttendanceLoaded(object sender, EventArgs e) {
            // The event fires only on the exact call where the count equals ActiveViews.Count. It
            // is skipped when the handler's Target is null, which is the case when the last
            // subscriber is static. Exceptions thrown by handlers are logged and not rethrown.
            _viewAttendancesLoaded++;
            try {
                if (_viewAttendancesLoaded == ActiveViews.Count && AttendanceLoaded != null && AttendanceLoaded.Target != null) {
                    AttendanceLoaded(this, new EventArgs());
                }
            }
            catch (Exception ec) {
                var l = LogManager.GetLogger(typeof(CalendarDayPanelController));
                l.Error("CalendarInvokeCondition", ec);
            }
        }

        /// <summary>
        ///     Counts all teammembers, whose calendar view have been loaded.
        ///     Invokes the event for it is finished.
        /// </summary>
        protected void CalendarTeamMemberLoadingReady(object sender, EventArgs e) {
            // With three columns, for example, the third LoadingReady call reaches 3 and unlocks
            // the panel.
            _viewLoadingReadyCount++;
            if (_viewLoadingReadyCount == ActiveViews.Count) {
                OnCalendarTeamMembersLoaded();
            }
        }

        /// <summary>
        ///     Unlocks the controls after team members had been loaded.
        ///     Invoked from within the Dispatcherthread of the calendar panel.
        /// </summary>
        private void OnCalendarTeamMembersLoaded() {
            // Column loading can report from another thread, so unlocking and raising the
            // selected-date event are passed to the view's UI thread.
            if (View.InvokeRequired) {
                View.Invoke(new MethodInvoker(OnCalendarTeamMembersLoaded));
                return;
            }
            View.UnlockControls();
            InvokeSelectedDateLoaded();
        }
        #endregion

        #region IDisposable-Implementation

        /// <summary>
        ///     Unregister the calendar from the event service.
        /// </summary>
        public void Dispose() {
            CalendarObserverService.UnregisterObserver(this);
        }
        #endregion

        #region calendar services

        /// <summary>
        /// Clears appointments in every column.
        /// </summary>
        protected override void ClearAppointments() {
            foreach (CalendarPanelElementController<CalendarDayColumn> t in ActiveViews) {
                t.ClearAppointments();
            }
        }

        /// <summary>
        /// A column stays visible only if some non-null selected resource has the same Id as its
        /// CalendarId; an empty selection hides all columns.
        /// </summary>
        public override void SetResourceFilter(IEnumerable<Resource> selectedResources) {
            foreach (var view in ActiveViews) {
                SetViewVisibility(view.CalendarId, selectedResources.Any(r => r != null && r.Id == view.CalendarId));
            }
        }
        #endregion

        /// <summary>
        /// The view receives this controller both as a constructor argument and through
        /// CalendarPanelController, and is anchored at the origin to the top, left and right.
        /// </summary>
        public override CalendarDayPanel CreateView() {
            return new CalendarDayPanel(this) {
                Location = new System.Drawing.Point(0, 0),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                CalendarPanelController = this
            };
        }

        /// <summary>
        /// SlimSize display mode leaves out the right anchor, so the panel does not stretch
        /// horizontally; every other mode anchors all four sides.
        /// </summary>
        private System.Windows.Forms.AnchorStyles GetAnchorStyle() {
            if (EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).CalendarDisplayMode == CalendarDisplayModes.SlimSize) {
                return (AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left);
            }
            return (AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        }

        /// <summary>
        /// Common command for the layout update
        /// </summary>
        internal override void RefreshLayout() {
            // Forwards the layout refresh to each active column.
            foreach (var view in ActiveViews) {
                view.RefreshLayout();
            }
        }
    }
}
