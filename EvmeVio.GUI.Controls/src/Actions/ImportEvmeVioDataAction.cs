/*
 * Imports the check data of one customer on a BackgroundWorker. OnExecute checks its two
 * arguments, stores them in fields, shows a busy form and starts the worker. The worker opens a
 * database session and reloads the customer by internal id. For each checkdata node of the XML it
 * creates a check, links it to the customer, hands its modules node to the module importer and
 * runs the ImportEvmeVioWorkout action. Progress reaches the status bar through ProgressChanged.
 * RunWorkerCompleted reports the success flag and the reloaded customer through
 * CustomerEvmeVioImportActionEventArgs.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;

using log4net;

using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Application.Interfaces.EvmeVioImport;

namespace EvmeVio.GUI.Controls.Actions
{
    using Check = EvmeVio.Application.DataObjects.Check;
    using Customer = EvmeVio.Application.DataObjects.Customer;

    /// <summary>
    /// Imports the check data of one customer from an XML document on a background worker and
    /// reports the outcome through CustomerEvmeVioImportActionEventArgs.
    /// </summary>
    public class ImportEvmeVioDataAction : BaseAction
    {
        /// <summary>
        /// Customer passed to OnExecute; its name feeds the busy text and its internal id lets the
        /// worker reload its own copy.
        /// </summary>
        private Customer _customer;
        /// <summary>
        /// Source XML, searched by ImportChecks for /evmevio/checkdata nodes.
        /// </summary>
        private XmlDocument _doc;

        /// <summary>
        /// Created anew on each OnExecute; progress callbacks are built around it.
        /// </summary>
        private BackgroundWorker _importWorker = null;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ImportEvmeVioDataAction));
        private Check _newestCheck;

        #region IAction Member

        public override string Id
        {
            get { return "ImportEvmeVioData"; }
        }

        public override IAction CreateInstance()
        {
            return new ImportEvmeVioDataAction();
        }

        /// <summary>
        /// Expects exactly two arguments, the customer and the XmlDocument; any other count or type
        /// returns null without starting a worker and without raising ActionFinished.
        /// </summary>
        protected override object OnExecute(params object[] parameter)
        {
            if (parameter.Length != 2)
                return null;

            if ((_customer = parameter[0] as Customer) == null)
                return null;

            if ((_doc = parameter[1] as XmlDocument) == null)
                return null;

            // Progress is reported but cancellation is not supported, so the worker ends only by
            // completing or throwing.
            _importWorker = new BackgroundWorker();
            _importWorker.WorkerReportsProgress = true;
            _importWorker.WorkerSupportsCancellation = false;

            _importWorker.DoWork += new DoWorkEventHandler(_importWorker_DoWork);
            _importWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_importWorker_RunWorkerCompleted);
            _importWorker.ProgressChanged += new ProgressChangedEventHandler(_importWorker_ProgressChanged);

            ActionPreparingForm form = new ActionPreparingForm("Importiere Daten", "Die Daten für " + _customer.GivenName + " " + _customer.Name + " werden importiert...");
            EvmeVioUI.Instance.SetActionControl(form);

            // RunWorkerAsync returns at once, so the outcome reaches listeners later through
            // ActionFinished and this method returns null on every path.
            _importWorker.RunWorkerAsync();

            return null;
        }

        void _importWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ToString is called on UserState, so every progress report must carry a non-null
            // state.
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, e.UserState.ToString(), e.ProgressPercentage));
        }

        void _importWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A thrown error takes the first branch and reports no customer; on success Result may
            // still be null when no customer with that id was found.
            if (e.Cancelled || (e.Error != null))
                Finish(false);
            else
                Finish(true, e.Result as Customer);
        }

        void _importWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // -1 means no session is open, so the finally block closes only a session that
            // OpenSession returned.
            Int32 session = -1;

            try
            {
                EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.All, "Importiere Moduldaten", 0, 0, 100));
                // Passed to ImportChecks, which replaces it with a new callback for every check
                // node.
                CallbackToBackgroundWorkerConverter callback = new CallbackToBackgroundWorkerConverter(_importWorker, 0, 100);

                session = EvmeVioApplication.Instance.Datalayer.OpenSession();

                // The import works on a copy loaded in this session; if none is found no checks
                // are imported and Result is null.
                Customer customer = Customer.GetCustomerById(session, _customer.Internal.InternalId);
                if (customer != null)
                {
                    customer.LoadThumbnail(session);
                    ImportChecks(callback, session, customer);
                }

                EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));

                e.Result = customer;
            }
            catch (Exception ex)
            {
                // The error is shown and logged, then rethrown so RunWorkerCompleted sees e.Error
                // and reports failure.
                e.Cancel = true;
                MessageBox.Show(ex.ToString());

                _logger.Error(ex);

                throw ex;
            }
            finally
            {
                // Runs on both success and failure, closing the session opened above.
                if (session != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);

            }
        }

        protected override void OnAbort()
        {
        }

        #endregion

        /// <summary>
        /// Handles the checkdata nodes in document order; a node that fails is logged as a warning
        /// and the loop goes on, and an XML without such nodes imports nothing.
        /// </summary>
        private void ImportChecks(IEvmeVioProgressCallback callback, Int32 session, Customer customer)
        {
            XmlNodeList checks = _doc.SelectNodes("/evmevio/checkdata");
            foreach (XmlNode checkdata in checks)
            {
                // Status bar and callback are reset per node, so progress restarts at 0 for each
                // check.
                EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.All, "Importiere Moduldaten", 0, 0, 100));
                callback = new CallbackToBackgroundWorkerConverter(_importWorker, 0, 100);

                if (!ImportCheck(callback, session, checkdata, customer))
                    _logger.Warn("Check not imported, view error log");
            }
        }

        /// <summary>
        /// Returns false when CreateCheck gives null or any step throws; true only after every step
        /// ran.
        /// </summary>
        private Boolean ImportCheck(IEvmeVioProgressCallback callback, Int32 session, XmlNode checkdata, Customer customer)
        {
            Check check = ImportTools.CreateCheck(checkdata, customer);

            if (check != null)
            {
                try
                {
                    // The check gets a fresh id before its database entry is created.
                    check.Internal.CheckID = ApplicationHelperTools.CreateId();
                    check.CreateDbEntry(session);

                    // Links the check to this one customer, then marks it finished and not empty.
                    check.CreateCustomerList(session, new Customer[] { customer });

                    check.SetFinished(session);
                    check.SetNotEmpty(session);

                    // The check's modules child goes to the module importer tagged
                    // OldEvmeVioImport; SelectSingleNode yields null when that child is missing.
                    EvmeVioApplication.Instance.Modules.ImportDataFromXml(callback, session, "OldEvmeVioImport", customer, check, checkdata.SelectSingleNode("modules"));

                    // Written back without a sync request after the modules imported their data.
                    customer.UpdateDbEntry(session, Customer.SyncDirective.NoSyncNeeded);

                    // Workout data is imported by a separate action looked up by id and skipped if
                    // none is registered; its arguments are positional: callback, customer, check,
                    // checkdata node, session.
                    IAction importCalendar = EvmeVioApplication.Instance.Actions.GetAction("ImportEvmeVioWorkout");
                    if (importCalendar != null)
                        importCalendar.Execute(new Object[] { callback, customer, check, checkdata, session });
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    MessageBox.Show(ex.ToString());
                    return false;
                }
                return true;
            }

            // Reached only when CreateCheck returned null.
            return false;
        }

        private void Finish(Boolean success)
        {
            Finish(success, null);
        }

        /// <summary>
        /// Both overloads end here; the customer is null for failure.
        /// </summary>
        private void Finish(Boolean success, Customer customer)
        {
            this.OnActionFinished(new CustomerEvmeVioImportActionEventArgs(success, customer));
        }
    }
}
