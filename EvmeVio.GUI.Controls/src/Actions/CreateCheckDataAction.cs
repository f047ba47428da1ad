using System;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Check;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.Localization;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.Modules;

namespace EvmeVio.GUI.Controls.Actions
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    /// <summary>
    /// Aktion die überprüft ob ein CheckUp für einen ausgewählten Kunden bereits angefangen wurde und diese Fortsetzten kann oder eine neues erstellt
    /// </summary>
    public class CreateCheckDataAction : BaseAction
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(CreateCheckDataAction));

        /// <summary>
        /// Checkinformation
        /// </summary>
        private CheckInformationForm _checkInfoForm;

        /// <summary>
        /// der aktuelle Kunde
        /// </summary>
        private Customer _customer;

        /// <summary>
        /// letztes CheckUp des aktuellne Kunden
        /// </summary>
        private Application.DataObjects.Check _lastCheck;

        /// <summary>
        /// Control von dem das popup aufgerufen wird
        /// </summary>
        private Control _control;

        /// <summary>
        /// Die Standardisierte ID der Aktion
        /// </summary>
        public override string Id
        {
            get { return "CreateCheckData"; }
        }

        /// <summary>
        /// Erstellt eine neue Instanz der CreateCheckDataAction Klasse
        /// </summary>
        /// <returns>Aktion</returns>
        public override IAction CreateInstance()
        {
            return new CreateCheckDataAction();
        }

        /// <summary>
        /// Bricht die Aktion ab
        /// </summary>
        protected override void OnAbort()
        {
            OnActionFinished(new CreateCheckDataEventArgs(ActionFormResult.Cancel, null, null, null, null));
        }

        /// <summary>
        /// Startet die Aktion, bei Eingabe eines Kunden wird bei letztem CheckUp geschaut ob dieses bereits fortgesetzt wurde. Falls nicht wird nachgefragt ob dieses nun abgschlossen werden soll.
        /// Hat der Kunde noch nie ein CheckUp gemacht oder bei letztem diees Fortsetzte, wird die nächste Seite aufgerufen, CheckInform
        /// </summary>
        protected override object OnExecute(params object[] parameter)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Starting action CreateCheckData");
            }
            // Expects the customer at index 0 and the anchor control at index 1; a shorter array
            // throws, and an object of the wrong type fails the cast.
            _customer = (Customer)parameter[0];
            if(_customer!=null)
            {
                _customer.LoadThumbnail();
            }
            _control = (Control)parameter[1];
            // -1 marks "no session opened", so finally closes a session only if OpenSession
            // succeeded.
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                _lastCheck = Application.DataObjects.Check.GetLastCheckForCustomer(session, _customer);
                if (_lastCheck != null && !_lastCheck.IsFinished)
                {
                    DateTime lastChange = _lastCheck.Internal.LastChange;
                    // Example: last change on the 1st plus 5 auto-finish days gives the 6th. The
                    // check is finished only when today's date is after the 6th, so on the 6th
                    // itself it stays open.
                    lastChange = lastChange.AddDays(EvmeVioApplication.Instance.Configuration.CommonConfig.AutoFinishCheckUpAfterDays);
                    DateTime reminderDate = lastChange.Date;
                    lastChange = DateTime.Now;
                    // Only the date parts are compared; the time of day of the last change does
                    // not matter.
                    if(reminderDate<lastChange.Date)
                    {
                        _lastCheck.SetFinished(session);
                    }
                }
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
            // Runs after the session has been closed, so the form code below works without this
            // session.
            StartCreateCheckData();
            return null;
        }

        /// <summary>
        /// startet die CheckInfo und setzt entsprechend den letzten Check ein
        /// </summary>
        private void StartCreateCheckData()
        {
            _checkInfoForm = new CheckInformationForm();
            _checkInfoForm.InitForm();
            _checkInfoForm.Customer = _customer;
            _checkInfoForm.Dock = DockStyle.Fill;
            if (_lastCheck != null)
            {
                if (_lastCheck.IsFinished)
                {
                    // After a finished check, the form starts with the previous template
                    // preselected.
                    _checkInfoForm.SelectTemplate(_lastCheck.TemplateID);
                }
                else
                {
                    // If the user confirms, the unfinished check continues and the popup is
                    // skipped; otherwise the popup is shown to start a new check.
                    if (EvmeVioUI.Instance.ShowQuestion(EvmeVio.Localization.Application.CheckUp_ContinueCheckupMessage) == DialogResult.Yes)
                    {
                        ModuleActivationTemplate template = ModuleActivationTemplate.FromActivationString(_lastCheck.ModuleActivationString);
                        Customer[] customers = new[] { _customer };
                        // The unfinished check is passed as both the current and the previous check,
                        // and this returns before any popup is shown.
                        OnActionFinished(new CreateCheckDataEventArgs(ActionFormResult.Ok, _lastCheck, _lastCheck, customers, template));
                        return;
                    }
                }
            }
            _checkInfoForm.ActionFinished += _checkInfoForm_ActionFinished;
            Popup popup = new Popup(_checkInfoForm);
            popup.Closed += delegate(object sender, ToolStripDropDownClosedEventArgs args)
            {
                // Closing the popup without a running check-up counts as a cancel; if a check-up
                // is running, the form reports its own result.
                if (!_checkInfoForm.IsRunningCheckUp)
                {
                    _checkInfoForm_ActionFinished(_checkInfoForm, new ActionFormResultEventArgs(ActionFormResult.Cancel));
                }
            };

            if (_control == null)
            {
                popup.Show();
            }
            else
            {
                popup.Show(_control);
            }
        }

        /// <summary>
        /// Behandelt die Abschlussmeldung von der Eingabe des Checks
        /// </summary>
        private void _checkInfoForm_ActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("CheckInfo finished. Result: " + args.Result.ToString());
            }
            if (args.Result == ActionFormResult.Ok)
            {

                Application.DataObjects.Check newCheck = _checkInfoForm.CurrentCheck;
                Application.DataObjects.Check previousCheck = _checkInfoForm.LastCheck;

                Customer[] customers = new[] { _checkInfoForm.Customer };
                ModuleActivationTemplate template = _checkInfoForm.Template;
                // The values needed are read before Dispose, because the form cannot be used
                // afterwards.
                _checkInfoForm.Dispose();


                if (_logger.IsDebugEnabled)
                {
                    _logger.Debug("CreateCheckData finished");
                }

                OnActionFinished(new CreateCheckDataEventArgs(args.Result, newCheck, previousCheck, customers, template));
            }
            else
            {
                if (_logger.IsDebugEnabled)
                {
                    _logger.Debug("CreateCheckData finished");
                }
                OnActionFinished(new CreateCheckDataEventArgs(ActionFormResult.Cancel, null, null, null, null));
            }
        }

    }
}
