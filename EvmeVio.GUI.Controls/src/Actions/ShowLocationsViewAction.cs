/*
 * Shows one shared LocationsView, created on the first run, and finishes this action with default
 * arguments the next time the view finishes; its Id is ShowLocationView.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.CRMLocations;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowLocationsViewAction : BaseAction
    {
        private static ActionForm _control;

        public override string Id
        {
            get { return "ShowLocationView"; }
        }

        protected override void OnAbort()
        {
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            if (_control == null)
                _control = new LocationsView();

            // Handlers add up per run until the view finishes, when each removes itself.
            _control.ActionFinished += ControlActionFinished;
            EvmeVioUI.Instance.SetActionControl(_control);

            return null;
        }

        private void ControlActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            _control.ActionFinished -= ControlActionFinished;

            // The form result is ignored; listeners get default arguments.
            OnActionFinished(new ActionEventArgs());
        }


        public override IAction CreateInstance()
        {
            return new ShowLocationsViewAction();
        }
    }
}
