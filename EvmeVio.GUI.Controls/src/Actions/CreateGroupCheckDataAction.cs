using System;
using System.Collections.Generic;
using EvmeVio.Localization;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Actions;
using log4net;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Check;

namespace EvmeVio.GUI.Controls.Actions
{
    using Group = EvmeVio.Application.DataObjects.Group;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    /// <summary>
    /// Aktion zum erzeugen der Checks für alle Kunden einer Gruppe
    /// </summary>
    internal class CreateGroupCheckDataAction : BaseAction
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CreateGroupCheckDataAction));

        /// <summary>
        /// CheckInformation für Gruppe
        /// </summary>
        private GroupCheckInformationForm _groupcheckInfoForm;

        /// <summary>
        /// Gruppe welche das CheckUp durchlaufen soll
        /// </summary>
        private Group _group;

        /// <summary>
        /// Control von dem das popup aufgerufen wird
        /// </summary>
        private Control _control;

        /// <summary>
        /// liste der aktuellen Checks
        /// </summary>
        private Dictionary<Customer, Application.DataObjects.Check> _currentChecks;

        /// <summary>
        /// liste der letzten Checks
        /// </summary>
        private Dictionary<Customer, Application.DataObjects.Check> _lastChecks;

        /// <summary>
        /// Standardisierter Action Id
        /// </summary>
        public override string Id
        {
            get { return "CreateGroupCheckData"; }
        }

        /// <summary>
        /// Erstellt eine neue Instanz der GroupCheckDataAction Klasse
        /// </summary>
        /// <returns>Aktion</returns>
        public override IAction CreateInstance()
        {
            return new CreateGroupCheckDataAction();
        }

        /// <summary>
        /// Bricht die Aktion ab
        /// </summary>
        protected override void OnAbort()
        {
            OnActionFinished(new CreateGroupCheckDataEventArgs(ActionFormResult.Cancel, null, null, null, null));
        }

        /// <summary>
        /// Startet die Aktion
        /// </summary>
        protected override object OnExecute(params object[] parameter)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Starting action CreateGroupCheckData");
            }
            // Expects the group at index 0 and the popup anchor control at index 1.
            _group = (Group)parameter[0];
            _control = (Control)parameter[1];
            LoadCheckInformationForCustomers();
            StartCreateCheckData();
            return null;
        }

        /// <summary>
        /// lädt Checkups für alle Kunden der Gruppe zur weiteren Verarbeitung
        /// </summary>
        private void LoadCheckInformationForCustomers()
        {

            // -1 means "not opened", so a failed OpenSession leaves nothing to close.
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                TryLoadCheckDataForCustomers(session);
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
        }

        /// <summary>
        /// versucht checkup info für gruppe zu laden
        /// </summary>
        /// <param name="session"></param>
        private void TryLoadCheckDataForCustomers(int session)
        {
            // A new dictionary on every load; customers with no check get a null value.
            _lastChecks = new Dictionary<Customer, Application.DataObjects.Check>();

            foreach (Customer c in _group.Customers)
            {
                c.LoadThumbnail(session);
                Application.DataObjects.Check lastCheck = Application.DataObjects.Check.GetLastCheckForCustomer(session, c);
                // Unlike the single-customer action, any unfinished last check is finished right
                // away, with no waiting period.
                if (lastCheck != null && !lastCheck.IsFinished)
                {
                    lastCheck.SetFinished(session);
                }
                // Add throws if the group lists the same customer twice.
                _lastChecks.Add(c, lastCheck);
            }
        }

        /// <summary>
        /// Starten des Dialoges der Checkeinstellungen
        /// </summary>
        private void StartCreateCheckData()
        {

                _groupcheckInfoForm = new GroupCheckInformationForm();
                _groupcheckInfoForm.InitForm();
                _groupcheckInfoForm.Group = _group;
                // The form gets the same dictionary that is later passed on in the event args.
                _groupcheckInfoForm.LastChecks = _lastChecks;
                _groupcheckInfoForm.ActionFinished += _groupcheckInfoForm_ActionFinished;
                Popup popup = new Popup(_groupcheckInfoForm);
                popup.Show(_control);
                // Subscribing after Show is enough because the popup only closes later, from user
                // interaction or from the form.
                popup.Closed += delegate(object sender, ToolStripDropDownClosedEventArgs args)
                {
                    // A close without a running check-up is reported as a cancel; a running
                    // check-up reports its own result.
                    if (!_groupcheckInfoForm.IsRunningCheckUp)
                    {
                        _groupcheckInfoForm_ActionFinished(_groupcheckInfoForm, new ActionFormResultEventArgs(ActionFormResult.Cancel));
                    }
                };
        }

        /// <summary>
        /// Behandelt Ergebnis der GroupCheckInfo Form, gibt abgeschlossen Ereigniss and Aktion weiter
        /// </summary>
        /// <param name="form">Gruppen GroupCheckinfo From (GroupCheckInformationForm)</param>
        /// <param name="args">Ergebniss der GroupCheckInfo Form</param>
        private void _groupcheckInfoForm_ActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("GroupCheckInfo finished. Result: " + args.Result.ToString());
            }
            if (args.Result == ActionFormResult.Ok)
            {
                // Read before Dispose, because the form cannot be used after that.
                _currentChecks = _groupcheckInfoForm.CurrentChecks;
                ModuleActivationTemplate template = _groupcheckInfoForm.Template;
                _groupcheckInfoForm.Dispose();

                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("CreateGroupCheckData finished");
                }



                // Passes the group and the dictionaries straight through; the receiver shares them
                // and does not get copies.
                OnActionFinished(new CreateGroupCheckDataEventArgs(args.Result, _currentChecks, _lastChecks, _group, template));
            }
            else
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("CreateGroupCheckData finished");
                }
                // A cancel carries only nulls, so readers must check Result before using the other
                // values.
                OnActionFinished(new CreateGroupCheckDataEventArgs(ActionFormResult.Cancel, null, null, null, null));
            }
        }
    }
}
