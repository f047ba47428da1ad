/*
 * Watches an inbox folder for .tdx message files and turns each one into changes to customer
 * records in the CRM database, deleting the file afterwards. Start first works through the files
 * already waiting on a one-off background worker; only when that pass completes is a
 * FileSystemWatcher created, whose events queue each new file with a timestamp for a single static
 * queue worker. Both paths end in ThedexDatatypeDispatcher, which runs under a lock and maps the
 * message type to a configured action: process, ask first, or ignore. Processing finds the
 * matching customer through identification tokens and then by name and birthday, then creates,
 * updates or deletes it, records check-ins and check-outs, contract dates or a photo, and brings
 * its tokens up to date. Both workers share a static database session id, which is opened at the
 * start of a pass and closed in its finally block, and every write helper uses it.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Tools.Imaging;
using log4net;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.Application.Interfaces.Thedex
{
    public class ThedexObserver : IReminderProvider
    {
        #region declarations
        

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ThedexObserver));

        /// <summary>
        /// Static store, shared by every instance of the observer.
        /// </summary>
        private static ThedexMessageStore _messageStore = new ThedexMessageStore();

        /// <summary>
        /// Files reported by the watcher, each with the time it was queued; the watcher callback
        /// and the queue worker both touch it, always under a lock on the queue itself.
        /// </summary>
        private static readonly Queue<QueuedThedexMessage> ThedexQueue = new Queue<QueuedThedexMessage>();
        /// <summary>
        /// A single static worker, so at most one queue pass runs at a time; the watcher callback
        /// and QueueWorkCompleted start it only when it is not busy.
        /// </summary>
        private static readonly BackgroundWorker ProcessThedexQueueWorker = new BackgroundWorker();

        /// <summary>
        /// Lock taken by ThedexDatatypeDispatcher so that files from the startup pass and from the
        /// queue are handled one at a time.
        /// </summary>
        private static readonly object _threadCounterLockObject = new object();
        /// <summary>
        /// Session used by every database write in this class; -1 means no session is open, and
        /// each worker pass opens one on entry and closes it and resets it to -1 in finally.
        /// </summary>
        private static int _sessionID = -1;
        private static int _threadCounter;

        /// <summary>
        /// Worker for the startup pass over files already waiting in the inbox; ProcessWaitingFiles
        /// creates a new one each time it is called.
        /// </summary>
        private BackgroundWorker _processWaitingFilesWorker;
        /// <summary>
        /// Stays null until the startup pass completes, so files arriving during that pass are
        /// picked up by the pass's own re-listing loop rather than by the watcher.
        /// </summary>
        private FileSystemWatcher _watcher;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ThedexObserver"/> class.
        /// </summary>
        /// <param name="app">The app.</param>
        public ThedexObserver(EvmeVioApplication app)
        {
            // Registers this instance with the application's reminder system through the
            // IReminderProvider interface.
            app.Reminder.RegisterReminderProvider(this);

            // The static queue worker gets its handlers here, at construction, so an observer has
            // to be constructed before any watcher event can start the queue.
            ProcessThedexQueueWorker.DoWork += ProcessQueueDoWork;
            ProcessThedexQueueWorker.RunWorkerCompleted += QueueWorkCompleted;
        }

        #region FS Watcher

        /// <summary>
        /// Starts file serice-watcher service.
        /// </summary>
        public void Start()
        {
            // When the interface is inactive nothing starts: no message is shown, no files are
            // processed and no watcher is created.
            if (!ThedexInterface.IsActive) return;

            // The message box is modal, so the rest of Start waits until the user dismisses it.
            MessageBox.Show(Localization.Application.ThedexOberserver_TDIDeprecatedMessage, Localization.Application.ThedexOberserver_TDIDeprecatedHeadline);

            // A watcher left from an earlier Start is switched off and released before the new
            // startup pass runs; the new watcher is created only in ProcessWaitingFilesCompleted.
            if (_watcher != null)
            {
                _watcher.EnableRaisingEvents = false;
                _watcher.Dispose();
                _watcher = null;
            }

            // Processing files if watcher is deactivated
            try
            {
                // Runs asynchronously and returns at once; any exception caught here comes from
                // resolving the inbox path, not from processing the files.
                ProcessWaitingFiles(ThedexInterface.GetEvmeVioInbox());
            }
            catch (Exception ex)
            {
                Logger.Error("Could not assign Thedex.ini: " + ex.Message);
            }
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            // Only the watcher and the startup worker are released; the static queue worker is
            // left as it is and finishes whatever it has queued.
            if (_watcher != null)
            {
                _watcher.EnableRaisingEvents = false;
                _watcher.Dispose();

                if (_processWaitingFilesWorker != null)
                {
                    // Handlers are detached before disposal so that a later completion event from
                    // this worker does not create a new watcher after Stop.
                    _processWaitingFilesWorker.DoWork -= ProcessWaitingFilesDoWork;
                    _processWaitingFilesWorker.RunWorkerCompleted -= ProcessWaitingFilesCompleted;
                    _processWaitingFilesWorker.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// Starts the startup pass on a fresh worker with the inbox path as its argument; the
        /// completion handler then starts the watcher.
        /// </summary>
        private void ProcessWaitingFiles(string path)
        {
            // Replaces any earlier worker reference; Stop only releases the worker held here.
            _processWaitingFilesWorker = new BackgroundWorker();
            _processWaitingFilesWorker.DoWork += ProcessWaitingFilesDoWork;
            _processWaitingFilesWorker.RunWorkerCompleted += ProcessWaitingFilesCompleted;

            _processWaitingFilesWorker.RunWorkerAsync(path);
        }

        /// <summary>
        /// Processes the waiting files.
        /// </summary>
        /// <param name="sender">The background worker.</param>
        /// <param name="doWorkEventArgs">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        private void ProcessWaitingFilesDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            try
            {
                // Opens the shared session only if no other pass already holds one; the finally
                // block closes it again in either case.
                if (_sessionID == -1)
                    _sessionID = EvmeVioApplication.Instance.Datalayer.OpenSession();

                var path = doWorkEventArgs.Argument as string;
                // A missing or null path skips the whole pass, but the completion handler still
                // runs and reports the failure in the status bar.
                if (path != null && Directory.Exists(path))
                {
                    // Lists the inbox again after every pass, because files can arrive during a
                    // pass. Each file is dispatched at most once, so a file that cannot be
                    // deleted does not keep the loop running.
                    var attempted = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    // Example: the inbox holds a.tdx and b.tdx, and c.tdx arrives while they are
                    // handled; the second listing still finds an unattempted file, so the loop
                    // runs again, dispatches only c.tdx and then stops once every listed file is
                    // in the set.
                    while (Directory.GetFiles(path, "*.tdx").Any(f => !attempted.Contains(f)) &&
                           !_processWaitingFilesWorker.CancellationPending)
                    {
                        // The folder is listed again inside the loop, so files added since the
                        // loop condition was checked are picked up in this same pass.
                        foreach (var filename in Directory.GetFiles(path, "*.tdx"))
                        {
                            // HashSet.Add returns false for a path that has already been
                            // dispatched, which skips it.
                            if (!attempted.Add(filename)) continue;
                            // Files are dispatched as if the watcher had reported them as created,
                            // which is the only change type the dispatcher acts on.
                            ThedexDatatypeDispatcher(WatcherChangeTypes.Created, filename);
                        }
                    }
                }
            }
            finally
            {
                // Closes the session on success and after any exception, and resets the id so the
                // next pass opens a fresh one.
                if (_sessionID != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(_sessionID);
                    _sessionID = -1;
                }
            }
        }

        /// <summary>
        /// Processes the waiting files completed.
        /// </summary>
        /// <param name="sender">The background worker.</param>
        /// <param name="eventArgs">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void ProcessWaitingFilesCompleted(object sender, RunWorkerCompletedEventArgs eventArgs)
        {
            // Runs on completion of the startup pass, whatever its outcome, so the watcher starts
            // only after the waiting files have been handled.
            var path = ThedexInterface.GetEvmeVioInbox();
            if (Directory.Exists(path))
            {
                // Only created .tdx files raise events; renamed or changed files are not reported.
                _watcher = new FileSystemWatcher(path, "*.tdx");
                _watcher.Created += WatcherFileCreatedHandler;
                _watcher.EnableRaisingEvents = true;
                EvmeVioApplication.Instance.SetStatusBarText(GlobalizationManager.Instance.GetString("controls",
                                             DictionaryType.UI,
                                             "Configuration.Thedex.ThedexObserver.StatusBar.StartWatcher"));
            }
            else
            {
                EvmeVioApplication.Instance.SetStatusBarText(GlobalizationManager.Instance.GetString("controls",
                                             DictionaryType.UI,
                                             "Configuration.Thedex.ThedexObserver.StatusBar.StartWatcherFail"));
                // Logged only when debug logging is enabled, even though the entry is written at
                // error level.
                if (Logger.IsDebugEnabled) Logger.Error("Thedex filesystem watcher: The assigned directory does not exist!");
            }

            try
            {
                // The sender is the startup worker; it is cancelled and disposed here, and any
                // exception from this cleanup is swallowed.
                if (sender != null)
                {
                    ((BackgroundWorker)sender).CancelAsync();
                    ((BackgroundWorker)sender).Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles the <see cref="WatcherFileCreatedHandler" /> event.
        /// </summary>
        /// <param name="sender">The WatcherFile.</param>
        /// <param name="e">The <see cref="System.IO.FileSystemEventArgs"/> instance containing the event data.</param>
        private static void WatcherFileCreatedHandler(object sender, FileSystemEventArgs e)
        {
            // FileSystemWatcher calls this on a thread-pool thread; the file is not opened here,
            // only queued with the current time so the worker can wait for it to settle.
            if(e.ChangeType==WatcherChangeTypes.Created)
            {
                // Enqueuing and the busy check happen under one lock, the same one
                // QueueWorkCompleted takes, so a file enqueued while the worker is finishing is
                // picked up by one of the two.
                lock (ThedexQueue)
                {
                    ThedexQueue.Enqueue(new QueuedThedexMessage(e.FullPath, DateTime.Now));

                    // If the worker is already running, its loop or QueueWorkCompleted handles the
                    // new entry.
                    if (!ProcessThedexQueueWorker.IsBusy)
                    {
                        ProcessThedexQueueWorker.RunWorkerAsync();
                    }
                }
            }
        }


        /// <summary>
        /// Queues the work completed.
        /// </summary>
        /// <param name="sender">The worker.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private static void QueueWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Covers a file that was enqueued after the worker's loop saw an empty queue but
            // before the worker stopped being busy; without this restart such a file would wait
            // until the next watcher event.
            lock (ThedexQueue)
            {
                if (ThedexQueue.Count > 0 && !ProcessThedexQueueWorker.IsBusy)
                    ProcessThedexQueueWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Processes the queue do work.
        /// </summary>
        /// <param name="sender">The worker.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        private static void ProcessQueueDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Opens the shared session only if no pass currently holds one; finally closes it
                // at the end of this pass.
                if (_sessionID == -1) _sessionID = EvmeVioApplication.Instance.Datalayer.OpenSession();
                // The count is read without the lock only as a loop hint; it is read again under
                // the lock before anything is dequeued.
                while (ThedexQueue.Count > 0)
                {
                    QueuedThedexMessage topMessage;
                    lock (ThedexQueue)
                    {
                        if (ThedexQueue.Count == 0) break;
                        topMessage = ThedexQueue.Dequeue();
                    }

                    // Waits until the entry is at least ThedexOpenFileDelay milliseconds old,
                    // polling every 100 ms. Example: with a delay of 2000 and an entry queued 300
                    // ms ago, the loop sleeps about 17 times before the file is dispatched.
                    while (topMessage.Age.TotalMilliseconds < ThedexInterface.Configuration.ThedexOpenFileDelay)
                    {
                        // A pending cancellation leaves the loop; the entry already dequeued is
                        // dropped from the queue, but its file stays in the inbox.
                        if (ProcessThedexQueueWorker.CancellationPending)
                            return;
                        Thread.Sleep(100);
                    }

                    // Entries are dispatched in the order they arrived; the dispatcher skips any
                    // file that no longer exists.
                    ThedexDatatypeDispatcher(WatcherChangeTypes.Created, topMessage.Filename);
                }

                return;
            }
            catch (Exception ex)
            {
                // An exception ends this pass; entries still queued stay there for
                // QueueWorkCompleted to start another pass.
                Logger.Error("Thedex: Queue-processing aborted due to the following error:" + ex);
            }
            finally
            {
                // Runs after normal completion, cancellation and errors alike, so the session
                // never outlives the pass.
                if (_sessionID != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(_sessionID);
                    _sessionID = -1;
                }
            }
        }

        /// <summary>
        /// Sorts the appropriate THEDEX data into datatypes.
        /// </summary>
        /// <param name="watcherChangeType">The watcher change type.</param>
        /// <param name="path">The path.</param>
        private static void ThedexDatatypeDispatcher(WatcherChangeTypes watcherChangeType, string path)
        {
            // Serializes all dispatching, so the startup pass and the queue worker never process
            // two files at the same time.
            lock (_threadCounterLockObject)
            {
                var file = new FileInfo(path);

                // Only existing files reported as created are handled; anything else returns
                // without touching the file.
                if (file.Exists && watcherChangeType == WatcherChangeTypes.Created)
                {
                    var thedexMessage = new ThedexMessage(path);

                    // Messages rejected by MessageMayBeProcessed are never processed, but the file
                    // is still deleted further down.
                    if (ThedexInterface.MessageMayBeProcessed(thedexMessage))
                    {
                        ThedexConfiguration.ThedexCustomerActions action;

                        // Each known message type reads its own configured action; any other type
                        // falls back to IgnoreMessage.
                        switch (thedexMessage.MessageType)
                        {
                            case ThedexMessage.MessageTypes.ClientNew:
                                action = ThedexInterface.Configuration.ClientNewAction;
                                break;
                            case ThedexMessage.MessageTypes.ClientChange:
                                action = ThedexInterface.Configuration.ClientChangeAction;
                                break;
                            case ThedexMessage.MessageTypes.ClientInfo:
                                action = ThedexInterface.Configuration.ClientInfoAction;
                                break;
                            case ThedexMessage.MessageTypes.ClientDelete:
                                action = ThedexInterface.Configuration.ClientDeleteAction;
                                break;
                            case ThedexMessage.MessageTypes.ClientReport:
                                action = ThedexInterface.Configuration.ClientReportAction;
                                break;
                            case ThedexMessage.MessageTypes.ClientCheckInOut:
                                action = ThedexInterface.Configuration.ClientCheckInOutAction;
                                break;
                            default:
                                action = ThedexConfiguration.ThedexCustomerActions.IgnoreMessage;
                                break;
                        }

                        // Errors from processing are logged. Either way
                        // the file is deleted in finally, so a failed message is not retried.
                        try
                        {
                            // Automatic processing applies the message at once, ask-before shows a
                            // modal question first, and ignore only writes to the status bar.
                            switch (action)
                            {
                                case ThedexConfiguration.ThedexCustomerActions.AutomaticProcessing:
                                    ProcessThedexMessage(thedexMessage);
                                    break;
                                case ThedexConfiguration.ThedexCustomerActions.AskBeforeProcessing:
                                    StoreThedexMessage(thedexMessage);
                                    break;
                                case ThedexConfiguration.ThedexCustomerActions.IgnoreMessage:
                                    IgnoreThedexMessage(thedexMessage);
                                    break;
                            }
                        }
                        catch (Exception exception)
                        {
                            Logger.Error("The Thedex message could not be processed:\r\n" + thedexMessage + "\r\n" + exception);
                        }
                        finally
                        {
                            try
                            {
                                file.Delete();
                            }
                            catch
                            {
                                Logger.Error("Thedex Interface: Delete file failed on " + file);
                            }
                        }
                    }
                    // Runs whether or not the message was allowed, so a file rejected by
                    // MessageMayBeProcessed is removed from the inbox as well; a failed delete is
                    // logged only when debug logging is on.
                    try
                    {
                        file.Delete();
                    }
                    catch
                    {
                        if (Logger.IsDebugEnabled) Logger.Error("Thedex Interface: Delete file failed on " + file);
                    }
                }
            }
        }

        /// <summary>
        /// Processes the thedex message.
        /// </summary>
        /// <param name="newThedexMessage">The new thedex message.</param>
        private static void ProcessThedexMessage(ThedexMessage newThedexMessage)
        {
            // Every type except ClientDelete and ClientReport also checks for an attached
            // ReportData section, and ClientReport and ClientCheckInOut also check for a
            // ContractData section, so one file can update several aspects of a customer in
            // sequence.
            switch (newThedexMessage.MessageType)
            {
                case ThedexMessage.MessageTypes.ClientDelete:
                    DeleteClient(newThedexMessage);
                    break;
                case ThedexMessage.MessageTypes.ClientChange:
                    // For a change message the new values are taken from the message's
                    // ClientNewData, while ClientData is used to find the customer.
                    UpdateCustomer(newThedexMessage,true); // designated as Update
                    CheckAndHandleAdditionalReportData(newThedexMessage);
                    break;
                case ThedexMessage.MessageTypes.ClientInfo:
                    UpdateCustomer(newThedexMessage,false);
                    CheckAndHandleAdditionalReportData(newThedexMessage);
                    break;
                case ThedexMessage.MessageTypes.ClientNew:
                    CreateNewCustomerFromThedexMessage(newThedexMessage);
                    CheckAndHandleAdditionalReportData(newThedexMessage);
                    break;
                case ThedexMessage.MessageTypes.ClientReport:
                    ProcessClientReport(newThedexMessage);
                    CheckAndHandleAdditionalContractData(newThedexMessage);
                    break;
                case ThedexMessage.MessageTypes.ClientCheckInOut:
                    HandleCheckInOutMessage(newThedexMessage);
                    CheckAndHandleAdditionalReportData(newThedexMessage);
                    CheckAndHandleAdditionalContractData(newThedexMessage);
                    break;
                default:
                    IgnoreThedexMessage(newThedexMessage);
                    break;
            }
        }

        /// <summary>
        /// Handles a report embedded in another message type only when the ReportData section holds
        /// at least one entry; an empty or absent section does nothing.
        /// </summary>
        private static void CheckAndHandleAdditionalReportData(ThedexMessage newThedexMessage)
        {
            if(newThedexMessage.SectionEntries("ReportData").Length > 0)
            {
                ProcessClientReport(newThedexMessage);
            }
        }

        /// <summary>
        /// Applies contract dates only when the ContractData section holds at least one entry.
        /// </summary>
        private static void CheckAndHandleAdditionalContractData(ThedexMessage newThedexMessage)
        {
            if(newThedexMessage.SectionEntries("ContractData").Length > 0)
            {
                ProcessContractData(newThedexMessage);
            }
        }

        /// <summary>
        /// Handles the check in out message.
        /// Triggers the Check in/out-System
        /// </summary>
        /// <param name="newThedexMessage">The new thedex message.</param>
        private static void HandleCheckInOutMessage(ThedexMessage newThedexMessage)
        {
            var thedexCustomer = new ThedexCustomer(newThedexMessage);

            // A message without check-in or check-out data is skipped without any log entry.
            if (thedexCustomer.CheckInOutData != null)
            {
                try
                {
                    // Find Customer and verify identity
                    Customer evmeVioCustomer = GetEvmeVioCustomer(thedexCustomer);
                    // Nothing is recorded unless the found customer passes the identity check; a
                    // null result from the lookup is passed to IdentityCheck as it is.
                    if (thedexCustomer.IdentityCheck(evmeVioCustomer))
                    {
                        // Any event value other than IN or OUT records nothing.
                        switch (thedexCustomer.CheckInOutData.Event)
                        {
                            case ThedexCustomer.ThedexCheckInEventType.IN:
                                CheckInCustomer(thedexCustomer);
                                break;
                            case ThedexCustomer.ThedexCheckInEventType.OUT:
                                CheckOutCustomer(thedexCustomer);
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Error processing Thedex Message for " +
                                    thedexCustomer.ClientData.CFirstName + ", " +
                                    thedexCustomer.ClientData.CLastName + ":" + ex);
                }
            }
        }

        private static void CheckOutCustomer(ThedexCustomer thedexCustomer)
        {
            // Looks the customer up and checks identity again, independently of the caller's
            // check.
            var customer = GetEvmeVioCustomer(thedexCustomer);

            if (thedexCustomer.IdentityCheck(customer))
            {
                DateTime checkOutDate;
                // Combines the message's check-out date and time; if ThedexTime cannot build a
                // date, the current time is used.
                if (!ThedexCustomer.ThedexTime(thedexCustomer.CheckInOutData.CheckOutDate,
                    thedexCustomer.CheckInOutData.CheckOutTime, out checkOutDate))
                    checkOutDate = DateTime.Now;

                EvmeVioApplication.Instance.CRM.CheckIn.SaveCheckInOutForCustomer(customer,
                    CheckInOutType.CheckOut, checkOutDate);
            }
        }

        private static void CheckInCustomer(ThedexCustomer thedexCustomer)
        {
            var customer = GetEvmeVioCustomer(thedexCustomer);

            if (thedexCustomer.IdentityCheck(customer))
            {
                DateTime checkInDate;
                // Combines the message's check-in date and time; if ThedexTime cannot build a
                // date, the current time is used.
                if(!ThedexCustomer.ThedexTime(thedexCustomer.CheckInOutData.CheckInDate,
                    thedexCustomer.CheckInOutData.CheckInTime, out checkInDate))
                    checkInDate = DateTime.Now;

                EvmeVioApplication.Instance.CRM.CheckIn.SaveCheckInOutForCustomer(customer,
                    CheckInOutType.CheckIn, checkInDate);
            }
        }

        private static void ProcessContractData(ThedexMessage newThedexMessage)
        {
            // Builds the customer view from the message; errors in the lookup or the save are
            // logged with the client's name, and the method returns.
            var thedexCustomer = new ThedexCustomer(newThedexMessage);
            try
            {
                Customer evmeVioCustomer = GetEvmeVioCustomer(thedexCustomer);
                if (thedexCustomer.IdentityCheck(evmeVioCustomer))
                {
                    bool conversionSuccessful; // dummy

                    // Contract start and end dates are assigned whatever the parse result, so the
                    // value DateTimeFromThedexString returns for an unparseable string is written
                    // too.
                    evmeVioCustomer.CRMInformation.SetValidFrom =
                        ThedexCustomer.DateTimeFromThedexString(thedexCustomer.ContractData.BeginDate, out conversionSuccessful);
                    evmeVioCustomer.CRMInformation.SetValidTill =
                        ThedexCustomer.DateTimeFromThedexString(thedexCustomer.ContractData.EndDate, out conversionSuccessful);

                    bool suspendedFromParsed;
                    // Both suspension dates are always written from the message and their parse
                    // results are kept.
                    evmeVioCustomer.CRMInformation.SuspendedFrom =
                        ThedexCustomer.DateTimeFromThedexString(thedexCustomer.ContractData.SuspendBeginDate, out suspendedFromParsed);
                    bool suspendedTillParsed;
                    evmeVioCustomer.CRMInformation.SuspendedUntil =
                        ThedexCustomer.DateTimeFromThedexString(thedexCustomer.ContractData.SuspendEndDate, out suspendedTillParsed);
                    evmeVioCustomer.CRMInformation.ContractSuspended = suspendedFromParsed && suspendedTillParsed;

                    // The parse result goes straight into ContractCancelled and is then replaced
                    // by a check against the minimum date.
                    evmeVioCustomer.CRMInformation.CancellationDate =
                        ThedexCustomer.DateTimeFromThedexString(thedexCustomer.ContractData.TerminationDate, out evmeVioCustomer.CRMInformation.ContractCancelled);
                    evmeVioCustomer.CRMInformation.ContractCancelled = evmeVioCustomer.CRMInformation.CancellationDate != ApplicationHelperTools.DateTimeMinValue;

                    evmeVioCustomer.CRMInformation.ExternalContractDescription = thedexCustomer.ContractData.Description;

                    // The suspension flag that is saved depends only on SuspendedUntil. Example: a
                    // suspension ending yesterday saves false, one ending next month saves true.
                    evmeVioCustomer.CRMInformation.ContractSuspended
                        = evmeVioCustomer.CRMInformation.SuspendedUntil != ApplicationHelperTools.DateTimeMinValue
                          && evmeVioCustomer.CRMInformation.SuspendedUntil > DateTime.Now;

                    // Saves with the shared session and requests synchronization of the changed
                    // customer.
                    evmeVioCustomer.UpdateDbEntry(_sessionID, Customer.SyncDirective.RequestSync);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error processing Thedex Message for " + 
                                thedexCustomer.ClientData.CFirstName + ", "+
                                thedexCustomer.ClientData.CLastName + ":" + ex);
            }
        }

        private static void ProcessClientReport(ThedexMessage newThedexMessage)
        {
            var thedexCustomer = new ThedexCustomer(newThedexMessage);
            try
            {
                Customer evmeVioCustomer = GetEvmeVioCustomer(thedexCustomer);
                if (thedexCustomer.IdentityCheck(evmeVioCustomer))
                {
                    // Only the report description %personalphoto% is acted on; any other
                    // description leaves the customer unchanged.
                    switch (newThedexMessage.Value("ReportData", "ReportDescription"))
                    {
                        case "%personalphoto%":
                            // ReportFile names a file expected in the inbox next to the message
                            // file.
                            SetThedexUserImage(evmeVioCustomer, newThedexMessage.Value("ReportData", "ReportFile"));
                            EvmeVioApplication.Instance.SetStatusBarText(GlobalizationManager.Instance.GetString("controls",
                                                 DictionaryType.UI,
                                                 "Configuration.Thedex.ThedexObserver.StatusBar.CustomerPhoto",
                                                 newThedexMessage.SenderIdentification,
                                                 newThedexMessage.Value("Client", "CLastName"),
                                                 newThedexMessage.Value("Client", "CFirstName")));
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error processing Thedex Message for "+
                                thedexCustomer.ClientData.CFirstName + ", "+
                                thedexCustomer.ClientData.CLastName + ":" + ex);
            }
        }

        private static void SetThedexUserImage(Customer customer, string reportFileName)
        {
            try
            {
                // A null or empty file name leaves the customer's image unchanged.
                if (!string.IsNullOrEmpty(reportFileName))
                {
                    var inbox = ThedexInterface.GetEvmeVioInbox();
                    // Path.Combine returns the second argument itself when it is rooted, so an
                    // absolute file name would escape the inbox without the check that follows.
                    var picturePath = Path.Combine(inbox, reportFileName);
                    if (!IsInsideFolder(inbox, picturePath))
                    {
                        Logger.Error("Thedex: Report file " + reportFileName + " is not located in the inbox.");
                        return;
                    }
                    // The bitmap is copied and the original disposed before the file is deleted,
                    // because a Bitmap created from a file keeps that file locked while it lives.
                    var temp = new Bitmap(picturePath);
                    var image = ImageTools.CopyImage(temp);
                    temp.Dispose();

                    // Stores the copied image for the customer in the shared session.
                    customer.CreateDBImageEntry(_sessionID, image, false);

                    try
                    {
                        // A failed delete is only a warning, since the image is already stored.
                        File.Delete(picturePath);
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn("Thedex: Could not delete file " + picturePath + ": " + ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error handling Thedex User-Image:" + ex);
            }
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // Both paths are made absolute, so segments such as .. are resolved before the
            // comparison; an empty folder means the current directory.
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            // The trailing separator stops a sibling folder with the same prefix from matching.
            // Example: with base C:\Inbox\, the path C:\Inbox2\a.jpg is rejected while
            // C:\Inbox\a.jpg is accepted.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            // The comparison ignores case.
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Updates the customer.
        /// </summary>
        /// <param name="newThedexMessage">The new thedex message.</param>
        /// <param name="designatedAsUpdate"></param>
        private static void UpdateCustomer(ThedexMessage newThedexMessage, bool designatedAsUpdate)
        {
            // Read values
            var thedexCustomer = new ThedexCustomer(newThedexMessage);

            // Every failure in lookup, update or creation is caught and logged with the client's
            // name, so the calling dispatcher never sees it.
            try
            {
                // determine customer
                var evmeVioCustomer = GetEvmeVioCustomer(thedexCustomer);

                // The customer is looked up by the message's old identifiers and names;
                // IdentityCheck must pass before the existing record is changed.
                if (thedexCustomer.IdentityCheck(evmeVioCustomer))
                {
                    // An update message applies ClientNewData and an info message applies
                    // ClientData to the found customer.
                    UpdateCustomerWithThedexCustomer(evmeVioCustomer, thedexCustomer, designatedAsUpdate ? thedexCustomer.ClientNewData : thedexCustomer.ClientData);
                    EvmeVioApplication.Instance.SetStatusBarText(GlobalizationManager.Instance.GetString("controls",
                                                 DictionaryType.UI,
                                                 "Configuration.Thedex.ThedexObserver.StatusBar.UpdateCustomer",
                                                 newThedexMessage.SenderIdentification,
                                                 newThedexMessage.Value("Client", "CLastName"),
                                                 newThedexMessage.Value("Client", "CFirstName")));
                }
                else
                {
                    // When no match passes the check, a new customer is created from the message;
                    // the log line mixes new and old name fields and is written only when debug
                    // logging is on.
                    if (Logger.IsDebugEnabled) Logger.Error("Customer " + thedexCustomer.ClientData.CLastName + ", " + thedexCustomer.ClientData.CFirstName + " could not be found and will be created as new Customer " + thedexCustomer.ClientNewData.CLastName + ", " + thedexCustomer.ClientData.CFirstName + ".");
                    Customer newCustomer = thedexCustomer.ToEvmeVioCustomer();

                    // The configured category and location are applied only if they exist in the
                    // CRM; otherwise the defaults from ToEvmeVioCustomer stay.
                    if (ThedexInterface.Configuration.TargetCategoryID != "" && CategoryExists())
                        newCustomer.CRMInformation.CRMCategoryId = ThedexInterface.Configuration.TargetCategoryID;
                    if (ThedexInterface.Configuration.TargetLocationID != "" && LocationExists())
                        newCustomer.CRMInformation.CRMLocationId = ThedexInterface.Configuration.TargetLocationID;

                    // The record is stored first; its identification tokens are written in the
                    // next step.
                    newCustomer.CreateDbEntry(_sessionID);

                    // HandleToken loads the customer's existing tokens and adds the internal and
                    // external ones for this message.
                    HandleToken(thedexCustomer, newCustomer);

                    EvmeVioApplication.Instance.SetStatusBarText(GlobalizationManager.Instance.GetString("controls",
                                                 DictionaryType.UI,
                                                 "Configuration.Thedex.ThedexObserver.StatusBar.UpdateCustomerNew",
                                                 newThedexMessage.SenderIdentification,
                                                 newThedexMessage.Value("Client", "CLastName"),
                                                 newThedexMessage.Value("Client", "CFirstName")));
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error handling Thedex Update-Message concerning Customer " + thedexCustomer.ClientData.CFirstName + ", " + thedexCustomer.ClientData.CLastName + ":" + ex);
            }
        }



        private static void StoreThedexMessage(ThedexMessage thedexMessageFile)
        {
            // The modal question blocks the worker thread that is dispatching, and so every later
            // file, until the user answers.
            var result = MessageBox.Show(GlobalizationManager.Instance.GetString(
                "controls",
                DictionaryType.UI,
                "Configuration.Thedex.ThedexObserver.ProcessMessageQuestion",
                thedexMessageFile.MessageType,
                thedexMessageFile.Client),
                GlobalizationManager.Instance.GetString(
                "controls",
                DictionaryType.UI,
                "Configuration.Thedex.ThedexObserver.ProcessMessageQuestionHeadline",
                thedexMessageFile.MessageType,
                thedexMessageFile.Client), 
                MessageBoxButtons.YesNo, 
                MessageBoxIcon.Question);

            // On No nothing is processed, but the dispatcher still deletes the file, so a declined
            // message is not offered again.
            if (result == DialogResult.Yes)
            {
                ProcessThedexMessage(thedexMessageFile);
            }
        }

        /// <summary>
        /// Handles an unprocessable ThedexMessage
        /// </summary>
        /// <param name="newThedexMessage">The new thedex message.</param>
        private static void IgnoreThedexMessage(ThedexMessage newThedexMessage)
        {
            // The log entry is written at error level but only when debug logging is enabled.
            if (Logger.IsDebugEnabled) Logger.Error("Thedexmessage of Type " + newThedexMessage.MessageType.ToString() + " from Sender " + newThedexMessage.SenderIdentification + " has been ignored.");

            // Shows the message type as written in the file, not the parsed enum value.
            EvmeVioApplication.Instance.SetStatusBarText(GlobalizationManager.Instance.GetString("controls",
                                                 DictionaryType.UI,
                                                 "Configuration.Thedex.ThedexObserver.StatusBar.IgnoreMessage",
                                                 newThedexMessage.Value("Message", "MessageType"),
                                                 newThedexMessage.SenderIdentification,
                                                 newThedexMessage.Value("Client", "CLastName"),
                                                 newThedexMessage.Value("Client", "CFirstName")));
        }

        /// <summary>
        /// Deletes the client.
        /// </summary>
        /// <param name="newThedexMessage">The new thedex message.</param>
        private static void DeleteClient(ThedexMessage newThedexMessage)
        {
            var thedexCustomer = new ThedexCustomer(newThedexMessage);
            var evmeVioCustomer = GetEvmeVioCustomer(thedexCustomer);
            // Deletes only when a customer was found and passes the identity check; otherwise the
            // status bar reports that no matching customer exists.
            if (thedexCustomer.IdentityCheck(evmeVioCustomer))
            {
                evmeVioCustomer.DeleteFromDb(_sessionID);

                EvmeVioApplication.Instance.SetStatusBarText(GlobalizationManager.Instance.GetString("controls",
                                             DictionaryType.UI,
                                             "Configuration.Thedex.ThedexObserver.StatusBar.Delete",
                                             newThedexMessage.SenderIdentification,
                                             newThedexMessage.Value("Client", "CLastName"),
                                             newThedexMessage.Value("Client", "CFirstName")));
            }
            else
            {
                EvmeVioApplication.Instance.SetStatusBarText(GlobalizationManager.Instance.GetString("controls",
                                                     DictionaryType.UI,
                                                     "Configuration.Thedex.ThedexObserver.StatusBar.DeleteNotFound",
                                                     newThedexMessage.SenderIdentification,
                                                     newThedexMessage.Value("Client", "CLastName"),
                                                     newThedexMessage.Value("Client", "CFirstName")));
                if (Logger.IsDebugEnabled) Logger.Info("Delete ThedexCustomer: " + thedexCustomer.ClientData.CLastName + ", " + thedexCustomer.ClientData.CFirstName + " *" + thedexCustomer.ClientData.CBirthday + " was not in database.");
            }
        }

        /// <summary>
        /// Returns the <see cref="Customer"/> connected to the <see cref="ThedexCustomer"/>.
        /// </summary>
        /// <param name="thedexCustomer">The thedex customer.</param>
        /// <returns></returns>
        private static Customer GetEvmeVioCustomer(ThedexCustomer thedexCustomer)
        {
            // First lookup: a token of type Thedex whose value is the sender's internal id. A
            // blank id skips this step.
            if (!string.IsNullOrEmpty(thedexCustomer.ClientData.CSenderInternalIdentification.Trim()))
            {
                var customerByThedexRelatedTokens = Customer.GetByIdentificationToken("Thedex",
                                                                                      thedexCustomer.ClientData.
                                                                                          CSenderInternalIdentification);                        
                if(customerByThedexRelatedTokens != null)
                {
                    return customerByThedexRelatedTokens;
                }
            }

            if (!string.IsNullOrEmpty(thedexCustomer.ClientData.CExternalIdentification.Trim()))
            {
                // Second lookup: a token whose type is the sender's name and whose value is the
                // external id.
                var customerByExternalID = Customer.GetByIdentificationToken(thedexCustomer.ThedexSender, thedexCustomer.ClientData.CExternalIdentification);
                if (customerByExternalID != null)
                    return customerByExternalID;
            }

            // Last resort: a search by ids and then by name and birthday, returning the first
            // candidate that passes IdentityCheck, or null when none does.
            return GetCustomers(thedexCustomer).FirstOrDefault(thedexCustomer.IdentityCheck);
        }

        private static IEnumerable<Customer> GetCustomers(ThedexCustomer thedexCustomer)
        {
            // Uses its own session, separate from the shared one, and closes it before returning.
            var session = EvmeVioApplication.Instance.Datalayer.OpenSession();

            var customers = new List<Customer>();

            // Candidates found by internal id and by external id are both added, so the list can
            // hold the same customer twice; the caller takes the first passing candidate either
            // way.
            if (!string.IsNullOrEmpty(thedexCustomer.ClientData.CSenderInternalIdentification.Trim()))
            {
                customers.AddRange(Customer.GetCustomers(session, thedexCustomer.ClientData.CSenderInternalIdentification));
            }
            if (!string.IsNullOrEmpty(thedexCustomer.ClientData.CExternalIdentification.Trim()))
            {
                customers.AddRange(Customer.GetCustomers(session, thedexCustomer.ClientData.CExternalIdentification));
            }
            // Name and birthday are searched only when the birthday is valid and neither id found
            // anything.
            if (thedexCustomer.ClientData.CBirthdayIsValid && customers.Count == 0)
                customers.AddRange(Customer.GetCustomers(session,
                                                         thedexCustomer.ClientData.CFirstName,
                                                         thedexCustomer.ClientData.CLastName,
                                                         thedexCustomer.ClientData.CBirthday));
            // If still nothing was found, the message's new name and birthday are tried; unlike
            // the step before, this one does not check that the birthday is valid.
            if (customers.Count == 0)
            {
                customers.AddRange(Customer.GetCustomers(session,
                                                         thedexCustomer.ClientNewData.CFirstName,
                                                         thedexCustomer.ClientNewData.CLastName,
                                                         thedexCustomer.ClientNewData.CBirthday));
            }

            EvmeVioApplication.Instance.Datalayer.CloseSession(session);
            return customers;
        }

        /// <summary>
        /// Creates new checkpoint-user from the thedexmessage.
        /// </summary>
        /// <param name="newThedexMessage">The new thedex message.</param>
        private static void CreateNewCustomerFromThedexMessage(ThedexMessage newThedexMessage)
        {
            var thedexCustomer = new ThedexCustomer(newThedexMessage);
            // The lookup runs before the empty-name check, but its result is used only when a name
            // is present.
            var evmeVioCustomer = GetEvmeVioCustomer(thedexCustomer);

            // A message with both first and last name empty is discarded with a status message; a
            // message that has only one of the two passes.
            if (thedexCustomer.ClientData.CLastName == "" && thedexCustomer.ClientData.CFirstName == "")
            {
                EvmeVioApplication.Instance.SetStatusBarText(Localization.Application.ThedexOberserver_MessagesWithEmptyCustomerNameDiscarded);
                return;
            }

            // An existing match is overwritten with the message's ClientData rather than creating
            // a duplicate customer.
            if(thedexCustomer.IdentityCheck(evmeVioCustomer))
            {
                OverrideExistingCustomerWithThedexCustomer(evmeVioCustomer, thedexCustomer, thedexCustomer.ClientData);
                EvmeVioApplication.Instance.SetStatusBarText(GlobalizationManager.Instance.GetString("controls",
                                             DictionaryType.UI,
                                             "Configuration.Thedex.ThedexObserver.StatusBar.NewCustomerExists",
                                             newThedexMessage.SenderIdentification,
                                             newThedexMessage.Value("Client", "CLastName"),
                                             newThedexMessage.Value("Client", "CFirstName")));
            }
            else
            {
                Customer newCustomer = thedexCustomer.ToEvmeVioCustomer();

                // The configured category and location are applied only if they are set and exist
                // in the CRM; otherwise the values from ToEvmeVioCustomer stay.
                if (ThedexInterface.Configuration.TargetCategoryID != "" && CategoryExists())
                    newCustomer.CRMInformation.CRMCategoryId = ThedexInterface.Configuration.TargetCategoryID;
                if (ThedexInterface.Configuration.TargetLocationID != "" && LocationExists())
                    newCustomer.CRMInformation.CRMLocationId = ThedexInterface.Configuration.TargetLocationID;
                newCustomer.CreateDbEntry(_sessionID);

                // Attaches the internal and external identification tokens to the newly stored
                // customer.
                CreateTokens(thedexCustomer, newCustomer);
                
                EvmeVioApplication.Instance.SetStatusBarText(GlobalizationManager.Instance.GetString("controls",
                                             DictionaryType.UI,
                                             "Configuration.Thedex.ThedexObserver.StatusBar.NewCustomer",
                                             newThedexMessage.SenderIdentification,
                                             newThedexMessage.Value("Client", "CLastName"),
                                             newThedexMessage.Value("Client", "CFirstName")));
            }
        }

        private static void CreateTokens(ThedexCustomer thedexCustomer, Customer customer)
        {
            // internal token
            var internalTokenValue = thedexCustomer.ClientData.CSenderInternalIdentification;
            // An internal id in the new-data section takes precedence over the one in the client
            // section; the same rule applies to the external id below.
            if (!string.IsNullOrEmpty(thedexCustomer.ClientNewData.CSenderInternalIdentification))
                internalTokenValue = thedexCustomer.ClientNewData.CSenderInternalIdentification;
            
            var thedexInternalToken = new CustomerToken("Thedex", internalTokenValue);
            // external token
            var externalTokenValue = thedexCustomer.ClientData.CExternalIdentification;
            if (!string.IsNullOrEmpty(thedexCustomer.ClientNewData.CExternalIdentification))
                externalTokenValue = thedexCustomer.ClientNewData.CExternalIdentification;

            // Both tokens are written even if their values are empty.
            var externalToken = new CustomerToken(thedexCustomer.ThedexSender, externalTokenValue);

            var createdTokens = new List<CustomerToken>{thedexInternalToken, externalToken};
            customer.CreateTokenDbEntries(_sessionID, createdTokens.ToArray());
        }

        /// <summary>
        /// Determines whether the new category exists.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is new category existing]; otherwise, <c>false</c>.
        /// </returns>
        private static bool CategoryExists()
        {
            // Compares the configured category id with each category the CRM offers.
            return EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories().Any(category => category.CategoryId == ThedexInterface.Configuration.TargetCategoryID);
        }



        /// <summary>
        /// Determines whether the new location exists.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is new location existing]; otherwise, <c>false</c>.
        /// </returns>
        private static bool LocationExists()
        {
            // Compares the configured location id with each location the CRM offers.
            return EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations().Any(location => location.Id == ThedexInterface.Configuration.TargetLocationID);
        }

        /// <summary>
        /// Overrides the existing customer with thedex customer.
        /// </summary>
        /// <param name="customer">The checkpoint customer.</param>
        /// <param name="thedexCustomer">The thedex customer.</param>
        private static void OverrideExistingCustomerWithThedexCustomer(Customer customer, ThedexCustomer thedexCustomer, ThedexClientData thedexClientData)
        {
            // Stamps the import date and then applies the same field update used for change
            // messages.
            customer.Internal.ImportDate = DateTime.Now;
            UpdateCustomerWithThedexCustomer(customer, thedexCustomer, thedexClientData);
        }
        /// <summary>
        /// Updates the customer with thedex customer.
        /// </summary>
        /// <param name="customer">The checkpoint customer.</param>
        /// <param name="thedexCustomer">The thedex customer.</param>
        private static void UpdateCustomerWithThedexCustomer(Customer customer, ThedexCustomer thedexCustomer, ThedexClientData clientData)
        {
            // checking data presence and writing to the checkpoint customer.
            if (clientData.CCountryCode != "")
                customer.Address.Country = clientData.CCountryCode + " " + clientData.CCountry;
            else
                customer.Address.Country = clientData.CCountry;

            // Gender is always overwritten with the numeric value of the message's sex field.
            customer.Gender = (int)clientData.CSex;

            // Name, birthday, address and contact fields are replaced only when the message
            // supplies a value, so an empty field in the message keeps the stored value.
            if (!string.IsNullOrEmpty(clientData.CLastName))
                customer.Name = clientData.CLastName;

            if (!string.IsNullOrEmpty(clientData.CFirstName))
                customer.GivenName = clientData.CFirstName;

            if ((clientData.CBirthdayIsValid))
                customer.Birthday = clientData.CBirthday;

            if (!string.IsNullOrEmpty(clientData.CStreet))
                customer.Address.Street1 = clientData.CStreet;
            if (!string.IsNullOrEmpty(clientData.CTown))
                customer.Address.City = clientData.CTown;
            if (!string.IsNullOrEmpty(clientData.CZip))
                customer.Address.Zip = clientData.CZip;

            if (!string.IsNullOrEmpty(clientData.EMail))
                customer.Contact.Email = clientData.EMail;
            // Mail permission follows the email address the customer has after this update,
            // whether it came from the message or was already stored.
            customer.AllowMails = !String.IsNullOrEmpty(customer.Contact.Email);

            if (!string.IsNullOrEmpty(clientData.CellularPhone))
                customer.Contact.Cellular = clientData.CellularPhone;

            if (!string.IsNullOrEmpty(clientData.CTelephone))
                customer.Contact.Phone = clientData.CTelephone;

            if (!string.IsNullOrEmpty(clientData.CFax))
                customer.Contact.Fax = clientData.CFax;

            // Marks the record as imported, whatever else changed.
            customer.Internal.IsImported = true;

            #region Mitgliedschaft

            bool wasParsed;
            DateTime tmpContractFrom = ThedexCustomer.DateTimeFromThedexString(
                thedexCustomer.ContractData.BeginDate,
                out wasParsed);
            // The contract start is replaced only when the date parses and is not the minimum
            // date; otherwise the stored start stays.
            if (wasParsed && tmpContractFrom != ApplicationHelperTools.DateTimeMinValue)
            {
                customer.CRMInformation.SetValidFrom = tmpContractFrom;
            }

            DateTime tmpContractTill = ThedexCustomer.DateTimeFromThedexString(
                thedexCustomer.ContractData.EndDate,
                out wasParsed);
            if (wasParsed && tmpContractTill != ApplicationHelperTools.DateTimeMinValue)
            {
                customer.CRMInformation.SetValidTill = tmpContractTill;
            }
            // Suspension and termination dates follow the same rule through SetDateTimeIfValid: an
            // unparseable or minimum date keeps the stored value.
            SetDateTimeIfValid(
                thedexCustomer.ContractData.SuspendBeginDate,
                ref customer.CRMInformation.SuspendedFrom);
            SetDateTimeIfValid(
                thedexCustomer.ContractData.SuspendEndDate,
                ref customer.CRMInformation.SuspendedUntil);
            customer.CRMInformation.ContractSuspended = (customer.CRMInformation.SuspendedFrom != ApplicationHelperTools.DateTimeMinValue);

            SetDateTimeIfValid(
                thedexCustomer.ContractData.TerminationDate,
                ref customer.CRMInformation.CancellationDate);
            // The suspension flag that is saved depends only on SuspendedUntil lying in the
            // future. Example: a stored suspension ending last week leaves the flag false even
            // though SuspendedFrom is set.
            customer.CRMInformation.ContractSuspended
                        = customer.CRMInformation.SuspendedUntil != ApplicationHelperTools.DateTimeMinValue
                        && customer.CRMInformation.SuspendedUntil > DateTime.Now;

            // The contract counts as cancelled whenever any cancellation date is stored, including
            // one kept from an earlier import.
            customer.CRMInformation.ContractCancelled = (customer.CRMInformation.CancellationDate != ApplicationHelperTools.DateTimeMinValue);

            if ((!string.IsNullOrEmpty(thedexCustomer.ContractData.Description)))
            {
                customer.CRMInformation.ExternalContractDescription = thedexCustomer.ContractData.Description;
            }
            #endregion

            #region Banking
            // Banking fields are always overwritten, so empty values in the message clear the
            // stored ones.
            customer.Banking.IBAN = clientData.CIBAN;
            customer.Banking.BIC = clientData.CBIC;
            customer.Banking.BankIdendificationCode = clientData.CBankIdendificationCode;
            customer.Banking.BankName = clientData.CBankName;
            customer.Banking.AccountNumber = clientData.CAccountNumber;
            customer.Banking.AlternativeAccountHolder = clientData.CAlternativeAccountHolder;
            #endregion

            if (!string.IsNullOrEmpty(clientData.CExternalIdentification))
                customer.Internal.ImportId = clientData.CExternalIdentification;

            customer.Internal.LastChange = System.DateTime.Now;
            // Records the sender name as the author of the change.
            customer.Internal.ChangedBy = thedexCustomer.ThedexSender;

            // Saves with the shared session and requests synchronization; tokens are brought up to
            // date afterwards.
            customer.UpdateDbEntry(_sessionID, Customer.SyncDirective.RequestSync);
            HandleToken(thedexCustomer, customer);
        }

        /// <summary>
        /// Writes the parsed date into the field only when parsing succeeds and gives a value other
        /// than the minimum date; otherwise the field keeps its value.
        /// </summary>
        private static void SetDateTimeIfValid(string dateAsThedexString, ref DateTime dateTimeField)
        {
            bool wasParsed;
            DateTime tmpDate = ApplicationHelperTools.DateTimeMinValue;
            tmpDate = ThedexCustomer.DateTimeFromThedexString(dateAsThedexString, out wasParsed);
            if (wasParsed && tmpDate != ApplicationHelperTools.DateTimeMinValue)
            {
                dateTimeField = tmpDate;
            }
        }

        /// <summary>
        /// Handles the token.
        /// </summary>
        /// <param name="thedexCustomer">The thedex customer.</param>
        /// <param name="customer">The checkpoint customer.</param>
        private static void HandleToken(ThedexCustomer thedexCustomer, Customer customer)
        {
            // internal token
            var internalTokenValue = thedexCustomer.ClientData.CSenderInternalIdentification;
            // A new internal id takes precedence over the old one, and likewise for the external
            // id below, so a change message moves the tokens to the new identifiers.
            if (!string.IsNullOrEmpty(thedexCustomer.ClientNewData.CSenderInternalIdentification))
                internalTokenValue = thedexCustomer.ClientNewData.CSenderInternalIdentification;

            var updatedInternalToken = new CustomerToken("Thedex", internalTokenValue);

            // external token
            var externalTokenValue = thedexCustomer.ClientData.CExternalIdentification;
            if (!string.IsNullOrEmpty(thedexCustomer.ClientNewData.CExternalIdentification))
                externalTokenValue = thedexCustomer.ClientNewData.CExternalIdentification;

            var updatedExternalToken = new CustomerToken(thedexCustomer.ThedexSender, externalTokenValue);

            var tokens = new List<CustomerToken>();

            // Loads every token stored for the customer and removes exact type and value
            // duplicates before comparing.
            tokens.AddRange(customer.GetRelatedTokens(_sessionID));
            ClearTokens(ref tokens);
            var internalTokenExists = false;
            var internalThedexTokenExists = false;

            var externalThedexTokenValueChanged = false;
            var externalThedexTokenValueUpToDate = false;
            for (var i = 0; i < tokens.Count; i++)
            {

                // A token of the sender's type that holds the internal id is turned into a Thedex
                // token, and the rest of the loop is skipped for it.
                if (tokens[i].TokenType == thedexCustomer.ThedexSender && tokens[i].TokenValue == internalTokenValue && !string.IsNullOrEmpty(tokens[i].TokenValue.Trim()))
                {
                    tokens[i] = updatedInternalToken;
                    internalTokenExists = true;
                    continue;
                }

                // A Thedex token with a different value is replaced by the current internal token;
                // one with the same value marks the internal token as already present.
                if (tokens[i].TokenType == "Thedex")
                {
                    if (tokens[i].TokenValue != internalTokenValue)
                    {
                        tokens[i] = updatedInternalToken;
                        internalTokenExists = true;
                    }
                    else
                    {
                        internalThedexTokenExists = true;
                    }
                }
                // A token of the sender's type with a different value is replaced by the current
                // external token; one with the same value marks it as up to date. Example: stored
                // (Thedex, A1) and (sender, X9) with message ids A2 and X9 give (Thedex, A2) and
                // (sender, X9), which are then written.
                if (tokens[i].TokenType == thedexCustomer.ThedexSender)
                {
                    if (tokens[i].TokenValue != externalTokenValue)
                    {
                        tokens[i] = updatedExternalToken;
                        externalThedexTokenValueChanged = true;
                    }
                    else
                    {
                        externalThedexTokenValueUpToDate = true;
                    }
                }
            }
            // The internal token is appended only when no Thedex token was found or replaced, and
            // the external token likewise only when no token of the sender's type was found.
            if (!internalTokenExists && !internalThedexTokenExists)
            {
                tokens.Add(updatedInternalToken);
            }
            if (!externalThedexTokenValueChanged && !externalThedexTokenValueUpToDate)
            {
                tokens.Add(updatedExternalToken);
            }

            // Nothing is written when the stored Thedex token and the external token both already
            // match the message.
            if (internalThedexTokenExists && externalThedexTokenValueUpToDate)
                return;

            // Writes the whole adjusted list, not only the tokens that changed.
            customer.CreateTokenDbEntries(_sessionID, tokens.ToArray());
        }

        private static void ClearTokens(ref List<CustomerToken> tokens)
        {
            var clearTokens = new List<CustomerToken>();

            // Keeps the first token for each type and value pair in the original order; later
            // copies are dropped.
            foreach (var token in tokens)
            {
                if (!TokenExists(clearTokens, token))
                    clearTokens.Add(token);
            }

            // The ref parameter lets the caller's list variable point to the deduplicated list.
            tokens = clearTokens;
        }

        private static bool TokenExists(List<CustomerToken> clearTokens, CustomerToken customerToken)
        {
            // Type and value are compared with ordinal, case-sensitive string equality.
            return clearTokens.Any(
                clearToken =>
                clearToken.TokenType == customerToken.TokenType &&
                clearToken.TokenValue == customerToken.TokenValue);
        }

        private ThedexMessage.MessageTypes detectThedexDataType(ref ThedexMessage message)
        {
            return message.MessageType;
        }

        /// <summary>
        /// Creates the needed <see cref="IReminderItem">IReminderItems</see> for the <paramref name="customers"/> in the database.
        /// </summary>
        /// <param name="dbSession">The db session.</param>
        /// <param name="customers">The customers.</param>
        /// <returns></returns>
        public IReminderItem[] CreateItems(int dbSession, Customer[] customers)
        {
            return new IReminderItem[0];
        }
    }
}
