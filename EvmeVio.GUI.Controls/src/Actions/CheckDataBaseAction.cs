/*
 * Action that, after a yes/no warning, clears the lock flag on every customer the data layer
 * reports as locked. On Yes it shows an ActionPreparingForm with a localized message and
 * explanation, then runs the unlocking on a BackgroundWorker so the UI thread stays free. In that
 * case the action finishes in the RunWorkerCompleted handler. On any other answer it finishes at
 * once. Database errors are shown to the user from inside the worker and still lead to completion.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Actions
{
    internal class CheckDataBaseAction
        : BaseAction
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(CheckDataBaseAction));
        

        public override string Id
        {
            get { return "CheckDataBase"; }
        }

        public override IAction CreateInstance()
        {
            return new CheckDataBaseAction();
        }

        protected override void OnAbort()
        {
            
        }

        protected override object OnExecute(params object[] parameter)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Starting action CheckDataBase");
            }
                
            DialogResult result =
                        EvmeVioUI.Instance.ShowQuestion(
                            GlobalizationManager.Instance.GetString(
                                "dialogs",
                                DictionaryType.UI,
                                "checkDataBase.warn"));
            // Only an explicit Yes starts the work; No, closing the dialog or any other result
            // ends the action right away.
            if(result == DialogResult.Yes)
            {
                // Starte Worker für die Aufhebung von Sperren
                ActionPreparingForm myControl =
                    new ActionPreparingForm(
                        GlobalizationManager.Instance.GetString(
                            "actions",
                            DictionaryType.UI,
                            "checkDataBase.message"),
                         GlobalizationManager.Instance.GetString(
                            "actions",
                            DictionaryType.UI,
                            "checkDataBase.explain"));
                EvmeVioUI.Instance.SetActionControl(myControl);
                
                // Both handlers are attached before RunWorkerAsync, so the completion handler that
                // ends the action is in place before the work can finish.
                _worker.DoWork += new DoWorkEventHandler(unlockCustomerWorkerDoWork);
                _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                _worker.RunWorkerAsync();

            }
            else
            {
                // Sendung einer Message, um ControlBody wieder herzustellen
                OnActionFinished(new ActionEventArgs());
            }
            return null;
        }

        /// <summary>
        /// Raised once DoWork has returned or thrown, so after a Yes the action is always reported
        /// as finished.
        /// </summary>
        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnActionFinished(new ActionEventArgs());
        }

        #region Worker für Aufhebung von Sperren
        private readonly BackgroundWorker _worker = new BackgroundWorker();

        /// <summary>
        /// Runs on the worker thread. sessionId starts at -1 to mean no session was opened, so the
        /// finally block closes only a session that OpenSession actually returned.
        /// </summary>
        void unlockCustomerWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            int sessionId = -1;
            try
            {
                sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
                foreach (CustomerDB customer in CustomerDB.GetLockedCustomers(sessionId))
                {
                    // Each locked customer is released by setting Lock to 0 and saving it in the
                    // same session.
                    customer.Lock = 0;
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionId, false, customer);
                }
            }
            catch (Exception ex)
            {
                // Datenbank konnte nicht zugegriffen werden
                    EvmeVioUI.Instance.ShowError(
                        GlobalizationManager.Instance.GetString(
                            "errors", DictionaryType.UI, "checkDataBase.dbconnect"),
                        GlobalizationManager.Instance.GetString(
                            "errors", DictionaryType.UI, "checkDataBase.dbconnectExplain"), ex, true);
            }
            finally
            {
                if (sessionId != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
                }
            }
        }
        #endregion
    }
}
