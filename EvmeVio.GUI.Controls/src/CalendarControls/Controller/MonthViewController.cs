/*
 * Drives a month view for one team member. It loads the month's attendance, appointments and
 * shifts, turns them into calendar items, and passes item creation, double-clicks, date changes
 * and deletion to an EditAppointmentHandler. The month runs from the first to the last day of
 * CurrentDate's month. Loading fills the inherited Appointments and WorkShifts lists, and LoadDay
 * clears the calendar and rebuilds it from those lists, so loading must run first for LoadDay to
 * show current data. Shifts become background items, and iteration templates expand to one item
 * per show date within the month.
 */
using System;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.Calendar.EvmeVio;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;
using Category = EvmeVio.Application.Calendar.Configuration.Category;
using EditingMode = EvmeVio.Application.Calendar.Configuration.EditingMode;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class MonthViewController : CalendarPanelElementController<MonthView>
    {
        /// <summary>
        /// Guards the clear-and-refill of the appointment and shift lists so that two loads cannot
        /// interleave their entries.
        /// </summary>
        private readonly object _lock = new object();
        private readonly EditAppointmentHandler _editAppointmentHandler;
        private readonly AttendanceService _attendanceService = new AttendanceService();
        
        public override string CalendarId => string.Empty;

        public override int PresentMembersCount { get { return 0; } }

        /// <summary>
        /// When the month begins on a Sunday, the view starts at StartDate.GetFirstDayOfWeek()
        /// instead of the 1st; the calendar's first day of the week is set to Monday in
        /// OnCreateView.
        /// </summary>
        public DateTime ViewStartDate => StartDate.DayOfWeek == DayOfWeek.Sunday ? StartDate.GetFirstDayOfWeek() : StartDate;

        public DateTime ViewEndDate => EndDate;

        // der erste Tag, des eigentlichen Monats (also z.B. der 1. August)
        public DateTime StartDate => CurrentDate.First();

        // der letzte Tag, des eigentlichen Monats (also z.B. der 31. August)
        public DateTime EndDate => StartDate.Last();

        protected AppointmentEditor AppointmentEditor { get; set; }

        /// <summary>
        /// This constructor sets neither TeamMember nor the editors; only the constructor that
        /// takes a team member creates them.
        /// </summary>
        public MonthViewController(CalendarMonthPanelController calendarController)
           : base(calendarController)
        {
            // leer
        }

        public MonthViewController(ITeamMember teamMember, CalendarMonthPanelController calendarController)
            : base(calendarController)
        {
            TeamMember = teamMember;
            // The editor and the handler get the same participant-drop callback and this
            // controller's CreateAppointment, so the items they build follow the same rules as the
            // ones LoadDay shows.
            AppointmentEditor = new AppointmentEditor(teamMember.TeamMemberId, calendarController.ParticipantDropHandler.BeginDropParticipant, CreateAppointment);
            _editAppointmentHandler = new EditAppointmentHandler(this, calendarController.ParticipantDropHandler.BeginDropParticipant, CreateAppointment);
        }

        protected override void LoadAnwesenheit()
        {
            Attendances.Clear();
            var startDate = StartDate;
            var endDate = EndDate;
            // Attendance is loaded for the month only, from the 1st to the last day.
            Attendances = _attendanceService.GetAnwesenheitsDaten(TeamMember.TeamMemberId, startDate, endDate, -1);
        }

        public override void LoadAppointmentsAndWorkshifts()
        {
            lock (_lock)
            {
                Appointments.Clear();
                WorkShifts.Clear();

                // The range ends one day after EndDate, so for August it runs to 1 September and
                // the month's last day falls inside what is loaded.
                var toAdd = AppointmentService.LoadWeek(StartDate, EndDate.AddDays(1), TeamMember);

                Appointments.AddRange(toAdd.Appointments);
                WorkShifts.AddRange(toAdd.WorkShifts);
            }
        }

        protected override void LoadDay()
        {
            // Nothing is rebuilt before the application instance exists or when the team member
            // has no id; the calendar then keeps its previous items.
            if(EvmeVioApplication.Instance == null) return;

            if (string.IsNullOrEmpty(TeamMember.TeamMemberId)) return;

            View.Calendar.Items.Clear();
            View.Calendar.BackgroundItems.Clear();
            View.Calendar.ShowTimeScale = true;
            View.Calendar.AutoSize = true;
            View.Calendar.ViewDate = CurrentDate; //nötig für Kalenderwochen. 
            // The visible range may start before the 1st (see ViewStartDate), but template
            // expansion below only covers the month itself.
            View.Calendar.SetViewRange(ViewStartDate, ViewEndDate);

            // Arbeitszeit
            foreach (var ws in WorkShifts)
            {
                // Shifts are added as background items, so they sit behind the appointments.
                View.Calendar.BackgroundItems.Add(CreateBackgroundItem(ws));
            }

            // Termine
            foreach (var appointment in Appointments)
            {
                // Termin ist kein Iteration-Template
                if (!appointment.IsIterationTemplate)
                {
                    View.Calendar.Items.Add(CreateCalendarItem(appointment));
                }
                else
                {
                    // für den angezeigten Zeitraum alle Appointments erzeugen
                    for (DateTime dt = this.StartDate; dt <= EndDate; dt = dt.AddDays(1))
                    {
                        // Each show date gets its own item with the template's times of day: a
                        // template from 9:00 to 10:00 with 12 August among its show dates yields
                        // an item on 12 August from 9:00 to 10:00. All these items share the
                        // template as their Tag.
                        if (appointment.IterationShowDates.Contains(dt.Date))
                        {
                            var calendarItem = CreateCalendarItem(appointment);
                            calendarItem.StartDate = dt.Add(calendarItem.StartDate.TimeOfDay);
                            calendarItem.EndDate = dt.Add(calendarItem.EndDate.TimeOfDay);
                            calendarItem.Tag = appointment;
                            View.Calendar.Items.Add(calendarItem);
                        }
                    }
                }              
            }
        }

        /// <summary>
        /// A background item takes the shift's times and, when the shift has a category, its color.
        /// It uses the same planning/strict editability rule as appointments.
        /// </summary>
        private CalendarItem CreateBackgroundItem(WorkShift workShift)
        {
            var item = new CalendarItem(View.Calendar)
            {
                StartDate = workShift.Begin,
                EndDate = workShift.End,
                Tag = workShift,
                AllowEdit = CalendarState.Instance.IsInPlanningMode || Configuration.EditingMode != EditingMode.Strict
            };
            if (workShift.Category != null) item.BackgroundColor = workShift.Category.Color;
            return item;
        }

        /// <summary>
        /// The item uses the appointment's actual begin and end. It is editable only when the mode
        /// permits and the appointment is neither finished nor in an online-booked category, the
        /// same rule EditAppointmentHandler.ItemCreated applies.
        /// </summary>
        public CalendarItem CreateCalendarItem(Appointment appointment)
        {
            var item = new CalendarItem(View.Calendar)
            {
                Text = appointment.ConcreteTitle,
                StartDate = appointment.ActualBegin,
                EndDate = appointment.ActualEnd,
                Tag = appointment,
                ImageAlign = CalendarItemImageAlign.NorthWest,
                AllowEdit = (CalendarState.Instance.IsInPlanningMode || Configuration.EditingMode != EditingMode.Strict) && !appointment.IsFinished && !Category.IsReallyOnlineBookedCategory(appointment.CategoryId)
            };
            SetItemColor(item);
            return item;
        }

        /// <summary>
        /// The category color is applied first and the online booking color after it, so when both
        /// exist the online booking color is applied last. The item's Tag must be an Appointment.
        /// </summary>
        private void SetItemColor(CalendarItem item)
        {
            var categoryId = ((Appointment)item.Tag).CategoryId;
            var onlineBookingExtensions = ((Appointment)item.Tag).OnlineBookingExtensions;

            var category = AppointmentTypeConfiguration.GetCategory(categoryId);
            if (category != null)
            {
                item.ApplyColor(category.Color);
            }

            if (onlineBookingExtensions != null)
            {
                item.ApplyColor(onlineBookingExtensions.Color);
            }
        }

        public override void SetScrollPositionForCalendars(int position) { }

        /// <summary>
        /// Moves the proposed item later in 30-minute steps while it overlaps a loaded appointment
        /// and its end stays on the original day. With an appointment from 9:00 to 10:00, a 9:00 to
        /// 9:30 item moves to 9:30 to 10:00, then to 10:00 to 10:30, where it is free. If the end
        /// crosses into the next day the loop stops and the item is checked as it is. The handler
        /// then skips the shift and opening-hour checks.
        /// </summary>
        public override bool CanCreateItem(CalendarItem item)
        {
            var test = item.EndDate.Day;
            while (ExistsAppointmentAtDateTime(item) && item.EndDate.Day == test)
            {
                item.StartDate = item.StartDate.AddMinutes(30);
                item.EndDate = item.EndDate.AddMinutes(30);
            }

            return _editAppointmentHandler.CanCreateItem(item, true);

        }

        private bool ExistsAppointmentAtDateTime(CalendarItem item)
        {
            // Each loaded appointment's actual span is compared with the item's span through
            // Overlaps.
            return Appointments.Any(a => a.ActualBegin.Overlaps(a.ActualEnd, item.StartDate, item.EndDate));
        }

        public override void ItemCreated(CalendarItem item)
        {
            _editAppointmentHandler.ItemCreated(item);         
        }

        public override void ItemSelected(CalendarItem calendarItem)
        {
         
        }

        public override void ItemDateChanged(CalendarItem calendarItem)
        {
            // The handler's ItemDateChanged only reacts to items whose Tag is a WorkShift.
            _editAppointmentHandler.ItemDateChanged(calendarItem);
        }

        public override void ItemDoubleClicked(CalendarItem calendarItem, System.Drawing.Point mousePosition)
        {
            // The handler already fires Reload and the item-updated event after a popup edit. For
            // an iteration template, this callback then assigns the panel controller's selected
            // date back to itself.
            _editAppointmentHandler.ItemDoubleClicked(calendarItem, mousePosition, item =>
            {
                var appointment = item?.Tag as Appointment;
                if(appointment == null)
                    return;

                if (appointment.IsIterationTemplate)
                {
                    CalendarController.SelectedDate = CalendarController.SelectedDate;
                }
            });
        }

        public override bool DeleteItem(CalendarItem item, bool controlPressed)
        {
            return _editAppointmentHandler.DeleteItem(item, controlPressed);
        }

        protected override CalendarEvmeVioRenderer CreateRenderer()
        {
            return new CalendarMonthViewRenderer(View.Calendar);
        }

        protected override void OnCreateView()
        {
            // The renderer is set after the view is built, because CreateRenderer reads
            // View.Calendar; OnViewCreated runs last.
            View = new MonthView(this)
            {
                Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom,
                Font = new System.Drawing.Font(@"Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0),
                Calendar = { FirstDayOfWeek = System.DayOfWeek.Monday }
            };

            // renderer für den Monat
            View.Calendar.Renderer = CreateRenderer();
            OnViewCreated();
        }

        internal override void RefreshLayout()
        {
            View.InitializeLayout();
        }
    }
}
