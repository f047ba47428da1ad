/*
 * Controls one team member's column in the day view: appointments become calendar items and work
 * shifts become background items. Creating, editing, double-clicking and deleting items is passed
 * to an EditAppointmentHandler, which uses CreateAppointment to build new appointments. The
 * controller listens to the parent day panel controller for place-appointment mode and participant
 * drops. These events switch the shared IsInPlaceAppointmentMode and IsParticipantDropping flags
 * and the calendar cursor. LoadDay sets the view date and then rebuilds both item lists from
 * Appointments and WorkShifts. A changed item date is saved through the appointment editor, and a
 * change mail follows shortly after.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.Application.Tools;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Tools.Email;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;
using EvmeVio.Application.Database;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.Application.Calendar.Services;
 


namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class DayViewAppointmentController : CalendarDayViewController
    {
        

        protected EditAppointmentHandler EditAppointmentHandler { get; }

        /// <summary>
        /// Makes sure the Reload subscription in ItemDoubleClicked is added only once.
        /// </summary>
        private bool reloadHandlerAttached;

        /// <summary>
        /// Unlike the team member constructor, this one does not subscribe EventItemUpdated to
        /// refresh view items.
        /// </summary>
        public DayViewAppointmentController(CalendarDayPanelController controller)
            : base(controller)
        {
            // The handler gets this controller, the panel's begin-drop callback and
            // CreateAppointment, so items drawn in the view become appointments through
            // CreateAppointment.
            EditAppointmentHandler = new EditAppointmentHandler(
                this,
                CalendarDayController.ParticipantDropHandler.BeginDropParticipant,
                CreateAppointment);
            controller.SetPlaceAppointmentMode += (s, args) => SetPlaceAppointmentMode();
            controller.EndPlaceAppointmentMode += (s, args) => EndPlaceAppointmentMode();
            controller.ParticipantDropHandler.OnBeginDropParticipant += (s, args) => PrepareDropParticipant();
            controller.ParticipantDropHandler.OnParticipantDropped += (s, args) => ParticipantDropped();
        }

        public DayViewAppointmentController(ITeamMember teamMember, CalendarDayPanelController controller)
            : base(teamMember, controller)
        {
            TeamMember = teamMember;
            EditAppointmentHandler = new EditAppointmentHandler(
                this,
                CalendarDayController.ParticipantDropHandler.BeginDropParticipant,
                CreateAppointment);

            controller.SetPlaceAppointmentMode += (s, args) => SetPlaceAppointmentMode();
            controller.EndPlaceAppointmentMode += (s, args) => EndPlaceAppointmentMode();
            controller.ParticipantDropHandler.OnBeginDropParticipant += (s, args) => PrepareDropParticipant();
            controller.ParticipantDropHandler.OnParticipantDropped += (s, args) => ParticipantDropped();

            // When the handler reports an updated appointment, only the matching item in the view
            // is redrawn.
            EditAppointmentHandler.EventItemUpdated += (s, args) => View.UpdateCalenderItem(args.Item);
        }

        public override int MinimumSize => GetDayViewMinSize();
        public static int MaxSize => 250;
        /// <summary>
        /// Slim display mode gives a 50 minimum width, and any other mode gives 250, the same as
        /// MaxSize. This reads the current team member, so it needs one to be logged in.
        /// </summary>
        public static int GetDayViewMinSize()
        {
            return (EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).CalendarDisplayMode == CalendarDisplayModes.SlimSize)
                ? 50 : 250;
        }

        public override bool IsVisible
        {
            get
            {
                // A column is hidden when there is no attendance or no team member. Otherwise it
                // shows in planning mode, when the attendance type is shown in the default view,
                // or when it is the current user's own column.
                if (CurrentAttendance == null || TeamMember == null) return false;
                return CalendarState.Instance.IsInPlanningMode || CurrentAttendance.ShowInDefaultView || TeamMember.TeamMemberId == CurrentUser.Id;
            }
        }

        protected override void LoadDay()
        {
            if (EvmeVioApplication.Instance == null)
                return;
            // The view date is set before the items are refilled, so the new items belong to the
            // displayed day.
            View.Calendar.ViewDate = CurrentDate;
            FillDates();
            FillWorkShifts();
        }

        private void FillWorkShifts()
        {
            // The view's background items and the editor's WorkShifts are cleared and refilled
            // together, so the editor checks the same shifts the view draws.
            View.Calendar.BackgroundItems.Clear();
            EditAppointmentHandler.AppointmentEditor.WorkShifts.Clear();
            foreach (var ws in WorkShifts)
            {
                View.Calendar.BackgroundItems.Add(CreateBackgroundItem(ws));
                EditAppointmentHandler.AppointmentEditor.WorkShifts.Add(ws);
            }
        }

        private void FillDates()
        {
            View.Calendar.Items.Clear();
            foreach (var a in Appointments)
            {
                // An item is editable only when planning mode is on or editing is not Strict, the
                // appointment is not finished, and its category is not online-booked. For example,
                // in Strict mode outside planning mode every item is read-only.
                View.Calendar.AddApointment(a, (CalendarState.Instance.IsInPlanningMode ||
                    (Configuration.EditingMode != EditingMode.Strict)) &&
                    !a.IsFinished && !global::EvmeVio.Application.Calendar.Configuration.Category.IsReallyOnlineBookedCategory(a.CategoryId));
            }
        }

        /// <summary>
        /// Returns null when the id is not in Appointments or when no view item holds that
        /// appointment instance as its Tag. Holding Ctrl is passed to the editor as its flag.
        /// </summary>
        public override Appointment OpenAppointmentIfExists(string appointmentId)
        {
            var appointment = Appointments.FirstOrDefault(a => a.AppointmentId == appointmentId);
            if (appointment == null)
                return null;

            var item = View.Calendar.Items.FirstOrDefault(i => i.Tag == appointment);
            if (item == null)
                return null;

            EditAppointmentHandler.AppointmentEditor.EditAppointment(item, View.UpdateCalenderItem, Control.ModifierKeys == Keys.Control);

            return appointment;
        }

        /// <summary>
        /// Work shifts follow the same editability rule as appointments, without the finished and
        /// online-booked checks. A colour is set only when the shift has a category.
        /// </summary>
        private CalendarItem CreateBackgroundItem(WorkShift workShift)
        {
            var item = new CalendarItem(View.Calendar)
            {
                StartDate = workShift.Begin,
                EndDate = workShift.End,
                Tag = workShift,
                AllowEdit = CalendarState.Instance.IsInPlanningMode ||
                    (Configuration.EditingMode != EditingMode.Strict)
            };
            if (workShift.Category != null)
            {
                item.BackgroundColor = workShift.Category.Color;
            }
            return item;
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();

            // The move-day button shows only in planning mode, when work shifts are not used and
            // more than one member is present.
            View.IsMoveDayButtonVisible = CalendarState.Instance.IsInPlanningMode &&
                !Configuration.UseWorkShifts && PresentMembersCount > 1;

            EditAppointmentHandler.AppointmentEditor.ShowTeamMember = true;
        }

        public override bool CanCreateItem(CalendarItem item)
        {
            return EditAppointmentHandler.CanCreateItem(item);
        }

        public override void ItemCreated(CalendarItem item)
        {
            EditAppointmentHandler.ItemCreated(item);

            // Placing one appointment ends place-appointment mode through the panel controller.
            if (IsInPlaceAppointmentMode)
                StopPlaceAppointment();
        }

        public override void ItemSelected(CalendarItem calendarItem)
        {
            // Online-booked appointments ignore selection. A cockpit-selected customer and an
            // active participant drop are handled independently, so one click can do both.
            if (!(calendarItem.Tag is Appointment)) return;
            var appointment = (Appointment)calendarItem.Tag;
            if (global::EvmeVio.Application.Calendar.Configuration.Category.IsReallyOnlineBookedCategory(appointment.CategoryId))
                return;

            if (ParticipantsService.CockpitSelectedCustomer != null)
            {
                PlaceParticipantsInAppointment(appointment);
            }

            if (IsParticipantDropping)
            {
                DropParticipant(appointment);
            }
        }

        public override void ItemDoubleClicked(CalendarItem calendarItem, Point mousePosition)
        {
            EditAppointmentHandler.ItemDoubleClicked(calendarItem, mousePosition);
            // The Reload handler is attached on the first double-click only, so one reload event
            // reloads the panel once.
            if (!reloadHandlerAttached)
            {
                reloadHandlerAttached = true;
                EditAppointmentHandler.Reload += (sender, args) => CalendarDayController.Reload();
            }
        }

        public override void ItemDateChanged(CalendarItem calendarItem)
        {
            // Sync failures from the web layer get their own error title. Any other exception is
            // shown as a save error, so a failed save never propagates to the calendar control.
            try
            {
                ItemDateChangedSave(calendarItem);
            }
            catch (System.Net.WebException ex)
            {
                EvmeVioUI.Instance.ShowError("Fehler bei der Synchronisation", ex.Message, ex, true);
            }
            catch (Exception ex)
            {
                EvmeVioUI.Instance.ShowError("Fehler beim Speichern", ex.Message, ex, true);
            }
        }

        private void ItemDateChangedSave(CalendarItem calendarItem)
        {
            if (!(calendarItem.Tag is Appointment)) return;
            var appointment = (Appointment)calendarItem.Tag;
            // Iteration templates are not saved while a drag is still in progress.
            if (appointment.IsIterationTemplate && IsDragging)
            {
                return;
            }
            // The old begin is captured before the save, so the mail can refer to the previous
            // time.
            var oldDate = appointment.ActualBegin;

            // The editor gets LoadData as a callback, so it can reload this column after saving.
            Action reloadDataCallback = LoadData;
            EditAppointmentHandler.AppointmentEditor.SaveAppointmentDateChanged(calendarItem, reloadDataCallback);

            NotifyChanges();

            // A Windows Forms timer ticks on the UI thread, about 350 ms after the save. It is
            // stopped in its first tick, so the change mail is sent once.
            var timer = new Timer {
                Interval = 350
            };
            timer.Start();
            timer.Tick += (sender, args) =>
            {

                timer.Stop();
                AppointmentEditor.SendMailNotifications(
                    CalendarManager,
                    EmailTemplate.AppointmentChanged,
                    appointment.Participants, appointment.CategoryObject,
                    appointment,
                    oldDate,
                    AllowedCalendarMethod.Cancel);
            };

        }

        /// <summary>
        /// Appointments without a team member count as on shift. Otherwise a shift must fully
        /// contain the item, ends included, and allow the category. A shift allows it when it has
        /// no category, when its category accepts appointments with an empty allowed list, or when
        /// the list holds this category's id. For example, a shift from 8:00 to 12:00 contains an
        /// item from 11:00 to 12:00 but not one from 11:30 to 12:30.
        /// </summary>
        protected bool IsAppointmentOnWorkShift(CalendarItem item)
        {
            var appointment = item.Tag as Appointment;
            if (appointment == null) return false;

            //Alle
            if (String.IsNullOrEmpty(appointment.TeamMemberId))
                return true;

            return WorkShifts.Where(ws =>
                ws.Category != null
                    ? ((ws.Category.CanAddAppointments && ws.Category.AllowedAppointments.Count == 0) || ws.Category.AllowedAppointments.Contains(appointment.CategoryObject.Id))
                    : true)
                .Any(ws => ws.Begin <= item.StartDate && ws.End >= item.EndDate);
        }

        public override bool DeleteItem(CalendarItem item, bool controlPressed)
        {
            return EditAppointmentHandler.DeleteItem(item, controlPressed);
        }

        public virtual string TeamMemberId => TeamMember.TeamMemberId;

        public EditingMode EditingMode => Configuration.EditingMode;

        public override Appointment CreateAppointment(CalendarItem item)
        {
            // The new appointment starts with End equal to Begin. Its location is the CRM's
            // current location id, or null when there is none.
            var a = new Appointment
            {
                // A new appointment gets its id when it is made, as a cloned one does (saving finds it by that id).
                AppointmentId = Guid.NewGuid().ToString(),
                TeamMemberId = TeamMember.TeamMemberId,
                Begin = item.StartDate,
                End = item.StartDate,
                CRMLocationId = EvmeVioApplication.Instance.CRM.CurrentLocation == null ? null : EvmeVioApplication.Instance.CRM.CurrentLocation.Id
            };
            if (IsParticipantDropping)
            {
                // While a participant is being dropped, the participant moves into the new
                // appointment. The callback removes the first view item whose appointment has a
                // participant with the same DBId, then redraws. That lookup casts every item's Tag
                // to Appointment.
                var participant = CalendarDayController.ParticipantDropHandler.ParticipantToDrop;

                CalendarDayController.ParticipantDropHandler.MoveParticipantToAppointment(participant, a, () =>
                {
                    var itemToRemove =
                        View.Calendar.Items.FirstOrDefault(i => ((Appointment)i.Tag).Participants.Any(p => p.DBId == participant.DBId));
                    View.Calendar.Items.Remove(itemToRemove);
                    View.Update();
                });

                // Ending the drop here means one created appointment takes at most one dropped
                // participant. The appointment is added to Appointments either way.
                CancelDropParticipant();
            }
            Appointments.Add(a);
            return a;
        }

        public virtual void AddAppointment(Appointment appointment)
        {
            // An appointment added through the view is reassigned to this column's team member.
            appointment.TeamMemberId = TeamMember.TeamMemberId;
            Appointments.Add(appointment);
        }

        public virtual void RemoveAppointment(Appointment appointment)
        {
            Appointments.Remove(appointment);
        }

        public void SetPlaceAppointmentMode()
        {
            // Place mode uses the calendar icon cursor. CurrentDate moves to the date of the
            // cockpit's temporary appointment, which must exist here. Only the property changes,
            // and no reload is started.
            View.Calendar.CurrentDefaultCursor = new Cursor(Resources.CalendarCursor.GetHicon());
            IsInPlaceAppointmentMode = true;
            EditAppointmentHandler.AppointmentEditor.IsInPlaceAppointmentMode = true;

            if (CurrentDate != ParticipantsService.CockpitTempAppointment.ActualBegin.Date)
            {
                CurrentDate = ParticipantsService.CockpitTempAppointment.ActualBegin.Date;
            }
        }

        public void EndPlaceAppointmentMode()
        {
            IsInPlaceAppointmentMode = false;
            // Ending place mode restores the arrow cursor and clears the mode flag in both the
            // controller and the editor.
            View.Calendar.CurrentDefaultCursor = Cursors.Arrow;
            EditAppointmentHandler.AppointmentEditor.IsInPlaceAppointmentMode = false;
        }

        public void StopPlaceAppointment(bool successful = false)
        {
            // The panel controller owns place-appointment mode, so the stop is forwarded to it.
            // successful defaults to false.
            CalendarDayController.StopPlaceAppointment(successful);
        }

        public void CancelDropParticipant()
        {
            CalendarDayController.ParticipantDropHandler.CancelDropParticipant();
        }

        public virtual void PrepareDropParticipant()
        {
            IsParticipantDropping = true;
            View.Calendar.CurrentDefaultCursor = new Cursor(Resources.CalendarCursor.GetHicon());
        }

        public void DropParticipant(Appointment appointment)
        {
            // The drop handler gets the target appointment first, then this column reloads its
            // data to show the moved participant.
            CalendarDayController.ParticipantDropHandler.ParticipantDropped(appointment);
            LoadData();
        }

        public virtual void ParticipantDropped()
        {
            // Both the default cursor and the current cursor are reset, and Invalidate(true) also
            // repaints the child controls.
            IsParticipantDropping = false;
            View.Calendar.CurrentDefaultCursor = Cursors.Arrow;
            View.Calendar.Cursor = Cursors.Arrow;

            View.Invalidate(true);
        }

        public void PlaceParticipantsInAppointment(Appointment appointment)
        {
            CalendarDayController.PlacedInsideAppointment(appointment);
        }

        protected override CalendarEvmeVioRenderer CreateRenderer()
        {
            return new CalendarAppointmentModeRenderer(View.Calendar);
        }

        protected override void OnViewCreated()
        {
            // Drag and drop go to the panel's shared DragDropExtender, so items can move between
            // columns. Attendance changes are saved for CurrentDate through the base
            // SaveAttendance.
            base.OnViewCreated();

            View.Calendar.ItemDragging += CalendarDayController.DragDropExtender.CalendarItemDragging;
            View.Calendar.ItemDropped += CalendarDayController.DragDropExtender.CalendarItemDropped;
            View.AppointmentAdded += (s, args) => AddAppointment(args.Appointment);
            View.AppointmentRemoved += (s, args) => RemoveAppointment(args.Appointment);
            View.AttendanceChanged += (s, args) => SaveAttendance(args.Attendance.Id);
            View.StopPlaceAppointment += (s, args) => StopPlaceAppointment();
            View.CancelDropParticipant += (s, args) => CancelDropParticipant();
            View.AppointmentsChanged += (s, args) => InvokeAppointmentsChanged();
            View.MouseHalt += (s, args) => InvokeMouseHalt(args.IsOnHalt);
        }
    }
}
