/*
 * Deletes the customer passed as the first parameter once the user confirms. DoDelete asks a
 * localized yes/no question, removes the customer in its own data-layer session, shows a
 * confirmation in the status bar and finishes the action. OnExecute then removes the customer from
 * the reminder item cache. A first parameter that is not a Customer finishes the action as failed.
 */
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;

namespace EvmeVio.GUI.Controls.Actions
{

    public class DeleteCustomerAction : BaseAction
    {

        #region Constants

        private static readonly ILog _logger = LogManager.GetLogger(typeof(DeleteCustomerAction));

        #endregion

        #region Properties

        public override string Id
        {
            get { return "DeleteCustomer"; }
        }

        #endregion

        #region Methods

        public override IAction CreateInstance()
        {
            return new DeleteCustomerAction();
        }

        private void DoDelete(EvmeVio.Application.DataObjects.Customer customer)
        {
            string _question = GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "deleteCustomer.question", customer.GivenName + " " + customer.Name);
            // Passed as the ActionEventArgs value. It becomes true only after DeleteFromDb has
            // returned and the status text has been set. A No answer leaves it false.
            bool _aborted = false;

            if (EvmeVioUI.Instance.ShowQuestion(_question) == DialogResult.Yes)
            {
                // -1 means there is no session yet, so the finally block closes a session only if
                // OpenSession succeeded.
                int _sessionId = -1;

                try
                {
                    _sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();

                    customer.DeleteFromDb(_sessionId);

                    // The question variable is reused for the confirmation text, which is built
                    // from the same given name and name.
                    _question = GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "deleteCustomer.validation", customer.GivenName + " " + customer.Name);
                    EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Text, _question));

                    _aborted = true;
                }
                finally
                {
                    if (_sessionId != -1)
                    {
                        EvmeVioApplication.Instance.Datalayer.CloseSession(_sessionId);
                    }
                }
            }

            OnActionFinished(new ActionEventArgs(_aborted));
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs(false));
        }

        protected override object OnExecute(params object[] parameter)
        {
            if ((parameter != null) && (parameter.Length > 0))
            {
                // Only a Customer instance is accepted. Any other type, including null, finishes
                // the action as failed.
                if (parameter[0] is EvmeVio.Application.DataObjects.Customer)
                {
                    if (_logger.IsDebugEnabled)
                    {
                        _logger.Debug("Starting action DeleteCustomer direct");
                    }

                    EvmeVio.Application.DataObjects.Customer _toDelete = (EvmeVio.Application.DataObjects.Customer)parameter[0];
                    DoDelete(_toDelete);
                    EvmeVioApplication.Instance.Reminder.DeleteCustomerFromItemCache(_toDelete); //gelöschte Kunden aus Erinnerungs-Cache löschen
                }
                else
                {
                    OnActionFinished(new ActionEventArgs(false));
                }
            }

            return null;
        }

        #endregion

    }
}
