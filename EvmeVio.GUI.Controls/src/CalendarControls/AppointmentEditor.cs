/*
 * Creates, edits, moves and deletes calendar appointments that arrive as CalendarItem objects
 * whose Tag holds the Appointment, including single days and whole ranges of recurring series.
 * Edits run through modal windows or a mouse-anchored popup, and those windows are built with
 * callbacks supplied by the constructor. Existing appointments are locked through
 * AppointmentService before their window opens and unlocked on every exit from that window.
 * Successful saves raise AppointmentChanged, and the item's Tag is pointed at whatever appointment
 * was stored. Static helpers handle follow-up work after a save: reminder and CRM-trigger updates,
 * e-mail notifications to participants, and copying dates back onto the calendar item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Tools.Email;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.Calendar.EvmeVio;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Controls.Cockpit;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.Localization;
using System.Linq;
using EvmeVio.Application.Database;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    using Application = EvmeVio.Localization.Application;
    using Configuration = EvmeVio.Application.Calendar.Configuration;
    using CalendarSync = EvmeVio.Application.CalendarSync;

    public class AppointmentEditor
    {
        /// <summary>
        /// Used by the two save wrappers near the end of the class to log WebExceptions that they
        /// swallow.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used when a series is deleted, to check whether it has changed instances or participants
        /// before asking for confirmation.
        /// </summary>
        private readonly IterationService _iterationService = new IterationService();

        /// <summary>
        /// The two delegates are stored and used later. addParticipantToDropAction runs when a
        /// participant is moved out of an edit window, and createAppointmentFunc builds a new
        /// appointment when in-place mode supplies none.
        /// </summary>
        public AppointmentEditor(string teamMemberId, Action<AppointmentCustomerRelation, Appointment> addParticipantToDropAction, Func<CalendarItem, Appointment> createAppointmentFunc)
        {
            // An empty or null team member id hides the team member selector in windows that
            // honour this flag.
            ShowTeamMember = !string.IsNullOrEmpty(teamMemberId);
            ShowResources = true;
            TeamMemberId = teamMemberId;
            AddParticipantToDropAction = addParticipantToDropAction;
            CreateAppointmentFunc = createAppointmentFunc;
            // Starts empty. The getter has no setter, so callers fill this list in place; the same
            // instance is passed to edit windows and popups.
            WorkShifts = new List<WorkShift>();
        }

        public bool IsInPlaceAppointmentMode { get; set; }
        public bool ShowResources { get; set; }
        public bool ShowTeamMember { get; set; }
        public List<WorkShift> WorkShifts { get; }
        /// <summary>
        /// Resolved on every access from the application singleton. It supplies the current user id
        /// for saves, the current team member for locks, and the configuration for editing and
        /// notification rules.
        /// </summary>
        private static CalendarManager CalendarManager => EvmeVioApplication.Instance.CalendarManager;
        /// <summary>
        /// Called with the moved participant and the appointment being edited, before the hosting
        /// form or popup is closed.
        /// </summary>
        private Action<AppointmentCustomerRelation, Appointment> AddParticipantToDropAction { get; }
        private string TeamMemberId { get; }
        private Func<CalendarItem, Appointment> CreateAppointmentFunc { get; }

        public event EventHandler AppointmentChanged;

        /// <summary>
        /// Raised after each successful save. It is also raised just after a lock is taken, before
        /// an edit window opens.
        /// </summary>
        private void InvokeAppointmentChanged()
        {
            AppointmentChanged?.Invoke(this, new EventArgs());
        }

        public bool CreateAppointment(CalendarItem item, List<WorkShift> workShiftsOfTheDay)
        {
            // In in-place mode the cockpit's temporary appointment is tried first; a null result
            // from it falls back to the factory. The factory is also used whenever in-place mode
            // is off.
            var appointment = (IsInPlaceAppointmentMode ? CreateCurrentPlaceAppointment(item.Date) : null) ?? CreateAppointmentFunc(item);
            // The Tag is set before the window opens, so the calendar item refers to the new
            // appointment even if the dialog is later cancelled.
            item.Tag = appointment;
            return OpenNewAppointmentWindow(item, workShiftsOfTheDay, appointment);
        }

        /// <summary>
        /// Returns null when the cockpit has no temporary appointment; callers then use the
        /// supplied factory instead.
        /// </summary>
        private Appointment CreateCurrentPlaceAppointment(DateTime start)
        {
            if (ParticipantsService.CockpitTempAppointment == null)
            {
                return null;
            }
            // Positions the cockpit's temporary appointment at the clicked time. Its length comes
            // from its category's default duration: a 45-minute default at 14:00 gives
            // 14:00–14:45.
            var clone = ParticipantsService.CockpitTempAppointment;
            clone.Begin = start;
            clone.End = start.Add(clone.CategoryObject.DefaultDuration);
            // Assigns the editor's team member, which is null or empty when the editor was created
            // without one.
            clone.TeamMemberId = TeamMemberId;
            return clone;
        }

        /// <summary>
        /// Opens the full edit flow for an existing appointment. Recurring templates first ask
        /// whether one day or the whole series is meant.
        /// </summary>
        public void EditAppointment(CalendarItem calendarItem, Action<CalendarItem> appointmentChanged, bool controlPressed)
        {
            if ((calendarItem.Tag is Appointment) == false)
            {
                return;
            }
            var appointment = (Appointment)calendarItem.Tag;
            // Online-booked appointments are write-protected. Holding Ctrl, passed in as
            // controlPressed, opens them anyway.
            if (appointment.CategoryId == Category.GetOnlineBookingCategoryId && !controlPressed)
            {
                ApplicationHelperTools.ShowWarning(Application.Calendar_WriteProtectedAppointment, Application.Calendar_WriteProtectedAppointmentInfo);
                return;
            }

            // While the sync service is stopped the calendar is treated as read-only, and editing
            // continues only if the user answers Yes.
            if (EvmeVioApplication.Instance.SyncServiceStopped && ApplicationHelperTools.ShowQuestion(Application.SyncService_ReadOnlyCalendarHeadline, Application.SyncService_ReadOnlyCalendar) != DialogResult.Yes)
            {
                return;
            }

            if (appointment.IsIterationTemplate)
            {
                OpenIterationQuestion(calendarItem, appointment, appointmentChanged);
            }
            else
            {
                OpenEditAppointmentWindow(calendarItem, appointment, appointmentChanged);
            }
        }

        /// <summary>
        /// Lighter edit path: shows a popup near the mouse instead of a modal window. No
        /// write-protection check is made here.
        /// </summary>
        public void EditAppointmentAsPopup(CalendarItem calendarItem, Point mousePosition, Action<CalendarItem> appointmentChanged)
        {
            if ((calendarItem.Tag is Appointment) == false)
            {
                return;
            }
            var appointment = (Appointment)calendarItem.Tag;
            OpenAppointmentEditPopup(calendarItem, appointment, mousePosition, appointmentChanged);
        }

        /// <summary>
        /// Returns true only when something was deleted or changed. Dialogs that are declined and
        /// items without an appointment return false.
        /// </summary>
        public bool DeleteAppointment(CalendarItem item)
        {
            if ((item.Tag is Appointment) == false)
            {
                return false;
            }

            if (EvmeVioApplication.Instance.SyncServiceStopped && ApplicationHelperTools.ShowQuestion(Application.SyncService_ReadOnlyCalendarHeadline, Application.SyncService_ReadOnlyCalendar) != DialogResult.Yes)
            {
                return false;
            }

            var appointment = (Appointment)item.Tag;
            // In planning mode a recurring template gets the dialog that offers single, following
            // or all occurrences, and no plain confirmation is shown.
            if (appointment.IsIterationTemplate && CalendarState.Instance.IsInPlanningMode)
            {
                return OpenDeleteIterationQuestion(item);
            }

            // Confirmation text is localized and gets the item's text as an argument.
            if (EvmeVioUI.Instance.ShowQuestion(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.deleteQuestion", item.Text)) != DialogResult.Yes)
            {
                return false;
            }

            // A non-recurring appointment is removed outright through the private overload.
            if (!appointment.IsIterationTemplate)
            {
                DeleteAppointment(appointment);
                return true;
            }

            // Outside planning mode a recurring template is never removed entirely; only the
            // clicked day is excluded from the series.
            if (CalendarState.Instance.IsInPlanningMode == false)
            {
                DeleteSingleAppointment(appointment, item);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Appointments with participants first show a Delete/Cancel dialog. Choosing Cancel flags
        /// the appointment as cancelled and mails cancellation notices with the Cancel calendar
        /// method. Any other answer skips the mail. The appointment is deleted in every case.
        /// </summary>
        private void DeleteAppointment(Appointment appointment)
        {
            if (appointment.Participants.Count > 0)
            {
                var deleteQuestionDialog = new DeleteCancelQuestionDialog();
                EvmeVioUI.Instance.ShowDialogWithoutToolBar(deleteQuestionDialog, Application.AppointmentEditor_DeleteAppointment, 500, 200);
                if (deleteQuestionDialog.DialogResult == DeleteCancelResult.Cancel)
                {
                    appointment.IsCanceled = true;
                    SendMailNotifications(CalendarManager, EmailTemplate.AppointmentCanceled, appointment.Participants, appointment.CategoryObject, appointment, appointment.ActualBegin, AllowedCalendarMethod.Cancel);
                }
            }

            AppointmentService.DeleteAppointment(appointment);
        }


        private bool OpenDeleteIterationQuestion(CalendarItem calendarItem)
        {
            var appointment = (Appointment)calendarItem.Tag;

            var iterationEditor = new AppointmentIterationDeleteQuestion
            {
                Title = appointment.Title
            };

            // Dragging on the calendar is switched off while the modal dialog is open. The finally
            // block turns it back on even if the dialog throws or is cancelled.
            GlobalCalendarController.HandleDragEvents = false;
            try
            {
                if (EvmeVioUI.Instance.ShowDialog(iterationEditor, Application.Calendar_RecurringAppointment, 400, 350, true, true) == DialogResult.Cancel)
                {
                    return false;
                }
            }
            finally
            {
                GlobalCalendarController.HandleDragEvents = true;
            }

            switch (iterationEditor.Result)
            {
                case AppointmentIterationDeleteQuestionResult.DeleteSingle:
                    DeleteSingleAppointment(appointment, calendarItem);
                    return true;
                case AppointmentIterationDeleteQuestionResult.DeleteFollowing:
                    // "Delete following" cuts the series at the clicked day instead of deleting
                    // records: IterationEnd becomes that day's date and the template is saved.
                    var removeDate = calendarItem.Date.Date;
                    // Two Yes answers are needed only when changed instances exist from that date
                    // on. The first is asked only if the series has participants, the second
                    // always in this case.
                    if (_iterationService.HasIterationInstances(appointment, removeDate))
                    {
                        if (_iterationService.HasIterationParticipants(appointment.AppointmentId) && EvmeVioUI.Instance.ShowQuestion(Application.AppointmentEditor_IterationHasParticipantsDeleteQuestion) != DialogResult.Yes)
                        {
                            return false;
                        }
                        if (EvmeVioUI.Instance.ShowQuestion(Application.AppointmentEditor_ChangedInstancesDeleteQuestion) != DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                    appointment.IterationEnd = removeDate;
                    AppointmentService.SaveAppointment(appointment, false, CalendarManager.CurrentUser.Id);
                    InvokeAppointmentChanged();
                    return true;

                case AppointmentIterationDeleteQuestionResult.DeleteAll:
                    // A series without changed instances is deleted like a single appointment,
                    // including the participant cancel dialog.
                    if (!_iterationService.HasIterationInstances(appointment))
                    {
                        DeleteAppointment(appointment);
                        return true;
                    }
                    // With instances, both questions must be answered Yes before the series and
                    // its instances are removed. A No on either leaves the loop through break and
                    // returns false.
                    if (_iterationService.HasIterationParticipants(appointment.AppointmentId) && EvmeVioUI.Instance.ShowQuestion(Application.AppointmentEditor_IterationHasParticipantsDeleteQuestion) != DialogResult.Yes)
                    {
                        break;
                    }
                    if (EvmeVioUI.Instance.ShowQuestion(Application.AppointmentEditor_ChangedInstancesDeleteQuestion) == DialogResult.Yes)
                    {
                        AppointmentService.DeleteIterationWithInstances(appointment);
                        InvokeAppointmentChanged();
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Removes one day, or one standalone appointment, without deleting a record. It is shared
        /// by the planning-mode dialog and by the plain delete path.
        /// </summary>
        private void DeleteSingleAppointment(Appointment appointment, CalendarItem item)
        {
            // Online-booked categories cannot be deleted here; the user is only shown a message.
            if (Category.IsOnlineBookedCategory(appointment.CategoryId))
            {
                ApplicationHelperTools.ShowConfirm(Application.AppointmentEditor_DeleteOnlyOnline);
                return;
            }

            if (appointment.Participants.Count > 0)
            {
                var deleteQuestionDialog = new DeleteCancelQuestionDialog();
                EvmeVioUI.Instance.ShowDialogWithoutToolBar(deleteQuestionDialog, Application.AppointmentEditor_DeleteAppointment, 500, 200);
                if (deleteQuestionDialog.DialogResult == DeleteCancelResult.Cancel)
                {
                    appointment.IsCanceled = true;
                    SendMailNotifications(CalendarManager, EmailTemplate.AppointmentCanceled, appointment.Participants, appointment.CategoryObject, appointment, appointment.ActualBegin, AllowedCalendarMethod.Cancel);
                }
            }
            if (appointment.IsIterationTemplate)
            {
                // For a series the item's day is added as an exception; for a standalone
                // appointment the IsDeleted flag is set. Either way the change is saved without
                // touching the participant rows.
                appointment.AddIterationException(item.DayStart.Date, true, -1);
            }
            else
            {
                appointment.IsDeleted = true;
            }
            AppointmentService.SaveAppointmentWithoutChangingParticipants(appointment, false, CalendarManager.CurrentUser.Id);
            InvokeAppointmentChanged();
        }

        /// <summary>
        /// Asks whether one day or the whole series is being edited, with drag handling suspended
        /// while the dialog is open.
        /// </summary>
        private void OpenIterationQuestion(CalendarItem calendarItem, Appointment appointment, Action<CalendarItem> appointmentChanged)
        {
            var iterationEditor = new AppointmentIterationQuestion { Title = appointment.Title };
            try
            {
                GlobalCalendarController.HandleDragEvents = false;
                if (EvmeVioUI.Instance.ShowDialog(iterationEditor, Application.Calendar_RecurringAppointment, 400, 350, true, true) == DialogResult.Cancel)
                {
                    return;
                }
            }
            finally
            {
                GlobalCalendarController.HandleDragEvents = true;
            }

            if (iterationEditor.SelectedValue == IterationSelection.Single)
            {
                // "Single" edits a clone placed on the clicked item's date. The template itself is
                // changed only when that edit is saved.
                var clonedAppointment = CreateClonedAppointment(appointment, calendarItem.StartDate.Date);
                OpenSingleEditIterationTemplateEditor(calendarItem, clonedAppointment, appointment, appointmentChanged);
            }
            else if (iterationEditor.SelectedValue == IterationSelection.All)
            {
                // "All" opens the normal edit window on the template itself. Any other selection
                // does nothing.
                OpenEditAppointmentWindow(calendarItem, appointment, appointmentChanged);
            }
        }

        /// <summary>
        /// Builds a standalone occurrence of a series for the given day. It gets a fresh id, keeps
        /// the original times of day and moves the participants over to the new id.
        /// </summary>
        public static Appointment CreateClonedAppointment(Appointment appointment, DateTime date)
        {
            var clonedAppointment = (Appointment)appointment.Clone();
            clonedAppointment.AppointmentId = Guid.NewGuid().ToString();
            clonedAppointment.IsIterationTemplate = false;
            // Only the day changes. A Begin at 09:30 on the template's first day becomes 09:30 on
            // the date passed in.
            clonedAppointment.Begin = date.Date.Add(clonedAppointment.Begin - clonedAppointment.Begin.Date);
            clonedAppointment.End = date.Date.Add(clonedAppointment.End - clonedAppointment.End.Date);
            // The link to the template is set only if the source has none yet. A clone of an
            // existing instance therefore keeps its template id, original date and external id.
            if (string.IsNullOrEmpty(clonedAppointment.IterationTemplateId))
            {
                clonedAppointment.IterationTemplateId = appointment.AppointmentId;
                clonedAppointment.OrignalIterationDate = date;
                // The external id is the template's id, an underscore and the occurrence date in
                // the "dd - MM - yyyy" pattern, with spaces around the hyphens.
                clonedAppointment.ExternalId = appointment.ExternalId + "_" + clonedAppointment.OrignalIterationDate.ToString("dd - MM - yyyy");
            }
            foreach (var participant in clonedAppointment.Participants)
            {
                // Participant rows are rewritten to the clone's new id and begin. Otherwise they
                // would still refer to the template.
                participant.AppointmentId = clonedAppointment.AppointmentId;
                participant.AppointmentDate = clonedAppointment.Begin;
            }
            return clonedAppointment;
        }

        private void OpenSingleEditIterationTemplateEditor(CalendarItem calendarItem, Appointment clonedAppointment, Appointment iterationTemplate, Action<CalendarItem> appointmentChanged)
        {
            if (EvmeVioApplication.Instance.SyncServiceStopped && ApplicationHelperTools.ShowQuestion(Application.SyncService_ReadOnlyCalendarHeadline, Application.SyncService_ReadOnlyCalendar) != DialogResult.Yes)
            {
                return;
            }

            bool checkedOutByAnother;
            // The lock is requested for the clone's new id. If the service returns a stored
            // appointment, that one is edited instead of the in-memory clone.
            var lockedAppointment = AppointmentService.LockAppointment(clonedAppointment.AppointmentId, out checkedOutByAnother, CalendarManager.CurrentTeamMember.TeamMemberId);
            if (lockedAppointment != null)
            {
                clonedAppointment = lockedAppointment;
            }
            // When another team member holds the lock, the user is warned and nothing is opened or
            // unlocked.
            if (checkedOutByAnother)
            {
                EvmeVioUI.Instance.ShowWarning(Application.Calendar_EditAppointmentAppointmentLockedHeadline, Application.Calendar_EditAppointmentAppointmentLockedMessage);
                return;
            }

            InvokeAppointmentChanged();

            // Team member and resource selectors are always shown for a single occurrence, and
            // finishing is allowed, whatever the editor's own flags say.
            var editAppointmentControl = CreateNewEditAppointmentWindow(clonedAppointment, WorkShifts, true, true, true);
            // Despite its name, isCancel holds the dialog's success result. The save block below
            // runs only when it is true.
            var isCancel = ShowEditDateDialog(editAppointmentControl, calendarItem, clonedAppointment, checkedOutByAnother);
            if (isCancel)
            {
                // A clone without any resource or team member is rejected, and the template's lock
                // is released before returning.
                if (clonedAppointment.HasResourceOrTeamMember == false)
                {
                    EvmeVioUI.Instance.ShowError(Application.Calendar_AppointmentErrorSaveFail, Application.NewAppointment_AppointmentNeedsResourceOrTeammember);
                    AppointmentService.UnlockAppointment(iterationTemplate, !isCancel, CalendarManager.CurrentTeamMember.TeamMemberId);
                    return;
                }
                if (editAppointmentControl.HasDateError)
                {
                    EvmeVioUI.Instance.ShowError(Application.Calendar_AppointmentErrorSaveFail, Application.Calendar_AppointmentErrorReason);
                    AppointmentService.UnlockAppointment(iterationTemplate, !isCancel, CalendarManager.CurrentTeamMember.TeamMemberId);
                    return;
                }
                // Overlaps only warn. Answering No aborts and unlocks; any other answer continues
                // to save.
                if (editAppointmentControl.HasOverlap && EvmeVioUI.Instance.ShowQuestion(Application.Calendar_AppointmentCollisionWarning) == DialogResult.No)
                {
                    AppointmentService.UnlockAppointment(iterationTemplate, !isCancel, CalendarManager.CurrentTeamMember.TeamMemberId);
                    return;
                }

                // The dialog's added and removed participant rows are re-pointed at the clone's id
                // and copied into new lists before saving.
                var addedParticipants = new List<AppointmentCustomerRelation>();
                var removedParticipants = new List<AppointmentCustomerRelation>();

                foreach (var addedParticipant in editAppointmentControl.AddedParticipants)
                {
                    addedParticipant.AppointmentId = clonedAppointment.AppointmentId;
                    addedParticipants.Add(addedParticipant);
                }
                foreach (var removedParticipant in editAppointmentControl.RemovedParticipants)
                {
                    removedParticipant.AppointmentId = clonedAppointment.AppointmentId;
                    removedParticipants.Add(removedParticipant);
                }

                // Fix NULL Exceptions
                foreach (var participant in clonedAppointment.Participants)
                {
                    participant.TeamMemberId = clonedAppointment.TeamMemberId;
                }

                // The exception key here is the item's date combined with its start time of day.
                // The template is saved first, then the clone and its participant changes.
                iterationTemplate.AddIterationException(calendarItem.Date.Date.Add(calendarItem.StartDate.TimeOfDay), true, -1);
                AppointmentService.SaveAppointment(iterationTemplate, true, CalendarManager.CurrentUser.Id);

                SaveAppointmentWithParticipantLists(clonedAppointment, addedParticipants, removedParticipants);
                // The item now shows the standalone clone instead of the series occurrence, and
                // the caller's callback refreshes it.
                calendarItem.Tag = clonedAppointment;
                appointmentChanged(calendarItem);
            }
            // The cache is invalidated and the template unlocked whether or not the dialog was
            // confirmed.
            CachingCalendarServices.InvalidateCache();

            AppointmentService.UnlockAppointment(iterationTemplate, !isCancel, CalendarManager.CurrentTeamMember.TeamMemberId);
        }

        private void OpenEditAppointmentWindow(CalendarItem calendarItem, Appointment appointment, Action<CalendarItem> appointmentChanged)
        {
          
            bool checkedOutByAnother;
            // If the lock call returns a fresher copy, all further edits apply to it, and the
            // caller's reference is replaced.
            var lockedAppointment = AppointmentService.LockAppointment(appointment.AppointmentId, out checkedOutByAnother, CalendarManager.CurrentTeamMember.TeamMemberId);
            if (lockedAppointment != null)
            {
                appointment = lockedAppointment;
            }
            // The warning is shown here and again inside ShowEditDateDialog, which then returns
            // false. The window is never shown, and the method unlocks and returns.
            if (checkedOutByAnother)
            {
                EvmeVioUI.Instance.ShowWarning(Application.Calendar_EditAppointmentAppointmentLockedHeadline, Application.Calendar_EditAppointmentAppointmentLockedMessage);
            }

            // Raised before the window opens, so listeners can react to the newly taken lock.
            InvokeAppointmentChanged();

            var editAppointmentControl = CreateNewEditAppointmentWindow(appointment, WorkShifts, ShowTeamMember, ShowResources, true);
            // Captured before the dialog because the dialog path writes new dates into the
            // appointment. These values detect a move and fill the date placeholder in change
            // mails.
            var begin = appointment.ActualBegin;
            var end = appointment.ActualEnd;
            // Inverted result: true when the dialog was refused, cancelled or left without a
            // category.
            var isCancel = ShowEditDateDialog(editAppointmentControl, calendarItem, appointment, checkedOutByAnother) == false;
            if (isCancel)
            {
                AppointmentService.UnlockAppointment(appointment, isCancel, CalendarManager.CurrentTeamMember.TeamMemberId);
                return;
            }
            editAppointmentControl.Cursor = Cursors.WaitCursor;
            // A move is detected when either end differs from the captured values.
            var appointmentDateHasChanged = appointment.ActualBegin != begin || appointment.ActualEnd != end;
            if (!appointment.HasResourceOrTeamMember)
            {
                editAppointmentControl.Cursor = Cursors.Default;
                EvmeVioUI.Instance.ShowError(Application.Calendar_AppointmentErrorSaveFail, Application.NewAppointment_AppointmentNeedsResourceOrTeammember);
                AppointmentService.UnlockAppointment(appointment, isCancel, CalendarManager.CurrentTeamMember.TeamMemberId);
                return;
            }
            if (editAppointmentControl.HasDateError)
            {
                editAppointmentControl.Cursor = Cursors.Default;
                EvmeVioUI.Instance.ShowError(Application.Calendar_AppointmentErrorSaveFail, Application.Calendar_AppointmentErrorReason);
                AppointmentService.UnlockAppointment(appointment, isCancel, CalendarManager.CurrentTeamMember.TeamMemberId);
                return;
            }
            if (editAppointmentControl.HasOverlap && EvmeVioUI.Instance.ShowQuestion(Application.Calendar_AppointmentCollisionWarning) == DialogResult.No)
            {
                editAppointmentControl.Cursor = Cursors.Default;
                AppointmentService.UnlockAppointment(appointment, isCancel, CalendarManager.CurrentTeamMember.TeamMemberId);
                return;
            }
            // A zero-length appointment is stretched by 15 minutes: 10:00–10:00 becomes
            // 10:00–10:15, and the calendar item end is updated to match.
            if (appointment.ActualEnd == appointment.ActualBegin)
            {
                appointment.ActualEnd = appointment.ActualEnd.AddMinutes(15);
                calendarItem.EndDate = appointment.ActualEnd;
            }

            // Fix NULL Exceptions
            foreach (var participant in appointment.Participants)
            {
                participant.TeamMemberId = appointment.TeamMemberId;
            }

            // Saves first. Reminder handling and mail then use the participant lists of the same
            // window.
            SaveAppointmentWithParticipantLists(appointment, editAppointmentControl.AddedParticipants, editAppointmentControl.RemovedParticipants);
            HandleReminderItems(CalendarManager, editAppointmentControl.AddedParticipants, appointment);

            // Newly added participants receive an invitation-type mail. If the dates changed,
            // every participant also receives a change mail quoting the old begin.
            if (editAppointmentControl.AddedParticipants.Count > 0)
            {
                SendMailNotifications(CalendarManager, EmailTemplate.AppointmentType, editAppointmentControl.AddedParticipants, appointment.CategoryObject, appointment, begin);
            }
            if (appointmentDateHasChanged)
            {
                SendMailNotifications(
                    CalendarManager,
                    EmailTemplate.AppointmentChanged,
                    appointment.Participants,
                    appointment.CategoryObject,
                    appointment,
                    begin);
            }
            calendarItem.Tag = appointment;
            appointmentChanged(calendarItem);
            // The lock is released after a successful save, with isCancel false here; the wait
            // cursor is cleared last.
            AppointmentService.UnlockAppointment(appointment, isCancel, CalendarManager.CurrentTeamMember.TeamMemberId);
            editAppointmentControl.Cursor = Cursors.Default;
        }

        private void OpenAppointmentEditPopup(CalendarItem calendarItem, Appointment appointment, Point mousePosition, Action<CalendarItem> appointmentChanged)
        {
            if (EvmeVioApplication.Instance.SyncServiceStopped && ApplicationHelperTools.ShowQuestion(Application.SyncService_ReadOnlyCalendarHeadline, Application.SyncService_ReadOnlyCalendar) != DialogResult.Yes)
            {
                return;
            }

            // A series occurrence is edited through a clone for the item's date. The template is
            // updated only when the popup closes with changes.
            var clonedAppointment = appointment.IsIterationTemplate ? CreateClonedAppointment(appointment, calendarItem.Date) : appointment;
            // Participants are loaded in their own data-layer session when the clone has none. The
            // session is closed in both the success and failure paths, and the exception is
            // rethrown.
            if (clonedAppointment.Participants == null || clonedAppointment.Participants.Count <= 0)
            {
                var sid = -1;
                try
                {
                    sid = EvmeVioApplication.Instance.Datalayer.OpenSession();
                    clonedAppointment.LoadParticipants(sid, false, false);
                    EvmeVioApplication.Instance.Datalayer.CloseSession(sid);
                }
                catch (Exception ex)
                {
                    if (sid != -1) EvmeVioApplication.Instance.Datalayer.CloseSession(sid);
                    throw ex;
                }
            }
            var editDate = CreateEditAppointmentControl(clonedAppointment);

            // The popup can ask for a calendar reload, which reaches the caller through
            // TriggerReloadCalendar.
            editDate.TriggerCalendarReload += (sender, eventargs) => TriggerReloadCalendar(calendarItem, appointmentChanged);

            var popup = new Popup(editDate);
            // The popup opens 8 pixels right of and below the mouse position.
            popup.Show(mousePosition.X + 8, mousePosition.Y + 8);
            // All saving for the popup happens in this Closed handler. It receives both the
            // original appointment and the clone, so it can add a series exception.
            popup.Closed += (s, ea) => AppointmentEditPopupClosed(calendarItem, appointment, appointmentChanged, editDate, clonedAppointment);
            editDate.EditButtonClicked += (s, ea) =>
                                          {
                                              popup.Close();
                                              // The Edit button closes the popup and opens the
                                              // full editor. Holding Ctrl at that moment bypasses
                                              // the online-booking write protection.
                                              EditAppointment(calendarItem, appointmentChanged, Control.ModifierKeys == Keys.Control);
                                          };
        }

        private void TriggerReloadCalendar(CalendarItem calendarItem, Action<CalendarItem> appointmentChanged)
        {
            // Blocks the calling thread for 500 ms before invoking the callback, which may be
            // null.
            System.Threading.Thread.Sleep(500);
            appointmentChanged?.Invoke(calendarItem);
        }

        private void AppointmentEditPopupClosed(CalendarItem calendarItem, Appointment appointment, Action<CalendarItem> appointmentChanged, EditAppointmentPopup editDate, Appointment actualAppointment)
        {
            try
            {
                // A popup closed without changes saves nothing and fires no callback.
                if (editDate.HasChanges == false)
                {
                    ApplicationHelperTools.SvensDebugs("Appointment left unchanged. (AppointmentEditor)");
                    return;
                }
                // Details and reminders are applied before the save, so mails and reminders see
                // the updated dates.
                EditDateAppointmentDetailsChanged(editDate, calendarItem, actualAppointment);
                SaveAppointmentWithParticipantLists(actualAppointment, editDate.AddedParticipants, editDate.RemovedParticipants);
                if (editDate.ParticipationChanged)
                {
                    // A participation change is only logged here; no extra sync step is run for
                    // it.
                    LogManager.GetLogger("AppointmentEditPopupClosed").Error("Participation change detected, currently without sync.");
                }
                // For a series the item is re-tagged with the saved clone, and the template gets
                // an exception at the clone's original occurrence date.
                if (appointment.IsIterationTemplate)
                {
                    calendarItem.Tag = actualAppointment;
                    appointment.AddIterationException(actualAppointment.OrignalIterationDate, true, -1);
                    SaveAppointment(appointment);
                }
                System.Threading.Thread.Sleep(500);
                appointmentChanged?.Invoke(calendarItem);
            }
            catch (WebException webEx)
            {
                EvmeVioUI.Instance.ShowError("Der Termin konnte nicht synchronisiert werden.", "Es gab einen Fehler bei der Übertragung oder der Server konnte nicht erreicht werden.", webEx);
            }
            catch (Exception ex)
            {
                EvmeVioUI.Instance.ShowError("Fehler beim ändern des Termins.", "Der Termin konnte nicht gespeichert werden", ex);
            }
        }

        /// <summary>
        /// Applies the popup's values to the appointment, refreshes the item, and handles reminders
        /// and invitation mails for participants added in the popup.
        /// </summary>
        private static void EditDateAppointmentDetailsChanged(EditAppointmentPopup editDate, CalendarItem calendarItem, Appointment appointment)
        {
            editDate.UpdateAppointment();
            System.Threading.Thread.Sleep(500);
            UpdateCalendarItem(calendarItem, appointment);
            // Finished appointments cannot be edited in the calendar; everything else can.
            calendarItem.AllowEdit = appointment.IsFinished == false;
            HandleReminderItems(CalendarManager, editDate.AddedParticipants, appointment);
            SendMailNotifications(CalendarManager,
                                  EmailTemplate.AppointmentType,
                                  editDate.AddedParticipants,
                                  appointment.CategoryObject,
                                  appointment,
                                  appointment.ActualBegin);
        }

        /// <summary>
        /// Returns true once the new appointment has been saved. Each validation failure or
        /// declined dialog returns false, and nothing is persisted.
        /// </summary>
        private bool OpenNewAppointmentWindow(CalendarItem calendarItem, List<WorkShift> workShiftsOfTheDay, Appointment appointment)
        {
            if (EvmeVioApplication.Instance.SyncServiceStopped && ApplicationHelperTools.ShowQuestion(Application.SyncService_ReadOnlyCalendarHeadline, Application.SyncService_ReadOnlyCalendar) != DialogResult.Yes)
            {
                return false;
            }

            var editAppointmentControl = CreateNewEditAppointmentWindow(appointment, workShiftsOfTheDay, ShowTeamMember, ShowResources);
            // A customer selected in the cockpit is pre-added as a participant, together with the
            // selected reminder item.
            if (ParticipantsService.CockpitSelectedCustomer != null)
            {
                var participant = new AppointmentCustomerRelation(ParticipantsService.CockpitSelectedCustomer, appointment)
                {
                    ReminderItem = ParticipantsService.CockpitSelectedReminderItem
                };
                editAppointmentControl.InitializeParticipant(participant);
            }
            if (ShowEditDateDialog(editAppointmentControl, calendarItem, appointment) == false)
            {
                return false;
            }
            editAppointmentControl.Cursor = Cursors.WaitCursor;

            // No lock was taken for a new appointment; this clears its lock state under the
            // current user before validation.
            appointment.Unlock(CalendarManager.CurrentUser.Id);
            if (!appointment.HasResourceOrTeamMember)
            {
                EvmeVioUI.Instance.ShowError(Application.Calendar_AppointmentErrorSaveFail, Application.NewAppointment_AppointmentNeedsResourceOrTeammember);
                return false;
            }

            if (editAppointmentControl.HasDateError)
            {
                editAppointmentControl.Cursor = Cursors.Default;
                EvmeVioUI.Instance.ShowError(Application.Calendar_AppointmentErrorSaveFail, Application.Calendar_AppointmentErrorReason);
                return false;
            }
            if (editAppointmentControl.HasOverlap && EvmeVioUI.Instance.ShowQuestion(Application.Calendar_AppointmentCollisionWarning) == DialogResult.No)
            {
                editAppointmentControl.Cursor = Cursors.Default;
                return false;
            }

            // A recurring new appointment with added participants asks whether the customers join
            // only this occurrence or the whole series.
            if (editAppointmentControl.Appointment.IterationType != CalendarSync.IterationType.None && editAppointmentControl.AddedParticipants.Count > 0)
            {
                var iterationEditor = new AppointmentIterationQuestion
                {
                    Title = appointment.Title,
                    Notice = Application.Calendar_KeepCustomersInRecurringAppointment
                };
                if (EvmeVioUI.Instance.ShowDialog(iterationEditor, Application.Calendar_RecurringAppointment, 400, 350, true, true) == DialogResult.Cancel)
                {
                    return false;
                }
                if (iterationEditor.SelectedValue == IterationSelection.Single)
                {
                    // "Single" stores the participants on a standalone clone of the first day. The
                    // template is saved with its participants cleared and the first day excluded,
                    // so the clone replaces that occurrence.
                    var clonedAppointment = CreateClonedAppointment(appointment, appointment.Begin.Date);
                    clonedAppointment.IterationTemplateId = appointment.AppointmentId;
                    clonedAppointment.OrignalIterationDate = appointment.ActualBegin.Date.Add(appointment.Begin.TimeOfDay);
                    clonedAppointment.IsIterationTemplate = false;

                    var addedParticipants = new List<AppointmentCustomerRelation>();
                    var removedParticipants = new List<AppointmentCustomerRelation>();

                    foreach (var addedParticipant in editAppointmentControl.AddedParticipants)
                    {
                        addedParticipant.AppointmentId = clonedAppointment.AppointmentId;
                        addedParticipants.Add(addedParticipant);
                    }
                    foreach (var removedParticipant in editAppointmentControl.RemovedParticipants)
                    {
                        removedParticipant.AppointmentId = clonedAppointment.AppointmentId;
                        removedParticipants.Add(removedParticipant);
                    }

                    // Fix NULL Exceptions
                    foreach (var participant in clonedAppointment.Participants)
                    {
                        participant.TeamMemberId = clonedAppointment.TeamMemberId;
                    }

                    SaveAppointmentWithParticipantLists(clonedAppointment, addedParticipants, removedParticipants);

                    appointment.Participants.Clear();
                    using (var session = new DatabaseSession())
                    {
                        // Unlike the other exception calls, this one runs inside a real database
                        // session and passes its id.
                        appointment.AddIterationException(clonedAppointment.Begin.Date, true, session.SessionId);
                    }
                    SaveAppointment(appointment);
                    calendarItem.Tag = clonedAppointment;
                }
                else if (iterationEditor.SelectedValue == IterationSelection.All)
                {
                    // "All" saves the participants with the series template itself.
                    SaveAppointmentWithParticipantLists(appointment, editAppointmentControl.AddedParticipants, editAppointmentControl.RemovedParticipants);
                }
            }
            else
            {
                // Non-recurring or participant-free appointments get the same 15-minute stretch as
                // edits.
                if (appointment.ActualEnd == appointment.ActualBegin)
                {
                    appointment.ActualEnd = appointment.ActualEnd.AddMinutes(15);
                    calendarItem.EndDate = appointment.ActualEnd;
                }
                // Reversed times are swapped through the calendar item. An end of 09:00 with a
                // begin of 10:00 becomes 09:00–10:00 on both the item and the appointment.
                if (appointment.ActualEnd < appointment.ActualBegin)
                {
                    calendarItem.EndDate = appointment.ActualBegin;
                    calendarItem.StartDate = appointment.ActualEnd;
                    appointment.ActualEnd = calendarItem.EndDate;
                    appointment.ActualBegin = calendarItem.StartDate;
                }
                SaveAppointmentWithParticipantLists(appointment, editAppointmentControl.AddedParticipants, editAppointmentControl.RemovedParticipants);
                // After saving, the item is synced back from the appointment's actual times.
                calendarItem.StartDate = appointment.ActualBegin;
                calendarItem.EndDate = appointment.ActualEnd;
            }

            // Reminders and invitation mails run for every branch. They are skipped only when the
            // series dialog was cancelled.
            HandleReminderItems(CalendarManager, editAppointmentControl.AddedParticipants, appointment);
            SendMailNotifications(CalendarManager, EmailTemplate.AppointmentType, editAppointmentControl.AddedParticipants, appointment.CategoryObject, appointment, appointment.ActualBegin);
            editAppointmentControl.Cursor = Cursors.Default;

            return true;
        }

        /// <summary>
        /// Overload for the full edit window. It returns true only when the appointment is not
        /// locked by another user, the dialog ended with OK and a non-empty category was chosen.
        /// </summary>
        private static bool ShowEditDateDialog(NewEditAppointmentWindow editAppointmentControl, CalendarItem calendarItem, Appointment appointment, bool checkedOutByAnother = false)
        {
            var editLabel = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.editAppointment");
            if (checkedOutByAnother)
            {
                EvmeVioUI.Instance.ShowWarning(Application.Calendar_EditAppointmentAppointmentLockedHeadline, Application.Calendar_EditAppointmentAppointmentLockedMessage);
                return false;
            }
            if (EvmeVioUI.Instance.ShowDialog(editAppointmentControl, editLabel, 840, 760, true, true) != DialogResult.OK)
            {
                return false;
            }

            // The category is read from the window's appointment. The other overload reads it from
            // the control's selected category id.
            if (editAppointmentControl.Appointment.CategoryId == Category.Empty.Id)
            {
                return false;
            }
            // Writes the dialog's values into the appointment, then copies its actual times and
            // title onto the item and repaints the whole calendar.
            editAppointmentControl.UpdateAppointment();
            System.Threading.Thread.Sleep(500);
            UpdateCalendarItem(calendarItem, appointment);
            calendarItem.AllowEdit = appointment.IsFinished == false;
            calendarItem.Calendar.Invalidate(true);

            // When the cockpit is waiting on a temporary appointment, its callback receives a
            // clone of the result rather than the edited instance.
            if (ParticipantsService.CockpitTempAppointment != null && ParticipantsService.CockpitTempAppointmentCreatedCallback != null)
            {
                ParticipantsService.CockpitTempAppointmentCreatedCallback((Appointment)appointment.Clone());
            }
            return true;
        }

        /// <summary>
        /// Same flow as the overload above, for the older EditAppointmentControl.
        /// </summary>
        private static bool ShowEditDateDialog(EditAppointmentControl editAppointmentControl, CalendarItem calendarItem, Appointment appointment, bool checkedOutByAnother = false)
        {
            var editLabel = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Calendar.editAppointment");
            if (checkedOutByAnother)
            {
                EvmeVioUI.Instance.ShowWarning(Application.Calendar_EditAppointmentAppointmentLockedHeadline, Application.Calendar_EditAppointmentAppointmentLockedMessage);
                return false;
            }
            if (EvmeVioUI.Instance.ShowDialog(editAppointmentControl, editLabel, 840, 760, true, true) != DialogResult.OK)
            {
                return false;
            }

            if (editAppointmentControl.SelectedCategoryId == Category.Empty.Id)
            {
                return false;
            }
            editAppointmentControl.UpdateAppointment();
            System.Threading.Thread.Sleep(500);
            UpdateCalendarItem(calendarItem, appointment);
            calendarItem.AllowEdit = appointment.IsFinished == false;
            calendarItem.Calendar.Invalidate(true);

            if (ParticipantsService.CockpitTempAppointment != null && ParticipantsService.CockpitTempAppointmentCreatedCallback != null)
            {
                ParticipantsService.CockpitTempAppointmentCreatedCallback((Appointment)appointment.Clone());
            }
            return true;
        }

        /// <summary>
        /// The window is editable in planning mode or under a non-strict editing mode. Appointments
        /// of the unknown-from-sync category are editable even in strict mode.
        /// </summary>
        private NewEditAppointmentWindow CreateNewEditAppointmentWindow(Appointment appointment, List<WorkShift> workshiftsOfTheDay, bool showTeamMember, bool showResources, bool allowFinishAppointment = false)
        {
            var newEditAppointmentControl = new NewEditAppointmentWindow(CalendarManager, appointment, workshiftsOfTheDay, showTeamMember, showResources, allowFinishAppointment)
            {
                IsFinalized = appointment.IsFinished,
                IsEditable = CalendarState.Instance.IsInPlanningMode || CalendarManager.Configuration.EditingMode != Configuration.EditingMode.Strict || appointment.CategoryId == Category.UnkownFromSyncId
            };
            // Moving a participant out hands it to the drop action and closes the window's form. A
            // window hosted in a popup closes the popup instead.
            newEditAppointmentControl.MoveParticipant += (s, ea) =>
                                                         {
                                                             AddParticipantToDropAction(ea.Participant, appointment);
                                                             if (newEditAppointmentControl.ParentForm != null)
                                                             {
                                                                 newEditAppointmentControl.ParentForm.Close();
                                                             }
                                                             else
                                                             {
                                                                 (newEditAppointmentControl.Parent as Popup)?.Close();
                                                             }
                                                         };
            return newEditAppointmentControl;
        }

        /// <summary>
        /// Popup counterpart of the window factory. It shares the editor's WorkShifts list and has
        /// no unknown-from-sync exception in the editability rule.
        /// </summary>
        private EditAppointmentPopup CreateEditAppointmentControl(Appointment appointment)
        {
            var editAppointmentControl = new EditAppointmentPopup(CalendarManager, appointment)
            {
                IsFinalized = appointment.IsFinished,
                WorkShifts = WorkShifts,
                IsEditable = CalendarState.Instance.IsInPlanningMode || CalendarManager.Configuration.EditingMode != Configuration.EditingMode.Strict
            };
            editAppointmentControl.MoveParticipant += (s, ea) =>
                                                      {
                                                          AddParticipantToDropAction(ea.Participant, appointment);
                                                          if (editAppointmentControl.ParentForm != null)
                                                          {
                                                              editAppointmentControl.ParentForm.Close();
                                                          }
                                                          else
                                                          {
                                                              (editAppointmentControl.Parent as Popup)?.Close();
                                                          }
                                                      };
            return editAppointmentControl;
        }

        /// <summary>
        /// Saves a drag or resize. Moving one day of a series turns it into a standalone instance
        /// and adds an exception for the occurrence's own day.
        /// </summary>
        public void SaveAppointmentDateChanged(CalendarItem calendarItem, Action overflowAction)
        {
            if ((calendarItem.Tag is Appointment) == false)
            {
                return;
            }
            var appointment = (Appointment)calendarItem.Tag;
            bool dayOverflowed;
            // For a series the template is saved with the new exception, and the moved clone is
            // saved separately. A standalone appointment is saved once with its new times.
            if (appointment.IsIterationTemplate)
            {
                var clonedAppointment = CreateClonedAppointment(appointment, appointment.ActualBegin.Date);
                // The exception is keyed by the occurrence's own day; the clone is then moved to
                // the item's new start.
                appointment.AddIterationException(appointment.ActualBegin.Date, true, -1);
                clonedAppointment.Begin = calendarItem.StartDate;
                clonedAppointment.End = calendarItem.EndDate;
                calendarItem.Tag = clonedAppointment;
                // Clamping runs before saving, so the stored times never cross midnight. The
                // overflow callback runs only after the save.
                dayOverflowed = CheckAndSetAppointmentDayOverflow(clonedAppointment, calendarItem);
                SaveAppointment(clonedAppointment);
            }
            else
            {
                appointment.Begin = calendarItem.StartDate;
                appointment.End = calendarItem.EndDate;
                dayOverflowed = CheckAndSetAppointmentDayOverflow(appointment, calendarItem);
            }
            SaveAppointment(appointment);

            if (dayOverflowed)
            {
                overflowAction();
            }
        }

        /// <summary>
        /// Returns true and clamps the appointment when its end falls on a later day than its
        /// begin. Begin 22:00 and end 01:00 the next day become 22:00–23:45 on the begin day, and
        /// the item is updated to match.
        /// </summary>
        public static bool CheckAndSetAppointmentDayOverflow(Appointment appointment, CalendarItem calendarItem)
        {
            if (appointment.End.Date <= appointment.Begin.Date)
            {
                return false;
            }
            appointment.End = appointment.Begin.Date.AddHours(24).AddMinutes(-15);
            // If begin was itself 23:45, both ends would coincide, so begin moves back to 23:30 to
            // keep 15 minutes.
            if (appointment.Begin == appointment.End)
            {
                appointment.Begin = appointment.Begin.AddMinutes(-15);
            }
            calendarItem.StartDate = appointment.Begin;
            calendarItem.EndDate = appointment.End;
            return true;
        }

        /// <summary>
        /// Only WebExceptions are caught, logged and swallowed. AppointmentChanged is raised only
        /// after a successful save, and other exceptions reach the caller.
        /// </summary>
        private void SaveAppointmentWithParticipantLists(Appointment appointment, IEnumerable<AppointmentCustomerRelation> addedParticipants, IEnumerable<AppointmentCustomerRelation> removedParticipants)
        {
            try
            {
                AppointmentService.SaveAppointmentWithParticipantLists(appointment, addedParticipants, removedParticipants, true, CalendarManager.CurrentUser.Id);
                InvokeAppointmentChanged();
            }
            catch (WebException webex)
            {
                Logger.Error("Could not sync update", webex);
            }
        }

        /// <summary>
        /// Same error handling as above, but saves the appointment's own participant collection.
        /// </summary>
        private void SaveAppointment(Appointment appointment)
        {
            try
            {
                AppointmentService.SaveAppointmentWithParticipants(appointment, true, CalendarManager.CurrentUser.Id);
                InvokeAppointmentChanged();
            }
            catch (WebException webex)
            {
                Logger.Error("Could not sync update", webex);
            }
        }

        public static void HandleReminderItems(CalendarManager calendarManager, IEnumerable<AppointmentCustomerRelation> justAddedParticipants, Appointment appointment)
        {
            // CRM triggers are checked first, against existing and newly added participants.
            // Reminder handling then covers only the newly added ones.
            CheckCRMProgramTriggers(appointment, justAddedParticipants);

            // Categories listed in the default configuration use the default reminder logic; all
            // others go to the custom handler, whose body is empty.
            var defaultConfigContains = AppointmentTypeConfiguration.StaticInstance.DefaultConfig.Categories.Contains(appointment.CategoryObject);
            foreach (var participant in justAddedParticipants)
            {
                if (defaultConfigContains)
                {
                    HandleDefaultReminder(participant.Customer, appointment);
                }
                else
                {
                    HandleCustomReminder(participant.Customer, appointment);
                }
            }
        }

        /// <summary>
        /// Clears a customer's CRM program trigger when that customer attended an appointment of
        /// the trigger's category. The customer is marked for sync and its reminders are refreshed.
        /// </summary>
        private static void CheckCRMProgramTriggers(Appointment appointment, IEnumerable<AppointmentCustomerRelation> justAddedParticipants)
        {
            var sId = EvmeVioApplication.Instance.Datalayer.OpenSession();
            var category = appointment.CategoryId;

            var participants = new List<AppointmentCustomerRelation>();
            if (appointment.Participants != null)
            {
                participants.AddRange(appointment.Participants);
            }
            if (justAddedParticipants != null)
            {
                participants.AddRange(justAddedParticipants);
            }

            foreach (var customer in participants)
            {
                // Only participants with HasAttended explicitly true qualify; false and null are
                // skipped.
                if (customer.HasAttended.HasValue)
                {
                    if (customer.HasAttended.Value && customer.Customer != null && customer.Customer.CRMInformation.CRMProgramState != null)
                    {
                        // The trigger holds a category id and is compared with this appointment's
                        // CategoryId; a match is reset to an empty string.
                        if (customer.Customer.CRMInformation.CRMProgramState.AppointmentTrigger == category)
                        {
                            customer.Customer.CRMInformation.CRMProgramState.AppointmentTrigger = "";
                            customer.Customer.UpdateDbEntry(sId, Customer.SyncDirective.RequestSync);
                            EvmeVioApplication.Instance.Reminder.RefreshReminderItems(sId, customer.Customer);
                        }
                    }
                }
            }

            // The session is closed only if opening it did not return -1.
            if (sId != -1) EvmeVioApplication.Instance.Datalayer.CloseSession(sId);
        }

        internal static void HandleDefaultReminder(Customer customer, Appointment appointment, bool doNotAsk = false)
        {
            // Selects the customer's cached reminder items whose type name matches the reminder
            // type configured on the appointment's category.
            var defaultReminderItems = EvmeVioApplication.Instance.Reminder.GetCachedReminderItems(customer).Where(jri => jri.ItemTypeName == appointment.CategoryObject.ReminderItemType);
            foreach (var reminderItem in defaultReminderItems)
            {
                // Only items in Current status are changed.
                if (reminderItem.Status == (int)ReminderItemStatus.Current)
                {
                    // The cockpit's selected customer is updated without asking. Others are
                    // updated if doNotAsk is set or the user confirms; either way the cockpit view
                    // is reset afterwards.
                    if (customer == ParticipantsService.CockpitSelectedCustomer)
                    {
                        SetReminderItemPartcipantAdded(reminderItem, customer, appointment);
                    }
                    else
                    {
                        var title = string.Format(Application.Calendar_TaskFinishedQuestion, reminderItem.ItemName, customer.GivenName, customer.Name);

                        if (doNotAsk)
                        {
                            SetReminderItemPartcipantAdded(reminderItem, customer, appointment);
                            CockpitView.ResetViewData();
                        }
                        else if (EvmeVioUI.Instance.ShowQuestion(title) == DialogResult.Yes)
                        {
                            SetReminderItemPartcipantAdded(reminderItem, customer, appointment);
                            CockpitView.ResetViewData();
                        }
                    }
                }
            }
        }

        private static void HandleCustomReminder(Customer customer, Appointment appointment)
        {
        }

        /// <summary>
        /// Records the arranged appointment in the reminder journal. The entry uses the customer's
        /// full name, a localized text with the long date and short time, and status
        /// AppointmentGiven. The item is then moved to the appointment date and the customer's
        /// reminders are refreshed.
        /// </summary>
        public static void SetReminderItemPartcipantAdded(IJournaledReminderItem reminderItem, Customer customer, Appointment appointment)
        {
            EvmeVioApplication.Instance.Reminder.AddJournalEntry(reminderItem.ReminderItemId, customer.GivenName + " " + customer.Name,
                GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.dateArrangedText",
                                          appointment.ActualBegin.ToLongDateString(),
                                          appointment.ActualBegin.ToShortTimeString()), appointment.ActualBegin, (int)ReminderItemStatus.AppointmentGiven, customer.Internal.InternalId);
            reminderItem.SetItemToAppointment(appointment.ActualBegin);
            EvmeVioApplication.Instance.Reminder.RefreshReminderItems(customer);
        }

        /// <summary>
        /// previousAppointmentDate fills the date placeholder; callers pass the pre-edit begin for
        /// change mails. The calendar attachment uses the Publish method unless another one, such
        /// as Cancel, is passed.
        /// </summary>
        public static void SendMailNotifications(CalendarManager calendarManager, string emailTemplateType, IEnumerable<AppointmentCustomerRelation> participants, Category selectedCategory, Appointment appointment, DateTime previousAppointmentDate, AllowedCalendarMethod method = AllowedCalendarMethod.Publish)
        {
            // No mail is sent when notification is configured as Never, or for online-booked or
            // online-course appointments.
            if (calendarManager.Configuration.NotifyParticipant == Configuration.NotifyParticipant.Never)
            {
                return;
            }

            if (appointment.IsOnlineBooked)
            {
                return;
            }

            if (appointment.IsOnlineCourse)
            {
                return;
            }

            try
            {
                // The sequence is materialised once because it is enumerated several times below.
                var partcipationList = participants as IList<AppointmentCustomerRelation> ?? participants.ToList();
                // True only when every participant has a customer with an empty e-mail. An empty
                // participant list also makes both All checks true, so nothing is sent.
                var atLeastSomeParticipantsHaveNoEmailAddress = partcipationList.All(p => p.Customer != null && string.IsNullOrEmpty(p.Customer.Contact.Email));
                var allParticipantsHaveNoPermissionForMails = partcipationList.All(p => p.Customer != null && p.Customer.AllowMails == false);
                var userName = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Name;
                // Also stops when no mail server is configured or when no participant allows
                // mails.
                if (MailMessenger.IsConfigured == false || atLeastSomeParticipantsHaveNoEmailAddress || allParticipantsHaveNoPermissionForMails)
                {
                    return;
                }

                if (partcipationList.Any(participant => participant.Customer != null && participant.Customer.AllowMails))
                {
                    var sendEmail = true;

                    // In Question mode one prompt covers all recipients. New-participant mails and
                    // change or cancel mails use different question texts.
                    if (calendarManager.Configuration.NotifyParticipant == Configuration.NotifyParticipant.Question)
                    {
                        var question = emailTemplateType == EmailTemplate.AppointmentType ? Application.Calendar_NotifyNewParticipantsQuestion : Application.Calendar_NotifyParticipantsQuestion;
                        sendEmail = EvmeVioUI.Instance.ShowQuestion(question) == DialogResult.Yes;
                    }

                    if (sendEmail == false)
                    {
                        return;
                    }

                    if (appointment.IsOnlineBooked)
                    {
                        return;
                    }

                    // The wait cursor is reset by the send-complete handler, or by the catch
                    // blocks when an exception is thrown.
                    EvmeVioUI.Instance.Cursor = Cursors.WaitCursor;
                    foreach (var participant in partcipationList.Where(participant => participant.Customer != null && participant.Customer.AllowMails))
                    {
                        // A fresh messenger is created for each recipient. Both completion and
                        // error events go to the same handler, which restores the cursor and
                        // reports failures.
                        var mail = new MailMessenger(userName);
                        mail.SendCompleted += (s, ea) => MailMessengerSendComplete(ea);
                        mail.SendError += (s, ea) => MailMessengerSendComplete(ea);
                        mail.ClearPlaceHolderValues();
                        // Participants who passed the list checks may still lack an address, and
                        // are skipped individually.
                        var participantHasNoEmail = string.IsNullOrEmpty(participant.Customer.Contact.Email);
                        if (!participant.Customer.AllowMails || participantHasNoEmail)
                        {
                            continue;
                        }
                        var attachment = mail.CreateCalendarAttachment(appointment, method);
                        mail.AddPlaceholderValueObject(appointment);
                        // The date placeholder is filled from previousAppointmentDate, using the
                        // localized short date and time patterns.
                        mail.SetPlaceholder(PlaceholderManager.Placeholder(PlaceholderType.Date).PlaceholderCode, string.Format(SystemStrings.AppointmentEmailDatePattern, previousAppointmentDate.ToString(LocalizationProperties.LocalizedShortDatePattern), previousAppointmentDate.ToString(LocalizationProperties.LocalizedShortTimePattern)));
                        var mailTo = participant.Customer.Contact.Email;
                        var subject = Application.Email_HistoryLogHeadlineAppointmentReminder;
                        // Subject and body are the history-log texts. The body quotes the
                        // recipient address, the title and the appointment's actual begin.
                        var body = string.Format(Application.Email_HistoryLogBodyAppointmentReminder, mailTo, appointment.Title, appointment.ActualBegin.ToString(LocalizationProperties.LocalizedShortDatePattern), appointment.ActualBegin.ToString(LocalizationProperties.LocalizedShortTimePattern));

                        // Sends with the calendar attachment when one was created, and without it
                        // otherwise.
                        if (attachment != null)
                        {
                            mail.SendMessage(emailTemplateType, participant.Customer, subject, body, attachment);
                        }
                        else
                        {
                            mail.SendMessage(emailTemplateType, participant.Customer, subject, body);
                        }
                    }
                }
            }
            catch (SmtpException e)
            {
                HandleSmtpError(e);
                EvmeVioUI.Instance.Cursor = Cursors.Default;
            }
            catch (MailConfigurationException e)
            {
                EvmeVioUI.Instance.ShowWarning(Application.AppointmentEditor_SmtpConfigError, e.Message + "\r\n" + e.StackTrace, true);
                EvmeVioUI.Instance.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.mailboxError"), e.Message + "\r\n" + e.StackTrace);
                EvmeVioUI.Instance.Cursor = Cursors.Default;
            }
        }

        private static void MailMessengerSendComplete(AsyncCompletedEventArgs ea)
        {
            // Completion can arrive off the UI thread; the handler then re-invokes itself through
            // the current action control before touching the UI.
            if (EvmeVioUI.Instance.GetCurrentActionControl().InvokeRequired)
            {
                EvmeVioUI.Instance.GetCurrentActionControl().Invoke(new MethodInvoker(() => MailMessengerSendComplete(ea)));
                return;
            }
            EvmeVioUI.Instance.Cursor = Cursors.Default;

            // A cancelled send or an error shows a warning with the error message, the server
            // configuration and the stack trace; the error part may be null.
            if (ea.Cancelled || ea.Error != null)
            {
                EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.mailboxError"), ea.Error?.Message + "\r\n" + MailMessenger.MailConfiguration.ServerConfiguration.DisplayConfigString() + "\r\n\r\n" + ea.Error?.StackTrace);
            }
        }

        private static void HandleSmtpError(SmtpException exception)
        {
            var message = exception.Message;
            // Three status codes get localized explanations; any other code keeps the exception's
            // own message. The full exception text is shown as details.
            switch (exception.StatusCode)
            {
                case SmtpStatusCode.ClientNotPermitted:
                    message = Application.AppointmentEditor_SmtpAuthenticationError + "\r\n" + GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.authenticationError");
                    break;

                case SmtpStatusCode.MailboxUnavailable:
                    message = Application.AppointmentEditor_SmtpMailboxNotAvailable + "\r\n" + GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.mailboxError");
                    break;

                case SmtpStatusCode.ServiceNotAvailable:
                    message = Application.AppointmentEditor_SmtpServiceNotAvailable + "\r\n" + GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.mailboxError");
                    break;
            }

            EvmeVioUI.Instance.ShowWarning(message, exception.ToString());
        }

        public static void UpdateCalendarItem(CalendarItem item, Appointment appointment)
        {
            // Copies the actual begin and end, not Begin/End, plus the title, and anchors the
            // item's image to the top left.
            item.StartDate = appointment.ActualBegin;
            item.EndDate = appointment.ActualEnd;
            item.Text = appointment.Title;
            item.ImageAlign = CalendarItemImageAlign.NorthWest;
        }
    }
}
