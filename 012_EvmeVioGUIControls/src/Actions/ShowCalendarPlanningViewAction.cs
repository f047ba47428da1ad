using System;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.CalendarControls;
using EvmeVio.GUI.Controls.CalendarControls.Controller;

namespace EvmeVio.GUI.Controls.Actions
{
    /// <summary>
    /// Shows the shared calendar in planning mode, always opening on today in appointment mode.
    /// </summary>
    public class ShowCalendarPlanningViewAction : BaseAction
    {
        private static CalendarView _calendar;

        public override string Id
        {
            get
            {
                return "ShowCalendarPlanningView";
            }
        }

        public override IAction CreateInstance()
        {
            return new ShowCalendarPlanningViewAction();
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            // The toolbar buttons and handler are set only on first creation; the handler stays
            // bound to the first action instance for later runs.
            if (_calendar == null)
            {
                _calendar = new CalendarView {VisibleButtons = CalendarViewToolbarButtons.Today | CalendarViewToolbarButtons.ExtendedFunctions | CalendarViewToolbarButtons.Refresh | CalendarViewToolbarButtons.CalendarViewModeSwitch };
                _calendar.ActionFinished += CalendarActionFinished;
            }

            // Mode and date are reset on every run because the shared calendar keeps the state
            // left by the previous use.
            _calendar.IsPlaningMode = true;
            _calendar.Mode = CalendarMode.Appointment;
            _calendar.GoToToDay();
            EvmeVioUI.Instance.SetActionControl(_calendar);

            return null;
        }

        private void CalendarActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            OnActionFinished(new ActionEventArgs(args.Result == ActionFormResult.Ok));
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs());
        }
    }
}
