using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using log4net;

namespace EvmeVio.GUI.Controls.Actions
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    /// <summary>
    /// aktion zur überprüfung eines neuen kunden
    /// </summary>
    public class CheckNewCustomerAction : BaseAction
    {
        /// <summary>
        /// logging instanz
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(typeof(CheckNewCustomerAction));

        /// <summary>
        /// die aktion zum anlegen eines neuen kunden
        /// </summary>
        private IAction _createCustomerAction;

        /// <summary>
        /// der standardisierte id-string
        /// </summary>
        public override string Id
        {
            get { return "CheckNewCustomer"; }
        }

        /// <summary>
        /// erstellt eine neue instanz der CheckNewCustomerAction Klasse
        /// </summary>
        /// <returns>aktion</returns>
        public override IAction CreateInstance()
        {
            return new CheckNewCustomerAction();
        }

        /// <summary>
        /// bricht die aktion ab
        /// </summary>
        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs());
        }

        /// <summary>
        /// Startet die aktion
        /// </summary>
        protected override object OnExecute(params object[] parameter)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Starting action CheckNewCustomer");
            }

            // The creation action is looked up by its id string; if no action is registered under
            // "CreateNewCustomer", nothing runs and this action never reports that it has
            // finished.
            IAction act = EvmeVioApplication.Instance.Actions.GetAction("CreateNewCustomer");
            if (act != null)
            {
                // Subscribe before Execute, because the creation action may raise ActionFinished
                // synchronously inside Execute.
                act.ActionFinished += CreateCustomerActionFinished;
                _createCustomerAction = act;
                act.Execute(null);
            }
            return null;
        }

        /// <summary>
        /// Behandelt die Abschlussmeldung von der Neuer Kunde Aktion
        /// </summary>
        private void CreateCustomerActionFinished(IAction sender, ActionEventArgs args)
        {
            // Unsubscribe first so that a shared action instance does not call back into this one
            // on a later run.
            _createCustomerAction.ActionFinished -= CreateCustomerActionFinished;

            var data = args as CreateCustomerEventArgs;
            // The cast uses "as", so any other event args type gives null here and the Result
            // access throws.
            if (data.Result == ActionFormResult.Ok && data.Customer != null)
            {
                //Kunden überschnellen
                Customer customer = data.Customer;
                // If no "StartCheckUp" action is registered, this returns without ever calling
                // OnActionFinished, so the caller waits indefinitely.
                IAction act = EvmeVioApplication.Instance.Actions.GetAction("StartCheckUp");
                if (act != null)
                {
                    act.ActionFinished += StartCheckActionFinished;
                    act.Execute(customer);
                }
                return;
            }

            //Neuen Kunden nicht angelegt => abschliesen
            StartCheckActionFinished(sender, args);



        }
        /// <summary>
        /// behandelt die abschömellduung der Check Aktion
        /// </summary>
        private void StartCheckActionFinished(IAction sender, ActionEventArgs args)
        {
            // Always reports a plain ActionEventArgs, whatever the outcome of the check-up action.
            OnActionFinished(new ActionEventArgs());

            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("CheckNewCustomer finished");
            }
        }

    }
}
