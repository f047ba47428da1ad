/*
 * Tracks a calendar item while it is dragged between day panels and, on drop, either writes the
 * moved appointment back or restores it. CalendarItemDragging records the original day, date and
 * times on the first drag event, CalendarMouseEntered moves the item from panel to panel, and
 * CalendarItemDropped runs a chain of checks before saving. Any failed check, cancelled dialog,
 * right-click or Escape goes through ResetItems, which puts the item back at its recorded original
 * slot and reloads the views. Recurring appointments are split by the user's choice into a
 * single-occurrence exception, a shift of the whole series, or a new series from the dropped
 * occurrence onward.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using Appointment = EvmeVio.Application.Calendar.Appointment;
using EvmeVioApplication = EvmeVio.Application.EvmeVioApplication;
using Service = EvmeVio.Application.Calendar.Services;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public class DragDropExtender
    {
        /// <summary>
        /// Panel the item is currently over; it changes on each mouse-enter during a drag and is
        /// the panel reloaded after a reset.
        /// </summary>
        private CalendarPanelElement _activeDraggingDay;
        private CalendarItem         _draggingItem;
        /// <summary>
        /// Guard against a second drop being processed while one is still running; it is set only
        /// after the online-booking check and cleared in CalendarItemDroppedFinished.
        /// </summary>
        private bool                 _isDropping;
        private bool _isMouseMoveOnHalt;
        /// <summary>
        /// Panel, times and date captured on the first drag event; ResetItems and the recurrence
        /// handlers rely on them to restore or split the appointment.
        /// </summary>
        private CalendarPanelElement _originalDraggingDay;
        private DateTime                     _originalEndDateTime;
        /// <summary>
        /// Date of the panel's selected item at drag start, used as the original occurrence date of
        /// a recurring appointment.
        /// </summary>
        private DateTime                     _originalAppointmentDate;
        private DateTime _originalStartDateTime;

        public DragDropExtender(AbstractCalendarPanelController controller)
        {
            Controller = controller;
        }

        /// <summary>
        /// While set, CalendarMouseEntered ignores panel entries so the item stays put during the
        /// recurrence dialog; the setter also informs the active panel, so _activeDraggingDay must
        /// be set before it is used.
        /// </summary>
        private bool IsMouseMoveOnHalt
        {
            get => _isMouseMoveOnHalt;
            set
            {
                _isMouseMoveOnHalt = value;
                _activeDraggingDay.SetMouseMoveOnHalt(_isMouseMoveOnHalt);
            }
        }

        private CalendarPanelElementController OriginalDraggingController => _originalDraggingDay?.Controller;

        public bool IsItemDragging { get; private set; }
        private AbstractCalendarPanelController Controller { get; }

        /// <summary>
        /// Ignored entirely while HandleDragEvents is off, for example while the recurrence dialog
        /// is open, and while the panel is handling a participant drop.
        /// </summary>
        public void CalendarItemDragging(object sender, CalendarItemEventArgs e)
        {
            if (!Calendar.EvmeVio.GlobalCalendarController.HandleDragEvents)
                return;
            _draggingItem = e.Item;
            if (_draggingItem == null)
                return;
            _activeDraggingDay = (CalendarPanelElement) ((Calendar.Calendar) sender).Parent;
            if (_activeDraggingDay.Controller.IsParticipantDropping)
                return;
            // Only the first event of a drag records the original state; later events just refresh
            // the item and active panel, so the restore point is never overwritten mid-drag.
            if (!IsItemDragging)
            {
                IsItemDragging = true;
                var appointment = (Appointment) _draggingItem.Tag;
                _originalDraggingDay = _activeDraggingDay;
                _originalAppointmentDate = _activeDraggingDay.SelectedItem.Date;
                _originalStartDateTime = appointment.Begin;
                _originalEndDateTime = appointment.End;
            }
        }

        /// <summary>
        /// Moves the dragged item out of the previously active panel and into the one the mouse
        /// entered, then scrolls that panel into view; skipped in work-shift mode and while the
        /// dialog halts mouse movement.
        /// </summary>
        public void CalendarMouseEntered(object sender, EventArgs e)
        {
            if (IsItemDragging && !IsMouseMoveOnHalt &&
                CalendarState.Instance.Mode != CalendarMode.WorkShift)
            {
                _activeDraggingDay.ItemLeft(_draggingItem);
                _draggingItem.StartDate = _draggingItem.StartDate;
                _activeDraggingDay = (CalendarPanelElement) ((Calendar.Calendar) sender).Parent;
                _activeDraggingDay.ItemEntered(_draggingItem, true);

                Controller.ScrollElementIntoView(_activeDraggingDay);
            }
        }

        public void CalendarItemDropped(object sender, EventArgs e)
        {
            if (_draggingItem == null)
            {
                return;
            }

            // Online-booked appointments are rejected before the _isDropping guard is set.
            if (_draggingItem.Tag != null)
            {
                if (Category.IsReallyOnlineBookedCategory((_draggingItem.Tag as Appointment)?.CategoryId))
                {
                    ResetItems(EvmeVio.Localization.Common.NotEnoughUserRights);
                    CalendarItemDroppedFinished();
                    return;
                }
            }

            if (_isDropping)
                return;
            _isDropping = true;

            if (((Appointment) _draggingItem.Tag).LockedByUser != string.Empty)
            {
				ResetItems(EvmeVio.Localization.Application.Calendar_EditAppointmentAppointmentLockedHeadline);
                CalendarItemDroppedFinished();
                return;
            }

            if (CalendarEditHandler.IsDateBlocked(((Appointment) _draggingItem.Tag).TeamMemberId, _draggingItem))
            {
				ResetItems(EvmeVio.Localization.Application.Calendar_NoMatchingAppointment);
                CalendarItemDroppedFinished();
                return;
            }
            //In case we are in normal mode and reservation is off, we shall not be able to drop appoints
            if (!CalendarState.Instance.IsInPlanningMode &&
                Controller.Configuration.EditingMode == EditingMode.Basic)
            {
                ResetItems(EvmeVio.Localization.Common.NotEnoughUserRights);
                CalendarItemDroppedFinished();
                return;
            }

            var appointment = (Appointment) _draggingItem.Tag;
            if (CalendarEditHandler.ExistsAppointmentAtDatetime(appointment.TeamMemberId, _draggingItem.Date,
                _draggingItem.EndDate, appointment))
            {
				ResetItems(EvmeVio.Localization.Application.Calendar_AppointmentConflict);
                CalendarItemDroppedFinished();
                return;
            }

			if (!string.IsNullOrEmpty(appointment.ResourceId) && global::EvmeVio.Application.Calendar.Services.ResourceService.IsResourceOccupied(appointment.ResourceId, _draggingItem.StartDate, _draggingItem.EndDate, appointment.AppointmentId, appointment.IterationTemplateId))
            {
				ResetItems(EvmeVio.Localization.Application.Calendar_RessourceConflict);
                CalendarItemDroppedFinished();
                return;
            }

            // The appointment variable keeps referring to the object read from the tag before this
            // block, even when the recurrence handlers put a clone into the item's tag.
            var originalStartDate = _originalAppointmentDate;
            if (appointment.IsIterationTemplate)
            {
                HandleDropIterationTemplate(appointment, originalStartDate);
                // A cancelled dialog has already finished the drop.
                if (_draggingItem == null)
                    return;
            }

            // Moving to another team member's column deletes a copy under the original member with
            // the old external id, and the moved appointment gets a fresh GUID external id.
            if (OriginalDraggingController.TeamMember != null &&
                OriginalDraggingController.TeamMember.TeamMemberId != appointment.TeamMemberId)
            {
                var deleteTemplate = (Appointment) appointment.Clone();
                deleteTemplate.TeamMemberId = OriginalDraggingController.TeamMember.TeamMemberId;
                deleteTemplate.ExternalId = appointment.ExternalId;
                deleteTemplate.IsDeleted = true;
                appointment.ExternalId = Guid.NewGuid().ToString();
                global::EvmeVio.Application.Calendar.Services.AppointmentService.DeleteAppointment(deleteTemplate, false);
            }

            // Participants are reassigned to the appointment's team member before saving; the
            // original column's team member id, or an empty string when that column has none, is
            // passed along.
            if (appointment.Participants != null && appointment.NumberOfParticipants > 0)
            {
                foreach (AppointmentCustomerRelation aCR in appointment.Participants)
                {
                    aCR.TeamMemberId = appointment.TeamMemberId;
                }
                global::EvmeVio.Application.Calendar.Services.AppointmentService.SaveAppointmentWithParticipants(appointment, false,
                    OriginalDraggingController.TeamMember != null ? OriginalDraggingController.TeamMember.TeamMemberId : "");
                
            }
            else
            {
                global::EvmeVio.Application.Calendar.Services.AppointmentService.SaveAppointment(appointment, false, OriginalDraggingController.TeamMember != null ? OriginalDraggingController.TeamMember.TeamMemberId : "");
            }

            CalendarItemDroppedFinished();
        }

        /// <summary>
        /// Clears the drag state, then, when an original panel exists, refreshes its highlights,
        /// releases the _isDropping guard, redraws it and invalidates the calendar cache; with no
        /// original panel only the first two fields are cleared.
        /// </summary>
        public void CalendarItemDroppedFinished()
        {
            IsItemDragging = false;
            _draggingItem = null;
            if (_originalDraggingDay == null)
                return;

            _originalDraggingDay.Calendar.UpdateHighlights();

            _isDropping = false;
            // Reassigning SelectedDate to its own value is done only for the week view controller.
            if (_originalDraggingDay.Controller is WeekViewController)
            {
				_originalDraggingDay.Controller.CalendarController.SelectedDate =
					_originalDraggingDay.Controller.CalendarController.SelectedDate;
            }
            _originalDraggingDay.Invalidate(true);
            global::EvmeVio.Application.Calendar.Services.CachingCalendarServices.InvalidateCache();
        }

        /// <summary>
        /// In planning mode the user is asked which occurrences to change; outside planning mode
        /// only the single occurrence is changed. The drag position is copied first because a
        /// cancel resets the item to its original times.
        /// </summary>
        private void HandleDropIterationTemplate(Appointment appointment, DateTime originalStartDate)
        {
            var iterationSelection = IterationSelection.Single;
            var draggingItemStartDate = _draggingItem.StartDate;
            var draggingItemEndDate = _draggingItem.EndDate;
            if (CalendarState.Instance.IsInPlanningMode)
            {
                var question = new AppointmentIterationQuestion
                {
                    Title = appointment.Title,
					Notice = EvmeVio.Localization.Application.Calendar_KeepCustomersInRecurringAppointment,
                    ShowFollowingOnlyButton = true
                };
                // Drag events are switched off for the whole dialog and switched back on in the
                // finally block, even when the dialog throws.
                IsMouseMoveOnHalt = true;
                try
                {
                    Calendar.EvmeVio.GlobalCalendarController.HandleDragEvents = false;
					if (EvmeVioUI.Instance.ShowDialog(question, EvmeVio.Localization.Application.Calendar_RecurringAppointment, 400, 350, true, true) == DialogResult.Cancel)
                    {
						// Cancelling the dialog resets the item and finishes the drop, so the drop
						// handler stops afterwards.
						ResetItems(EvmeVio.Localization.Common.Cancelled);
                        IsMouseMoveOnHalt = false;
                        CalendarItemDroppedFinished();
                        return;
                    }
                    iterationSelection = question.SelectedValue;
                }
                finally
                {
                    Calendar.EvmeVio.GlobalCalendarController.HandleDragEvents = true;
                }
            }
            IsMouseMoveOnHalt = false;

            switch (iterationSelection)
            {
                case IterationSelection.Single:
                    HandleDropIterationTemplateSingleEdit(appointment, draggingItemStartDate, draggingItemEndDate,
                        originalStartDate);
                    break;
                case IterationSelection.All:
                    HandleDropChangeAllAppointments(appointment, draggingItemStartDate, draggingItemEndDate,
                        originalStartDate);
                    break;
                case IterationSelection.Following:
                    HandleDropChangeFollowingAppointments(appointment, draggingItemStartDate, draggingItemEndDate,
                        originalStartDate);
                    break;
            }
        }

        /// <summary>
        /// Shifts the whole series by the drag offset and keeps the dragged duration. Example:
        /// original start 10:00, dropped at 12:30, gives span −2:30, so ActualBegin moves 2.5 hours
        /// later; a 1-hour drop gives ActualEnd = ActualBegin + 1:00.
        /// </summary>
        private void HandleDropChangeAllAppointments(Appointment appointment, DateTime draggingItemStartDate,
            DateTime draggingItemEndDate, DateTime originalStartDate)
        {
            var span = originalStartDate.Subtract(draggingItemStartDate);
            var intervalSpan = draggingItemEndDate.Subtract(draggingItemStartDate);

            appointment.ActualBegin = appointment.ActualBegin.Subtract(span);
            appointment.Begin = appointment.ActualBegin;
            appointment.ActualEnd = appointment.ActualBegin.Add(intervalSpan);
            appointment.End = appointment.ActualEnd;
            // A series with an iteration end keeps its end date but takes the new end time of day.
            if (appointment.IterationEnd.Date > DateTime.MinValue)
                appointment.IterationEnd = appointment.IterationEnd.Date.Add(appointment.End.TimeOfDay);
            SaveAppointment(appointment);
        }

        /// <summary>
        /// Splits the series at the dropped occurrence: a clone starting at the dropped slot
        /// becomes a new series template, and the original series ends on that date.
        /// </summary>
        private void HandleDropChangeFollowingAppointments(Appointment appointment, DateTime draggingItemStartDate,
            DateTime draggingItemEndDate, DateTime originalStartDate)
        {
            var followingTemplate = (Appointment) appointment.Clone();
            followingTemplate.Begin = draggingItemStartDate;
            followingTemplate.End = draggingItemEndDate;
            followingTemplate.ActualBegin = draggingItemStartDate;
            followingTemplate.ActualEnd = draggingItemEndDate;
            followingTemplate.IsIterationTemplate = true;
            // Exception dates on or after the new start day move to the new series; the old series
            // keeps those up to its new end, so an exception on the boundary day is in both lists.
            followingTemplate.IterationExceptionDates = appointment.IterationExceptionDates.Where(dt => dt.Date >= followingTemplate.Begin.Date).ToList();
            
            if (followingTemplate.IterationEnd.Date > DateTime.MinValue)
				followingTemplate.IterationEnd = appointment.IterationEnd.Date.Add(followingTemplate.End.TimeOfDay);
            appointment.IterationEnd = followingTemplate.ActualBegin.Date;
            // The old series gets back the times and team member it had before the drag.
            appointment.Begin = _originalStartDateTime;
            appointment.End = _originalEndDateTime;
            appointment.TeamMemberId = _originalDraggingDay.Controller.TeamMember.TeamMemberId;
            appointment.IterationExceptionDates = appointment.IterationExceptionDates.Where(dt => dt.Date <= appointment.IterationEnd.Date).ToList();

            // The dragged item now carries the new series but shows the old series' actual times.
            _draggingItem.Tag = followingTemplate;
            _draggingItem.StartDate = appointment.ActualBegin;
            _draggingItem.EndDate = appointment.ActualEnd;

            var teamMemberId = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).TeamMemberId;

            // Both series are saved with the current user's team member id.
            OriginalDraggingController.SaveAppointment(appointment, true, teamMemberId);
            OriginalDraggingController.SaveAppointment(followingTemplate, true, teamMemberId);
        }

        /// <summary>
        /// Turns the dragged occurrence into a standalone appointment linked to the series through
        /// IterationTemplateId and its original occurrence time.
        /// </summary>
        private void HandleDropIterationTemplateSingleEdit(Appointment appointment, DateTime draggingItemStartDate,
            DateTime draggingItemEndDate, DateTime originalStartDate)
        {
            var draggedTemplate = (Appointment) appointment.Clone();
            draggedTemplate.IterationTemplateId = appointment.AppointmentId;
            draggedTemplate.OrignalIterationDate = originalStartDate.Date.Add(appointment.Begin.TimeOfDay);
            // The external id is the series id with the original occurrence date appended in
            // dd-MM-yyyy form.
            draggedTemplate.ExternalId =
                appointment.ExternalId + "_" + draggedTemplate.OrignalIterationDate.ToString("dd-MM-yyyy");
            // Only when the occurrence actually moved in time or to another team member is an
            // exception added to the series at the original date and the series saved; a move to
            // another member also clears the clone's external id.
            if (appointment.ActualBegin != draggingItemStartDate ||
                OriginalDraggingController.TeamMember.TeamMemberId != appointment.TeamMemberId)
            {
                if (OriginalDraggingController.TeamMember.TeamMemberId != appointment.TeamMemberId)
                {
                    draggedTemplate.ExternalId = string.Empty;
                }
                appointment.AddIterationException(originalStartDate, true, -1);
                OriginalDraggingController.SaveAppointmentWithParticipants(appointment, false,
                    EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).TeamMemberId);
            }
            // Participants follow the occurrence to its new date and team member.
            if (draggedTemplate.Participants != null)
            {
                foreach (var participant in draggedTemplate.Participants)
                {
                    participant.AppointmentDate = draggingItemStartDate.Date;
                    participant.TeamMemberId = draggedTemplate.TeamMemberId;
                }
            }
            // The series object goes back to the original column's team member and, in a resource
            // view, to that column's resource.
            appointment.TeamMemberId = OriginalDraggingController.TeamMember != null ? OriginalDraggingController.TeamMember.TeamMemberId : appointment.TeamMemberId;

            var resourceController = OriginalDraggingController as DayViewResourceController;
            if(resourceController != null) 
                appointment.ResourceId = resourceController.Resource.Id;
            draggedTemplate.IsIterationTemplate = false;
            SaveAppointment(draggedTemplate, draggingItemStartDate, draggingItemEndDate);
        }

        /// <summary>
        /// When the overflow check returns true, the appointment is saved and the active panel
        /// reloaded; otherwise it is saved and the item takes the appointment's actual start and
        /// end.
        /// </summary>
        private void SaveAppointment(Appointment appointment)
        {
            _draggingItem.Tag = appointment;
			if (AppointmentEditor.CheckAndSetAppointmentDayOverflow(appointment, _draggingItem))
            {
                OriginalDraggingController.SaveAppointmentWithParticipants(appointment, false,
                    EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).TeamMemberId);
                _activeDraggingDay.Controller.LoadData();
                return;
            }

            OriginalDraggingController.SaveAppointmentWithParticipants(appointment, false, EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).TeamMemberId);
            _draggingItem.StartDate = appointment.ActualBegin;
            _draggingItem.EndDate = appointment.ActualEnd;
        }

        /// <summary>
        /// Sets the dropped times on the appointment before the common save path.
        /// </summary>
        private void SaveAppointment(Appointment appointment, DateTime draggingItemStartDate,
            DateTime draggingItemEndDate)
        {
            appointment.Begin = draggingItemStartDate;
            appointment.End = draggingItemEndDate;
            SaveAppointment(appointment);
        }
        
		/// <summary>
		/// Right-click and Escape both cancel a running drag, restoring the item without clearing
		/// _isDropping or running CalendarItemDroppedFinished.
		/// </summary>
		public void CalendarDayViewMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && IsItemDragging)
            {
                //reset drag item
				ResetItems(EvmeVio.Localization.Common.Cancelled);
                IsItemDragging = false;
                _draggingItem = null;
            }
        }

        public void CalendarDayViewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && IsItemDragging)
            {
				ResetItems(EvmeVio.Localization.Common.Cancelled);
                IsItemDragging = false;
                _draggingItem = null;
            }
        }

        /// <summary>
        /// aus ungültiger Drag'n' Drop aktion ausgelöst
        /// </summary>
        private void ResetItems(string reason = "")
        {
            // Restores the times captured at drag start and, when the item sits on another panel,
            // moves it back to the original one.
            _draggingItem.StartDate = _originalStartDateTime;
            _draggingItem.EndDate = _originalEndDateTime;
            _draggingItem.SetIsDragging(false);
            if (_activeDraggingDay != _originalDraggingDay)
            {
                _activeDraggingDay.ItemLeft(_draggingItem);
                _originalDraggingDay.ItemEntered(_draggingItem, false);
            }
            // The restored times are written into the appointment and saved, so the stored
            // appointment matches the item again.
            SaveAppointmentFromCalendarItem(_draggingItem);
            ResetViews();

            // A non-empty reason is shown in the status bar after a fixed prefix.
            if (!string.IsNullOrEmpty(reason))
            {
                EvmeVioApplication.Instance.SetStatusBarText("Verschieben nicht möglich: " + reason);
            }
        }

        private void SaveAppointmentFromCalendarItem(CalendarItem item)
        {
            var appointment = (Appointment)item.Tag;
            appointment.Begin = item.StartDate;
            appointment.End = item.EndDate;
            OriginalDraggingController.SaveAppointment(appointment, false, "");
        }

        /// <summary>
        /// Redraws and re-lays out the active panel and reloads its data, also reloading resources
        /// in the day panel controller and the original panel's data when it differs from the
        /// active one.
        /// </summary>
        private void ResetViews()
        {
            _activeDraggingDay.Calendar.Invalidate(true);
            _activeDraggingDay.Calendar.Renderer.PerformItemsLayout();
            _activeDraggingDay.Controller.LoadData();
            (Controller as CalendarDayPanelController)?.ReloadResources();
            if (_activeDraggingDay != _originalDraggingDay)
                _originalDraggingDay.Controller.LoadData();
        }
    }
}
