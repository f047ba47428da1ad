/*
 * Shows one day's calendars as side-by-side columns for a CalendarDayPanelController, with a strip
 * of resource calendars on the right and a header for navigating by date. Date changes from the
 * arrow buttons, the date link and the month picker all go to Controller.SelectedDate, and the
 * controller answers through the SelectedDateLoaded, AttendanceLoaded and ViewsChanged events.
 * Those events drive scroll restoring, column layout and reloading. Initialize must run before any
 * of this, because it subscribes those events on first use. The panel keeps its own vertical
 * scrollbar in time units and passes each position to the controller, negated. It also leads the
 * placing of a pending cockpit appointment and starts calendar copies.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Controls.MainFrame;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public partial class CalendarDayPanel : CalendarPanel
    {
        /// <summary>
        /// The date link that last opened the month picker, so that a second click on the same link
        /// closes the picker instead of moving it.
        /// </summary>
        private LinkLabel _lastDateLinkLabel;
        /// <summary>
        /// Set when placing an appointment needs a date change first; the highlight then waits for
        /// ControllerSelectedDateLoaded.
        /// </summary>
        private bool _doHighlight;
        /// <summary>
        /// Gate for DoLayout. While false, resizes and Initialize leave the column positions as
        /// they are.
        /// </summary>
        private bool _doLayout;
        /// <summary>
        /// Created by each private Copy run and closed from CopySucceeded when the copy handler
        /// reports completion.
        /// </summary>
        private CopyProgressDialog _copyProgressDialog;
        /// <summary>
        /// Horizontal gap in pixels added after each visible resource column in
        /// SetDayViewLocations.
        /// </summary>
        private const int CalendarDistance = 5;

        /// <summary>
        /// Leaves Controller null, so the members that check it return early and the rest expect it
        /// to be set later.
        /// </summary>
        public CalendarDayPanel()
        {
            InitializeComponent();
            _linkLabelDate.Text = string.Empty;
        }

        /// <summary>
        /// When no application instance exists, the constructor stops after InitializeComponent, so
        /// Controller stays null and no handlers are attached.
        /// </summary>
        public CalendarDayPanel(CalendarDayPanelController controller)
        {
            InitializeComponent();
            if (EvmeVioApplication.Instance == null) return;
            _linkLabelDate.Text = string.Empty;
            _monthCalendarSelectDate.Visible = false;
            _buttonDayNext.Image = Style.Properties.Resources.icon_arrowright_greydark;
            _buttonDayPrevious.Image = Style.Properties.Resources.icon_arrowleft_greydark;
            MouseWheel += CalendarPanelMouseWheel; 
            // While a cockpit appointment waits to be placed, moving the mouse focuses the panel,
            // so KeyDown (which handles Escape) reaches this control.
            MouseMove += (s, e) =>
            {
                if (ParticipantsService.CockpitTempAppointment != null)
                    Focus();
            };
            Controller = controller;
        }

        public CalendarDayPanelController Controller { get; set; }

        public ResourceCompactPanel ResourcePanel
        {
            get { return _resourcePanel; }
        }

        public int CurrentZoomScale
        {
            // Falls back to 100 when there is no controller or first calendar; otherwise it reads
            // the first calendar's renderer, assuming every view shares that scale.
            get
            {
	            if (Controller?.FirstCalendar == null) return 100;
	            CalendarEvmeVioRenderer renderer = (CalendarEvmeVioRenderer)Controller.FirstCalendar.Renderer;
	            return renderer.Scale;
            }
            // Sets the same scale on every active view's renderer, then recomputes the scroll
            // range and restores the cached or current-time position, because the range depends on
            // the rendering.
            set
            {
                if (Controller == null) return;
                foreach (var viewController in Controller.ActiveViews)
                {
                    var renderer = (CalendarEvmeVioRenderer)viewController.View.Calendar.Renderer;
                    renderer.Scale = value;
                }
                SetScrollbarMaximum();
                InitializeScrollPosition();
            }
        }

        public override string PanelId
        {
            // With no controller the id reads as empty and assignments are dropped.
            get { return Controller == null ? string.Empty : Controller.PanelId; }
            set
            {
                if (Controller == null) return;
                Controller.PanelId = value;
            }
        }

        #region public methods

        /// <summary>
        /// Runs each time the panel is shown. The first call wires the controller and builds the
        /// columns; later calls only reload when the controller has changes, and lay out otherwise.
        /// </summary>
        public override void Initialize()
        {
            _doLayout = false;
            _doHighlight = false;
            // The resource strip is shown only when the configuration allows resources and this
            // panel wants them.
            _resourcePanel.Visible = Configuration.UseResources && ShowResources;
            if (_resourcePanel.Visible)
            {
                // Rebuilds the strip only when its calendar count differs from the number of user
                // resources visible in compact view, which avoids a reload on every activation.
                if (_resourcePanel.CalendarCount != EvmeVioApplication.Instance.CalendarManager.ResourceConfiguration.UserResources.Count(r => r.IsVisibleInCompactView))
                {
                    _resourcePanel.UpdateResourceCalendars();
                    _resourcePanel.Reload();
                }
            }

            if (Controller != null && Controller.IsInitialized)
            {
                // On a reload, _doLayout stays false, so the DoLayout call below does nothing and
                // layout is left to the controller's events.
                if (Controller.HasChanges)
                {
                    Controller.HasChanges = false;
                    Controller.LoadViewController();
                    SetResourcePanel();
                    Reload();
                }
                else
                    _doLayout = true;
                if (ParticipantsService.CockpitTempAppointment != null) HighlightDayAndTimeForAppointmentToPlace();

                DoLayout();
            }
            else
            {
                // First-time path: old day columns are removed and disposed before the controller
                // builds new views.
                DisposeActiveViews();

                if (CalendarState.Instance.CurrentUser == null) return;

                if (Controller == null) return;
                // These two handlers are attached before OnInitialize, so they are already in
                // place while it runs; ViewsChanged is attached afterwards.
                Controller.SelectedDateLoaded += ControllerSelectedDateLoaded;
                Controller.AttendanceLoaded += ControllerAttendanceLoaded;
                Controller.OnInitialize();
                Controller.ViewsChanged += ControllerViewsChanged;
                LoadCalendars();

                if (ParticipantsService.CockpitTempAppointment != null) HighlightDayAndTimeForAppointmentToPlace();

                _resourcePanel.Visible = Configuration.UseResources && ShowResources;
                if (_resourcePanel.Visible)
                {
                    _resourcePanel.UpdateResourceCalendars(); 
                    _resourcePanel.Reload();
                }
            }
        }

        /// <summary>
        /// Converts the time of day into scroll units: whole minutes since midnight divided by the
        /// first calendar's time scale, e.g. 09:30 with a scale of 15 gives 570 / 15 = 38.
        /// </summary>
        public override void ScrollToTime(DateTime time)
        {
            int value = (int) (time - time.Date).TotalMinutes/(int) Controller.FirstCalendar.TimeScale;
            SetScrollPosition(value);
        }

        /// <summary>
        /// Marshals to the UI thread, clamps the value into the scrollbar range (e.g. -3 becomes
        /// the minimum 0), then scrolls the calendars by the negated value.
        /// </summary>
        public override void SetScrollPosition(int position)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { SetScrollPosition(position); }));
                return;
            }

            vScrollBar.Value = position < vScrollBar.Minimum ? vScrollBar.Minimum : position > vScrollBar.Maximum ? vScrollBar.Maximum : position;
            Controller.ScrollCalendars(vScrollBar.Value*-1);
        }

        /// <summary>
        /// Same negation as SetScrollPosition, so dragging the bar down moves the calendar content
        /// up.
        /// </summary>
        protected override void VScrollBarScroll(object sender, ScrollEventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    VScrollBarScroll(sender, e);
                }));
                return;
            }
            Controller.ScrollCalendars(e.NewValue*-1);
        }

        /// <summary>
        /// Attendance can arrive after the panel is gone, so disposed panels ignore it; otherwise
        /// the columns are placed again on the UI thread.
        /// </summary>
        private void ControllerAttendanceLoaded(object sender, EventArgs e)
        {
            if (IsDisposed || Disposing)
                return;

            if (InvokeRequired)
                this.Invoke((MethodInvoker)SetCalendarLocations);
            else
                SetCalendarLocations();
        }

        private void ControllerViewsChanged(object sender, EventArgs e)
        {
            LoadCalendars();
            Reload();
        }

        /// <summary>
        /// A negative cached position means none was stored yet, so the view jumps to the current
        /// time instead.
        /// </summary>
        private void InitializeScrollPosition()
        {
            if (Controller.CachedScrollPosition < 0)
                ScrollToNow();
            else
                SetScrollPosition(Controller.CachedScrollPosition);
        }

        public override void Reload()
        {
            Controller.Reload();
        }

        /// <summary>
        /// Disables the date navigation controls; calls from other threads are marshalled onto the
        /// UI thread first.
        /// </summary>
        public void LockControls()
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(LockControls));
                return;
            }

            _buttonDayNext.Enabled = false;
            _buttonDayPrevious.Enabled = false;
            _linkLabelDate.Enabled = false;
            _labelMonth.Enabled = false;
            _labelYear.Enabled = false;
        }

        /// <summary>
        /// Besides enabling navigation again, this arms _doLayout so the next resize or Initialize
        /// places the columns.
        /// </summary>
        public void UnlockControls()
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UnlockControls));
                return;
            }

            _buttonDayNext.Enabled = true;
            _buttonDayPrevious.Enabled = true;
            _linkLabelDate.Enabled = true;
            _labelMonth.Enabled = true;
            _labelYear.Enabled = true;
            _doLayout = true;
        }

        /// <summary>
        /// If the pending appointment lies on another day, the date is changed and _doHighlight
        /// defers the highlight until that day has loaded; otherwise it highlights at once.
        /// Placement mode starts in either case.
        /// </summary>
        public override void HighlightDayAndTimeForAppointmentToPlace()
        {
            if (ParticipantsService.CockpitTempAppointment != null)
            {
                if (Controller.SelectedDate != ParticipantsService.CockpitTempAppointment.Begin.Date)
                {
                    _doHighlight = true;
                    Controller.SelectedDate = ParticipantsService.CockpitTempAppointment.Begin.Date;                    
                }
                else
                {
                    HighlightAndScrollToDayView();
                }
            }
            else
            {
                HighlightAndScrollToDayView();
            }

            Controller.StartPlaceAppointment();
        }

        public override void StopHighlighting()
        {
            foreach (var viewController in Controller.ActiveViews)
            {
                viewController.View.StopHighlightingTime();
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Runs on the UI thread once the controller has loaded the selected date: it restores the
        /// scroll position, shows the calendars and signals initialization. A pending highlight is
        /// applied only in Appointment mode.
        /// </summary>
        private void ControllerSelectedDateLoaded(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { ControllerSelectedDateLoaded(sender, e); }));
                return;
            }
            InitializeScrollPosition();
            _panelCalendars.Visible = true;
            InvokeInitialized();
            if (CalendarState.Instance.Mode != CalendarMode.Appointment) return;
            if (_doHighlight)
            {
                HighlightAndScrollToDayView();
                _doHighlight = false;
            }
        }

        /// <summary>
        /// Runs the Resize handler directly, so a layout happens even when the size has not
        /// changed.
        /// </summary>
        internal void ForceResize()
        {
            OnResize(this, new EventArgs());
        }

        /// <summary>
        /// Picks the first view whose team member matches the pending appointment, scrolls it into
        /// view, scrolls to 30 minutes before the start (10:00 gives 09:30) and highlights the
        /// start-to-end range.
        /// </summary>
        private void HighlightAndScrollToDayView()
        {
            var dayViewToHighLight = Controller.ActiveViews.FirstOrDefault(v => v.TeamMember != null && v.TeamMember.TeamMemberId == ParticipantsService.CockpitTempAppointment.TeamMemberId);
            if (dayViewToHighLight == null) return;
            _panelCalendars.ScrollControlIntoView(dayViewToHighLight.View);
            ScrollToTime(ParticipantsService.CockpitTempAppointment.Begin.AddMinutes(-30));
            dayViewToHighLight.View.HightlightTime(ParticipantsService.CockpitTempAppointment.Begin, ParticipantsService.CockpitTempAppointment.End);
        }

        /// <summary>
        /// Walks backwards because RemoveAt shifts later indexes; only CalendarDayColumn children
        /// are removed and disposed.
        /// </summary>
        private void DisposeActiveViews()
        {
            Controller?.ActiveViews.Clear();
            for (var i = _panelCalendars.Controls.Count - 1; i >= 0; i--)
            {
                if (_panelCalendars.Controls[i] as CalendarDayColumn != null)
                {
                    var oldView = (CalendarDayColumn)_panelCalendars.Controls[i];
                    _panelCalendars.Controls.RemoveAt(i);
                    oldView.Dispose();
                }
            }
        }

        /// <summary>
        /// Controls.Clear detaches the old columns without disposing them; each active view is then
        /// sized, cleared of highlighting and added without a time scale.
        /// </summary>
        public void LoadCalendars()
        {
            _panelCalendars.Controls.Clear();
            _labelNoViewsFound.Visible = Controller.ActiveViews.Count == 0;
            foreach (var viewController in Controller.ActiveViews)
            {
                var calendarDayView = AddCalendar(viewController.View, false);
                calendarDayView.StopHighlightingTime();
                _panelCalendars.Controls.Add(calendarDayView);
            }

            // Hides the strip when resources are off; it is never made visible from here.
            if (!Configuration.UseResources || !ShowResources) _resourcePanel.Visible = false;
            SetResourcePanel();
        }

        /// <summary>
        /// Strip width is CalendarCount * DefaultCalendarWidth + 10 when resources are used, e.g. 3
        /// * 50 + 10 = 160, and 10 otherwise. The calendar area gets the remaining width and the
        /// height minus a scaled 45-pixel header.
        /// </summary>
        private void SetResourcePanel()
        {
            bool showResource = EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources;
            _resourcePanel.Width = showResource && ShowResources ? _resourcePanel.CalendarCount * _resourcePanel.DefaultCalendarWidth + 10 : 10;
            SetResourcePanelLocation();
            _panelCalendars.Size = new Size(Width - _resourcePanel.Width - vScrollBar.Width, Height - this.AutoScaleHeight(45, AutoScaleDimensions));
        }

        /// <summary>
        /// Sizes a column to the scaled maximum day width and the panel height minus a scaled 3
        /// pixels, and marks the configured working hours.
        /// </summary>
        private CalendarDayColumn AddCalendar(CalendarDayColumn calendarDayView, bool showTimescale)
        {
            var workingHours = Configuration.WorkingHours;
            calendarDayView.Size = new Size(this.AutoScaleWidth(DayViewAppointmentController.MaxSize, AutoScaleDimensions),
                _panelCalendars.Height - this.AutoScaleHeight(3, AutoScaleDimensions));
            calendarDayView.SetHighlightRanges(workingHours);
            calendarDayView.ShowTimeScale = showTimescale;
            return calendarDayView;
        }

        private void DoLayout()
        {
            if (Controller == null) return;
            if (!_doLayout) return;
            SetCalendarLocations();
        }

        /// <summary>
        /// Resets the horizontal auto-scroll to the left edge, then divides the width among visible
        /// views. For example, Width 800, a 50-pixel strip, a scaled gap of 20 and 3 visible views
        /// give (800 - 50 - 20) / 3 = 243; with none visible the whole width minus the strip is
        /// used.
        /// </summary>
        public override void SetCalendarLocations()
        {
            if (Controller == null) return;
            SetScrollbarMaximum();
            _panelCalendars.AutoScrollPosition = new Point(0, _panelCalendars.AutoScrollPosition.Y);

            int activeViewCount = Controller.ActiveViews.Count(v => v.IsVisible);

            int defaultWidth = activeViewCount == 0 ? Width - _resourcePanel.Width : (Width - _resourcePanel.Width - this.AutoScaleWidth(20, AutoScaleDimensions))/activeViewCount;
            SetDayViewLocations(defaultWidth);
            SetResourcePanelLocation();
            SetLabelLocation();
        }

        /// <summary>
        /// The range is the number of time units in a day minus the units visible at once, plus 2;
        /// a scale of 15 with 40 visible units gives 96 - 40 + 2 = 58. When the result is zero or
        /// less, the bar is pinned to 0.
        /// </summary>
        private void SetScrollbarMaximum()
        {
            vScrollBar.Maximum = 1440/(int) Controller.FirstCalendar.TimeScale - Controller.FirstCalendar.VisibleTimeUnits + 2;
            vScrollBar.Minimum = 0;
            if (vScrollBar.Maximum <= 0)
            {
                vScrollBar.Maximum = 0;
                vScrollBar.Value = 0;
            }
        }

        /// <summary>
        /// Resource columns share the panel width evenly across all active views, minus a scaled 24
        /// pixels when the vertical scrollbar shows, with CalendarDistance taken off each. For
        /// example, 720 / 3 - 5 = 235. Other columns use the width passed in.
        /// </summary>
        private void SetDayViewLocations(int width)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetDayViewLocations(width);
                }));
                return;
            }
            TriggerResizeEvent();

            int left = 0;
            int activeViewWidth = _panelCalendars.Width - (_panelCalendars.VerticalScroll.Visible ? this.AutoScaleWidth(24, AutoScaleDimensions) : 0);
            if (Controller.ActiveViews.Count > 0)
                activeViewWidth = (_panelCalendars.Width - (_panelCalendars.VerticalScroll.Visible ? this.AutoScaleWidth(24, AutoScaleDimensions) : 0))/Controller.ActiveViews.Count - CalendarDistance;

            foreach (var viewController in Controller.ActiveViews)
            {
                var view = viewController.View;

                if (viewController.GetType() == typeof(DayViewResourceController))
                {
                    view.MinimumSize = new Size(DayViewAppointmentController.GetDayViewMinSize(), -1);
					view.SetMaximumSize(450, int.MaxValue);
                    view.Width = activeViewWidth;
                    view.Height = _panelCalendars.HorizontalScroll.Visible ? _panelCalendars.Height - this.AutoScaleHeight(5, AutoScaleDimensions) : _panelCalendars.Height;
                    view.NativeWidth = Math.Min(activeViewWidth, view.MaximumSize.Width);
                    view.Location = new Point(left, 0);
                    
                    // Hidden resource columns still get a location, but they do not move the next
                    // column's start.
                    if (viewController.IsVisible)
                        left += view.Width + CalendarDistance;
                    continue;
                }

                // Hidden non-resource columns shrink to zero width and are hidden without
                // advancing left. Visible ones are placed with no gap after them.
                if (!viewController.IsVisible)
                {
                    view.MinimumSize = new Size(0, 0);
                    view.Width = 0;
                    view.Visible = false;
                    continue;
                }
                view.MinimumSize = new Size(view.DayViewController.MinimumSize, -1);
                view.MaximumSize = new Size(this.AutoScaleWidth(DayViewAppointmentController.MaxSize, AutoScaleDimensions), 999999);
                view.Width = width;
                view.NativeWidth = Math.Min(width, view.MaximumSize.Width);
                view.Height = _panelCalendars.HorizontalScroll.Visible ? _panelCalendars.Height - this.AutoScaleHeight(24, AutoScaleDimensions) : _panelCalendars.Height;
                view.Location = new Point(left, 0);
                view.Visible = true;
                left += view.Width;
            }
        }

        /// <summary>
        /// Widens the calendar panel by 10 pixels and then restores it, so the panel sees two size
        /// changes and lays out again even though its final size is the same.
        /// </summary>
        private void TriggerResizeEvent()
        {
            var scrollPositionBefore = _panelCalendars.Size;
            _panelCalendars.Size = new Size(_panelCalendars.Width + 10, _panelCalendars.Height);
            _panelCalendars.Size = scrollPositionBefore;
        }

        /// <summary>
        /// Keeps the strip against the right edge, left of the scrollbar and below a scaled
        /// 40-pixel header.
        /// </summary>
        private void SetResourcePanelLocation()
        {
            _resourcePanel.Location = new Point(Width - _resourcePanel.Width - vScrollBar.Width, this.AutoScaleHeight(40, AutoScaleDimensions));
        }

        private void SetLabelLocation()
        {
			// Shows the short weekday name plus the culture's short date.
			_linkLabelDate.Text = Controller.SelectedDate.ToString("ddd", LocalizationProperties.CurrentCulture) + "  " + Controller.SelectedDate.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern);
            // Week numbers use CalendarWeekRule.FirstDay with weeks starting on Sunday, so week 1
            // is the week that contains January 1.
            _labelCalendarWeek.Text = String.Format(Localization.Application.Calendar_CalendarWeek, LocalizationProperties.CurrentCulture.Calendar.GetWeekOfYear(Controller.SelectedDate,CalendarWeekRule.FirstDay, DayOfWeek.Sunday));
            _labelMonth.Text = Controller.SelectedDate.ToString("MMMM", LocalizationProperties.CurrentCulture);
            _labelYear.Text = Controller.SelectedDate.ToString("yyyy");
            // Keeps the auto-sized month label 8 pixels left of the year label whatever its new
            // text width.
            _labelMonth.Location = new Point(_labelYear.Location.X - _labelMonth.Width - 8, _labelMonth.Location.Y);
        }

        private void CalendarPanelLoad(object sender, EventArgs e)
        {
            // Without an application instance only the designer defaults apply; without a
            // controller the week label keeps its format text.
            if (EvmeVioApplication.Instance == null) return;
            BackColor = Color.Transparent;
            _flowLayoutPanelDate.BackColor = EvmeVioStyle.Background;
            if (Controller == null) return;
            _labelCalendarWeek.Text = String.Format(Localization.Application.Calendar_CalendarWeek,
                LocalizationProperties.CurrentCulture.Calendar.GetWeekOfYear(Controller.SelectedDate,
                    CalendarWeekRule.FirstDay, DayOfWeek.Sunday));
        }

        private void CalendarPanelMouseWheel(object sender, MouseEventArgs e)
        {
            // Each 120 wheel units move one scroll step, inverted: a delta of 120 gives -1, and
            // -240 gives +2.
            var newVal = vScrollBar.Value + e.Delta*-1/120;
            SetScrollPosition(newVal);
        }

        private void OnResize(object sender, EventArgs e)
        {
            // Resizes before initialization are ignored; afterwards DoLayout still needs _doLayout
            // to be set.
            if (Controller == null || !Controller.IsInitialized) return;
            DoLayout();
        }

        #endregion

        #region eventhandler

        /// <summary>
        /// The picker is set before the controller date, so it already shows the new day when the
        /// controller reacts.
        /// </summary>
        private void ButtonDayPreviousClick(object sender, EventArgs e)
        {
            _monthCalendarSelectDate.SetDate(Controller.SelectedDate.AddDays(-1));
            Controller.SelectedDate = Controller.SelectedDate.AddDays(-1);
        }

        private void ButtonDayNextClick(object sender, EventArgs e)
        {
            _monthCalendarSelectDate.SetDate(Controller.SelectedDate.AddDays(1));
            Controller.SelectedDate = Controller.SelectedDate.AddDays(1);
        }

        /// <summary>
        /// Toggles the picker: a second click on the same link while it is open hides it, and any
        /// other click opens it under the clicked link.
        /// </summary>
        private void LinkLabelDateLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(!(sender is LinkLabel))
                return;

            if (_monthCalendarSelectDate.Visible && sender == _lastDateLinkLabel)
            {
                _monthCalendarSelectDate.Visible = false;
                return;
            }
            _lastDateLinkLabel = (LinkLabel)sender;
            ShowMonthCalendar(_lastDateLinkLabel);
        }

        /// <summary>
        /// Shifts the picker left when it would cover the scrollbar. For example, Width 800,
        /// scrollbar 17, picker 230 and link x 650 give 880 &gt; 783, so x becomes 800 - 230 - 17 -
        /// 8 = 545. It opens 4 pixels below the link.
        /// </summary>
        private void ShowMonthCalendar(LinkLabel linkLabel)
        {
            int x = linkLabel.Location.X;
            if (x + _monthCalendarSelectDate.Width > Width - vScrollBar.Width)
            {
                x = Width - _monthCalendarSelectDate.Width - vScrollBar.Width - 8;
            }
            _monthCalendarSelectDate.Location = new Point(x, linkLabel.Location.Y + linkLabel.Height + 4);
            _monthCalendarSelectDate.Visible = true;
        }

        /// <summary>
        /// Only the start of the selected range is used. The date text is refreshed here at once
        /// rather than waiting for the next layout.
        /// </summary>
        private void MonthCalendarSelectDateDateSelected(object sender, DateRangeEventArgs e)
        {
            Controller.SelectedDate = e.Start;
			_linkLabelDate.Text = Controller.SelectedDate.ToString("ddd", LocalizationProperties.CurrentCulture) + "  " + Controller.SelectedDate.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern);
            _monthCalendarSelectDate.Visible = false;            
        }

        private void PanelCalendarsClick(object sender, EventArgs e)
        {
            _monthCalendarSelectDate.Visible = false;
        }

        /// <summary>
        /// Keys are ignored while a participant drop is running without a selected customer.
        /// Otherwise Escape cancels appointment placement and any participant drop.
        /// </summary>
        private void CalendarPanelKeyDown(object sender, KeyEventArgs e)
        {
            if (ParticipantsService.CockpitSelectedCustomer == null && Controller.ParticipantDropHandler.IsInDropParticipantMode) return;
            if (e.KeyCode != Keys.Escape) return;
            Controller.StopPlaceAppointment(false);
            Controller.ParticipantDropHandler.CancelDropParticipant();
        }
        #endregion

        #region CalendarCopy

        /// <summary>
        /// Copies shifts in planning mode with Appointment mode and appointments otherwise,
        /// starting from the selected day. Clicking copy closes the popup before handing the task
        /// to the copy service.
        /// </summary>
        public override void Copy(Control control, CalendarPeriod calendarCopyType)
        {
            var mode = CalendarState.Instance.IsInPlanningMode && CalendarState.Instance.Mode == CalendarMode.Appointment ? InitialParameterSets.CopyWorkshifts : InitialParameterSets.CopyAppointments;
            var copyDialog = new NewCalendarCopyControl(Controller.SelectedDate.Date, mode) { Dock = DockStyle.Fill };
            copyDialog.CalendarPeriod = calendarCopyType;
            var popup = new Popup(copyDialog);
            copyDialog.CopyClicked += (s, e) =>
            {
                popup.Close();
                CalendarCopyService.Instance.ProcessCalendarCopyTask(copyDialog.CopyTask);
            };
            popup.Show(control);
        }

        /// <summary>
        /// Handlers are attached before CopyDays starts, so progress, completion and duplicate
        /// events reach the progress dialog, which is shown afterwards.
        /// </summary>
        private void Copy(CalendarPeriod calendarCopyType, int copies, int interruption, bool copyAppointments, bool copyAttendance, bool copyParticipants, bool copyResources)
        {
            _copyProgressDialog = new CopyProgressDialog();
            var parts = GetCopyParts(copyAppointments, copyAttendance, copyParticipants, copyResources);
            var copyHandler = Controller.GetCopyHandler();
            copyHandler.ProgressChanged += (s, args) =>
            {
                _copyProgressDialog.ProgressChanged(args.Type, args.Current, args.Maximum);
            };
            copyHandler.Completed += (s, args) =>
            {
                CopySucceeded();
            };
            copyHandler.DuplicateAppointmentFound += CopyDuplicateFound;

            copyHandler.CopyDays(Controller.SelectedDate.Date, copies, interruption, calendarCopyType, parts);

            EvmeVioUI.Instance.ShowDialogWithoutToolBar(_copyProgressDialog, "Termine kopieren", 420, 140, null);
        }

        /// <summary>
        /// Asks the user how to treat a duplicate and writes the chosen handling and save choice
        /// back into the event arguments for the copy handler to read.
        /// </summary>
        private static void CopyDuplicateFound(object sender, DuplicateFoundEventArgs e)
        {
            var copyDialog = new CopyFoundDuplicateDialog(e.Duplicate);
            EvmeVioUI.Instance.ShowDialogWithoutToolBar(copyDialog, "Es existiert bereits ein Termin.", 520, 440, null);
            e.Handling = copyDialog.DuplicateHandling;
            e.SaveSelection = copyDialog.SaveHandling;
        }

        /// <summary>
        /// Completion can be reported off the UI thread, so closing the dialog is marshalled onto
        /// it.
        /// </summary>
        private void CopySucceeded()
        {
            if (InvokeRequired)
                this.Invoke(new MethodInvoker(CopySucceeded));
            else
                _copyProgressDialog?.Close();
        }

        /// <summary>
        /// ORs together one flag for each true argument; appointments and resources give
        /// Appointments | Resources, and all false gives 0.
        /// </summary>
        private static CalendarCopyParts GetCopyParts(bool copyAppointments, bool copyAttendance, bool copyParticipants, bool copyResources)
        {
            CalendarCopyParts parts = 0;
            if (copyAppointments) parts = parts | CalendarCopyParts.Appointments;
            if (copyAttendance) parts = parts | CalendarCopyParts.Attendance;
            if (copyParticipants) parts = parts | CalendarCopyParts.Participants;
            if (copyResources) parts = parts | CalendarCopyParts.Resources;
            return parts;
        }

        #endregion
    }
}
