/*
 * Hosts a calendar control configured for up to 42 days, plus an action bar for the selected item
 * and a wait animation shown while loading. Creating, deleting, editing and date changes are
 * passed to the MonthViewController, which accepts or rejects them; on success the view raises an
 * appointments-changed notification. All setup in OnInitialize depends on the controller
 * constructor having stored the controller, so the parameterless constructor yields a view that
 * builds its child controls and nothing more. SetLoading and LoadingReady may be called from any
 * thread and bracket a reload.
 */
namespace EvmeVio.GUI.Controls.CalendarControls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using Application;
    using Application.Calendar;
    using Calendar;
    using Common;
    using GUI.Style;
    using GUI.Style.Controls.ActionBar;
    using Localization;
    using EvmeVio.Application.Calendar.Configuration;

    public class MonthView : CalendarPanelElement
    {
        private EvmeVio.GUI.Controls.Calendar.EvmeVio.EvmeVioCalendar _calendar;
        private EvmeVioActionBar _evmeVioActionBar;
        /// <summary>
        /// Shown only between SetLoading and LoadingReady, on top of the disabled calendar.
        /// </summary>
        private WaitAnimation _waitAnimation;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// No controller is stored here, so MonthViewController stays null and OnInitialize returns
        /// without wiring anything.
        /// </summary>
        public MonthView()
        {
            this.InitializeComponent();
        }

        public MonthView(EvmeVio.GUI.Controls.CalendarControls.Controller.MonthViewController viewController) : base(viewController)
        {
            this.InitializeComponent();

            // Returning here also skips the assignment of MonthViewController below, so the
            // property stays null and OnInitialize later does nothing, even though the base class
            // already received the controller.
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            this.ReloadNeeded +=
                new EventHandler<EvmeVio.GUI.Controls.CalendarControls.Controller.ReloadCalendarEventArgs>(
                    viewController.OnReloadNeeded);

            // The range is computed once from the clock at construction; nothing in this class
            // moves it afterwards.
            this._calendar.SetViewRange(System.DateTime.Now.First(),
                System.DateTime.Now.Last());

            this.MonthViewController = viewController;
        }

        private void OnMonthViewReloadNeeded(object sender, EvmeVio.GUI.Controls.CalendarControls.Controller.ReloadCalendarEventArgs e)
        {
        }

        /// <summary>
        /// Getter-only, so it can be set only in a constructor.
        /// </summary>
        public EvmeVio.GUI.Controls.CalendarControls.Controller.MonthViewController MonthViewController { get; }

        public override EvmeVio.GUI.Controls.Calendar.EvmeVio.EvmeVioCalendar Calendar
        {
            get { return _calendar; }
        }

        public override string Title
        {
            get { return _calendar.Title; }
            set { _calendar.Title = value; }
        }

        protected override void OnInitialize()
        {
            if (MonthViewController == null)
            {
                return;
            }

            // Add Action Bar actions
            _evmeVioActionBar.Visible = false;
            // The action bar starts hidden; it has no owner in this class that shows it, and it is
            // hidden again whenever selection is cleared.
            _evmeVioActionBar.AddAction(Common.Edit, EvmeVioStyle.Icons.ActionEdit, ActionBarEdit);

            // Delete is offered only in planning mode or in basic editing mode; the height grows
            // from the 40 pixels set in InitializeComponent to 80 so two actions fit.
            if (EvmeVio.GUI.Controls.CalendarControls.Controller.CalendarState.Instance.IsInPlanningMode || MonthViewController.Configuration.EditingMode == EvmeVio.Application.Calendar.Configuration.EditingMode.Basic)
            {
                _evmeVioActionBar.Height = 80;
                _evmeVioActionBar.AddAction(Common.Delete, EvmeVioStyle.Icons.ActionDelete, ActionBarDelete);
            }
            _evmeVioActionBar.BringToFront();

            _calendar.Scrolled += CalendarScrolled;
            _calendar.TimeOffsetChanged += CalendarTodayTimeOffsetChanged;

            this.DoLayout();

            // Focus is taken on mouse enter only while a cockpit customer is selected; otherwise
            // hovering leaves focus where it is.
            this.MouseEnter += (s, e) =>
            {
                if (EvmeVio.Application.Calendar.Services.ParticipantsService.CockpitSelectedCustomer != null)
                    Focus();
            };
        }

        public override void SetLoading()
        {
            // Off the UI thread the method re-runs itself through Invoke and returns, so the body
            // below only ever runs on the UI thread.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)SetLoading);
                return;
            }

            _calendar.Enabled = false;
            _waitAnimation.Visible = true;
            _evmeVioActionBar.Visible = false;
            // Selection is dropped so the action bar cannot point at an item that the reload may
            // replace.
            SelectedItem = null;

            _waitAnimation.BringToFront();
        }

        public override void LoadingReady()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)LoadingReady);
                return;
            }

            // The action bar is not made visible again here; it stays hidden until a new selection
            // shows it.
            _calendar.Enabled = true;
            _waitAnimation.Visible = false;
            _calendar.Refresh();
        }

        public override void ClearItems()
        {
            // Selection and action bar are reset together so neither refers to a removed item.
            _calendar.Items.Clear();
            _evmeVioActionBar.Visible = false;
            SelectedItem = null;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            SelectedItem = null;
            _evmeVioActionBar.Visible = false;
        }

        #region Calendar/ActionBar Events

        private void CalendarScrolled(object sender, ScrollEventArgs e)
        {
            // The base is notified first, then the action bar is kept level with the selected
            // item's new top.
            this.InvokeScrolled(e);

            if (SelectedItem != null)
            {
                _evmeVioActionBar.Top = SelectedItem.Bounds.Top;
            }
            _calendar.Invalidate();
        }

        public void ActionBarEdit()
        {
            // Holding Ctrl passes true, which lets ItemEdit open online-booked appointments that
            // are otherwise skipped.
            this.ItemEdit(this.SelectedItem, Control.ModifierKeys == Keys.Control);
        }

        public void ActionBarDelete()
        {
            // The controller decides whether deletion happens; Ctrl is passed through so it can
            // change how the delete is done.
            if (this.MonthViewController.DeleteItem(this.SelectedItem,
                Control.ModifierKeys == Keys.Control))
            {
                // The appointment is read before SelectedItem is set to null below; reversing
                // these steps would lose it.
                var app = this.SelectedItem?.Tag as Appointment;
                this._calendar.Items.Remove(this.SelectedItem);
                this.SelectedItem = null;
                this._evmeVioActionBar.Visible = false;
                this.InvokeAppointmentsChanged();

                if (app != null && app.IsIterationTemplate)
                {
                    // Assigning SelectedDate its own value runs its setter again; this happens
                    // only for iteration templates.
                    this.Controller.CalendarController.SelectedDate = this.Controller.CalendarController.SelectedDate;
                }
            }
        }

        private void CalendarTodayTimeOffsetChanged(object sender, ScrollEventArgs e)
        {
            // The new offset goes to the controller before the scroll is forwarded.
            this.MonthViewController.SetScrollPositionForCalendars(e.NewValue);
            this.InvokeScrolled(e);
        }

        private void CalendarItemDoubleClick(object sender, CalendarItemEventArgs e)
        {
            this.ItemEdit(e.Item, Control.ModifierKeys == Keys.Control);
        }

        private void ItemEdit(CalendarItem calendarItem, bool controlKeypressed)
        {
            // An appointment in an online-booked category is left unedited unless Ctrl is held; a
            // null item or a non-appointment tag skips this check and still reaches the
            // controller.
            if ((calendarItem?.Tag is Appointment) &&
                Category.IsReallyOnlineBookedCategory(((Appointment)calendarItem.Tag).CategoryId) &&
                !controlKeypressed)
            {
                return;
            }

            this.MonthViewController.ItemDoubleClicked(calendarItem, Control.MousePosition);
            this.InvokeAppointmentsChanged();
        }

        private void CalendarItemCreating(object sender, CalendarItemCancelEventArgs e)
        {
            CalendarItem calItem = e.Item;

            // Working hours are looked up by the weekday of Controller.CurrentDate.
            var wh = Controller.Configuration.WorkingHours.FirstOrDefault(wh1 => wh1.Day == Controller.CurrentDate.DayOfWeek);

            if (wh != null)
            {
                // Only the opening hour is used: an opening of 08:30 gives a start of 08:00 and,
                // below, an end of 09:00. With no entry for that weekday the start keeps its time
                // and only the one-hour end is set.
                calItem.StartDate = calItem.StartDate.Date.AddHours(wh.Opening.Hour);
            }
            calItem.EndDate = calItem.StartDate.AddHours(1);

            // Creation is cancelled whenever the controller rejects the prepared item.
            e.Cancel = !this.MonthViewController.CanCreateItem(calItem);
        }

        private void CalendarItemCreated(object sender, CalendarItemCancelEventArgs e)
        {
            this.MonthViewController.ItemCreated(e.Item);

            var app = e.Item.Tag as Appointment;
            if (app != null && app.IsIterationTemplate)
            {
                Controller.CalendarController.SelectedDate = Controller.CalendarController.SelectedDate;
            }
        }

        private void CalendarTodayItemDeleting(object sender, CalendarItemCancelEventArgs e)
        {
            // Cancelled when the controller refuses; selection is cleared only after a successful
            // delete.
            e.Cancel = !this.MonthViewController.DeleteItem(e.Item, Control.ModifierKeys == Keys.Control);
            if (!e.Cancel)
            {
                this.SelectedItem = null;
            }
        }

        private void CalendarTodayItemDeleted(object sender, CalendarItemEventArgs e)
        {
            // The removed item is given a start of DateTime.MinValue before listeners are
            // notified.
            e.Item.StartDate = DateTime.MinValue;
            this.InvokeAppointmentsChanged();

            var app = e.Item.Tag as Appointment;
            if (app != null && app.IsIterationTemplate)
            {
                this.Controller.CalendarController.SelectedDate = this.Controller.CalendarController.SelectedDate;
            }
        }

        private void CalendarItemDatesChanged(object sender, CalendarItemEventArgs e)
        {
            if ((e.Item.Tag is Appointment) == false)
            {
                return;
            }
            Appointment appointment = (Appointment)e.Item.Tag;
            // A moved appointment keeps its time of day and takes only the new date: ActualBegin
            // 14:30 dropped on another day gives a start of 14:30 on that day; the end is handled
            // the same way from ActualEnd.
            e.Item.StartDate = e.Item.StartDate.Date.Add(appointment.ActualBegin - appointment.ActualBegin.Date);
            e.Item.EndDate = e.Item.EndDate.Date.Add(appointment.ActualEnd - appointment.ActualEnd.Date);

            this.MonthViewController.ItemDateChanged(e.Item);

            // The action bar follows the item to its new position.
            _evmeVioActionBar.Top = e.Item.Bounds.Top;
            this.InvokeAppointmentsChanged();
        }
        private void CalendarItemDragging(object sender, CalendarItemEventArgs e)
        {
            if ((e.Item.Tag is Appointment) == false)
            {
                return;
            }
            Appointment appointment = (Appointment)e.Item.Tag;
            // Applies the same time-of-day snapping as CalendarItemDatesChanged while the drag is
            // in progress, without informing the controller.
            e.Item.StartDate = e.Item.StartDate.Date.Add(appointment.ActualBegin - appointment.ActualBegin.Date);
            e.Item.EndDate = e.Item.EndDate.Date.Add(appointment.ActualEnd - appointment.ActualEnd.Date);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange calendarHighlightRange1 = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange();
            EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange calendarHighlightRange2 = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange();
            EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange calendarHighlightRange3 = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange();
            EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange calendarHighlightRange4 = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange();
            EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange calendarHighlightRange5 = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange();
            this._calendar = new EvmeVio.GUI.Controls.Calendar.EvmeVio.EvmeVioCalendar();
            this._evmeVioActionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._waitAnimation = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this.SuspendLayout();
            // 
            // _calendar
            // 
            this._calendar.AllowItemEdit = false;
            this._calendar.AllowItemResize = false;
            this._calendar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._calendar.Attendance = null;
            this._calendar.CurrentDefaultCursor = null;
            this._calendar.HighlightColor = System.Drawing.Color.Empty;
            this._calendar.HighlightedEnd = new System.DateTime(0L);
            this._calendar.HighlightedStart = new System.DateTime(0L);
            calendarHighlightRange1.DayOfWeek = System.DayOfWeek.Monday;
            calendarHighlightRange1.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange1.StartTime = System.TimeSpan.Parse("09:00:00");
            calendarHighlightRange2.DayOfWeek = System.DayOfWeek.Tuesday;
            calendarHighlightRange2.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange2.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange3.DayOfWeek = System.DayOfWeek.Wednesday;
            calendarHighlightRange3.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange3.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange4.DayOfWeek = System.DayOfWeek.Thursday;
            calendarHighlightRange4.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange4.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange5.DayOfWeek = System.DayOfWeek.Friday;
            calendarHighlightRange5.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange5.StartTime = System.TimeSpan.Parse("08:00:00");
            this._calendar.HighlightRanges = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange[] {
        calendarHighlightRange1,
        calendarHighlightRange2,
        calendarHighlightRange3,
        calendarHighlightRange4,
        calendarHighlightRange5};
            this._calendar.Icon = null;
            this._calendar.IsHighlighted = false;
            this._calendar.IsMouseMoveOnHalt = false;
            this._calendar.Location = new System.Drawing.Point(40, 0);
            this._calendar.MaximumViewDays = 42;
            this._calendar.Name = "_calendar";
            this._calendar.SelectedItem = null;
            this._calendar.ShowTimeScale = false;
            this._calendar.Size = new System.Drawing.Size(560, 400);
            this._calendar.TabIndex = 9;
            this._calendar.Text = "evmeVioCalendar1";
            this._calendar.TimeScale = EvmeVio.GUI.Controls.Calendar.CalendarTimeScale.FifteenMinutes;
            this._calendar.Title = null;
            this._calendar.ViewDate = new System.DateTime(2014, 10, 17, 0, 0, 0, 0);
            this._calendar.ItemCreated += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemCancelEventHandler(this.CalendarItemCreated);
            this._calendar.ItemCreating += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemCancelEventHandler(this.CalendarItemCreating);
            this._calendar.ItemDatesChanged += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this.CalendarItemDatesChanged);
            this._calendar.ItemDoubleClick += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this.CalendarItemDoubleClick);
            this._calendar.Scrolled += new System.EventHandler<System.Windows.Forms.ScrollEventArgs>(this.CalendarScrolled);
            this._calendar.ItemDeleted += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this.CalendarTodayItemDeleted);
            this._calendar.ItemDeleting += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemCancelEventHandler(this.CalendarTodayItemDeleting);
            this._calendar.ItemDragging += new System.EventHandler<EvmeVio.GUI.Controls.Calendar.CalendarItemEventArgs>(this.CalendarItemDragging);
            this._calendar.TimeOffsetChanged += new System.EventHandler<System.Windows.Forms.ScrollEventArgs>(this.CalendarTodayTimeOffsetChanged);
            // 
            // _evmeVioActionBar
            // 
            this._evmeVioActionBar.BackColor = System.Drawing.SystemColors.Control;
            this._evmeVioActionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.VerticalText;
            this._evmeVioActionBar.Location = new System.Drawing.Point(0, 60);
            this._evmeVioActionBar.Name = "_evmeVioActionBar";
            this._evmeVioActionBar.Size = new System.Drawing.Size(40, 40);
            this._evmeVioActionBar.TabIndex = 10;
            // 
            // _waitAnimation
            // 
            this._waitAnimation.Bordered = false;
            this._waitAnimation.IsSmallAnimation = true;
            this._waitAnimation.Location = new System.Drawing.Point(10, 10);
            this._waitAnimation.Name = "_waitAnimation";
            this._waitAnimation.Size = new System.Drawing.Size(20, 20);
            this._waitAnimation.TabIndex = 10;
            this._waitAnimation.Text = "Bitte warten ...";
            this._waitAnimation.Visible = false;
            // 
            // MonthView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._waitAnimation);
            this.Controls.Add(this._calendar);
            this.Controls.Add(this._evmeVioActionBar);
            this.Name = "MonthView";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
