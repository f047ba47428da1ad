/*
 * Runs a check-up for a whole group. StartCheckWithGroup hands the group to the module broker,
 * pushes the current action form and starts CreateGroupCheckData. Its finished handler stores the
 * current and previous check for each customer, builds the module dataset, and then either loads
 * earlier module states on a BackgroundWorker or calls the completion handler directly. RunCheckUp
 * then locks the customers, shows the modal check-up window and handles each customer once it
 * closes, before unlocking them and calling FinishAction. The check dictionaries, _remarks and
 * _documentHolder are shared by the loader and the check-up control, so they must be set before
 * either runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Reminder;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Application.Modules;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Actions
{
    using Group = EvmeVio.Application.DataObjects.Group;
    using Check = EvmeVio.Application.DataObjects.Check;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    /// <summary>
    /// Group variant of the check-up: every customer of the group gets a current and previous check
    /// and is locked in one database session during the dialog.
    /// </summary>
    public class DoGroupCheckUpAction : BaseAction, IAction
    {
        private static readonly ILog Logger =
            LogManager.GetLogger(typeof (DoCheckUpAction));

        /// <summary>
        /// Created anew for each run, and only when previous checks exist; otherwise the completion
        /// handler is called without it.
        /// </summary>
        private BackgroundWorker _loadDataWorker;

        /// <summary>
        /// Comes from CreateGroupCheckData and is turned into the module activation string when the
        /// control is reset.
        /// </summary>
        private ModuleActivationTemplate _template;

        private CheckUpForm _checkUpForm;

        private CheckUpControl _checkUpControl;

        /// <summary>
        /// Built over the current checks and passed both to LoadModuleStates and to the control, so
        /// both work on the same instance.
        /// </summary>
        private Remarks _remarks;

        private IDocumentHolder _documentHolder;

        /// <summary>
        /// First filled from the group, then replaced by the list CreateGroupCheckData returns;
        /// lock and unlock iterate this array, not the dictionary keys.
        /// </summary>
        private Customer[] _currentCustomers;
        private Group _currentGroup;
        /// <summary>
        /// Keyed by customer; after the dialog, these keys, not _currentCustomers, decide which
        /// customers get reminder and program handling.
        /// </summary>
        private Dictionary<Customer, Check> _currentChecks;
        private Dictionary<Customer, Check> _lastChecks;

        #region Properties

        public override string Id
        {
            get { return "DoGroupCheckUp"; }
        }

        #endregion

        #region Methods

        public override IAction CreateInstance()
        {
            return new DoGroupCheckUpAction();
        }

        #region IEvmeVioAction Members

        /// <summary>
        /// Closing with Abort and without the closing question makes ShowDialog in RunCheckUp
        /// return Abort, so that branch and FinishAction do the cleanup; with no open form this
        /// method does nothing.
        /// </summary>
        protected override void OnAbort()
        {
            if (_checkUpForm != null)
            {
                _checkUpForm.ShowClosingQuestion = false;
                _checkUpForm.DialogResult = DialogResult.Abort;
                _checkUpForm.Close();
            }
        }

        protected override object OnExecute(params object[] parameter)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Starting action DoGroupCheckUp");
            }

            // A null or empty array returns before any action form is pushed, so nothing has to be
            // popped.
            if (parameter == null || parameter.Length == 0)
            {
                return null;
            }

            // Expects the group first and the calling control second; a single-element array fails
            // on the second index.
            StartCheckWithGroup((Group)parameter[0], (Control)parameter[1]);

            return null;
        }

        #endregion

        private void StartCheckWithGroup(Group group, Control control)
        {
            _currentGroup = group;

            // Returning before PushActionForm keeps the form stack balanced, because FinishAction
            // is not reached on this path.
            if (_currentGroup == null)
            {
                return;
            }

            // The module broker is told the current group before the group's check data is
            // created.
            ModuleBroker.Instance.CurrentGroup = _currentGroup;
            _currentCustomers = _currentGroup.Customers.ToArray();

            // Popped again in FinishAction on both the cancel path and the completed path.
            EvmeVioUI.Instance.PushActionForm();

            IAction createCheckData =
                EvmeVioApplication.Instance.Actions.GetAction("CreateGroupCheckData");

            if (createCheckData != null)
            {
                createCheckData.ActionFinished += CreateCheckDataActionFinished;
                createCheckData.Execute(_currentGroup, control);
            }
            else
            {
                // Without the data action, Cancel args are passed in, which always send the
                // handler to its FinishAction branch.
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
            // Args of another type, or any result other than Ok, end the action through
            // FinishAction without showing a window.
            var createCheckDataArgs = args as CreateGroupCheckDataEventArgs;
            if (createCheckDataArgs != null &&
                createCheckDataArgs.Result == ActionFormResult.Ok)
            {
                _lastChecks = createCheckDataArgs.LastChecks;
                _currentChecks = createCheckDataArgs.CurrentChecks;
                // The customer list returned by CreateGroupCheckData replaces the group's list
                // read earlier, so locking uses that list.
                _currentCustomers = createCheckDataArgs.Customers;
                _template = createCheckDataArgs.Template;
                _remarks = new Remarks(_currentChecks);

                // A new document holder is created for each run and is shared by the loader and
                // the check-up control.
                _documentHolder = DocumentManager.Instance.CreateDocumentHolder();
                // The dataset must exist before LoadModuleStates fills it, so it is created before
                // the worker starts.
                EvmeVioApplication.Instance.Modules.CreateModuleDataset(_currentChecks, _template);

                // Unlike the single check-up, loading runs whenever the dictionary exists, even if
                // individual entries are null.
                if (_lastChecks != null)
                {
                    _loadDataWorker = new BackgroundWorker
                                          {
                                              WorkerSupportsCancellation = false,
                                              WorkerReportsProgress = true
                                          };
                    _loadDataWorker.DoWork += _loadDataWorker_DoWork;
                    _loadDataWorker.RunWorkerCompleted += _loadDataWorker_RunWorkerCompleted;
                    _loadDataWorker.ProgressChanged += _loadDataWorker_ProgressChanged;
                    EvmeVioUI.Instance.SetActionControl(
                        new ActionPreparingForm("Lade Daten",
                                                "Die Daten der letzten Check-ups werden geladen."));

                    // Clearing the states first keeps values from a previous check-up out of this
                    // group's load.
                    EvmeVioApplication.Instance.Modules.ResetModuleStates();
                    _loadDataWorker.RunWorkerAsync();
                }
                else
                {
                    // Completion args with no result, no error and no cancellation stand in for a
                    // finished load, and run RunCheckUp on the current thread.
                    _loadDataWorker_RunWorkerCompleted(this,
                                                       new RunWorkerCompletedEventArgs(null, null,
                                                                                       false));
                }
            }
            else
            {
                FinishAction();
            }
        }

        /// <summary>
        /// Receives the text and percentage that the callback converter reports through the worker
        /// and forwards them to the status bar.
        /// </summary>
        private void _loadDataWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            EvmeVioUI.Instance.PerformStatusInfoChange(this,
                                                         new StateInfoEventArgs(
                                                             StatusInfoType.TextAndProgressValue,
                                                             e.UserState.ToString(), e.ProgressPercentage));
        }

        /// <summary>
        /// Runs on the worker thread; the converter maps LoadModuleStates progress onto 0 to 100,
        /// and the status is reset once loading returns.
        /// </summary>
        private void _loadDataWorker_DoWork(object sender, DoWorkEventArgs e)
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

        /// <summary>
        /// The completion args are not read, so RunCheckUp follows every load, including one whose
        /// DoWork threw.
        /// </summary>
        private void _loadDataWorker_RunWorkerCompleted(object sender,
                                                        RunWorkerCompletedEventArgs e)
        {
            RunCheckUp();
        }

        private void RunCheckUp()
        {
            // The waiting form fills the action area while the modal window is open.
            var waitingForm = new ActionWaitingForm("Gruppencheck", "Ein Gruppencheck wird durchgeführt.");

            EvmeVioUI.Instance.SetActionControl(waitingForm);

            _checkUpForm = new CheckUpForm
                               {
                                   Size = new System.Drawing.Size(1024, 768),
                                   KeyPreview = true,
                                   StartPosition = FormStartPosition.CenterScreen
                               };
            _checkUpForm.KeyUp += temp_KeyUp;
            // The window is placed at the top-left of the screen that holds the mouse cursor.
            Screen screen = Screen.FromPoint(Cursor.Position);
            _checkUpForm.Location = screen.Bounds.Location;

            _checkUpControl = new CheckUpControl { Dock = DockStyle.Fill, Customers = _currentCustomers, Remarks = _remarks };
            _checkUpControl.SetCheckData(_currentChecks, _lastChecks, _documentHolder);
            _checkUpForm.CheckControl = _checkUpControl;
            // Activates only the modules named by the template before the window is shown.
            _checkUpControl.Reset(_template.ToModuleActivationString());

            EvmeVioUI.Instance.CurrentState = EvmeVioUI.GUIState.Check;
            // Customers are locked before ShowDialog blocks and stay locked until UnlockCustomers
            // runs after the dialog.
            LockCustomers();
            // Abort means the window was closed without completing; each customer is handled
            // separately and an empty check is deleted only for that customer.
            if (_checkUpForm.ShowDialog() == DialogResult.Abort)
            {
                foreach (Customer customer in _currentChecks.Keys)
                {
                    Check currentCheck = _currentChecks[customer];
                    if (currentCheck.IsEmpty)
                    {
                        // -1 marks that no session was opened yet.
                        int session = -1;
                        try
                        {
                            session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                            currentCheck.DeleteFromDb(session);
                            customer.UpdateDbEntry(session, Customer.SyncDirective.RequestSync);
                        }
                        catch (Exception ex)
                        {
                            // A failure for one customer is logged and the loop continues with the
                            // next one.
                            Logger.Error(ex);
                        }
                        finally
                        {
                            EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                        }
                    }
                    else
                    {
                        // A customer with recorded results gets the reminder questions and the
                        // program step, as on the completed path.
                        CheckAndFinishExistingCheckupReminderItems(customer);
                        ProgressCRMProgram(customer);
                    }
                }
            }
            else
            {
                // Any result other than Abort counts as completed for every customer, whether or
                // not their check is empty.
                foreach (Customer customer in _currentChecks.Keys)
                {
                    CheckAndFinishExistingCheckupReminderItems(customer);
                    ProgressCRMProgram(customer);
                }
            }

            // Customers are unlocked and their reminders refreshed after all per-customer
            // handling.
            UnlockCustomers();
            _checkUpForm = null;

            FinishAction();
        }

        private void CheckAndFinishExistingCheckupReminderItems(Customer customer)
        {
            // Only cached items whose type name is "checkup" are offered, one Yes/No question
            // each; Yes finishes the item with -1.
            IEnumerable<IJournaledReminderItem> checkupReminderItems =
                EvmeVioApplication.Instance.Reminder.GetCachedReminderItems(customer).Where(jri => jri.ItemTypeName == "checkup");
            foreach (IJournaledReminderItem journaledReminderItem in checkupReminderItems)
            {
                string question =
                    string.Format(Localization.Application.Calendar_TaskFinishedQuestion,
                                  journaledReminderItem.ItemName, customer.GivenName,
                                  customer.Name);
                if (EvmeVioUI.Instance.ShowQuestion(question) == DialogResult.Yes)
                {
                    journaledReminderItem.SetItemFinished(-1);
                }
            }
        }

        /// <summary>
        /// Every customer of the group passes through here once after the dialog, on either branch
        /// of RunCheckUp.
        /// </summary>
        private void ProgressCRMProgram(Customer customer)
        {
            // Advances the customer's program only when its appointment trigger equals the
            // check-up reminder template; the trigger is cleared, saved to the central database
            // and reminders are refreshed in the same session.
            if (customer.CRMInformation.CRMProgramState.AppointmentTrigger == SystemStrings.IDs_EmailTemplateCheckUpReminder)
            {
                int session = -1;
                try
                {
                    session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                    // Clearing the trigger to an empty string stops the check-up reminder from
                    // matching on a later run.
                    customer.CRMInformation.CRMProgramState.AppointmentTrigger = "";
                    customer.UpdateDbEntry(session, Customer.SyncDirective.RequestSync);

                    // Reminders are refreshed in the same session, after the cleared trigger has
                    // been written.
                    EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session, customer);
                }
                catch (Exception ex)
                {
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

        private void temp_KeyUp(object sender, KeyEventArgs e)
        {
            _checkUpControl.ProcessGlobalKeyEvent(e);
        }

        /// <summary>
        /// Locks all customers in one session; an exception is logged, leaving the remaining
        /// customers unlocked.
        /// </summary>
        private void LockCustomers()
        {
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                foreach (Customer customer in _currentCustomers)
                {
                    // If one Lock throws, the loop stops there and the customers after it stay
                    // unlocked; the dialog still opens.
                    customer.Lock(session);
                }
            }
            catch (Exception ex)
            {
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

        private void UnlockCustomers()
        {
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                foreach (Customer customer in _currentCustomers)
                {
                    // Unlock and reminder refresh share one session; an exception ends the loop,
                    // so later customers stay locked.
                    customer.Unlock(session);
                    EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session, customer);
                }
            }
            catch (Exception ex)
            {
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

        /// <summary>
        /// Pops the action form pushed in StartCheckWithGroup and raises ActionFinished without a
        /// document id.
        /// </summary>
        private void FinishAction()
        {
            // Shared by the cancel path and the completed path; it restores the main state and
            // raises ActionFinished with default args.
            EvmeVioUI.Instance.CurrentState = EvmeVioUI.GUIState.Main;
            EvmeVioUI.Instance.PopActionForm();
            OnActionFinished(new ActionEventArgs());

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("DoGroupCheckUp finished");
            }
        }
        #endregion
    }
}
