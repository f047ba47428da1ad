/*
 * Creates a new customer location selection form on every run, shows it in the main area and
 * finishes when the form does, with success only for an Ok result; abort finishes with default
 * arguments.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Customer;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowCustomerLocationsAction : BaseAction
    {
        public override string Id
        {
            get { return "ShowCustomerLocations"; }
        }

        public override IAction CreateInstance()
        {
            return new ShowCustomerLocationsAction();
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            CustomerLocationSelectionForm control = new CustomerLocationSelectionForm();
            control.ActionFinished += ProfilesFormActionFinished;
            EvmeVioUI.Instance.SetActionControl(control);

            return null;
        }

        private void ProfilesFormActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            // The form result maps to a Boolean: Ok gives true, anything else false.
            OnActionFinished(new ActionEventArgs(args.Result == ActionFormResult.Ok));
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs());
        }
    }
}
