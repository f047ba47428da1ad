/*
 * Calendar panel that shows the selected calendar view as a single week, under a header with the
 * calendar week, the date range, the month and the year. The controller owns the selected date,
 * the start and end dates and the WeekView. The panel redraws its header when the controller
 * raises SelectedDateChanged. User choices reach the controller only through the week picker: the
 * previous/next buttons set the picker's date, and its DateChanged handler writes
 * Controller.SelectedDate. Vertical scrolling counts time units of the first calendar's TimeScale,
 * and the negated scrollbar value goes to Controller.ScrollCalendars. After construction with a
 * controller, Initialize must run before the panel is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Localization;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Calendar;


namespace EvmeVio.GUI.Controls.CalendarControls
{
    /// <summary>
    /// A panel that displays calendar weeks.
    /// </summary>
    public class CalendarWeekPanel : CalendarPanel
    {
        #region Members
        // Container for all components
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel _flowLayoutPanelDate;
        private EvmeVio.GUI.Style.Controls.GlobalKeyEventListenerButton _buttonDayPrevious;
        private EvmeVio.GUI.Style.Controls.GlobalKeyEventListenerButton _buttonDayNext;
        private System.Windows.Forms.LinkLabel _linkLabelDate;
        private System.Windows.Forms.Label _labelYear;
        private System.Windows.Forms.Label _labelMonth;
        /// <summary>
        /// Hidden date picker toggled by the date link; the previous/next buttons also change the
        /// date through it.
        /// </summary>
        private WeekPicker _weekPickerMonthView;
        private GUI.Controls.MainFrame.NoMouseWheelScrollPanel _panelCalendars;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Set before UpdateGuiElements writes the picker's date, so that a DateChanged raised by
        /// that write is swallowed once instead of being written back to the controller.
        /// </summary>
        private bool _isInternalDateChange;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor. This method only should be used for
        /// in the GUI designer.
        /// </summary>
        public CalendarWeekPanel()
        {
            // No controller is set here, so Controller stays null and no events are wired.
            this.InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="controller"></param>
        public CalendarWeekPanel(CalendarWeekPanelController controller)
        {
            // InitializeComponent runs first so that the images set below replace the ones the
            // designer assigns.
            InitializeComponent();

            this.Controller = controller;
            this._buttonDayNext.Image = Style.Properties.Resources.icon_arrowright_greydark;
            this._buttonDayPrevious.Image = Style.Properties.Resources.icon_arrowleft_greydark;

            MouseWheel += this.CalendarPanelMouseWheel;
            // The controller's date changes flow back into the header and the picker through this
            // subscription.
            this.Controller.SelectedDateChanged += this.ControllerSelectedDateChanged;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the CalendarPanelController.
        /// </summary>
        public CalendarWeekPanelController Controller
        {
            get;
        }

        /// <summary>
        /// Returns the current calendar if the panel is in single
        /// calendar mode.
        /// </summary>
        public Calendar.Calendar Calendar
        {
            get
            {
                // Read through the controller's selected view, so it depends on a controller being
                // present.
                return this.Controller.SelectedView.View.Calendar;
            }
        }

        /// <summary>
        /// Gets or sets the id of the panel. This will be used as a title if the panel is currently in the main frame.
        /// </summary>
        public override string PanelId
        {
            // Always returns an empty string; assigned values are discarded.
            get { return string.Empty; }
            set { }
        }
        #endregion

        #region Event handling
        private void ControllerSelectedDateChanged(object sender, EventArgs e)
        {
            this.UpdateGuiElements();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Updates the GUI elements to display the current date
        /// </summary>
        private void UpdateGuiElements()
        {
            // Must be set before the picker assignment at the end of this method.
            this._isInternalDateChange = true;
            
            // If StartDate is 20 Oct 2014 and EndDate is 26 Oct 2014, the label reads the
            // localized week text with the number from GetIso8601WeekOfYear, then "20.10 -
            // 26.10.2014".
            string calendarWeek = string.Format(EvmeVio.Localization.Application.Calendar_CalendarWeek, this.Controller.SelectedDate.GetIso8601WeekOfYear());
            string startDay = this.Controller.StartDate.ToString("dd.MM");
            string endDay = this.Controller.EndDate.ToString("dd.MM.yyyy");
            this._linkLabelDate.Text = calendarWeek + " " + startDay + " - " + endDay;

            // The month name uses LocalizationProperties.CurrentCulture; the year uses the default
            // ToString.
            this._labelMonth.Text = this.Controller.SelectedDate.ToString("MMMM", LocalizationProperties.CurrentCulture);
            this._labelYear.Text = this.Controller.SelectedDate.Year.ToString();

            // This write may raise the picker's DateChanged, which the flag set above then
            // consumes.
            this._weekPickerMonthView.SelectedDate = this.Controller.SelectedDate;
        }

        // Sets the scroll position depending on the scroll delta.
        private void CalendarPanelMouseWheel(object sender, MouseEventArgs e)
        {
            // One wheel notch is 120, and the sign is flipped: Delta 120 gives -1 (one unit up)
            // and Delta -240 gives +2. Integer division turns a partial Delta of 60 into 0, so
            // nothing moves. SetScrollPosition clamps the result.
            int newPosition = this.vScrollBar.Value + ((e.Delta * -1) / 120);
            this.SetScrollPosition(newPosition);
        }

        /// <summary>
        /// Reloads the whole panel.
        /// </summary>
        public override void Reload()
        {
            // Header and scrollbar limits are refreshed first, then the panel is invalidated, then
            // the week view is re-laid out to the inner panel's current size.
            this.SetCalendarLocations();

            // must also be called, because otherwise in or layout an artifact is occurring
            this.Invalidate();

            this.UpdateCalendarSizeAndPositions();
        }

        private void UpdateCalendarSizeAndPositions()
        {
            // The foreach casts each child to WeekView; LoadCalendars puts exactly one WeekView
            // there.
            foreach (WeekView calendarWeekView in this._panelCalendars.Controls)
            {
                if (calendarWeekView == null)
                {
                    continue;
                }

                calendarWeekView.Anchor = this.GetAnchorStyle();

                // The minimum width is seven day columns of the mode-dependent row width, for
                // example 7 × 100 = 700 for a row width of 100. The height leaves a 3-pixel margin
                // to the inner panel.
                calendarWeekView.MinimumSize = new Size(this.GetMinimumRowWidth() * 7, this._panelCalendars.Height - 3);
                calendarWeekView.Size = new Size(this._panelCalendars.Width, this._panelCalendars.Height - 3);
                calendarWeekView.Location = new Point(0, 0);
            }
        }

        /// <summary>
        /// Initializes the panel.
        /// </summary>
        public override void Initialize()
        {
            // Refreshes the header and the scrollbar maximum whenever the controller reports that
            // the selected date has loaded.
            this.Controller.SelectedDateLoaded += delegate
            {
                this.SetCalendarLocations();
            };

            // The controller is initialized first, because LoadCalendars reads SelectedView and
            // SetCalendarLocations reads the dates and FirstCalendar.
            this.Controller.OnInitialize();
            this.LoadCalendars();
            this.SetCalendarLocations();

            // Raised only after the view is loaded and laid out.
            this.InvokeInitialized();
        }

        /// <summary>
        /// Scrolls to a specific time within the current day.
        /// </summary>
        /// <param name="time"></param>
        public override void ScrollToTime(DateTime time)
        {
            // Whole minutes since midnight are divided by the time scale: 09:30 with a TimeScale
            // of 15 gives 570 / 15 = 38.
            int pos = (int)(time - time.Date).TotalMinutes / (int)this.Controller.FirstCalendar.TimeScale;
            SetScrollPosition(pos);
        }

        /// <summary>
        /// Sets the position of the scrollbar. Sets the scrolling position.
        /// </summary>
        /// <param name="position"></param>
        public override void SetScrollPosition(int position)
        {
            // The position is clamped into the scrollbar's range, so values below Minimum or above
            // Maximum set the nearest bound.
            int newPosition = position;
            if (newPosition < this.vScrollBar.Minimum)
            {
                newPosition = this.vScrollBar.Minimum;
            }

            if (newPosition > this.vScrollBar.Maximum)
            {
                newPosition = this.vScrollBar.Maximum;
            }

            this.vScrollBar.Value = newPosition;
            // The negated value is passed so that the calendars are offset upward as the scrollbar
            // moves down.
            this.Controller.ScrollCalendars(this.vScrollBar.Value * -1);
        }

        /// <summary>
        /// Is called when the user is scrolling thru the calendar.
        /// </summary>
        protected override void VScrollBarScroll (object sender, ScrollEventArgs e)
        {
            // Dragging uses e.NewValue directly; the scrollbar itself keeps that value within its
            // range.
            this.Controller.ScrollCalendars(e.NewValue * -1);
        }

        /// <summary>
        /// Stops highlighting the current appointment if
        /// in appointment highlighting mode.
        /// </summary>
        public override void StopHighlighting()
        {
            // Intentionally left blank
        }

        /// <summary>
        /// Updates the scroll position.
        /// </summary>
        public override void UpdateScrollPosition()
        {
            this.Controller.UpdateScrollPosition();
        }

        /// <summary>
        /// Sets the calendar locations.
        /// </summary>
        public override void SetCalendarLocations()
        {
            // Builds the same header text as UpdateGuiElements, but does not touch the picker or
            // the flag. It also recomputes the scrollbar maximum.
            string calendarWeek = string.Format(EvmeVio.Localization.Application.Calendar_CalendarWeek, this.Controller.SelectedDate.GetIso8601WeekOfYear());
            string startDay = this.Controller.StartDate.ToString("dd.MM");
            string endDay = this.Controller.EndDate.ToString("dd.MM.yyyy");
            this._linkLabelDate.Text = String.Format("{0} {1} - {2}", calendarWeek, startDay, endDay);

            this._labelMonth.Text = this.Controller.SelectedDate.ToString("MMMM", LocalizationProperties.CurrentCulture);
            this._labelYear.Text = this.Controller.SelectedDate.Year.ToString();

            this.SetScrollbarMaximum();
        }

        /// <summary>
        /// Sets the maximum of the scrollbar according to the visible time units.
        /// </summary>
        private void SetScrollbarMaximum()
        {
            // Time units per day, minus the units visible at once, plus 2: a TimeScale of 15 gives
            // 96, and with 40 visible units the maximum is 96 − 40 + 2 = 58.
            this.vScrollBar.Maximum = 1440 / (int)this.Controller.FirstCalendar.TimeScale - this.Controller.FirstCalendar.VisibleTimeUnits + 2;
            this.vScrollBar.Minimum = 0;

            // for the case that the computed maximum is not positive
            if (this.vScrollBar.Maximum <= 0)
            {
                this.vScrollBar.Maximum = 0;
                // The value is reset too, so it cannot stay above the new maximum of 0.
                this.vScrollBar.Value = 0;
            }
        }

        public override void HighlightDayAndTimeForAppointmentToPlace()
        {
        }

        public override void Copy (Control control, CalendarPeriod calendarCopyType)
        {
            // Workshifts are copied only in planning mode with the WorkShift mode; every other
            // state copies appointments.
            InitialParameterSets parameterSet = CalendarState.Instance.IsInPlanningMode &&
                                                CalendarState.Instance.Mode == CalendarMode.WorkShift
                ? InitialParameterSets.CopyWorkshifts
                : InitialParameterSets.CopyAppointments;

            // The copy dialog starts at the selected date, with the period fixed to a week.
            NewCalendarCopyControl copyDialog = new NewCalendarCopyControl(this.Controller.SelectedDate.Date, parameterSet) { Dock = DockStyle.Fill };
            copyDialog.CalendarPeriod = CalendarPeriod.Week;

            Popup popup = new Popup(copyDialog);
            
            // The popup is closed before the copy task is processed.
            copyDialog.CopyClicked += delegate
            {
                popup.Close();
                CalendarCopyService.Instance.ProcessCalendarCopyTask (copyDialog.CopyTask);
            };

            popup.Show(control);
        }

        /// <summary>
        /// Loads the week view of the selected calendar view into the panel.
        /// </summary>
        public void LoadCalendars()
        {
            // Any previous view is removed, so the inner panel holds just the controller's current
            // week view.
            this._panelCalendars.Controls.Clear();
            WeekView calendarWeekView = this.AddCalendar(this.Controller.SelectedView.View);
            this._panelCalendars.Controls.Add(calendarWeekView);
        }

        /// <summary>
        /// Only sizes and positions the given view and returns it; the caller adds it to the panel.
        /// The layout matches UpdateCalendarSizeAndPositions.
        /// </summary>
        private WeekView AddCalendar(WeekView calendarWeekView)
        {
            calendarWeekView.Anchor = this.GetAnchorStyle();
            calendarWeekView.MinimumSize = new Size(this.GetMinimumRowWidth() * 7, this._panelCalendars.Height - 3);
            calendarWeekView.Size = new Size(this._panelCalendars.Width, this._panelCalendars.Height - 3);
            calendarWeekView.Location = new Point(0, 0);
            return calendarWeekView;
        }

        /// <summary>
        /// In full-size mode the Right anchor is left out, so the view keeps its width instead of
        /// stretching with the panel.
        /// </summary>
        private AnchorStyles GetAnchorStyle()
        {
            var user = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
            if (user.CalendarDisplayMode == CalendarDisplayModes.FullSize)
            {
                return AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom;
            }
            return AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
        }

        /// <summary>
        /// The row width follows the same display mode as the anchor, taken from
        /// WeekViewController.
        /// </summary>
        private int GetMinimumRowWidth()
        {
            var user = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
            if (user.CalendarDisplayMode == CalendarDisplayModes.FullSize)
            {
                return WeekViewController.FullSizeRowWidth;
            }
            return WeekViewController.MinimumRowWidth;
        }

        private void ButtonDayNextClick (object sender, EventArgs e)
        {
            // Moves through the picker, whose DateChanged then updates the controller: a StartDate
            // of 20 Oct gives 27 Oct.
            this._weekPickerMonthView.SelectedDate = this.Controller.StartDate.AddDays(7);
        }

        private void ButtonDayPreviousClick (object sender, EventArgs e)
        {
            this._weekPickerMonthView.SelectedDate = this.Controller.StartDate.AddDays(-7);
        }

        private void LinkLabelDateLinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The date link only shows or hides the picker.
            this._weekPickerMonthView.Visible = !this._weekPickerMonthView.Visible;
        }

        private void WeekPickerMonthViewDateChanged (object sender, EventArgs e)
        {
            // A DateChanged caused by UpdateGuiElements clears the flag and stops here.
            if (this._isInternalDateChange)
            {
                this._isInternalDateChange = false;
                return;
            }

            // A date chosen by the user goes to the controller, and the picker closes.
            this.Controller.SelectedDate = this._weekPickerMonthView.SelectedDate;
            this._weekPickerMonthView.Visible = false;
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Disposes all used resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container (holding the tooltip) is disposed only on an explicit
            // Dispose; base.Dispose always runs.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._weekPickerMonthView = new EvmeVio.GUI.Controls.CalendarControls.WeekPicker();
            this._flowLayoutPanelDate = new System.Windows.Forms.FlowLayoutPanel();
            this._labelYear = new System.Windows.Forms.Label();
            this._labelMonth = new System.Windows.Forms.Label();
            this._buttonDayPrevious = new EvmeVio.GUI.Style.Controls.GlobalKeyEventListenerButton();
            this._buttonDayNext = new EvmeVio.GUI.Style.Controls.GlobalKeyEventListenerButton();
            this._linkLabelDate = new System.Windows.Forms.LinkLabel();
            this._panelCalendars = new EvmeVio.GUI.Controls.MainFrame.NoMouseWheelScrollPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._flowLayoutPanelDate.SuspendLayout();
            this.SuspendLayout();
            //
            // _weekPickerMonthView
            //
            this._weekPickerMonthView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._weekPickerMonthView.ColumnMinWidth = 20;
            this._weekPickerMonthView.Location = new System.Drawing.Point(100, 40);
            this._weekPickerMonthView.MinimumAllowedDate = new DateTime(0L);
            this._weekPickerMonthView.Name = "_weekPickerMonthView";
            this._weekPickerMonthView.RowMinHeight = 20;
            this._weekPickerMonthView.SelectedDate = new System.DateTime(2014, 10, 20, 0, 0, 0, 0);
            this._weekPickerMonthView.Size = new System.Drawing.Size(260, 170);
            this._weekPickerMonthView.TabIndex = 0;
            this._weekPickerMonthView.Text = "weekPickerMonthView1";
            this._weekPickerMonthView.Visible = false;
            this._weekPickerMonthView.DateChanged += new System.EventHandler(this.WeekPickerMonthViewDateChanged);
            //
            // _flowLayoutPanelDate
            //
            this._flowLayoutPanelDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._flowLayoutPanelDate.BackColor = System.Drawing.Color.Transparent;
            this._flowLayoutPanelDate.Controls.Add(this._labelYear);
            this._flowLayoutPanelDate.Controls.Add(this._labelMonth);
            this._flowLayoutPanelDate.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this._flowLayoutPanelDate.Location = new System.Drawing.Point(460, 5);
            this._flowLayoutPanelDate.Name = "_flowLayoutPanelDate";
            this._flowLayoutPanelDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._flowLayoutPanelDate.Size = new System.Drawing.Size(335, 40);
            this._flowLayoutPanelDate.TabIndex = 30;
            //
            // _labelYear
            //
            this._labelYear.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._labelYear.BackColor = System.Drawing.Color.Transparent;
            this._labelYear.Font = new System.Drawing.Font("Tahoma", 20F);
            this._labelYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._labelYear.Location = new System.Drawing.Point(249, 0);
            this._labelYear.Name = "_labelYear";
            this._labelYear.Size = new System.Drawing.Size(83, 30);
            this._labelYear.TabIndex = 18;
            this._labelYear.TabStop = true;
            this._labelYear.Text = "2013";
            this._labelYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _labelMonth
            //
            this._labelMonth.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._labelMonth.AutoSize = true;
            this._labelMonth.BackColor = System.Drawing.Color.Transparent;
            this._labelMonth.Font = new System.Drawing.Font("Tahoma", 20F);
            this._labelMonth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._labelMonth.Location = new System.Drawing.Point(190, 0);
            this._labelMonth.Name = "_labelMonth";
            this._labelMonth.Size = new System.Drawing.Size(53, 33);
            this._labelMonth.TabIndex = 17;
            this._labelMonth.TabStop = true;
            this._labelMonth.Text = "Juli";
            this._labelMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _buttonDayPrevious
            //
            this._buttonDayPrevious.BackColor = System.Drawing.Color.Transparent;
            this._buttonDayPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonDayPrevious.FlatAppearance.BorderSize = 0;
            this._buttonDayPrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._buttonDayPrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._buttonDayPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonDayPrevious.GlobalShortCut = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Control) | System.Windows.Forms.Keys.Space)));
            this._buttonDayPrevious.Image = EvmeVio.GUI.Controls.Properties.Resources.back;
            this._buttonDayPrevious.Location = new System.Drawing.Point(25, 5);
            this._buttonDayPrevious.Name = "_buttonDayPrevious";
            this._buttonDayPrevious.ProcessGlobalKeyEvents = true;
            this._buttonDayPrevious.Size = new System.Drawing.Size(20, 30);
            this._buttonDayPrevious.TabIndex = 29;
            this.toolTip1.SetToolTip(this._buttonDayPrevious, "Woche zurück [Strg+Links]");
            this._buttonDayPrevious.UseVisualStyleBackColor = false;
            this._buttonDayPrevious.Click += new System.EventHandler(this.ButtonDayPreviousClick);
            //
            // _buttonDayNext
            //
            this._buttonDayNext.BackColor = System.Drawing.Color.Transparent;
            this._buttonDayNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonDayNext.FlatAppearance.BorderSize = 0;
            this._buttonDayNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._buttonDayNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._buttonDayNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonDayNext.GlobalShortCut = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.RButton)));
            this._buttonDayNext.Image = EvmeVio.GUI.Controls.Properties.Resources.next;
            this._buttonDayNext.Location = new System.Drawing.Point(400, 5);
            this._buttonDayNext.Name = "_buttonDayNext";
            this._buttonDayNext.ProcessGlobalKeyEvents = true;
            this._buttonDayNext.Size = new System.Drawing.Size(20, 30);
            this._buttonDayNext.TabIndex = 28;
            this.toolTip1.SetToolTip(this._buttonDayNext, "Woche vor [Strg+Rechts]");
            this._buttonDayNext.UseVisualStyleBackColor = false;
            this._buttonDayNext.Click += new System.EventHandler(this.ButtonDayNextClick);
            //
            // _linkLabelDate
            //
            this._linkLabelDate.BackColor = System.Drawing.Color.Transparent;
            this._linkLabelDate.Font = new System.Drawing.Font("Tahoma", 16F);
            this._linkLabelDate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkLabelDate.LinkColor = System.Drawing.Color.Black;
            this._linkLabelDate.Location = new System.Drawing.Point(55, 5);
            this._linkLabelDate.Name = "_linkLabelDate";
            this._linkLabelDate.Size = new System.Drawing.Size(335, 30);
            this._linkLabelDate.TabIndex = 27;
            this._linkLabelDate.TabStop = true;
            this._linkLabelDate.Text = "KW Woche";
            this._linkLabelDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._linkLabelDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelDateLinkClicked);
            //
            // _panelCalendars
            //
            this._panelCalendars.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._panelCalendars.AutoScroll = true;
            this._panelCalendars.DoMouseWheelScroll = false;
            this._panelCalendars.IgnoreScrollIntoView = true;
            this._panelCalendars.Location = new System.Drawing.Point(0, 50);
            this._panelCalendars.Name = "_panelCalendars";
            this._panelCalendars.Size = new System.Drawing.Size(780, 650);
            this._panelCalendars.TabIndex = 31;
            //
            // CalendarWeekPanel
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._weekPickerMonthView);
            this.Controls.Add(this._panelCalendars);
            this.Controls.Add(this._flowLayoutPanelDate);
            this.Controls.Add(this._buttonDayPrevious);
            this.Controls.Add(this._buttonDayNext);
            this.Controls.Add(this._linkLabelDate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CalendarWeekPanel";
            this.Size = new System.Drawing.Size(800, 700);
            this.Controls.SetChildIndex(this._linkLabelDate, 0);
            this.Controls.SetChildIndex(this._buttonDayNext, 0);
            this.Controls.SetChildIndex(this._buttonDayPrevious, 0);
            this.Controls.SetChildIndex(this._flowLayoutPanelDate, 0);
            this.Controls.SetChildIndex(this.vScrollBar, 0);
            this.Controls.SetChildIndex(this._panelCalendars, 0);
            this.Controls.SetChildIndex(this._weekPickerMonthView, 0);
            this._flowLayoutPanelDate.ResumeLayout(false);
            this._flowLayoutPanelDate.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
