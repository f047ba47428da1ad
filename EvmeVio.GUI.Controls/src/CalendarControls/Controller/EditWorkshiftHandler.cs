/*
 * Handles editing of work shifts on a team member's calendar panel and serves as the base for the
 * appointment handler. Creation opens a dialog preset to a four-hour shift, saves the shift
 * through WorkshiftService, adds it to the panel controller's shift list and stores it in the
 * item's Tag. Later date changes, popup edits and deletions act only on items whose Tag is a
 * WorkShift and save through the same service. Outside planning mode, strict editing blocks
 * creation and deletion, and each successful change raises the inherited appointment-changed
 * event.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.Common.PopupControls;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class EditWorkshiftHandler : CalendarEditHandler
    {
        protected CalendarPanelElementController CalendarPanelElementController { get; set; }
        /// <summary>
        /// Set once in the constructor, as an empty string when the controller has no team member,
        /// and used as the UserId of new shifts.
        /// </summary>
        protected string TeamMemberId { get; set; }
        protected CalendarConfiguration Configuration => CalendarManager.Configuration;

        public EditWorkshiftHandler(CalendarPanelElementController calendarPanelElementController)
        {
            CalendarPanelElementController = calendarPanelElementController;
            TeamMemberId = calendarPanelElementController.TeamMember == null ? string.Empty : calendarPanelElementController.TeamMember.TeamMemberId;
        }

        /// <summary>
        /// Outside planning mode, creation is refused under strict editing or when the day's
        /// attendance does not allow appointments; in planning mode the dialog always opens. The
        /// skip flag has no effect here.
        /// </summary>
        public virtual bool CanCreateItem(CalendarItem item, bool skipWorkShipAndOpeningHourCheck = false)
        {
            var dayScheduleType = CalendarPanelElementController.GetAttendace(item.StartDate.Date);
            if (!CalendarState.Instance.IsInPlanningMode)
            {
                if (Configuration.EditingMode == EditingMode.Strict || !dayScheduleType.AllowAppointments)
                    return false;
            }

            return ShowCreateWorkShiftWindow(item);
        }

        private bool ShowCreateWorkShiftWindow(CalendarItem item)
        {
            // The dialog starts at the clicked time and proposes four hours: a click at 10:00
            // suggests 10:00 to 14:00. The user's values replace these.
            var popup = new EditWorkShiftPopup { Begin = item.StartDate, End = item.StartDate.AddHours(4) };
            if (EvmeVioUI.Instance.ShowDialog(popup, @"Neue Schicht", 290, 300, true, true) ==
                DialogResult.OK)
            {
                var workShift = new WorkShift { Begin = popup.Begin, End = popup.End, Category = popup.Category, UserId = TeamMemberId };
                // The shift is tied to the current CRM location, or to no location when none is
                // current.
                workShift.LocationId = EvmeVioApplication.Instance.CRM.CurrentLocation == null ? null : EvmeVioApplication.Instance.CRM.CurrentLocation.Id;
                // ReSharper disable once RedundantAssignment
                var ws = workShift;
                // The shift is saved before it is added, so the list only receives shifts that
                // went through the service.
                WorkshiftService.UpdateWorkShift(ws);
                CalendarPanelElementController.WorkShifts.Add(ws);

                // Planning a shift on a day marked absent switches the day to the present schedule
                // type. The cast means this path expects the panel controller to be a
                // CalendarDayViewController.
                if (((CalendarDayViewController)CalendarPanelElementController).CurrentAttendance.Id == DayScheduleType.AbsentId)
                {
                    var ds = Configuration.DefaultConfig.DayScheduleTypes.FirstOrDefault(dst => dst.Id == DayScheduleType.PresentId);
                    InvokeAttendanceChanged(ds);
                }

                // The item takes the dialog's times, not the clicked ones, and carries the shift
                // in Tag so later handlers can find it.
                item.StartDate = popup.Begin;
                item.EndDate = popup.End;
                item.Tag = ws;

                InvokeAppointmentChanged();
                return true;
            }      
            return false;
        }

        public virtual void ItemCreated(CalendarItem item)
        {
            item.Locked = true;
            item.SetIsEditing(false);
            // The item stays editable in planning mode, or whenever editing is not strict.
            item.AllowEdit = CalendarState.Instance.IsInPlanningMode || Configuration.EditingMode != EditingMode.Strict;
            InvokeAppointmentChanged();
        }

        public virtual void ItemSelected(CalendarItem calendarItem)
        {

        }

        public virtual void ItemDateChanged(CalendarItem calendarItem)
        {
            // Items that are not shifts are ignored, including appointments forwarded here by
            // derived controllers.
            if (!(calendarItem.Tag is WorkShift)) return;
            var ws = calendarItem.Tag as WorkShift;
           
            ws.Begin = calendarItem.StartDate;
            ws.End = calendarItem.EndDate;
            WorkshiftService.UpdateWorkShift(ws);
   
            InvokeAppointmentChanged();
        }

        public virtual void ItemDoubleClicked(CalendarItem calendarItem, Point mousePosition, Action<CalendarItem> completed = null)
        {
            if (!(calendarItem.Tag is WorkShift)) return;

            var ws = calendarItem.Tag as WorkShift;
            // The popup works on its own values; the shift and the item change only when Save is
            // clicked, so closing without saving leaves both as they were.
            var editWorkShiftPopup = new EditWorkShiftPopup(ws.Category) { Begin = calendarItem.StartDate, End = calendarItem.EndDate };
            var popup = new Popup(editWorkShiftPopup);
            editWorkShiftPopup.SavedClicked += (s, args) =>
            {
                ws.Begin = editWorkShiftPopup.Begin;
                ws.End = editWorkShiftPopup.End;
                ws.Category = editWorkShiftPopup.Category;

                calendarItem.StartDate = ws.Begin;
                calendarItem.EndDate = ws.End;

                // The shift is saved after the item is updated and before the popup closes;
                // listeners and the caller's completion action are notified afterwards.
                WorkshiftService.UpdateWorkShift(ws);
                popup.Close();
                InvokeEventItemUpdated(calendarItem);
                InvokeAppointmentChanged();
                completed?.Invoke(calendarItem);
            };
            
            popup.Show(mousePosition);
        }

        /// <summary>
        /// Strict mode outside planning blocks deletion before any confirmation is asked. The shift
        /// stays in the list; it is marked IsDeleted and saved. False is returned for non-shift
        /// items, or when the user does not answer Yes.
        /// </summary>
        public virtual bool DeleteItem(CalendarItem item, bool controlPressed)
        {
            if (!CalendarState.Instance.IsInPlanningMode && Configuration.EditingMode == EditingMode.Strict)
                return false;

            if (!(item.Tag is WorkShift)) return false;
            if (EvmeVioUI.Instance.ShowQuestion(String.Format(Localization.Application.WorkShift_ConfirmDeleteQuestion, item)) == DialogResult.Yes)
            {
                var ws = (WorkShift)item.Tag;
                ws.IsDeleted = true;
                WorkshiftService.UpdateWorkShift(ws);
                InvokeAppointmentChanged();
                return true;
            }

            return false;
        }
    }
}
