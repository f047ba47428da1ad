/*
 * Shows one shared CalendarView in planning and appointment mode at today and forwards its finish
 * event as this action's result. The view and the instance that owns its handler are static, so
 * successive runs reuse the same control.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.CalendarControls;
using EvmeVio.GUI.Controls.CalendarControls.Controller;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowCalendarPlanningViewAction : BaseAction
    {
        private static CalendarView _calendar;
        /// <summary>
        /// Last instance whose handler is attached; kept so the next run can detach it and the view
        /// reports only to the newest action.
        /// </summary>
        private static ShowCalendarPlanningViewAction _handlerOwner;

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
            // The toolbar buttons are set only on first creation; the handler is rebound to the
            // current action instance on every run.
            if (_calendar == null)
            {
                _calendar = new CalendarView {VisibleButtons = CalendarViewToolbarButtons.Today | CalendarViewToolbarButtons.ExtendedFunctions | CalendarViewToolbarButtons.Refresh | CalendarViewToolbarButtons.CalendarViewModeSwitch };
            }
            if (_handlerOwner != null)
            {
                _calendar.ActionFinished -= _handlerOwner.CalendarActionFinished;
            }
            _calendar.ActionFinished += CalendarActionFinished;
            _handlerOwner = this;

            // Mode and date are set on every run, not only at creation, so the reused view comes
            // back in planning mode on today.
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
