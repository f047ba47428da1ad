/*
 * Runs one resource's column on the day panel, as opposed to a team member's column. Its data
 * comes from the resource day cache. It uses the full-mode resource renderer, and its move-day
 * button stays hidden. Item callbacks go to EditAppointmentHandler.AppointmentEditor. New items
 * are saved with the current user's id and their edit rights are worked out from mode and
 * category. Date changes are checked against work shifts before saving. A double click opens a
 * popup whose close triggers reloads. Deleting online-booked appointments needs the control key.
 */
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.GUI.Controls.Calendar;
using System;
using System.Drawing;
using EvmeVio.Application;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class DayViewResourceController : DayViewAppointmentController
    {
        /// <summary>
        /// The base constructor creates the view before Resource is set, so view creation cannot
        /// use it.
        /// </summary>
        public DayViewResourceController(Resource resource, CalendarDayPanelController controller) : base(controller)
        {
            Resource = resource;
        }

        public override string CalendarId
        {
            get { return Resource.Id; }
        }

        public override string Title
        {
            get { return Resource != null ? Resource.Title : string.Empty; }
        }

        public override bool IsVisible
        {
            get
            {
                // Reports hidden before the view exists. Setting the value then does nothing,
                // because visibility lives only on the view.
                if (View == null)
                    return false;

                return View.Visible;
            }
            set
            {
                if (View == null)
                    return;

                View.Visible = value;
            }
        }

        public override void LoadAppointmentsAndWorkshifts()
        {
            // The lists are cleared before the fetch, so they stay empty if
            // LoadResourceDayWithCache throws.
            Appointments.Clear();
            WorkShifts.Clear();

            DayDataStorage dayStorage = CachingCalendarServices.LoadResourceDayWithCache(CurrentDate, Resource);

            Appointments.AddRange(dayStorage.Appointments);
            WorkShifts.AddRange(dayStorage.WorkShifts);
        }

        protected override void OnLoaded()
        {
            if (Resource == null)
                return;

            // The icon is looked up by the resource's IconId in the icon resources.
            Bitmap icon = (Bitmap)ResourceIcons.ResourceManager.GetObject(Resource.IconId);


            // Without an icon, the editor flags and the layout refresh are skipped as well; the
            // button is already hidden by OnViewCreated.
            if (icon == null)
                return;

            View.Icon = icon;
            View.IsMoveDayButtonVisible = false;

            EditAppointmentHandler.AppointmentEditor.ShowResources = true;
            EditAppointmentHandler.AppointmentEditor.ShowTeamMember = true;

            if (View != null)
                View.InitializeLayout();
        }

        public override bool CanCreateItem(CalendarItem item)
        {
            // Same rule as for shifts: no creation outside planning mode when editing is Strict.
            if (!CalendarState.Instance.IsInPlanningMode &&
                Configuration.EditingMode == EditingMode.Strict)
                return false;

            if (EditAppointmentHandler.AppointmentEditor.CreateAppointment(item, WorkShifts))
                return true;

            return false;
        }

        public override void ItemCreated(CalendarItem item)
        {
            // Only appointment items are saved; other tags are ignored without notification.
            if (item.Tag is Appointment)
            {
                Appointment app = (Appointment)item.Tag;
                AppointmentService.SaveAppointment(app, false, CalendarManager.CurrentUser.Id);
                // Editable needs planning mode or a non-Strict mode, and also an appointment that
                // is not finished, not really online booked and not a course. Example: in planning
                // mode a finished appointment gives false.
                item.AllowEdit =
                    (CalendarState.Instance.IsInPlanningMode ||
                     Configuration.EditingMode != EditingMode.Strict) &&
                    !(app.IsFinished ||
                      Category.IsReallyOnlineBookedCategory(app.CategoryId) ||
                      app.CategoryId == Category.CourseAppointmentCategoryId);

                NotifyChanges();
            }
        }

        public override void ItemSelected(CalendarItem calendarItem)
        {
        }

        public override void ItemDateChanged(CalendarItem calendarItem)
        {
            if (!(calendarItem.Tag is Appointment))
                return;

            Appointment appointment = (Appointment)calendarItem.Tag;

            // Iteration templates are ignored while they are being dragged.
            if (appointment.IsIterationTemplate && IsDragging)
                return;

            // With work shifts on, a move off any shift is undone by restoring ActualBegin and
            // ActualEnd. The item is repainted and a status bar message is shown, and nothing is
            // saved.
            if (EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts &&
                !IsAppointmentOnWorkShift(calendarItem))
            {
                calendarItem.StartDate = appointment.ActualBegin;
                calendarItem.EndDate = appointment.ActualEnd;

                View.UpdateCalenderItem(calendarItem);

                EvmeVioApplication.Instance.SetStatusBarText(Localization.Application.WorkShift_NoMatchingShiftStatusBarMessage);
                return;
            }

            // LoadData is passed as the editor's callback, so this column can reload after the
            // date change is saved.
            Action act = LoadData;

            EditAppointmentHandler.AppointmentEditor.SaveAppointmentDateChanged(calendarItem, act);
            NotifyChanges();
        }

        public override void ItemDoubleClicked(CalendarItem calendarItem, Point mousePosition)
        {
            EditAppointmentHandler.AppointmentEditor.EditAppointmentAsPopup(calendarItem, mousePosition,
                EditFinishedCallback);
        }

        private void EditFinishedCallback(CalendarItem calendarItem)
        {
            // Logs at error level on every call.
            log4net.LogManager.GetLogger("EditFinishedCallback").Error("EditFinishedCallback");

            Calendar.Calendar calendar = calendarItem.Calendar;
            // The item is taken out during the reload requests and added back at the end.
            calendar.Items.Remove(calendarItem);
            Appointment appointment = calendarItem.Tag as Appointment;
            // Requests a reload of the appointment's team member and resource columns, and of this
            // column too if the appointment now has a different resource.
            if (appointment != null)
                OnReloadNeeded(this,
                    new ReloadCalendarEventArgs {CalendarId = appointment.TeamMemberId, ResourceId = appointment.ResourceId});
            if (appointment != null && appointment.ResourceId != Resource.Id)
                OnReloadNeeded(this, new ReloadCalendarEventArgs {ResourceId = Resource.Id});
            calendar.Items.Add(calendarItem);
        }

        public override bool DeleteItem(CalendarItem item, bool controlPressed)
        {
            // Online-booked appointments are refused with a warning unless control is held.
            if (item.Tag is Appointment && !controlPressed &&
                Category.IsReallyOnlineBookedCategory(((Appointment)item.Tag).CategoryId))
            {
                ApplicationHelperTools.ShowWarning(Localization.Application.Calendar_UndeletableAppointment,
                    Localization.Application.Calendar_UndeletableAppointmentInfo);
                return false;
            }
            bool result = EditAppointmentHandler.AppointmentEditor.DeleteAppointment(item);

            // Listeners are notified whether or not the delete succeeded.
            NotifyChanges();
            return result;
        }

        protected override CalendarEvmeVioRenderer CreateRenderer()
        {
            return new CalendarResourceFullModeRenderer(View.Calendar);
        }

        protected override void OnViewCreated()
        {
            base.OnViewCreated();
            View.IsMoveDayButtonVisible = false;
        }

        public override string TeamMemberId
        {
            // A resource column has no team member, so an empty id is returned.
            get { return string.Empty; }
        }

        public override void AddAppointment(Appointment appointment)
        {
            // Stamps this resource onto the appointment before storing it in the list.
            appointment.ResourceId = Resource.Id;
            Appointments.Add(appointment);
        }

        public override Appointment CreateAppointment(CalendarItem item)
        {
            // Unlike the base version, this sets no team member, is not added to Appointments and
            // ignores participant drops; it also lasts 30 minutes.
            return new Appointment
            {
                // A new appointment gets its id when it is made, as a cloned one does (saving finds it by that id).
                AppointmentId = Guid.NewGuid().ToString(),
                Begin = item.StartDate,
                End = item.StartDate.AddMinutes(30),
                CRMLocationId =
                    EvmeVioApplication.Instance.CRM.CurrentLocation == null
                        ? null
                        : EvmeVioApplication.Instance.CRM.CurrentLocation.Id,
                ResourceId = Resource.Id
            };
        }
    }
}
