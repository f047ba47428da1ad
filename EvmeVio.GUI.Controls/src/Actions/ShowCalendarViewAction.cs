/*
 * Shows one shared CalendarView in appointment mode at today and forwards its finish event as this
 * action's result. Its toolbar is fixed on first creation, when the extended functions button is
 * added only if the isSingleUser setting is true. Planning mode follows
 * ContentConfiguration.IsSingleUser on every run.
 */
using System;

using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.CalendarControls;
using EvmeVio.GUI.Controls.CalendarControls.Controller;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowCalendarViewAction : BaseAction
    {
        private static CalendarView _calendar;
        /// <summary>
        /// Instance currently subscribed to the shared view; the next run detaches it before
        /// attaching itself, so one action receives the finish event.
        /// </summary>
        private static ShowCalendarViewAction _listener;

        public override string Id
        {
            get
            {
                return "ShowCalendarView";
            }
        }

        public override IAction CreateInstance()
        {
            return new ShowCalendarViewAction();
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            if (_calendar == null)
            {
                _calendar = new CalendarView {VisibleButtons = CalendarViewToolbarButtons.Today | CalendarViewToolbarButtons.Search | CalendarViewToolbarButtons.Refresh | CalendarViewToolbarButtons.CalendarViewModeSwitch };
                // The setting is unboxed directly, so it must be present as a Boolean.
                if ((Boolean)EvmeVioApplication.Instance["isSingleUser"])
                    _calendar.VisibleButtons |= CalendarViewToolbarButtons.ExtendedFunctions;
            }

            if (_listener != null)
                _calendar.ActionFinished -= _listener.CalendarActionFinished;
            _listener = this;
            _calendar.ActionFinished += CalendarActionFinished;

            _calendar.IsPlaningMode = ContentConfiguration.IsSingleUser;
            _calendar.Mode = CalendarMode.Appointment;
            _calendar.GoToToDay();
            EvmeVioUI.Instance.SetActionControl(_calendar);

            return null;
        }

        private void CalendarActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            // Only Ok counts as success.
            OnActionFinished(new ActionEventArgs(args.Result == ActionFormResult.Ok));
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs());
        }
    }
}
