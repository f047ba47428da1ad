/*
 * Shows one shared CockpitView, created on the first run, and forwards its next finish event as
 * this action's result, with success only for Ok.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Cockpit;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowCockpitViewAction : BaseAction
    {
        private static CockpitView _cockpit;

        public override string Id
        {
            get
            {
                return "ShowCockpitView";
            }
        }

        public override IAction CreateInstance()
        {
            return new ShowCockpitViewAction();
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            if (_cockpit == null)
                _cockpit = new CockpitView();

            // The handler detaches itself when it fires, so each run's subscription lasts for one
            // finish.
            _cockpit.ActionFinished += CockpitViewActionFinished;
            EvmeVioUI.Instance.SetActionControl(_cockpit);

            return null;
        }

        private void CockpitViewActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            _cockpit.ActionFinished -= CockpitViewActionFinished;

            OnActionFinished(new ActionEventArgs(args.Result == ActionFormResult.Ok));
        }

        protected override void OnAbort()
        {
            // Detaches before finishing, so a later view finish does not reach this aborted
            // action.
            if (_cockpit != null)
                _cockpit.ActionFinished -= CockpitViewActionFinished;
            OnActionFinished(new ActionEventArgs());
        }
    }
}
