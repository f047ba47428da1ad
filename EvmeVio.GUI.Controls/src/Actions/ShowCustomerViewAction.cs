/*
 * Shows one shared CustomerView, created on the first run and kept for later runs, and finishes
 * this action with default arguments the next time the view finishes, whatever its result.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Customer;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowCustomerViewAction : BaseAction
    {
        private static ActionForm _control;

        protected override void OnAbort()
        {
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            if (_control == null)
                _control = new CustomerView();

            // The handler removes itself when it fires, so each run listens for a single finish of
            // the shared view.
            _control.ActionFinished += ControlActionFinished;
            EvmeVioUI.Instance.SetActionControl(_control);

            return null;
        }

        private void ControlActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            _control.ActionFinished -= ControlActionFinished;

            OnActionFinished(new ActionEventArgs());
        }

        public override string Id
        {
            get { return "ShowCustomerView"; }
        }

        public override IAction CreateInstance()
        {
            return new ShowCustomerViewAction();
        }
    }
}
