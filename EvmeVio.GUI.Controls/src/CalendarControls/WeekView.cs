/*
 * Hosts a week calendar whose events are passed to a WeekViewController, and keeps a small
 * edit/delete action bar floating beside the selected appointment. The controller constructor
 * hooks up reloads and shows the current week. OnInitialize then registers the actions and the
 * remaining calendar handlers. SetLoading and LoadingReady switch between a disabled calendar with
 * a wait animation and normal use. The two paint handlers decide whether the action bar is shown.
 * They read the base SelectedItem and the _actionBarVisible flag that InitializeLayout sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Controls.Calendar.EvmeVio;
using Calendar = EvmeVio.GUI.Controls.Calendar.Calendar;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public partial class WeekView : CalendarPanelElement
    {
        #region Constructors

        /// <summary>
        /// Only builds the designer controls, so WeekViewController stays null and OnInitialize and
        /// DoLayout return at their null checks.
        /// </summary>
        public WeekView()
        {
            InitializeComponent();
        }

        public WeekView(WeekViewController weekViewController)
            : base(weekViewController)
        {
            this.InitializeComponent();
            // Returning here also leaves WeekViewController null, so later controller-dependent
            // setup is skipped.
            if (EvmeVioApplication.Instance == null) return;
            this.ReloadNeeded += weekViewController.OnReloadNeeded;
            this._buttonMoveAppointments.Image = global::EvmeVio.GUI.Style.Properties.Resources.icon_export;
            this.WeekViewController = weekViewController;
            // The range covers seven days: the week's first day and the six days after it.
            _calendar.SetViewRange(DateTime.Now.GetFirstDayOfWeek(), DateTime.Now.GetFirstDayOfWeek().AddDays(6));
        }

        #endregion


        #region Properties

        public WeekViewController WeekViewController { get; }

        public override EvmeVioCalendar Calendar => this._calendar;

        public override string Title
        {
            get { return this._calendar.Title; }
            set { this._calendar.Title = value; }
        }
        #endregion


        #region Public Methods

        protected override void OnInitialize()
        {
            if (WeekViewController == null) return;
            this._evmeVioActionBar.Visible = false;
            // Edit is always offered, with Ctrl+E as its shortcut.
            this._evmeVioActionBar.AddAction(global::EvmeVio.Localization.Common.Edit, EvmeVioStyle.Icons.ActionEdit, ActionBarEdit, Keys.E | Keys.Control);
            
            if (CalendarState.Instance.IsInPlanningMode || this.WeekViewController.Configuration.EditingMode == EditingMode.Basic)
            {
                // The bar grows from its designer height of 40 to 80 so that the second button
                // fits.
                this._evmeVioActionBar.Height = 80;
                this._evmeVioActionBar.AddAction(global::EvmeVio.Localization.Common.Delete, EvmeVioStyle.Icons.ActionDelete, ActionBarDelete, Keys.Delete);
            }
            this._evmeVioActionBar.BringToFront();
            this._calendar.Scrolled += this.CalendarScrolled;
            this._calendar.LostFocus += this.CalendarLostFocus;

            // Paint now has two handlers, this one and CalendarPaint from the designer, and both
            // change the action bar's visibility.
            this._calendar.Paint += this.CalendarTodayPaint;
            this._calendar.TimeOffsetChanged += this.CalendarTodayTimeOffsetChanged;
            this._calendar.FirstDayOfWeek = (this.WeekViewController.Configuration.IsWeekStartOnSunday ? DayOfWeek.Sunday : DayOfWeek.Monday);
            // The selection becomes the single time unit that contains the controller's current
            // date.
            var newDate = this._calendar.GetTimeUnit(Controller.CurrentDate);
            this._calendar.SetSelectionRange(newDate, newDate);
            this._calendar.ReloadNeeded += this.OnReloadNeeded;
            this.DoLayout();

            // Takes keyboard focus on mouse entry only while a cockpit customer is selected.
            this.MouseEnter += (s, e) =>
            {
                if (ParticipantsService.CockpitSelectedCustomer != null)
                {
                    this.Focus();
                }
            };
        }

        public override void InitializeLayout()
        {
            // In slim mode the calendar starts at the left edge and the action bar stays hidden.
            // Otherwise a 40-pixel gutter, matching the bar's width, is left for it.
            int left = 40;

            if (EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).CalendarDisplayMode == CalendarDisplayModes.SlimSize)
            {
                left = 0;
                this._actionBarVisible = false;
            }
            else
            {
                left = 40;
                this._actionBarVisible = true;
            }

            this._evmeVioActionBar.Location = new System.Drawing.Point(0, this._evmeVioActionBar.Location.Y);
            this._calendar.Location = new System.Drawing.Point(left, this._calendar.Location.Y);
            // The calendar's bottom is kept 3 pixels inside the control; for example, a control
            // 400 high with the calendar at y 40 gives a height of 357.
            this._calendar.Size = new System.Drawing.Size(this._calendar.Size.Width, this.Size.Height - 3 - this._calendar.Location.Y);
        }

        public override void DoLayout()
        {
            // Re-runs itself on the UI thread when called from another thread, such as the
            // background worker.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(DoLayout));
                return;
            }

            if (WeekViewController == null) return;

            // Without attendances the calendar moves up to y 0 and takes the space above it.
            if (!WeekViewController.ShowAttendances)
                this._calendar.Location = new System.Drawing.Point(this._calendar.Location.X, 0);

            _calendar.Refresh();
        }

        public override void SetLoading()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(SetLoading));
                return;
            }

            // Clearing the selection keeps the action bar from reappearing on the next paint while
            // data loads.
            this._calendar.Enabled = false;
            this._waitAnimation.Visible = true;
            this._evmeVioActionBar.Visible = false;
            this.SelectedItem = null;
            this._waitAnimation.BringToFront();
        }

        public override void LoadingReady()
        {
            this._calendar.Enabled = true;
            this._waitAnimation.Visible = false;
            this._calendar.Refresh();
        }

        public override void ClearItems()
        {
            this._calendar.Items.Clear();
            this._evmeVioActionBar.Visible = false;
            this.SelectedItem = null;
        }

        /// <summary>
        /// Leaving the control drops the selection so the action bar doesn't stay over another
        /// panel.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            this.SelectedItem = null;
            this._evmeVioActionBar.Visible = false;
        }
        #endregion


        #region Private Methods

        private void CalendarTodayPaint(object sender, PaintEventArgs e)
        {
            // The bar is hidden when either the panel or the calendar has no selection. It is
            // shown again only for an item that isn't being dragged.
            if (this.SelectedItem == null || this._calendar.SelectedItem == null)
            {
                this._evmeVioActionBar.Visible = false;
            }
            if (this.SelectedItem != null && !this.SelectedItem.IsDragging)
            {
                this._evmeVioActionBar.Top = this.SelectedItem.Bounds.Top;
                // The bar is shown only when the item's top is below y 40 and slim mode is off.
                // For example, an item with a top of 30 leaves the bar hidden.
                this._evmeVioActionBar.Visible = this._evmeVioActionBar.Top > 40 && this._actionBarVisible;
            }
            if (this.SelectedItem != null && this.SelectedItem.IsDragging)
            {
                this._evmeVioActionBar.Visible = false;
            }
        }

        void CalendarScrolled(object sender, ScrollEventArgs e)
        {
            this.InvokeScrolled(e);
            // Moves the bar to follow the selected item after the scroll.
            if (SelectedItem != null) _evmeVioActionBar.Top = SelectedItem.Bounds.Top;
            this._calendar.Invalidate();
        }

        void CalendarTodayTimeOffsetChanged(object sender, ScrollEventArgs e)
        {
            // Passes the new time offset to the controller so other calendars can scroll to the
            // same position.
            this.WeekViewController.SetScrollPositionForCalendars(e.NewValue);
            this.InvokeScrolled(e);
        }

        void CalendarTimeScaleSelected(object sender, CalendarRendererTimeUnitEventArgs e)
        {
            this._evmeVioActionBar.Visible = false;
            this.SelectedItem = null;

            // In in-place mode, selecting a time slot creates an untitled item at once.
            if (!this.WeekViewController.IsInPlaceAppointmentMode) return;
            this._calendar.CreateItemOnSelection(string.Empty, true);
        }

        void CalendarItemSelected(object sender, CalendarItemEventArgs e)
        {
            // Puts the bar at the item's top-left corner. Whether it is visible is decided at the
            // next paint.
            _evmeVioActionBar.Top = e.Item.Bounds.Top;
            _evmeVioActionBar.Left = e.Item.Bounds.Left;
            this.SelectedItem = e.Item;
        }

        void CalendarItemDoubleClick(object sender, CalendarItemEventArgs e)
        {
            var item = e.Item;
            this._evmeVioActionBar.Visible = false;
            ItemEdit(item, (ModifierKeys == Keys.Control));
        }

        void CalendarLostFocus(object sender, EventArgs e)
        {
            if (this.WeekViewController.IsInPlaceAppointmentMode) return;
            // The selection is cleared only when the bar has at least two controls and neither of
            // the first two has focus. Clicking an action button therefore keeps the item
            // selected. With fewer than two controls the selection is never cleared here.
            if ((this._evmeVioActionBar.Controls.Count > 0 && !this._evmeVioActionBar.Controls[0].Focused) &&
                (this._evmeVioActionBar.Controls.Count > 1 && !this._evmeVioActionBar.Controls[1].Focused))
            {
                this._calendar.SelectedItem = null;
                this._calendar.SelectedElementStart = null;
                this._calendar.SelectedElementEnd = null;
            }
        }

        void ItemEdit(CalendarItem calendarItem, bool controlKeyPressed)
        {
            // Appointments in the import category open only while Ctrl is held. Items with other
            // tags, or a null item, always go to the controller.
            if (calendarItem?.Tag is Appointment && (!controlKeyPressed && ((Appointment)calendarItem.Tag).CategoryId == Category.GetImportCategoryId)) return;
            this.WeekViewController.ItemDoubleClicked(calendarItem, MousePosition);
        }

        public void UpdateCalenderItem(CalendarItem calendarItem)
        {
            // The item is removed and added again, then AppointmentsChanged is raised for
            // listeners.
            this._calendar.Items.Remove(calendarItem);
            this._calendar.Items.Add(calendarItem);

            this.InvokeAppointmentsChanged();
        }

        private void CalendarItemCreating(object sender, CalendarItemCancelEventArgs e)
        {
            bool canCreate = this.WeekViewController.CanCreateItem(e.Item);
            // The controller can veto creation, and the calendar then cancels the new item.
            e.Cancel = !canCreate;
        }

        private void CalendarItemCreated(object sender, CalendarItemCancelEventArgs e)
        {
            this.WeekViewController.ItemCreated(e.Item);
            this.Calendar.IsHighlighted = false;
            this.InvokeAppointmentsChanged();

            var cappointment = e.Item.Tag as Appointment;
            if (cappointment != null && cappointment.IsIterationTemplate)
            {
                // Assigning the selected date to itself runs its setter again after a recurring
                // template is created.
                this.Controller.CalendarController.SelectedDate = this.Controller.CalendarController.SelectedDate;
            }
        }

        public override void ItemLeft(CalendarItem item)
        {
            // Counterpart of ItemEntered: the item leaves this calendar, and the selection and
            // action bar go with it.
            this._calendar.Items.Remove(item);
            this.SelectedItem = null;
            this._calendar.Invalidate(true);
        }

        public override void ItemEntered(CalendarItem item, bool isDragging = true)
        {
            // The cast throws when the tag isn't an Appointment.
            var apntmt = (Appointment) item.Tag;
            // A clone that belongs to this calendar takes over the dragged item's dates, text,
            // color and appointment.
            var clone = new CalendarItem(_calendar)
            {
                BackgroundColor = item.BackgroundColor,
                Text = item.Text,
                Tag = apntmt,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                ImageAlign = CalendarItemImageAlign.NorthWest
            };
            if (isDragging)
            {
                // Only while dragging does the calendar's drag follow the clone. In both cases the
                // clone becomes the selection, and layout is recomputed.
                this._calendar.SetDragging(clone);
            }
            clone.SetSelected(true);
            this.SelectedItem = clone;
            this._calendar.Renderer.PerformLayout(true);
        }

        private void CalendarItemDatesChanged(object sender, CalendarItemEventArgs e)
        {
            // The controller saves the new dates, and the bar follows the moved item.
            this.WeekViewController.ItemDateChanged(e.Item);
            this._evmeVioActionBar.Top = e.Item.Bounds.Top;
            this.InvokeAppointmentsChanged();
        }

        public void ActionBarEdit()
        {
            this.ItemEdit(this.SelectedItem, (ModifierKeys == Keys.Control));
        }

        public void ActionBarDelete()
        {
            // The item is removed only if the controller confirms the delete, and the Ctrl state
            // is passed on. The recurring-template check reads SelectedItem before it is cleared.
            if (this.WeekViewController.DeleteItem(this.SelectedItem, ModifierKeys == Keys.Control))
            {
                this._calendar.Items.Remove(this.SelectedItem);
                this._evmeVioActionBar.Visible = false;
                var testappointment = this.SelectedItem?.Tag as Appointment;
                if (testappointment != null && testappointment.IsIterationTemplate)
                {
                    this.Controller.CalendarController.SelectedDate = this.Controller.CalendarController.SelectedDate;
                }
                this.SelectedItem = null;
            }
        }

        private void CalendarPaint(object sender, PaintEventArgs e)
        {
            // Unlike CalendarTodayPaint, this also lines up the bar's left edge with the item.
            if (this.SelectedItem != null && !this.SelectedItem.IsDragging)
            {
                this._evmeVioActionBar.Top = this.SelectedItem.Bounds.Top;
                this._evmeVioActionBar.Left = this.SelectedItem.Bounds.Left;
                this._evmeVioActionBar.Visible = this._evmeVioActionBar.Top > 40 && this._actionBarVisible;
            }
        }

        private void CalendarItemDragging(object sender, CalendarItemEventArgs e)
        {
            this._evmeVioActionBar.Visible = false;
        }

        private void CalendarItemDropped(object sender, EventArgs e)
        {
            // Clearing the selection on drop keeps the bar hidden at the next paint.
            this.SelectedItem = null;
        }

        #endregion
    }
}
