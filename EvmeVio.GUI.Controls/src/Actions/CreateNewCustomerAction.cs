/*
 * Opens the new-customer form, after checking the upgrade service's customer limit and showing a
 * warning that can stop the action. The form runs as a dialog without a toolbar. When the form
 * reports its result, CustomerFormActionFinished stores the customer on Ok and publishes it as the
 * last selected customer. It then closes the hosting form and finishes the action with
 * CreateCustomerEventArgs carrying the result and the customer.
 */
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Activation;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Actions
{

    public class CreateNewCustomerAction : BaseAction
    {

        #region Constants

        private static readonly ILog _logger = LogManager.GetLogger(typeof(CreateNewCustomerAction));

        #endregion

        #region Fields

        /// <summary>
        /// Kept between OnExecute and the finish handler, which reads its customer and then
        /// disposes it.
        /// </summary>
        private CustomerDataForm _customerForm;

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only on an Ok result. On any other result it keeps its earlier value, which is
        /// null unless this instance has already finished with Ok.
        /// </summary>
        public EvmeVio.Application.DataObjects.Customer Customer
        {
            get;
            private set;
        }

        public override string Id
        {
            get { return "CreateNewCustomer"; }
        }

        #endregion

        #region Methods

        public override IAction CreateInstance()
        {
            return new CreateNewCustomerAction();
        }

        protected override void OnAbort()
        {
            // A cancel result carries no customer.
            OnActionFinished(new CreateCustomerEventArgs(ActionFormResult.Cancel, null));
        }

        protected override object OnExecute(params object[] parameter)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Starting action CreateNewCustomer");
            }

            int currentCustomerNumber;
            
            // The current customer count comes back through the out parameter and is shown in the
            // warning.
            if (UpgradeService.Instance.CustomerLimitReached(out currentCustomerNumber))
            {
                // Unless the user chooses to upgrade now, OnExecute returns without showing the
                // form.
                if (!ShowCustomerLimitWarning(currentCustomerNumber))
                    return null;
            }
            _customerForm = new CustomerDataForm();
            _customerForm.ActionFinished += CustomerFormActionFinished;
            _customerForm.Dock = System.Windows.Forms.DockStyle.Fill;

            // The dialog is sized 1366 by 768. The action continues only when the form raises
            // ActionFinished.
            EvmeVioUI.Instance.ShowDialogWithoutToolBar(_customerForm,
                                                                  EvmeVio.Localization.Application.CreateNewCustomerAction_Headline,
                                                                    1366,
                                                                    768, null);
            return null;
        }

        /// <returns>True, if user wants to proceed</returns>
        private bool ShowCustomerLimitWarning(int currentNumberOfCustomers)
        {
            var warningForm = new CustomerLimitWarning(UpgradeService.Instance.CurrentCustomerLimit, currentNumberOfCustomers);
            // ShowDialog blocks until the warning closes, so UpgradeStatus is read after the user
            // has chosen. Any status other than ChangingNow counts as not proceeding.
            warningForm.ShowDialog();

            return (warningForm.UpgradeStatus == UpgradeStatus.ChangingNow);
        }

        private void CustomerFormActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Customer Form finished. Result: " + args.Result);
            }

            if (args.Result == ActionFormResult.Ok)
            {
                Customer = _customerForm.CurrentCustomer;
                ModuleBroker.Instance.LastSelectedCustomer = Customer;
            }

            // The docked data form sits inside a parent form. That parent is closed first, and
            // then the control itself is disposed.
            if(form.ParentForm != null)
            {
                form.ParentForm.Close();
            }

            _customerForm.Dispose();

            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("CreateNewCustomer finished");
            }

            OnActionFinished(new CreateCustomerEventArgs(args.Result, Customer));
        }

        #endregion

    }

    #region Class CreateCustomerEventArgs

    /// <summary>
    /// Finish arguments for CreateNewCustomerAction: the form's result plus the customer. The
    /// customer is null when OnAbort sends Cancel.
    /// </summary>
    public class CreateCustomerEventArgs : ActionEventArgs
    {
        #region Fields

        private readonly EvmeVio.Application.DataObjects.Customer _customer;

        private readonly ActionFormResult _result;

        #endregion

        #region Constructors

        public CreateCustomerEventArgs(ActionFormResult result, EvmeVio.Application.DataObjects.Customer customer)
        {
            _result = result;
            _customer = customer;
        }

        #endregion

        #region Properties

        public EvmeVio.Application.DataObjects.Customer Customer
        {
            get { return _customer; }
        }

        public ActionFormResult Result
        {
            get { return _result; }
        }

        #endregion

    }

    #endregion

}
