/*
 * Shows a CRM profile selection form in the main area and finishes once the form does, with
 * success only when its result is Ok. Abort finishes with default event arguments.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Customer;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowCRMConceptsAction : BaseAction
    {
        /// <summary>
        /// Holds the form created on the latest run; each new form gets its own handler.
        /// </summary>
        private CRMProfileSelectionForm _locationSelectionForm;

        public override string Id
        {
            get { return "ShowCRMConcepts"; }
        }

        public override IAction CreateInstance()
        {
            return new ShowCRMConceptsAction();
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            _locationSelectionForm = new CRMProfileSelectionForm();
            _locationSelectionForm.ActionFinished += ProcessFormActionFinished;
            EvmeVioUI.Instance.SetActionControl(_locationSelectionForm);

            return null;
        }

        private void ProcessFormActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            // Any result other than Ok, such as Cancel, reports false.
            OnActionFinished(new ActionEventArgs(args.Result == ActionFormResult.Ok));
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs());
        }
    }
}
