/*
 * Shows a location selection form in the main area and, when the form finishes, reports its result
 * and the selected location through SelectCustomerLocationEventArgs. The form is kept in a field
 * so the finish handler can read its selection before disposing it; abort reports Cancel with no
 * location.
 */
using System;

using log4net;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Customer;

namespace EvmeVio.GUI.Controls.Actions
{
    public class SelectCustomerLocationAction : BaseAction
    {
        public const string ID = "SelectCustomerLocation";

        private static ILog Logger = LogManager.GetLogger(typeof(SelectCustomerLocationAction));
        /// <summary>
        /// Set in OnExecute and read in the finish handler; each run creates a new form.
        /// </summary>
        private CustomerLocationSimpleSelectionForm _selectLocationForm;

        public override string Id
        {
            get { return ID; }
        }

        public override IAction CreateInstance()
        {
            return new SelectCustomerLocationAction();
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            if (Logger.IsDebugEnabled)
                Logger.Debug("Starting action SelectCustomerLocation");

            _selectLocationForm = new CustomerLocationSimpleSelectionForm();
            _selectLocationForm.ActionFinished += SelectLocationFormActionFinished;
            EvmeVioUI.Instance.SetActionControl(_selectLocationForm);

            return null;
        }

        private void SelectLocationFormActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            if (Logger.IsDebugEnabled)
                Logger.Debug("SelectCustomerLocation finished. Result: " + args.Result.ToString());

            // Read before Dispose so the value comes from the live form.
            var location = _selectLocationForm.SelectedLocation;
            _selectLocationForm.Dispose();

            if (Logger.IsDebugEnabled)
                Logger.Debug("SelectCustomerLocation finished");

            OnActionFinished(new SelectCustomerLocationEventArgs(args.Result, location));
        }

        protected override void OnAbort()
        {
            // Raises ActionFinished directly without closing or disposing the form.
            OnActionFinished(new SelectCustomerLocationEventArgs(ActionFormResult.Cancel, null));
        }
    }
}
