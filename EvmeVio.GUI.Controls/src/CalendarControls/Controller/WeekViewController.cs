/*
 * Drives a seven-day calendar view for one team member. It loads the week's appointments and work
 * shifts from the appointment service under a lock, then turns them into calendar items on the
 * view, expanding recurring templates into one item per matching day. Creating, double-click
 * editing and deleting are delegated to an edit handler, while date changes go through an
 * appointment editor that reloads data afterwards. LoadDay only shows what the shared Appointments
 * and WorkShifts lists hold, so LoadAppointmentsAndWorkshifts has to fill them first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class WeekViewController : CalendarPanelElementController<WeekView>
    {
        /// <summary>
        /// Serializes reloads so that one call's clear-then-refill of the shared lists is not
        /// interleaved with another's.
        /// </summary>
        private readonly object _lock = new object();
        private readonly EditAppointmentHandler _editAppointmentHandler;

        /// <summary>
        /// The readonly _editAppointmentHandler is assigned only in the other constructor, so it
        /// stays null when this one is used.
        /// </summary>
        public WeekViewController(CalendarWeekPanelController calendarController) : base(calendarController)
        {
        }

        public WeekViewController(ITeamMember teamMember, CalendarWeekPanelController calendarController)
            : base(calendarController)
        {
            TeamMember = teamMember;
            // The editor and the handler get the same participant-drop callback from the panel
            // controller and the same CreateAppointment factory.
            AppointmentEditor = new AppointmentEditor(
                teamMember.TeamMemberId,
                calendarController.ParticipantDropHandler.BeginDropParticipant,
                CreateAppointment);
            _editAppointmentHandler = new EditAppointmentHandler(
                this,
                calendarController.ParticipantDropHandler.BeginDropParticipant,
                CreateAppointment);
            // After the handler updates an item, only that item is redrawn instead of the whole
            // week being reloaded.
            _editAppointmentHandler.EventItemUpdated += (s, args) =>
            {
                View.UpdateCalenderItem(args.Item);
            };
        }

        public DateTime StartDate => CurrentDate.GetFirstDayOfWeek();

        /// <summary>
        /// Six days after StartDate, so a week starting on the 3rd ends on the 9th, giving seven
        /// days inclusive.
        /// </summary>
        public DateTime EndDate => StartDate.AddDays(6);

        public static int MinimumRowWidth => 80;

        public static int FullSizeRowWidth => 250;

        protected AppointmentEditor AppointmentEditor { get; set; }

        public override void SetScrollPositionForCalendars(
          int position)
        {
        }

        public override void LoadAppointmentsAndWorkshifts()
        {
            lock (_lock)
            {
                // The lists are cleared before the service call, so a null result or null parts
                // leave the week empty rather than showing the previous week's data.
                Appointments.Clear();
                WorkShifts.Clear();

                // The end passed is one day past EndDate, so for the 3rd to the 9th the service is
                // asked for the 3rd to the 10th and the whole last day is inside the range.
                var data = AppointmentService.LoadWeek(StartDate, EndDate.AddDays(1), TeamMember);

                if (data != null)
                {
                    if (data.Appointments != null)
                    {
                        Appointments.AddRange(data.Appointments);
                    }

                    if (data.WorkShifts != null)
                    {
                        WorkShifts.AddRange(data.WorkShifts);
                    }
                }
            }
        }

        protected override void OnLoaded()
        {
            // Pushes each stored attendance entry onto the calendar once loading has finished.
            foreach (var item in Attendances)
            {
                View.Calendar.SetAttendance(item.Key, item.Value);
            }
        }

        protected override void LoadDay()
        {
            // With no application instance or an empty team member id, this returns before
            // clearing, so the view keeps its previous items.
            if (EvmeVioApplication.Instance == null) return;

            if (string.IsNullOrEmpty(TeamMember.TeamMemberId))
            {
                return;
            }

            // Items and background items are cleared before refilling, so repeated calls do not
            // duplicate entries.
            View.Calendar.Items.Clear();
            View.Calendar.BackgroundItems.Clear();
            View.Calendar.ShowTimeScale = true;
            View.Calendar.AutoSize = true;
            View.Calendar.SetViewRange(StartDate, EndDate); // 7 days in the "Week View"
            // show work shifts
            foreach (WorkShift ws in WorkShifts)
            {
                // Work shifts are drawn as background items behind the appointments.
                View.Calendar.BackgroundItems.Add(CreateBackgroundItem(ws));
            }
            // show appointments
            foreach (Appointment app in this.Appointments)
            {

                // A normal appointment is added once with its own actual begin and end.
                if (app.IsIterationTemplate==false)
                {
                    View.Calendar.Items.Add(CreateCalendarItem(app));
                }
                else
                {
                    // A recurring template is walked day by day from StartDate to EndDate, and a
                    // copy is added for each day in IterationShowDates. For example, a 09:00–10:00
                    // template whose show dates include this week's Wednesday yields one item on
                    // Wednesday from 09:00 to 10:00.
                    var date = StartDate;
                    while (date <= EndDate)
                    {
                        if (app.IterationShowDates.Contains(date.Date))
                        {
                            // A weekly series is skipped on listed days that fall before the
                            // series' own begin date.
                            if (app.IterationType == EvmeVio.Application.CalendarSync.IterationType.Weekly)
                            {
                                if (date.Date < app.Begin.Date)
                                {
                                    // The date has to be advanced before continue, or the loop
                                    // would test the same day forever.
                                    date = date.AddDays(1);
                                    continue;
                                }
                            }
                            var calendarItem = CreateCalendarItem(app);

                            // Moves the copy onto the current day, keeping the template's clock
                            // times for start and end.
                            calendarItem.StartDate = date.Add(calendarItem.StartDate.TimeOfDay);
                            calendarItem.EndDate = date.Add(calendarItem.EndDate.TimeOfDay);
                            calendarItem.Tag = app;
                            View.Calendar.Items.Add(calendarItem);
                        }
                        date = date.AddDays(1);
                    }
                }
            }
        }

        private CalendarItem CreateBackgroundItem(WorkShift workShift)
        {
            // Shift items are editable in planning mode or when the editing mode is not Strict;
            // the category colour is applied only when a category exists.
            var retVal = new CalendarItem(View.Calendar)
            {
                StartDate = workShift.Begin,
                EndDate = workShift.End,
                Tag = workShift,
                AllowEdit = CalendarState.Instance.IsInPlanningMode || Configuration.EditingMode != EditingMode.Strict
            };

            if (workShift.Category != null)
            {
                retVal.BackgroundColor = workShift.Category.Color;
            }

            return retVal;
        }

        public CalendarItem CreateCalendarItem(Appointment appointment)
        {
            // Editing also requires the appointment to be unfinished and its category not to be an
            // online-booked one, on top of the planning-mode or non-Strict rule.
            var item = new CalendarItem(View.Calendar)
            {
                Text = appointment.ConcreteTitle,
                StartDate = appointment.ActualBegin,
                EndDate = appointment.ActualEnd,
                Tag = appointment,
                ImageAlign = CalendarItemImageAlign.NorthWest,
                AllowEdit = (CalendarState.Instance.IsInPlanningMode || Configuration.EditingMode != EditingMode.Strict) 
                    && !appointment.IsFinished && !EvmeVio.Application.Calendar.Configuration.Category.IsReallyOnlineBookedCategory(appointment.CategoryId)
            };

            SetItemColor(item);
            return item;
        }

        private void SetItemColor(CalendarItem item)
        {
            // Tag must hold an Appointment; CreateCalendarItem sets it before calling this.
            var appointment = (Appointment)item.Tag;

            var categoryId = appointment.CategoryId;
            var onlineBookingExtensions = appointment.OnlineBookingExtensions;

            var category = AppointmentTypeConfiguration.GetCategory(categoryId);

            if (category != null)
            {
                item.ApplyColor(category.Color);
            }

            // The online-booking colour is applied after the category colour, so it wins when both
            // exist.
            if (onlineBookingExtensions != null)
            {
                item.ApplyColor(onlineBookingExtensions.Color);
            }
        }

        protected override void OnCreateView()
        {
            // The view is built first, because every later step, including CreateRenderer, reads
            // View.Calendar.
            View = new WeekView(this)
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left,
                Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) (0))
            };
            // Mouse, key and drag-and-drop events are routed to the parent panel's drag-drop
            // extender, so dragging behaves as it does in the other calendar views.
            View.MouseClick += CalendarController.DragDropExtender.CalendarDayViewMouseClick;
            View.KeyUp += CalendarController.DragDropExtender.CalendarDayViewKeyUp;
            View.Calendar.ItemDragging += CalendarController.DragDropExtender.CalendarItemDragging;
            View.Calendar.ItemDropped += CalendarController.DragDropExtender.CalendarItemDropped;
            View.Calendar.ViewDate = CalendarController.SelectedDate;
            View.Calendar.Renderer = CreateRenderer();
            View.Calendar.SetViewRange(StartDate, EndDate);
            View.AppointmentsChanged += ViewAppointmentsChanged;

            // Lets the extender react when the mouse enters this calendar, even during a drag
            // started elsewhere.
            GlobalMouseHandler.Instance.AddMouseEnterCheck(View.Calendar, CalendarController.DragDropExtender.CalendarMouseEntered);

            // Raised last, after all handlers, the renderer and the view range are in place.
            OnViewCreated();
        }

        private void ViewAppointmentsChanged(object sender, EventArgs e)
        {
            InvokeAppointmentsChanged();
        }

        /// <summary>
        /// The week view has no calendar id of its own and reports no present members.
        /// </summary>
        public override string CalendarId => string.Empty;

        public override int PresentMembersCount => 0;

        public override bool CanCreateItem(CalendarItem item)
        {
            // Both the creation check and the creation itself are delegated to the edit handler.
            return _editAppointmentHandler.CanCreateItem(item, false);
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
            // Only appointments are saved; background work-shift items are ignored here.
            if (!(calendarItem.Tag is Appointment))
            {
                return;
            }

            // Dates of a recurring template are not saved while a drag is still in progress.
            if (((Appointment)calendarItem.Tag).IsIterationTemplate && IsDragging)
            {
                return;
            }

            // LoadData is handed to the editor to reload the week after the save, and
            // NotifyChanges runs as soon as the save call returns.
            Action after = LoadData;
            AppointmentEditor.SaveAppointmentDateChanged(calendarItem, after);

            NotifyChanges();
        }

        public override void ItemDoubleClicked(
          CalendarItem calendarItem,
          Point mousePosition)
        {
            _editAppointmentHandler.ItemDoubleClicked(calendarItem, mousePosition, item =>
            {
                // Items without an Appointment tag need no follow-up.
                var appointment = item?.Tag as Appointment;
                if (appointment == null)
                {
                    return;
                }

                if (appointment.IsIterationTemplate)
                {
                    // Setting the same date again makes the panel rebuild, so the edited
                    // template's expanded copies are regenerated.
                    CalendarController.SelectedDate = CalendarController.SelectedDate; // Refresh view!
                }
            });
        }

        public override bool DeleteItem(CalendarItem item, bool controlPressed)
        {
            var retVal = _editAppointmentHandler.DeleteItem(item, controlPressed);
            // Listeners are notified after every delete attempt, whatever the result.
            InvokeAppointmentsChanged();

            return retVal;
        }

        protected override CalendarEvmeVioRenderer CreateRenderer()
        {
            // Planning mode is read once, when the renderer is created, and the week starts on
            // Sunday or Monday depending on the configuration.
            return new CalendarWeekViewRenderer(View.Calendar)
            {
                IsInPlanningMode = CalendarState.Instance.IsInPlanningMode,
                Calendar =
                {
                    FirstDayOfWeek = Configuration.IsWeekStartOnSunday ? DayOfWeek.Sunday : DayOfWeek.Monday
                }
            };
        }

        internal override void RefreshLayout()
        {
            // Relayout is left entirely to the view.
            View.InitializeLayout();
        }
    }
}
