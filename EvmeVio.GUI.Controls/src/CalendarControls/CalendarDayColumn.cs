/*
 * A WinForms column that shows one day's calendar for a single team member or resource. It wraps
 * an EvmeVioCalendar together with an attendance combo box, a move-day button, a wait animation
 * and a floating action bar. Calendar events such as create, select, date change, delete and
 * double-click go to DayViewController, which decides whether they are allowed and applies them;
 * the column then clears its selection and raises change notifications. The controller drives
 * loading through SetLoading and LoadingReady. InitializeLayout places the children according to
 * the current team member's display mode, slim or normal. Most public members re-enter themselves
 * through Invoke so they can be called from worker threads.
 */
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Calendar.EvmeVio;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.Localization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace EvmeVio.GUI.Controls.CalendarControls
{

	#region class CalendarDayColumn
	public class CalendarDayColumn : CalendarPanelElement
	{
		#region Fields

		/// <summary>
		/// Also serves as the per-member row height of the move-day dialog: with 3 members the
		/// dialog gets 60*3+40 = 220 pixels.
		/// </summary>
		public const int TimeScaleWidth = 60;

		/// <summary>
		/// True from SetLoading until LoadingReady runs; while set, DoLayout leaves the wait
		/// animation showing and attendance combo changes are ignored.
		/// </summary>
		private bool _isDayLoading;

		/// <summary>
		/// Set by InitializeLayout, false in slim display mode; the paint and selection handlers
		/// only show the action bar when it is true.
		/// </summary>
		private bool _actionBarVisible;

		/// <summary>
		/// Width given to the inner calendar in slim display mode instead of the column width; read
		/// by InitializeLayout.
		/// </summary>
		internal int NativeWidth;

		#endregion Fields

		/// <summary>
		/// Builds the child controls only; DayViewController stays null, so OnInitialize and
		/// DoLayout return without doing anything.
		/// </summary>
		public CalendarDayColumn()
		{
			InitializeComponent();
		}

		public CalendarDayColumn(CalendarDayViewController dayViewController)
			: base(dayViewController)
		{
			InitializeComponent();

			// Without an application instance the controller is never stored and the Resize
			// handler is not attached, leaving the column unbound.
			if (EvmeVioApplication.Instance == null)
			{
				return;
			}

			// Either side may be absent, so a column bound to a resource gets a null team member
			// id and the other way round.
			_calendarToday.TeamMemberId = dayViewController?.TeamMember?.TeamMemberId;
			_calendarToday.ResourceId = dayViewController?.Resource?.Id;
			_buttonMoveAppointments.Image = Style.Properties.Resources.icon_export;

			DayViewController = dayViewController;
			Resize += OnResize;
		}

		/// <summary>
		/// Width comes from the display mode (100 slim, 290 otherwise), while the height is kept
		/// from the base minimum.
		/// </summary>
		public override Size MinimumSize => new Size(GetDayViewMinSize(), base.MinimumSize.Height);

		public static int GetDayViewMinSize()
		{
			return EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).CalendarDisplayMode == CalendarDisplayModes.SlimSize ? 100 : 290;
		}

		/// <summary>
		/// After layout the calendar is stretched to the column's right edge from its current Left,
		/// e.g. Width 300 with Left 40 gives 260.
		/// </summary>
		private void OnResize(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<object, EventArgs>(OnResize), sender, e);
				return;
			}
			InitializeLayout();
			_calendarToday.Size = new Size(Width - _calendarToday.Left, _calendarToday.Height);
		}

		#region Events

		public event EventHandler<AttendanceEventArgs> AttendanceChanged;

		public event EventHandler<AppointmentEventArgs> AppointmentAdded;

		public event EventHandler<AppointmentEventArgs> AppointmentRemoved;

		public event EventHandler StopPlaceAppointment;

		public event EventHandler CancelDropParticipant;

		#endregion Events

		#region Properties

		public CalendarPanelElementController<CalendarDayColumn> DayViewController { get; }

		public int VisibleTimeUnits => _calendarToday.VisibleTimeUnits;

		public Calendar.CalendarHighlightRange[] HighLightRanges => _calendarToday.HighlightRanges;

		public bool ShowTimeScale
		{
			get { return _calendarToday.ShowTimeScale; }
			set { _calendarToday.ShowTimeScale = value; }
		}

		public Calendar.CalendarTimeScale TimeScale => _calendarToday.TimeScale;

		public override Calendar.EvmeVio.EvmeVioCalendar Calendar => _calendarToday;

		public override string Title
		{
			get { return _calendarToday.Title; }
			set { _calendarToday.Title = value; }
		}

		public Image Icon
		{
			get { return _calendarToday.Icon; }
			set { _calendarToday.Icon = value; }
		}

		public override bool IsMoveDayButtonVisible
		{
			get
			{
				return _buttonMoveAppointments.Visible;
			}

			set
			{
				// Off the UI thread the value is applied through Invoke only if a handle exists;
				// otherwise the call returns without changing the button.
				if (InvokeRequired || _buttonMoveAppointments.InvokeRequired)
				{
					if (IsHandleCreated)
					{
						Invoke(new MethodInvoker(() => IsMoveDayButtonVisible = value));
					}

					return;
				}

				_buttonMoveAppointments.Visible = value;
			}
		}

		#endregion Properties

		#region Methods

		protected override void OnInitialize()
		{
			// Nothing is wired for a column without a controller, so the handlers below and the
			// Disposed cleanup only exist for bound columns.
			if (DayViewController == null)
			{
				return;
			}

			_evmeVioActionBar.Visible = false;

			// Edit is always offered, with Ctrl+E as shortcut.
			_evmeVioActionBar.AddAction(Localization.Common.Edit, Style.EvmeVioStyle.Icons.ActionEdit, ActionBarEditAction, Keys.E | Keys.Control);

			// Delete is added only in planning mode or basic editing, and the bar grows by 40
			// pixels to fit the second button.
			if (CalendarState.Instance.IsInPlanningMode || DayViewController.Configuration.EditingMode == EditingMode.Basic)
			{
				_evmeVioActionBar.AddAction(Localization.Common.Delete, Style.EvmeVioStyle.Icons.ActionDelete, ActionBarDeleteAction, Keys.Delete);
				_evmeVioActionBar.Height += 40;
			}

			// Both the bar and the calendar are children of the column, so this keeps the bar
			// drawn above the calendar.
			_evmeVioActionBar.BringToFront();

			_calendarToday.Scrolled += CalendarTodayScrolled;
			_calendarToday.LostFocus += CalendarTodayLostFocus;
			_calendarToday.Paint += CalendarTodayPaint;
			_calendarToday.TimeOffsetChanged += CalendarTodayTimeOffsetChanged;
			Disposed += CalendarDayViewDisposed;

			FillComboBox();
			DayViewController.AttendanceLoaded += DayViewControllerAttendanceLoaded;

			_calendarToday.TeamMemberId = DayViewController?.TeamMember?.TeamMemberId;
			_calendarToday.ResourceId = DayViewController?.Resource?.Id;
			_calendarToday.ReloadNeeded += OnReloadNeeded;
		}

		/// <summary>
		/// Replaces the designer's placeholder empty entry with the configured schedule types; the
		/// combo shows them through DisplayText and uses Id as value.
		/// </summary>
		private void FillComboBox()
		{
			_comboBoxSchedule.Items.Clear();
			_comboBoxSchedule.Items.AddRange(DayViewController.Configuration.DefaultConfig.DayScheduleTypes.Cast<object>().ToArray());
		}

		/// <summary>
		/// Off the UI thread with no handle, layout continues on the calling thread instead of
		/// being marshalled.
		/// </summary>
		public override void InitializeLayout()
		{
			if (_buttonMoveAppointments.InvokeRequired || InvokeRequired)
			{
				if (IsHandleCreated)
				{
					Invoke(new Action(InitializeLayout));
					return;
				}
			}

			// Anchoring is switched off while sizes and positions change and restored at the end,
			// so resizing the calendar is not fought by its anchors.
			_calendarToday.Anchor = AnchorStyles.None;

			var waitAnimationLocation = new Point(0, _waitAnimation.Location.Y);
			int calendarLocationX = 40;
			// Without the time scale the calendar is 40 pixels narrower, e.g. a 290 column gives
			// 250; in normal mode it always starts at x = 40.
			int calendarWidth = (ShowTimeScale) ? Width : Width - 40;

			_evmeVioActionBar.Location = new Point(0, _evmeVioActionBar.Location.Y);
			_waitAnimation.Location = waitAnimationLocation;
			_calendarToday.MinimumSize = new Size(DayViewAppointmentController.GetDayViewMinSize(), -1);

			// Slim mode puts the calendar at x = 0 with NativeWidth and suppresses the action bar.
			if (EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).CalendarDisplayMode == CalendarDisplayModes.SlimSize)
			{
				calendarLocationX = 0;
				_actionBarVisible = false;
				_calendarToday.Width = NativeWidth;
			}
			else
			{
				_calendarToday.Width = calendarWidth;
				_actionBarVisible = true;
			}

			_calendarToday.Location = new Point(calendarLocationX, _calendarToday.Location.Y);

			// The button and combo are children of the calendar, so their positions are shifted
			// back by calendarLocationX. Example: Width 290, button 20, offset 40 puts the button
			// at 290-20-6-40 = 224. The combo is then 290-20-12-40 = 218 wide, or 290-6-40 = 244
			// when the button is hidden.
			if (_buttonMoveAppointments.InvokeRequired)
			{
				if (IsHandleCreated)
				{
					Invoke(new Action(() => {
						_buttonMoveAppointments.Location = new Point(Width - _buttonMoveAppointments.Width - 6 - calendarLocationX, _buttonMoveAppointments.Location.Y);
						_comboBoxSchedule.Width = IsMoveDayButtonVisible
							? Width - _buttonMoveAppointments.Width - 12 - calendarLocationX
							: Width - 6 - calendarLocationX;
						_comboBoxSchedule.Location = new Point(2, _comboBoxSchedule.Location.Y);
						_calendarToday.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
					}));
					return;
				}
			}
			else
			{
				_buttonMoveAppointments.Location = new Point(Width - _buttonMoveAppointments.Width - 6 - calendarLocationX, _buttonMoveAppointments.Location.Y);
				_comboBoxSchedule.Width = IsMoveDayButtonVisible
					? Width - _buttonMoveAppointments.Width - 12 - calendarLocationX
					: Width - 6 - calendarLocationX;
				_comboBoxSchedule.Location = new Point(2, _comboBoxSchedule.Location.Y);
				_calendarToday.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			}
		}

		/// <summary>
		/// Writes the column's title, location and size, then its parent's and each child's,
		/// through log4net at Error level, ending with a separator line.
		/// </summary>
		private void CalendarColumnPositionLogging()
		{
			var curPartent = Parent;

			LogManager.GetLogger(typeof(CalendarDayColumn)).Error(Title + ": L(" + Location.X + "," + Location.Y + ") S(" + Width + "," + Height + ")");

			if (curPartent != null)
			{
				LogManager.GetLogger(typeof(CalendarDayColumn)).Error("Parent:" + curPartent.Name + " L(" + curPartent.Location.X + "," + curPartent.Location.Y + ") S(" + curPartent.Width + "," + curPartent.Height + ")");
			}

			foreach (Control c in Controls)
			{
				LogManager.GetLogger(typeof(CalendarDayColumn)).Error(Title + " ===> " + c.Name + ": L(" + c.Location.X + "," + c.Location.Y + ") S(" + c.Width + "," + c.Height + ")");
			}

			LogManager.GetLogger(typeof(CalendarDayColumn)).Error("-------------");
		}

		/// <summary>
		/// Shows the attendance combo only when the controller shows attendances, hides the wait
		/// animation unless a load is running, then repaints synchronously.
		/// </summary>
		public override void DoLayout()
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(DoLayout));
				return;
			}
			if (DayViewController == null)
			{
				return;
			}

			_comboBoxSchedule.Visible = DayViewController.ShowAttendances;

			if (!_isDayLoading)
			{
				_waitAnimation.Visible = false;
			}

			_calendarToday.Refresh();
		}

		public void SetAttendance(DayScheduleType attendace)
		{
			_comboBoxSchedule.SelectedItem = attendace;
		}

		/// <summary>
		/// The input is enumerated once into a list. Only hours and minutes are kept, so an opening
		/// of 08:30 becomes the span 08:30:00. An empty input produces an empty array and clears
		/// all highlight ranges.
		/// </summary>
		public void SetHighlightRanges(IEnumerable<WorkingHours> workingHours)
		{
			IList<WorkingHours> hours = workingHours as IList<WorkingHours> ?? workingHours.ToList();
			Calendar.CalendarHighlightRange[] newHighlights = new Calendar.CalendarHighlightRange[hours.Count];

			for (int i = 0; i < hours.Count; ++i)
			{
				WorkingHours wh = hours.ElementAt(i);

				TimeSpan start = new TimeSpan(0, wh.Opening.Hour, wh.Opening.Minute, 0);
				TimeSpan end = new TimeSpan(0, wh.Closing.Hour, wh.Closing.Minute, 0);

				Calendar.CalendarHighlightRange hr = new Calendar.CalendarHighlightRange(wh.Day, start, end);
				newHighlights[i] = hr;
			}

			_calendarToday.HighlightRanges = newHighlights;
			_calendarToday.UpdateHighlights();
		}

		/// <summary>
		/// Disables the calendar, drops the selection and puts the wait animation on top until
		/// LoadingReady.
		/// </summary>
		public override void SetLoading()
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(SetLoading));
				return;
			}
			_isDayLoading = true;
			_calendarToday.Enabled = false;

			_waitAnimation.Visible = true;
			_evmeVioActionBar.Visible = false;

			SelectedItem = null;

			_waitAnimation.BringToFront();
		}

		/// <summary>
		/// Runs only when a handle exists; without one, _isDayLoading stays true and attendance
		/// combo changes keep being ignored.
		/// </summary>
		public override void LoadingReady()
		{
			if (IsHandleCreated)
			{
				Invoke(new Action(() => {
					_calendarToday.Enabled = true;
					_isDayLoading = false;
					_waitAnimation.Visible = false;
					_calendarToday.Refresh();
				}));
			}
		}

		/// <summary>
		/// Removes every item from the calendar and hides the action bar along with the selection.
		/// </summary>
		public override void ClearItems()
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(ClearItems));
				return;
			}
			_calendarToday.Items.Clear();
			_evmeVioActionBar.Visible = false;

			SelectedItem = null;
		}

		/// <summary>
		/// The range is stored on the calendar and shown on its next paint; StopHighlightingTime
		/// clears only the flag and keeps the stored start and end.
		/// </summary>
		public void HightlightTime(DateTime start, DateTime end)
		{
			Calendar.IsHighlighted = true;
			Calendar.HighlightedStart = start;
			Calendar.HighlightedEnd = end;
			Calendar.Invalidate();
		}

		public void StopHighlightingTime()
		{
			Calendar.IsHighlighted = false;
			Calendar.Invalidate();
		}

		/// <summary>
		/// Leaving the column drops the selection, so the action bar never stays over another
		/// column's focus.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);

			SelectedItem = null;
			_evmeVioActionBar.Visible = false;
		}

		/// <summary>
		/// The column disposes its controller when it is disposed; this handler is attached only in
		/// OnInitialize.
		/// </summary>
		void CalendarDayViewDisposed(object sender, EventArgs e)
		{
			DayViewController.Dispose();
		}

		/// <summary>
		/// The action bar follows the selected item's top edge. It is shown only when that edge is
		/// below 40 pixels and the display mode allows it, and it is hidden while dragging or when
		/// either selection is empty.
		/// </summary>
		void CalendarTodayPaint(object sender, PaintEventArgs e)
		{
			if (SelectedItem == null || _calendarToday.SelectedItem == null)
			{
				_evmeVioActionBar.Visible = false;
			}
			if (SelectedItem != null && !SelectedItem.IsDragging)
			{
				_evmeVioActionBar.Top = SelectedItem.Bounds.Top;
				_evmeVioActionBar.Visible = _evmeVioActionBar.Top > 40 && _actionBarVisible;
			}

			if (SelectedItem != null && SelectedItem.IsDragging)
			{
				_evmeVioActionBar.Visible = false;
			}
		}

		/// <summary>
		/// In place-appointment mode the selection is kept. Otherwise it is cleared only when the
		/// bar has at least two controls and neither of the first two has focus, so clicking an
		/// action button keeps the item.
		/// </summary>
		private void CalendarTodayLostFocus(object sender, EventArgs e)
		{
			if (DayViewController.IsInPlaceAppointmentMode)
			{
				return;
			}

			if (_evmeVioActionBar.Controls.Count > 0 && !_evmeVioActionBar.Controls[0].Focused
				&& _evmeVioActionBar.Controls.Count > 1 && !_evmeVioActionBar.Controls[1].Focused)
			{
				_calendarToday.SelectedItem = null;
				_calendarToday.SelectedElementStart = null;
				_calendarToday.SelectedElementEnd = null;
			}
		}

		/// <summary>
		/// Passes the new offset to the controller so the other calendars scroll with this one,
		/// then raises Scrolled.
		/// </summary>
		private void CalendarTodayTimeOffsetChanged(object sender, ScrollEventArgs e)
		{
			DayViewController.SetScrollPositionForCalendars(e.NewValue);
			InvokeScrolled(e);
		}

		/// <summary>
		/// The controller decides; Ctrl held is passed along as a flag, and a false result cancels
		/// the deletion.
		/// </summary>
		private void CalendarTodayItemDeleting(object sender, Calendar.CalendarItemCancelEventArgs e)
		{
			e.Cancel = !DayViewController.DeleteItem(e.Item, ModifierKeys == Keys.Control);
			if (!e.Cancel)
			{
				SelectedItem = null;
			}
		}

		private void CalendarTodayItemDeleted(object sender, Calendar.CalendarItemEventArgs e)
		{
			e.Item.StartDate = DateTime.MinValue;
			InvokeAppointmentsChanged();
		}

		private void CalendarDayViewSizeChanged(object sender, EventArgs e)
		{
			DoLayout();
		}

		private void CalendarTodayScrolled(object sender, ScrollEventArgs e)
		{
			InvokeScrolled(e);

			if (SelectedItem != null)
			{
				_evmeVioActionBar.Top = SelectedItem.Bounds.Top;
			}

			_calendarToday.Invalidate();
		}

		/// <summary>
		/// Wait cursor around the synchronous permission check; a false result cancels creation.
		/// </summary>
		private void CalendarTodayItemCreating(object sender, Calendar.CalendarItemCancelEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			bool cancel = !DayViewController.CanCreateItem(e.Item);
			e.Cancel = cancel;
			Cursor = DefaultCursor;
		}

		/// <summary>
		/// Once the controller has taken the new item, the time highlight and the selection are
		/// cleared.
		/// </summary>
		private void CalendarTodayItemCreated(object sender, Calendar.CalendarItemCancelEventArgs e)
		{
			DayViewController.ItemCreated(e.Item);
			Calendar.IsHighlighted = false;
			SelectedItem = null;
			InvokeAppointmentsChanged();
			Cursor = DefaultCursor;
		}

		private void CalendarTodayItemDoubleClick(object sender, Calendar.CalendarItemEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			Calendar.CalendarItem item = e.Item;

			_evmeVioActionBar.Visible = false;
			ItemEdit(item);

			SelectedItem = null;
			Cursor = DefaultCursor;
		}

		/// <summary>
		/// Outside a drag the controller applies the new dates. During a drag only the
		/// appointment's Begin and End are updated in memory; iteration templates and items without
		/// an Appointment tag are skipped, since a null tag makes the comparison false.
		/// </summary>
		private void CalendarTodayItemDatesChanged(object sender, Calendar.CalendarItemEventArgs e)
		{
			if (!Controller.IsDragging)
			{
				DayViewController.ItemDateChanged(e.Item);
			}
			else
			{
				Appointment app = e.Item.Tag as Appointment;
				if (app?.IsIterationTemplate == false)
				{
					app.Begin = e.Item.StartDate;
					app.End = e.Item.EndDate;
				}
			}

			_evmeVioActionBar.Top = e.Item.Bounds.Top;
			InvokeAppointmentsChanged();
		}

		/// <summary>
		/// The controller learns of the selection first; the bar then appears at the item's top if
		/// the display mode allows it.
		/// </summary>
		private void CalendarTodayItemSelected(object sender, Calendar.CalendarItemEventArgs e)
		{
			DayViewController.ItemSelected(e.Item);
			SelectedItem = e.Item;

			_evmeVioActionBar.Top = e.Item.Bounds.Top;
			_evmeVioActionBar.Visible = _actionBarVisible;
		}

		/// <summary>
		/// A click on the time scale drops the selection; in place-appointment mode it also creates
		/// an item over the selected range with empty text.
		/// </summary>
		void CalendarTodayTimeScaleSelected(object sender, Calendar.CalendarRendererTimeUnitEventArgs e)
		{
			SelectedItem = null;
			_evmeVioActionBar.Visible = false;

			if (!DayViewController.IsInPlaceAppointmentMode)
			{
				return;
			}

			_calendarToday.CreateItemOnSelection(string.Empty, true);
		}

		private void CalendarTodayItemDragging(object sender, Calendar.CalendarItemEventArgs e)
		{
			_evmeVioActionBar.Visible = false;
		}

		/// <summary>
		/// Listeners are notified only when an item was selected at the time of the drop.
		/// </summary>
		private void CalendarTodayItemDropped(object sender, Calendar.CalendarItemEventArgs e)
		{
			if (SelectedItem != null)
			{
				SelectedItem = null;
				InvokeAppointmentsChanged();
			}
		}

		/// <summary>
		/// Ignored while loading, when the calendar has no McCalendarDay, or when the selection is
		/// not a schedule type, such as the designer's empty placeholder. Otherwise it stores the
		/// type on the day, raises AttendanceChanged and tints highlighted time units with the
		/// type's color at alpha 24 of 255.
		/// </summary>
		private void ComboBoxScheduleSelectedIndexChanged(object sender, EventArgs e)
		{
			McCalendarDay day = _calendarToday.Days.FirstOrDefault() as McCalendarDay;

			DayScheduleType scheduleType = _comboBoxSchedule.SelectedItem as DayScheduleType;

			if (day == null || scheduleType == null || _isDayLoading)
			{
				return;
			}

			day.DayScheduleType = scheduleType;

			AttendanceChanged?.Invoke(this, new AttendanceEventArgs(scheduleType));

			CalendarEvmeVioRenderer renderer = _calendarToday.Renderer as CalendarEvmeVioRenderer;
			if (renderer != null)
			{

				renderer.ColorTable.TimeUnitHighlightedBackground = Color.FromArgb(24, scheduleType.Color);
			}

			_calendarToday.Refresh();
		}

		/// <summary>
		/// These three size setters marshal to the UI thread synchronously before applying the
		/// size.
		/// </summary>
		internal void SetSize(int width, int height)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() => SetSize(width, height)));
				return;
			}
			Size = new Size(width, height);
		}

		internal void SetMinimumSize(int width, int height)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() => SetMinimumSize(width, height)));
				return;
			}
			MinimumSize = new Size(width, height);
		}

		internal void SetMaximumSize(int width, int height)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() => SetMaximumSize(width, height)));
				return;
			}
			MaximumSize = new Size(width, height);
		}

		void ActionBarEditAction()
		{
			ItemEdit(SelectedItem);
		}

		/// <summary>
		/// Unlike the calendar's own delete path, the item is removed here by hand, and only when
		/// the controller reports success.
		/// </summary>
		void ActionBarDeleteAction()
		{
			if (DayViewController.DeleteItem(SelectedItem, ModifierKeys == Keys.Control))
			{
				_calendarToday.Items.Remove(SelectedItem);
				SelectedItem = null;

				_evmeVioActionBar.Visible = false;
				InvokeAppointmentsChanged();
			}
		}

		/// <summary>
		/// Appointments in the online booking category are write protected: editing shows a warning
		/// unless Ctrl is held.
		/// </summary>
		void ItemEdit(Calendar.CalendarItem calendarItem)
		{
			if ((calendarItem?.Tag as Appointment)?.CategoryId == Category.GetOnlineBookingCategoryId && ModifierKeys != Keys.Control)
			{
				ApplicationHelperTools.ShowWarning(Localization.Application.Calendar_WriteProtectedAppointment, Localization.Application.Calendar_WriteProtectedAppointmentInfo, false, false);
				return;
			}

			DayViewController.ItemDoubleClicked(calendarItem, MousePosition);
			InvokeAppointmentsChanged();
		}

		/// <summary>
		/// Removing and re-adding the item makes the calendar take it up again. The tag is cast
		/// directly, so a non-Appointment tag throws; a null tag skips the reload request for the
		/// appointment's member and resource.
		/// </summary>
		public void UpdateCalenderItem(Calendar.CalendarItem calendarItem)
		{
			log4net.LogManager.GetLogger("UpdateCalenderItem").Error("UpdateCalenderItem");
			_calendarToday.Items.Remove(calendarItem);
			_calendarToday.Items.Add(calendarItem);

			Appointment app = (Appointment)calendarItem.Tag;
			if (app != null)
			{
				OnReloadNeeded(this, new ReloadCalendarEventArgs() { CalendarId = app.TeamMemberId, ResourceId = app.ResourceId });
			}
			
			InvokeAppointmentsChanged();
		}

		/// <summary>
		/// Listeners get AppointmentRemoved before the item leaves the calendar, then the calendar
		/// is repainted with its children.
		/// </summary>
		public override void ItemLeft(Calendar.CalendarItem item)
		{
			AppointmentRemoved?.Invoke(this, new AppointmentEventArgs((Appointment)item.Tag));
			_calendarToday.Items.Remove(item);
			SelectedItem = null;

			_calendarToday.Invalidate(true);
		}

		/// <summary>
		/// Builds a fresh item bound to this calendar that carries the same appointment, colors,
		/// text and dates. When isDragging is true it is put into the dragging state; it is then
		/// selected and the renderer lays out again.
		/// </summary>
		public override void ItemEntered(Calendar.CalendarItem item, bool isDragging = true)
		{
			Appointment app = (Appointment)item.Tag;
			AppointmentAdded?.Invoke(this, new AppointmentEventArgs((Appointment)item.Tag));
			Calendar.CalendarItem newItem = new Calendar.CalendarItem(_calendarToday)
			{
				BackgroundColor = item.BackgroundColor,
				Text = item.Text,
				Tag = app,
				StartDate = item.StartDate,
				EndDate = item.EndDate,
				ImageAlign = EvmeVio.GUI.Controls.Calendar.CalendarItemImageAlign.NorthWest
			};

			if (isDragging)
			{
				_calendarToday.SetDragging(newItem);
			}

			newItem.SetSelected(true);
			SelectedItem = newItem;
			_calendarToday.Renderer.PerformLayout(true);
		}

		/// <summary>
		/// Escape raises both StopPlaceAppointment and CancelDropParticipant, in that order.
		/// </summary>
		void CalendarTodayKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				StopPlaceAppointment?.Invoke(this, new EventArgs());

				CancelDropParticipant?.Invoke(this, new EventArgs());
			}
		}

		/// <summary>
		/// Setting the combo can fire its SelectedIndexChanged handler, which raises
		/// AttendanceChanged again unless a load is running.
		/// </summary>
		private void CalendarTodayAttendanceChanged(object sender, EventArgs e)
		{
			_comboBoxSchedule.SelectedItem = Calendar.GetAttendance(Controller.CurrentDate);
		}

		/// <summary>
		/// Keeps Visible in step with the controller's IsVisible; without a handle the event is
		/// ignored. Off the UI thread it is marshalled, and if Invoke throws, Visible is set
		/// directly.
		/// </summary>
		private void DayViewControllerAttendanceLoaded(object sender, EventArgs e)
		{
			if (!IsHandleCreated)
			{
				return;
			}
			if (DayViewController == null) return;
			if (Visible != DayViewController.IsVisible)
			{
				if (InvokeRequired)
				{
					if (IsHandleCreated)
					{
						try
						{
							Invoke(new Action<object, EventArgs>(DayViewControllerAttendanceLoaded), sender, e);
						}
						catch (Exception)
						{
							Visible = DayViewController.IsVisible;
						}
					}
					return;
				}
				Visible = DayViewController.IsVisible;
			}
		}

		/// <summary>
		/// Only works under a day panel controller. It offers every other active member whose
		/// attendance is present or absent, and asks for confirmation before moving the day to the
		/// chosen one.
		/// </summary>
		void ButtonMoveAppointmentsClick(object sender, EventArgs e) {
			if (!(DayViewController.CalendarController is CalendarDayPanelController))
			{
				return;
			}
			CalendarDayPanelController controller = (CalendarDayPanelController)DayViewController.CalendarController;

			MoveDayDialog dialog = new MoveDayDialog();
			foreach (ITeamMember member in controller.ActiveViews
				.Cast<CalendarDayViewController>()
				.Where(v => (v.CurrentAttendance.Id == DayScheduleType.PresentId || v.CurrentAttendance.Id == DayScheduleType.AbsentId) && v.TeamMember.TeamMemberId != DayViewController.TeamMember.TeamMemberId)
				.Select(v => v.TeamMember)
			)
			{
				dialog.TeamMembers.Add(member);
			}

			dialog.SelectedItemChanged += (object s, EventArgs args) =>
			{
				if (EvmeVioUI.Instance.ShowQuestion(string.Format(Localization.Application.Calendar_MoveAppointmentQuestion, dialog.SelectedTeamMember.DisplayName)) == DialogResult.Yes)
				{
					DayViewController.MoveDayToTeamMember(dialog.SelectedTeamMember.TeamMemberId);
				}
			};

			// MaximumSize is set before Height so the 60-per-member height is clamped, e.g. 12
			// members give 760, limited to 600.
			dialog.MaximumSize = new Size(200, 600);
			dialog.Height = TimeScaleWidth * dialog.TeamMembers.Count + 40;

			Popup popup = new Popup(dialog);
			popup.Show(_buttonMoveAppointments);
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Hosts the combo, move button and wait animation as its own child controls, so their
		/// coordinates are relative to the calendar.
		/// </summary>
		private Calendar.EvmeVio.EvmeVioCalendar _calendarToday;

		private ComboBox _comboBoxSchedule;
		private BackgroundWorker _backgroundWorker;
		private WaitAnimation _waitAnimation;
		private EvmeVioActionBar _evmeVioActionBar;
		private Button _buttonMoveAppointments;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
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
			this._backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this._evmeVioActionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
			this._calendarToday = new EvmeVio.GUI.Controls.Calendar.EvmeVio.EvmeVioCalendar();
			this._comboBoxSchedule = new System.Windows.Forms.ComboBox();
			this._buttonMoveAppointments = new System.Windows.Forms.Button();
			this._waitAnimation = new EvmeVio.GUI.Controls.Common.WaitAnimation();
			this._calendarToday.SuspendLayout();
			this.SuspendLayout();
			// 
			// _evmeVioActionBar
			// 
			this._evmeVioActionBar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._evmeVioActionBar.BackColor = SystemColors.Control;
			this._evmeVioActionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.Small;
			this._evmeVioActionBar.Location = new System.Drawing.Point(0, 50);
			this._evmeVioActionBar.Name = "_evmeVioActionBar";
			this._evmeVioActionBar.Size = new System.Drawing.Size(40, 40);
			this._evmeVioActionBar.TabIndex = 6;
			// 
			// _calendarToday
			// 
			this._calendarToday.AllowDrop = true;
			this._calendarToday.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this._calendarToday.Attendance = null;
			this._calendarToday.Controls.Add(this._comboBoxSchedule);
			this._calendarToday.Controls.Add(this._buttonMoveAppointments);
			this._calendarToday.Controls.Add(this._waitAnimation);
			this._calendarToday.CurrentDefaultCursor = null;
			this._calendarToday.Cursor = System.Windows.Forms.Cursors.Arrow;
			this._calendarToday.FirstDayOfWeek = System.DayOfWeek.Monday;
			this._calendarToday.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._calendarToday.HighlightColor = System.Drawing.Color.Empty;
			this._calendarToday.HighlightedEnd = new System.DateTime(((long)(0)));
			this._calendarToday.HighlightedStart = new System.DateTime(((long)(0)));
			this._calendarToday.HighlightRanges = new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange[] {
        new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange(System.DayOfWeek.Monday, System.TimeSpan.Parse("09:00:00"), System.TimeSpan.Parse("22:00:00")),
        new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange(System.DayOfWeek.Tuesday, System.TimeSpan.Parse("09:00:00"), System.TimeSpan.Parse("22:00:00")),
        new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange(System.DayOfWeek.Wednesday, System.TimeSpan.Parse("09:00:00"), System.TimeSpan.Parse("22:00:00")),
        new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange(System.DayOfWeek.Thursday, System.TimeSpan.Parse("09:00:00"), System.TimeSpan.Parse("22:00:00")),
        new EvmeVio.GUI.Controls.Calendar.CalendarHighlightRange(System.DayOfWeek.Friday, System.TimeSpan.Parse("09:00:00"), System.TimeSpan.Parse("22:00:00"))};
			this._calendarToday.Icon = null;
			this._calendarToday.IsHighlighted = false;
			this._calendarToday.IsMouseMoveOnHalt = false;
			this._calendarToday.Location = new System.Drawing.Point(0, 0);
			this._calendarToday.Margin = new System.Windows.Forms.Padding(0, 50, 0, 0);
			this._calendarToday.MaximumFullDays = 1;
			this._calendarToday.MaximumViewDays = 112;
			this._calendarToday.Name = "_calendarToday";
			this._calendarToday.SelectedItem = null;
			this._calendarToday.ShowTimeScale = true;
			this._calendarToday.Size = new System.Drawing.Size(250, 400);
			this._calendarToday.TabIndex = 2;
			this._calendarToday.Text = "calendar1";
			this._calendarToday.TimeScale = EvmeVio.GUI.Controls.Calendar.CalendarTimeScale.FifteenMinutes;
			this._calendarToday.Title = null;
			this._calendarToday.ViewDate = new System.DateTime(2013, 3, 19, 0, 0, 0, 0);
			this._calendarToday.AttendanceChanged += new System.EventHandler(this.CalendarTodayAttendanceChanged);
			this._calendarToday.ItemCreated += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemCancelEventHandler(this.CalendarTodayItemCreated);
			this._calendarToday.ItemCreating += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemCancelEventHandler(this.CalendarTodayItemCreating);
			this._calendarToday.ItemDatesChanged += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this.CalendarTodayItemDatesChanged);
			this._calendarToday.ItemDeleted += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this.CalendarTodayItemDeleted);
			this._calendarToday.ItemDeleting += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemCancelEventHandler(this.CalendarTodayItemDeleting);
			this._calendarToday.ItemDoubleClick += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this.CalendarTodayItemDoubleClick);
			this._calendarToday.ItemSelected += new EvmeVio.GUI.Controls.Calendar.Calendar.CalendarItemEventHandler(this.CalendarTodayItemSelected);
			this._calendarToday.TimeScaleSelected += new System.EventHandler<EvmeVio.GUI.Controls.Calendar.CalendarRendererTimeUnitEventArgs>(this.CalendarTodayTimeScaleSelected);
			this._calendarToday.ItemDragging += new System.EventHandler<EvmeVio.GUI.Controls.Calendar.CalendarItemEventArgs>(this.CalendarTodayItemDragging);
			this._calendarToday.ItemDropped += new System.EventHandler<EvmeVio.GUI.Controls.Calendar.CalendarItemEventArgs>(this.CalendarTodayItemDropped);
			this._calendarToday.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CalendarTodayKeyDown);
			// 
			// _comboBoxSchedule
			// 
			this._comboBoxSchedule.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this._comboBoxSchedule.DisplayMember = "DisplayText";
			this._comboBoxSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._comboBoxSchedule.FormattingEnabled = true;
			this._comboBoxSchedule.Items.AddRange(new object[] {
            ""});
			this._comboBoxSchedule.Location = new System.Drawing.Point(62, 30);
			this._comboBoxSchedule.Name = "_comboBoxSchedule";
			this._comboBoxSchedule.Size = new System.Drawing.Size(158, 22);
			this._comboBoxSchedule.TabIndex = 4;
			this._comboBoxSchedule.ValueMember = "Id";
			this._comboBoxSchedule.SelectedIndexChanged += new System.EventHandler(this.ComboBoxScheduleSelectedIndexChanged);
			// 
			// _buttonMoveAppointments
			// 
			this._buttonMoveAppointments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this._buttonMoveAppointments.BackColor = Color.Transparent;
			this._buttonMoveAppointments.FlatAppearance.BorderColor = Color.White;
			this._buttonMoveAppointments.FlatAppearance.BorderSize = 0;
			this._buttonMoveAppointments.FlatAppearance.MouseOverBackColor = Color.White;
			this._buttonMoveAppointments.FlatStyle = FlatStyle.Flat;
			this._buttonMoveAppointments.Image = global::EvmeVio.GUI.Controls.Properties.Resources.next;
			this._buttonMoveAppointments.Location = new System.Drawing.Point(225, 28);
			this._buttonMoveAppointments.Name = "_buttonMoveAppointments";
			this._buttonMoveAppointments.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this._buttonMoveAppointments.Size = new System.Drawing.Size(20, 25);
			this._buttonMoveAppointments.TabIndex = 7;
			this._buttonMoveAppointments.UseVisualStyleBackColor = false;
			this._buttonMoveAppointments.Visible = false;
			this._buttonMoveAppointments.Click += new EventHandler(ButtonMoveAppointmentsClick);
			// 
			// _waitAnimation
			// 
			this._waitAnimation.Bordered = false;
			this._waitAnimation.IsSmallAnimation = true;
			this._waitAnimation.Location = new System.Drawing.Point(0, 0);
			this._waitAnimation.Name = "_waitAnimation";
			this._waitAnimation.Size = new System.Drawing.Size(16, 16);
			this._waitAnimation.TabIndex = 5;
			this._waitAnimation.Text = "Bitte warten ...";
			// 
			// CalendarDayColumn
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this._evmeVioActionBar);
			this.Controls.Add(this._calendarToday);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MaximumSize = new System.Drawing.Size(250, 99999);
			this.Name = "CalendarDayColumn";
			this.Size = new System.Drawing.Size(250, 400);
			this.SizeChanged += new System.EventHandler(this.CalendarDayViewSizeChanged);
			this._calendarToday.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion Component Designer generated code

		#endregion Methods
	}

	#endregion class CalendarDayColumn
}
