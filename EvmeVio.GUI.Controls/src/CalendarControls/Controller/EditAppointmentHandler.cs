/*
 * Extends the work-shift handler so that calendar items stand for appointments. It decides whether
 * a new appointment may be created, finishes items after creation, opens the appointment popup on
 * double-click and deletes appointments. CanCreateItem stops at the first failed check, usually
 * with a status bar message, and only asks AppointmentEditor to create the appointment once all
 * checks pass. The team member id from the base class and the panel controller's attendance,
 * shifts and appointment list are the shared state. Changes are reported through the inherited
 * appointment-changed event, and Reload fires after a popup edit.
 */
using System;
using System.Drawing;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.GUI.Controls.Calendar;
using Category = EvmeVio.Application.Calendar.Configuration.Category;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class EditAppointmentHandler : EditWorkshiftHandler
    {
        /// <summary>
        /// Built in the constructor from this handler's team member id and the two delegates passed
        /// in; creation, popup editing and deletion all go through it.
        /// </summary>
        public AppointmentEditor AppointmentEditor { get; set; }
        public event EventHandler Reload;

        public EditAppointmentHandler(CalendarPanelElementController calendarPanelElementController, Action<AppointmentCustomerRelation, Appointment> addParticipantToDropAction, Func<CalendarItem, Appointment> createAppointmentFunc)
            : base(calendarPanelElementController)
        {
            // The base constructor has already run, so TeamMemberId is set here, as an empty
            // string when the controller has no team member.
            AppointmentEditor = new AppointmentEditor(this.TeamMemberId, addParticipantToDropAction, createAppointmentFunc);
        }

        /// <summary>
        /// The flag skipWorkShipAndOpeningHourCheck drops only the shift and opening-hour block;
        /// the mode, attendance and collision checks still run.
        /// </summary>
        public override bool CanCreateItem(CalendarItem item, bool skipWorkShipAndOpeningHourCheck = false)
        {
            // Outside planning mode, strict editing forbids creating appointments altogether.
            if (!CalendarState.Instance.IsInPlanningMode && Configuration.EditingMode == EditingMode.Strict)
            {
                EvmeVioApplication.Instance.SetStatusBarText(@"Termin anlegen ist nicht erlaubt");
                return false;
            }

            // Attendance is looked up for the start date's day only, so an item is judged by the
            // day it begins on.
            if (!CalendarPanelElementController.GetAttendace(item.StartDate.Date).AllowAppointments)
            {
                EvmeVioApplication.Instance.SetStatusBarText(@"Der Termin kann nicht angelegt werden, da das Team Mitglied an diesem Tag nicht geplant ist");
                return false;
            }

            if (ExistsAppointmentAtDatetime(TeamMemberId, item.Date) || IsDateBlocked(TeamMemberId, item.Date, null))
            {
                EvmeVioApplication.Instance.SetStatusBarText(@"Der Termin kann nicht angelegt werden, da an dieser Zeit bereits ein Termin vorhanden ist");
                return false;
            }

            if (!skipWorkShipAndOpeningHourCheck)
            {
                if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts)
                {
                    // The shift must contain the whole item: a shift from 8:00 to 12:00 rejects an
                    // item from 11:30 to 12:30 because its end passes the shift end.
                    if (!CalendarPanelElementController.WorkShifts.Any(ws => item.StartDate >= ws.Begin && item.EndDate <= ws.End))
                    {
                        EvmeVioApplication.Instance.SetStatusBarText(@"Der Termin kann nicht angelegt werden, da keine Schicht geplant ist");
                        return false;
                    }

                    // Repeated with the category condition so the two failures get different
                    // messages: a covering shift exists, but none of the covering shifts has a
                    // category that allows appointments.
                    if (!CalendarPanelElementController.WorkShifts.Any(ws => item.StartDate >= ws.Begin && item.EndDate <= ws.End && ws.Category.CanAddAppointments))
                    {
                        EvmeVioApplication.Instance.SetStatusBarText(@"Der Termin kann nicht angelegt werden, da die geplante Schicht keine Termine erlaubt");
                        return false;
                    }
                }
                else
                {
                    // Without shifts, the opening hours for the start date's weekday apply; a
                    // weekday with no entry rejects the item without a status bar message.
                    var openingHours = EvmeVioApplication.Instance.CalendarManager.Configuration.WorkingHours.FirstOrDefault(wh => wh.Day == item.StartDate.DayOfWeek);
                    if (openingHours == null) return false;
                    // Only times of day are compared: with opening at 9:00 and closing at 18:00,
                    // an item from 17:30 to 18:30 is rejected because 18:30 is after closing.
                    if (item.StartDate.TimeOfDay < openingHours.Opening.TimeOfDay ||
                        item.EndDate.TimeOfDay > openingHours.Closing.TimeOfDay)
                    {
                        EvmeVioApplication.Instance.SetStatusBarText(@"Der Termin kann nicht angelegt werden, da sich die geplante Zeit außerhalb der Öffnungszeiten befindet");
                        return false;
                    }
                }
            }

            // Creation comes last, so nothing is created unless every check above passed; the
            // current shift list is handed to the editor.
            if (!AppointmentEditor.CreateAppointment(item, CalendarPanelElementController.WorkShifts))
                return false;

            return true;
        }

        /// <summary>
        /// The item's Tag must hold an Appointment, since it is cast directly. The item stays
        /// editable only when the mode permits and the appointment is neither finished nor in an
        /// online-booked category. The appointment is added to the controller's list before
        /// listeners are told.
        /// </summary>
        public override void ItemCreated(CalendarItem item)
        {
            var appointment = (Appointment)item.Tag;
            item.Locked = true;
            item.SetIsEditing(false);
            item.AllowEdit = (CalendarState.Instance.IsInPlanningMode || Configuration.EditingMode != EditingMode.Strict) && !appointment.IsFinished && !Category.IsReallyOnlineBookedCategory(appointment.CategoryId);
            CalendarPanelElementController.Appointments.Add(appointment);
            InvokeAppointmentChanged();
        }

        public override void ItemDoubleClicked(CalendarItem calendarItem, Point mousePosition, Action<CalendarItem> completed = null)
        {
            // A null item opens no popup and never calls completed.
            if (calendarItem == null)
                return;

            // Once the popup finishes, the callback fires Reload, then the item-updated event,
            // then the caller's completion action, in that order.
            AppointmentEditor.EditAppointmentAsPopup(calendarItem, mousePosition, item =>
            {
                InvokeReload();
                InvokeEventItemUpdated(item);
                completed?.Invoke(item);
            });
        }

        private void InvokeReload()
        {
            Reload?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// An appointment without a team member always passes, and an item whose Tag is not an
        /// Appointment always fails. Otherwise the item must lie wholly inside a shift that accepts
        /// its category. A shift accepts when it has no category, when its category allows
        /// appointments and lists no particular ones, or when its list contains the appointment's
        /// category id.
        /// </summary>
        protected bool IsAppointmentOnWorkShift(CalendarItem item)
        {
            var appointment = item.Tag as Appointment;
            if (appointment == null) return false;

            if (string.IsNullOrEmpty(appointment.TeamMemberId))
            {
                return true;
            }
            
            return
                CalendarPanelElementController.WorkShifts
                    .Where(ws => ws.Category == null || (ws.Category.CanAddAppointments && ws.Category.AllowedAppointments.Count == 0) || ws.Category.AllowedAppointments.Contains(appointment.CategoryObject.Id))
                    .Any(ws => ws.Begin <= item.StartDate && ws.End >= item.EndDate);
        }

        /// <summary>
        /// An online-booked appointment can only be deleted with Control held; without it a warning
        /// is shown. The strict-mode check comes after that. The editor's result is returned, and
        /// the appointment-changed event is raised whenever deletion was attempted, whether or not
        /// it succeeded.
        /// </summary>
        public override bool DeleteItem(CalendarItem item, bool controlPressed)
        {
            if (item.Tag != null && item.Tag is Appointment)
            {
                if (!controlPressed && Category.IsReallyOnlineBookedCategory(((Appointment)item.Tag).CategoryId))
                {
                    ApplicationHelperTools.ShowWarning(Localization.Application.Calendar_UndeletableAppointment, Localization.Application.Calendar_UndeletableAppointmentInfo, false, false);
                    return false;
                }
            }

            if (!CalendarState.Instance.IsInPlanningMode && Configuration.EditingMode == EditingMode.Strict)
            {
                return false;
            }

            var result = AppointmentEditor.DeleteAppointment(item);

            InvokeAppointmentChanged();

            return result;
        }
    }
}
