/*
 * Runs one team member's work-shift column on the day panel. The base constructor builds the view
 * through OnCreateView. That method hooks the column to the panel's drag-drop extender and reload
 * forwarding, and installs a work-shift renderer. After the base class finishes a load, LoadDay
 * puts one calendar item per work shift on the view. OnLoaded then applies the day's attendance,
 * the move-day button state and a highlight colour. Attendance changes from the view or from the
 * edit handler are saved by id. In the team-member constructor, every item callback (create,
 * select, date change, double click, delete) is passed to one EditWorkshiftHandler.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Extensions;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class CalendarDayViewController : CalendarPanelElementController<CalendarDayColumn>
    {
        /// <summary>
        /// The handler that every item callback below forwards to. It is assigned only in the
        /// constructor that takes a team member.
        /// </summary>
        private readonly EditWorkshiftHandler _editWorkshiftHandler;


        public CalendarDayViewController(CalendarDayPanelController calendarController) : base(calendarController)
        {
        }

        /// <summary>
        /// The base constructor has already run OnCreateView before this body runs, so view
        /// creation cannot rely on TeamMember or the handler.
        /// </summary>
        public CalendarDayViewController(ITeamMember teamMember, CalendarDayPanelController calendarController)
            : base(calendarController)
        {
            TeamMember = teamMember;
            _editWorkshiftHandler = new EditWorkshiftHandler(this);
            // An attendance picked in the handler is shown on the column first and then saved, so
            // the view and the stored value agree.
            _editWorkshiftHandler.AttendanceChanged += (s, args) =>
            {
                View.SetAttendance(args.Attendance);
                SaveAttendance(args.Attendance.Id);
            };
            // Appointment edits only raise the change notification; the handler has already
            // applied the edit itself.
            _editWorkshiftHandler.AppointmentChanged += (s, args) => { NotifyChanges(); };
        }

        public CalendarDayPanelController CalendarDayController
        {
            get { return (CalendarDayPanelController)CalendarController; }
        }

        public override string CalendarId
        {
            get { return TeamMember.TeamMemberId; }
        }

        public override string Title
        {
            get
            {
                // A missing team member gives an empty title rather than failing when the base
                // class writes View.Title.
                return TeamMember == null
                    ? string.Empty
                    : TeamMember.DisplayName;
            }
        }

        public override bool IsVisible
        {
            get { return true; }
        }

        public override int MinimumSize
        {
            // A fixed width that replaces the base class's display-mode size of 100 or 250.
            get { return 140; }
        }

        public override int PresentMembersCount
        {
            get
            {
                CalendarDayPanelController calendarDayController = CalendarController as CalendarDayPanelController;

                if (calendarDayController == null)
                    return 0;
                // Counts active columns whose attendance is missing, present or absent.
                // CurrentAttendance falls back to the absent type, so a column with no stored
                // entry counts. Example: columns with present, absent and a third other type give
                // 2.
                return calendarDayController.ActiveViews.Cast<CalendarDayViewController>().Count(v => v.CurrentAttendance == null || v.CurrentAttendance.Id == DayScheduleType.PresentId || v.CurrentAttendance.Id == DayScheduleType.AbsentId);
            }
        }

        public DayScheduleType CurrentAttendance
        {
            get
            {
                // Attendances is keyed by date. With no entry, the configured type with the absent
                // id is used, which is null if the configuration has none.
                if (Attendances.ContainsKey(CurrentDate))
                    return Attendances[CurrentDate];
                else
                    return
                        Configuration.DefaultConfig.DayScheduleTypes.FirstOrDefault(
                            dst => dst.Id == DayScheduleType.AbsentId);
            }
        }

        protected override void OnLoaded()
        {
            var scheduleType = CurrentAttendance.Id;

            DayScheduleType attendance;

            // An empty id selects the first configured type. Any other id looks up the configured
            // type with that id, which may find none. This value is used only for the highlight
            // colour.
            if (String.IsNullOrEmpty(scheduleType))
            {
                attendance = Configuration.DefaultConfig.DayScheduleTypes[0];
            }
            else
            {
                attendance =
                    Configuration.DefaultConfig.DayScheduleTypes.FirstOrDefault(
                        dst => dst.Id == scheduleType);
            }

            View.SetAttendance(CurrentAttendance);
            // The button shows only when at least two columns count as present.
            View.IsMoveDayButtonVisible = PresentMembersCount > 1;

            var evmeVioRenderer = View.Calendar.Renderer as CalendarEvmeVioRenderer;

            if (evmeVioRenderer != null)
            {
                // Alpha 24 of 255 gives a faint tint of the attendance colour behind highlighted
                // time units.
                evmeVioRenderer.ColorTable.TimeUnitHighlightedBackground = Color.FromArgb(24, attendance.Color);
            }

            View.InitializeLayout();
        }

        /// <summary>
        /// Runs on the UI thread from LoadingCompleted, after the background load has filled
        /// WorkShifts.
        /// </summary>
        protected override void LoadDay()
        {
            if (EvmeVioApplication.Instance == null)
                return;

            if (string.IsNullOrEmpty(TeamMember.TeamMemberId))
                return;

            // Both item lists are cleared before the date is set, so items from a previous day
            // never remain.
            View.Calendar.Items.Clear();
            View.Calendar.BackgroundItems.Clear();
            View.Calendar.ViewDate = CurrentDate;


            foreach (WorkShift shift in WorkShifts)
                View.Calendar.Items.Add(CreateCalendarItem(shift));
        }

        private CalendarItem CreateCalendarItem(WorkShift shift)
        {
            // Shifts are editable in planning mode, or whenever the editing mode is not Strict.
            bool allowEdit = (CalendarState.Instance.IsInPlanningMode ||
                              !(Configuration.EditingMode == EditingMode.Strict));


            CalendarItem item = new CalendarItem(View.Calendar)
            {
                StartDate = shift.Begin,
                EndDate = shift.End,
                Tag = shift,
                ImageAlign = CalendarItemImageAlign.NorthWest,
                AllowEdit = allowEdit
            };
            // Shifts without a category keep the renderer's default colour.
            if (shift.Category != null)
                item.BackgroundColor = shift.Category.Color;
            return item;
        }

        public override void SetScrollPositionForCalendars(int position)
        {
            (CalendarController as CalendarDayPanelController)?.SetScrollPosition(position);
        }

        protected override void OnCreateView()
        {
            View = new CalendarDayColumn(this)
            {
                Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)))
            };

            // Reload requests from the column are raised again through this controller's
            // ReloadNeeded event.
            View.ReloadNeeded += OnReloadNeeded;
            View.MouseClick += CalendarDayController.DragDropExtender.CalendarDayViewMouseClick;
            View.KeyUp += CalendarDayController.DragDropExtender.CalendarDayViewKeyUp;


            var renderer = CreateRenderer();
            // The planning-mode flag is copied once, when the view is created.
            renderer.IsInPlanningMode = CalendarState.Instance.IsInPlanningMode;
            View.Calendar.Renderer = renderer;
            // Registers the calendar with the global mouse handler; the base Dispose removes it
            // again.
            GlobalMouseHandler.Instance.AddMouseEnterCheck(View.Calendar, CalendarDayController.DragDropExtender.CalendarMouseEntered);

            // OnViewCreated sets the minimum size and subscribes to attendance changes from the
            // view.
            OnViewCreated();
        }

        private AnchorStyles GetAnchorStyle()
        {
            // In FullSize mode the column is not anchored on the right, so it keeps its width;
            // otherwise it also stretches to the right.
            if (EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember().CalendarDisplayMode ==
                CalendarDisplayModes.FullSize)
                return AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            else
                return AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        public override void MoveDayToTeamMember(string teamMemberId)
        {
            // The move uses this column's current WorkShifts and Appointments lists as they are in
            // memory.
            AppointmentService.MoveDay(TeamMember.TeamMemberId, teamMemberId, CurrentDate, WorkShifts,
                Appointments);

            // Assigning the unchanged date runs the panel's SelectedDate setter again, after the
            // move.
            CalendarDayController.SelectedDate = CalendarDayController.SelectedDate;
        }

        protected override CalendarEvmeVioRenderer CreateRenderer()
        {
            return new CalendarWorkShiftModeRenderer(View.Calendar);
        }

        protected override void OnViewCreated()
        {
            base.OnViewCreated();
            // Events of CalendarDayColumn
            View.AttendanceChanged += (s, args) => { SaveAttendance(args.Attendance.Id); };
            // This starts as visible; OnLoaded later sets it from PresentMembersCount.
            View.IsMoveDayButtonVisible = true;
        }

        internal override void RefreshLayout()
        {
            // Recomputes the layout first, then invalidates so the next paint uses it.
            View.InitializeLayout();
            View.Invalidate();
        }

        public override bool CanCreateItem(CalendarItem item)
        {
            return _editWorkshiftHandler.CanCreateItem(item);
        }

        public override void ItemCreated(CalendarItem item)
        {
            _editWorkshiftHandler.ItemCreated(item);
        }

        public override void ItemSelected(CalendarItem calendarItem)
        {
            _editWorkshiftHandler.ItemSelected(calendarItem);
        }

        public override void ItemDateChanged(CalendarItem calendarItem)
        {
            _editWorkshiftHandler.ItemDateChanged(calendarItem);
        }

        public override void ItemDoubleClicked(CalendarItem calendarItem, Point mousePosition)
        {
            _editWorkshiftHandler.ItemDoubleClicked(calendarItem, mousePosition);
        }

        public override bool DeleteItem(CalendarItem item, bool controlPressed)
        {
            return _editWorkshiftHandler.DeleteItem(item, controlPressed);
        }
    }
}
