/*
 * Creates a new customer profile view on every run, shows it in the main area and finishes when
 * the view does, reporting success only for an Ok result. Abort finishes with default event
 * arguments.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Customer;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowCustomerProfilesAction : BaseAction
    {
        public override string Id
        {
            get { return "ShowCustomerProfiles"; }
        }

        public override IAction CreateInstance()
        {
            return new ShowCustomerProfilesAction();
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            // A fresh view per run, so each handler belongs to one view.
            CustomerProfileView control = new CustomerProfileView();
            control.ActionFinished += ProfilesFormActionFinished;
            EvmeVioUI.Instance.SetActionControl(control);

            return null;
        }

        private void ProfilesFormActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            OnActionFinished(new ActionEventArgs(args.Result == ActionFormResult.Ok));
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs());
        }
    }
}
