/*
 * Creates a new CalendarWeekOverview on every run, shows it in the main area and finishes when the
 * control does, reporting success only for an Ok result. Abort finishes with default event
 * arguments.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.CalendarControls;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowCalendarWeekOverviewAction : BaseAction
    {
        public override string Id
        {
            get
            {
                return "ShowCalendarWeekOverview";
            }
        }
        public override IAction CreateInstance()
        {
            return new ShowCalendarWeekOverviewAction();
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            // A fresh control per run means no handler carries over between runs.
            CalendarWeekOverview control = new CalendarWeekOverview();
            control.ActionFinished += CalendarActionFinished;
            EvmeVioUI.Instance.SetActionControl(control);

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
