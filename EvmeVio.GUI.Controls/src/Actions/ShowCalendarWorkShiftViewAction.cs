/*
 * Creates a new work shift calendar view on every run, opens it at the date held by
 * MemorizeCalendarDateService, shows it and finishes when it does, with success only for Ok. The
 * static field holds just the latest view and is replaced each time.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.GUI.Controls.CalendarControls;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowCalendarWorkShiftViewAction : BaseAction
    {
        private static CalendarWorkShiftView _calendar;

        public override string Id
        {
            get
            {
                return "ShowCalendarWorkShiftView";
            }
        }

        public override IAction CreateInstance()
        {
            return new ShowCalendarWorkShiftViewAction();
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            _calendar = new CalendarWorkShiftView();
            _calendar.ActionFinished += CalendarActionFinished;
            // The view is moved to the remembered date before it is shown.
            _calendar.GotoDate(MemorizeCalendarDateService.Instance.LastSelectedCalendarDate);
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
