/*
 * Runs a check-up for one customer in stages. The "CreateCheckData" action supplies the check
 * data, module states are loaded from the previous check on a BackgroundWorker when one exists,
 * and then a maximized modal CheckUpForm is shown. Fields carry state between these stages: the
 * current and last checks keyed by the single customer, plus the template, the remarks and the
 * document holder. After the dialog, an aborted empty check is deleted, while any kept check
 * finishes reminder items and clears a matching CRM appointment trigger. Finish then unlocks the
 * customer, restores the GUI and raises ActionFinished with the last created document id.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Reminder;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Application.Modules;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Actions
{
    using Check = EvmeVio.Application.DataObjects.Check;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    public class DoCheckUpAction : BaseAction, IAction
    {
        private static readonly ILog Logger = 
            LogManager.GetLogger(typeof(DoCheckUpAction));

        private CheckUpForm _checkUpForm;

        private CheckUpControl _checkupControl;

        /// <summary>
        /// After CreateCheckData succeeds, this dictionary and _lastChecks each hold one entry
        /// keyed by _currentCustomer; the value in _lastChecks can be null when there is no earlier
        /// check.
        /// </summary>
        private Dictionary<Customer, Check> _currentChecks;

        private Customer _currentCustomer;

        private IDocumentHolder _documentHolder;

        private Dictionary<Customer, Check> _lastChecks;

        private BackgroundWorker _loadDataWorker;

        private Remarks _remarks;

        /// <summary>
        /// Set only when a third parameter is passed; if present, only this item is marked finished
        /// instead of asking about every cached checkup reminder.
        /// </summary>
        private JournaledReminderItemDBObject _reminderItem;

        private ModuleActivationTemplate _template;

        public override string Id
        {
            get { return "DoCheckUp"; }
        }

        public override IAction CreateInstance()
        {
            return new DoCheckUpAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Starting action DoCheckUp");
            }

            // parameter[0] is cast to Customer and parameter[1] to Control, and an optional third
            // element to JournaledReminderItemDBObject; a null or empty array does nothing and
            // raises no ActionFinished.
            if (parameter != null && parameter.Length >= 1)
            {
                if (parameter.Length >= 3)
                {
                    _reminderItem = (JournaledReminderItemDBObject)parameter[2];
                }

                StartCheckWithCustomer((Customer)parameter[0], (Control)parameter[1]);
            }

            return null;
        }

        public override void Dispose()
        {
            if (_checkUpForm != null)
            {
                _checkUpForm.Dispose();
            }
            if (_loadDataWorker != null)
            {
                _loadDataWorker.Dispose();
            }
            _loadDataWorker = null;
            _checkUpForm = null;
            _currentCustomer = null;
            _currentChecks = null;
            _lastChecks = null;
            _template = null;
            _documentHolder = null;
            _remarks = null;
        }

        private void StartCheckWithCustomer(Customer customer, Control callerControl)
        {
            _currentCustomer = customer;

            // The current action form is pushed here and popped again in Finish, or on the cancel
            // path below before it raises ActionFinished, so the stack stays balanced.
            EvmeVioUI.Instance.PushActionForm();

            IAction createCheckData =
                EvmeVioApplication.Instance.Actions.GetAction("CreateCheckData");

            if (createCheckData != null)
            {
                createCheckData.ActionFinished += CreateCheckDataActionFinished;
                createCheckData.Execute(_currentCustomer, callerControl);
            }
            else
            {
                // When CreateCheckData is not registered, a Cancel result with null data is fed
                // into the same handler, which pops the action form and finishes with false.
                CreateCheckDataActionFinished(null,
                                              new CreateCheckDataEventArgs(ActionFormResult.Cancel,
                                                                           null,
                                                                           null,
                                                                           null,
                                                                           null));
            }
        }

        private void CreateCheckDataActionFinished(IAction sender, ActionEventArgs args)
        {
            var createCheckDataArgs = args as CreateCheckDataEventArgs;
            // Args that are not CreateCheckDataEventArgs, or any result other than Ok, take the
            // cancel branch at the bottom.
            if (createCheckDataArgs != null &&
                createCheckDataArgs.Result == ActionFormResult.Ok)
            {
                _currentChecks = new Dictionary<Customer, Check>
                                     {
                                         {_currentCustomer, createCheckDataArgs.Check} 
                                     };
                _lastChecks = new Dictionary<Customer, Check>
                                  {
                                      {_currentCustomer, createCheckDataArgs.LastCheck}
                                  };
                _template = createCheckDataArgs.Template;
                // The remarks are built over the same one-entry current-check dictionary that the
                // module dataset and the control later use.
                _remarks = new Remarks(_currentChecks);

                _documentHolder = DocumentManager.Instance.CreateDocumentHolder();
                EvmeVioApplication.Instance.Modules.CreateModuleDataset(_currentChecks, _template);

                // Module states are loaded only when a previous check exists; otherwise the
                // completion handler is called directly, so RunCheck runs synchronously on this
                // thread.
                if (_lastChecks.ContainsKey(_currentCustomer) &&
                    _lastChecks[_currentCustomer] != null)
                {
                    // Progress reporting is turned on so LoadDataWorkerProgressChanged can forward
                    // text and percentage to the status bar; the worker cannot be cancelled.
                    _loadDataWorker = new BackgroundWorker
                                          {
                                              WorkerSupportsCancellation = false,
                                              WorkerReportsProgress = true
                                          };
                    _loadDataWorker.DoWork += LoadDataWorkerDoWork;
                    _loadDataWorker.RunWorkerCompleted += LoadDataWorkerRunWorkerCompleted;
                    _loadDataWorker.ProgressChanged += LoadDataWorkerProgressChanged;
                    EvmeVioUI.Instance.SetActionControl(
                        new DataLoadingActionForm {Text = "Lade Daten..."});

                    // Module states are reset only on this path, right before the worker loads
                    // them from the last check.
                    EvmeVioApplication.Instance.Modules.ResetModuleStates();
                    _loadDataWorker.RunWorkerAsync();
                }
                else
                {
                    // A completion with no result, no error and not cancelled is passed, which
                    // simply leads into RunCheck.
                    LoadDataWorkerRunWorkerCompleted(this, 
                        new RunWorkerCompletedEventArgs(null, null, false));
                }
            }
            else
            {
                EvmeVioUI.Instance.SetActionControl(EvmeVioUI.Instance.PopActionForm());
                OnActionFinished(new ActionEventArgs(false));
            }
        }

        private void LoadDataWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState is turned into text with ToString, so each progress report reaching this
            // handler needs a non-null state.
            EvmeVioUI.Instance.PerformStatusInfoChange(this,
                                                         new StateInfoEventArgs(
                                                             StatusInfoType.TextAndProgressValue,
                                                             e.UserState.ToString(), e.ProgressPercentage));
        }

        private void LoadDataWorkerRunWorkerCompleted(object sender,
                                                      RunWorkerCompletedEventArgs e)
        {
            // RunCheck runs whatever e.Error or e.Cancelled hold, so a failure while loading still
            // opens the check-up dialog.
            RunCheck();
        }

        private void RunCheck()
        {
            // The waiting form stays in the action area behind the modal dialog, and the menus
            // stay disabled until Finish enables them again.
            var waitingForm = new ActionWaitingForm("Check-up", "Ein Check-up wird durchgeführt.");
            EvmeVioUI.Instance.SetActionControl(waitingForm);
            EvmeVioUI.Instance.SetMenusEnabled(false);

            // The form's location is the top-left of the screen under the mouse cursor, so the
            // maximized window opens on that monitor.
            var screen = Screen.FromPoint(Cursor.Position);

            _checkUpForm = new CheckUpForm
                               {
                                   Size = new System.Drawing.Size(1024, 768),
                                   WindowState = FormWindowState.Maximized,  
                                   KeyPreview = true,
                                   StartPosition = FormStartPosition.CenterScreen,
                                   Location = screen.Bounds.Location
                               };
            // KeyPreview lets the form see key events before its child controls, and TempKeyUp
            // forwards each KeyUp to the check-up control.
            _checkUpForm.KeyUp += TempKeyUp;
            _checkupControl = new CheckUpControl { Dock = DockStyle.Fill, Customers = new [] {_currentCustomer}, Remarks = _remarks };
            _checkupControl.SetCheckData(_currentChecks, _lastChecks, _documentHolder);
            _checkUpForm.CheckControl = _checkupControl;
            _checkupControl.Reset(_template.ToModuleActivationString());

            EvmeVioUI.Instance.CurrentState = EvmeVioUI.GUIState.Check;
            // The customer stays locked while the dialog is open; Finish unlocks it.
            _currentCustomer.Lock();
            string lastDocumentId = null;
            // ShowDialog blocks until the form closes. An Abort result goes to the cancel-like
            // branch; any other result counts as completed, and the control's LastCreatedDocument
            // is captured.
            if (_checkUpForm.ShowDialog(EvmeVioUI.Instance.MainForm) == DialogResult.Abort)
            {
                Check currentCheck = _currentChecks[_currentCustomer];
                if (currentCheck != null)
                {
                    // An empty aborted check is deleted and the customer saved with RequestSync in
                    // one datalayer session. The session is closed only if OpenSession returned,
                    // since -1 marks that it was never opened; exceptions here are not caught.
                    if (currentCheck.IsEmpty)
                    {
                        int session = -1;
                        try
                        {
                            session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                            currentCheck.DeleteFromDb(session);

                            _currentCustomer.UpdateDbEntry(session, Customer.SyncDirective.RequestSync);
                        }
                        finally
                        {
                            if (session != -1)
                            {
                                EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                            }
                        }
                    }
                    else
                    {
                        // An aborted check that is not empty is kept and gets the same reminder
                        // and CRM handling as a completed one, but no document id.
                        if (_reminderItem != null)
                        {
                            _reminderItem.SetItemFinished();
                        }
                        else
                        {
                            CheckAndFinishExistingCheckupReminderItems();
                        }

                        ProgressCRMProgram();
                    }
                }
            }
            else
            {
                lastDocumentId = _checkupControl.LastCreatedDocument;
                if (_reminderItem != null)
                {
                    _reminderItem.SetItemFinished();    
                }
                else
                {
                    CheckAndFinishExistingCheckupReminderItems();
                }

                ProgressCRMProgram();
            }

            // OnAbort calls Finish, which sets _checkUpForm to null, so this check keeps Finish
            // from running twice after an abort during the dialog.
            if (_checkUpForm != null)
            {
                Finish(lastDocumentId);
            }
        }

        private void CheckAndFinishExistingCheckupReminderItems()
        {
            // Only cached reminder items whose ItemTypeName is "checkup" are offered. The user is
            // asked about each one in turn, and only items answered with Yes are finished.
            IEnumerable<IJournaledReminderItem> checkupReminderItems = 
                EvmeVioApplication.Instance.Reminder.GetCachedReminderItems(_currentCustomer).Where(jri => jri.ItemTypeName == "checkup");
            foreach (IJournaledReminderItem journaledReminderItem in checkupReminderItems)
            {
                string question =
                    string.Format(Localization.Application.Calendar_TaskFinishedQuestion,
                                    journaledReminderItem.ItemName, _currentCustomer.GivenName,
                                    _currentCustomer.Name);
                if (EvmeVioUI.Instance.ShowQuestion(question) == DialogResult.Yes)
                {
                    journaledReminderItem.SetItemFinished(-1);
                }
            }
        }

        /// <summary>
        /// Returns early when there is no customer or no CRM information.
        /// </summary>
        private void ProgressCRMProgram()
        {
            if (_currentCustomer == null)
            {
                return;
            }

            if (_currentCustomer.CRMInformation == null)
            {
                return;
            }

            // Acts only when the appointment trigger equals the check-up reminder template id. It
            // clears the trigger to an empty string, saves the customer with RequestSync and
            // refreshes reminders in the same session.
            if (_currentCustomer.CRMInformation.CRMProgramState != null &&
                _currentCustomer.CRMInformation.CRMProgramState.AppointmentTrigger != null && 
                _currentCustomer.CRMInformation.CRMProgramState.AppointmentTrigger == SystemStrings.IDs_EmailTemplateCheckUpReminder)
            {
                int session = -1;
                try
                {
                    session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                    _currentCustomer.CRMInformation.CRMProgramState.AppointmentTrigger = "";
                    _currentCustomer.UpdateDbEntry(session, Customer.SyncDirective.RequestSync);

                    EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session, _currentCustomer);
                }
                catch (System.Exception ex)
                {
                    // Any exception from the save or the refresh is logged and swallowed, so the
                    // check-up still goes on to Finish.
                    Logger.Error(ex);
                }
                finally
                {
                    if (session != -1)
                    {
                        EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread: sets the initial status over a 0 to 100 range, loads module
        /// states from _lastChecks through a converter that reports to the worker over that range,
        /// then resets the status.
        /// </summary>
        private void LoadDataWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            EvmeVioUI.Instance.PerformStatusInfoChange(this,
                                                         new StateInfoEventArgs(StatusInfoType.All,
                                                                                "Lade Moduldaten", 0, 0,
                                                                                100));
            var callback = new CallbackToBackgroundWorkerConverter(_loadDataWorker, 0, 100);
            EvmeVioApplication.Instance.Modules.LoadModuleStates(_lastChecks, callback,
                                                                   _remarks, _documentHolder);
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));
        }

        private void TempKeyUp(object sender, KeyEventArgs e)
        {
            _checkupControl.ProcessGlobalKeyEvent(e);
        }

        /// <summary>
        /// Setting DialogResult to Abort closes a modal form, so when Finish is called from OnAbort
        /// during the dialog, ShowDialog in RunCheck returns Abort. With ShowClosingQuestion off,
        /// no closing question is shown.
        /// </summary>
        private void Finish(string documentId)
        {
            if (_checkUpForm != null)
            {
                _checkUpForm.ShowClosingQuestion = false;
                _checkUpForm.DialogResult = DialogResult.Abort;
                _checkUpForm.Close();
                _checkUpForm = null;
            }

            if (_currentCustomer != null)
            {
                _currentCustomer.Unlock();
                EvmeVioApplication.Instance.Reminder.RefreshReminderItems(_currentCustomer);
            }

            EvmeVioUI.Instance.CurrentState = EvmeVioUI.GUIState.Main;
            // Pops the action form pushed in StartCheckWithCustomer.
            EvmeVioUI.Instance.SetActionControl(EvmeVioUI.Instance.PopActionForm());
            EvmeVioUI.Instance.SetMenusEnabled(true);
            // Always reports success with the document id, which is null when the dialog was
            // aborted or when Finish comes from OnAbort.
            OnActionFinished(new ActionEventArgs(true, documentId));

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("DoCheckUp finished");
            }
        }

        protected override void OnAbort()
        {
            Finish(null);
        }
    }
}
