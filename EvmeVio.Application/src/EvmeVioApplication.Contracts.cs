/*
 * Declares the contracts shared across the application. IEvmeVioApplication gives access to data,
 * modules, actions, CRM, configuration and UI services and their events. The file also defines
 * interfaces for error dialogs, progress reporting, charts and the start-up callback, along with
 * the small enums they use. Everything here is a declaration with no state, so behaviour depends
 * on the implementing classes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Threading;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Messaging;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.Tools.Tutorial;
using EvmeVio.Application.Tools.WebServer;
using LicenseData = EvmeVio.Application.DataObjects.LicenseData;

namespace EvmeVio.Application
{
    public delegate void WarningThrownEventHandler(object sender, WarningEventArgs args);

    /// <summary>
    /// The delegate returns void, so any answer a handler gives has to travel back through the
    /// QueryEventArgs object.
    /// </summary>
    public delegate void PasswordQueryEventHander(object sender, QueryEventArgs args);

    /// <summary>
    /// Unlike the other handlers, it passes the OnlineStatus value directly instead of wrapping it
    /// in an EventArgs.
    /// </summary>
    public delegate void OnlineStateChangedEventHandler(object sender, Tools.OnlineObserver.OnlineStatus onlineStatus);

    public delegate void QuitEventHandler(object sender, EventArgs args);

    public delegate void StatusBarIconChangeEventHandler(object sender, string text, string id, Image icon);

    public delegate void StatusBarTextChangedEventHandler(object sender, string text);

    public delegate void ShowReminderApplicationChangedEventHandler(object sender, bool show);

    /// <summary>
    /// The message is passed by ref, so changes a processor makes to it are seen by the caller.
    /// </summary>
    public delegate void ProcessWindowMessageDelegate(ref System.Windows.Forms.Message msg);

    public delegate void TutorialButtonEventHandler(object sender, TutorialButtonEventArgs args);

    /// <summary>
    /// Waning and Warning are distinct members, 1 and 4, so code that handles one does not catch
    /// the other.
    /// </summary>
    public enum AlertType
    {
        Info,
        Waning,
        Error,
        Alarm,
        Warning
    }

    public delegate void AlertEventHandler(object sender, AlertType alert, string description);

    public interface IEvmeVioApplication
    {
        /// <summary>
        /// The indexer stores and returns object, while Get/SetGlobalProperty work with strings, so
        /// values read through the indexer must be cast.
        /// </summary>
        object this[string key] { get; set; }
        Dictionary<string, string> StartUpParameter { get; }
        string GetGlobalProperty(string key);
        void SetGlobalProperty(string key, string value);
        IDataLayer Datalayer { get; }
        IModuleManager Modules { get; }
        IStatisticsManager Statistics { get; }
        IMessageManager Messages { get; }
        IActionManager Actions { get; }
        IHttpService HttpService { get; }
        IPrintManager Printing { get; }
        IReminder Reminder { get; }
        IInterfaceManager Interfaces { get; }
        IConfigurationManager Configuration { get; }
        IUserManager UserManager { get; }
        ICRMManager CRM { get; }
        CalendarManager CalendarManager { get; }
        /// <summary>
        /// A WPF Dispatcher, exposed alongside the Windows Forms types used elsewhere in this file.
        /// </summary>
        Dispatcher Dispatcher { get; }
        /// <summary>
        /// The only service property with a setter, so the handler that shows warnings and errors
        /// can be replaced at run time.
        /// </summary>
        IEvmeVioErrorHandler ErrorHandler { get; set; }
        Tools.OnlineObserver.OnlineStatus OnlineStatus { get; }
        bool PingDisabled { get; }
        bool IsVTC { get; }
        bool EnableUpdateCheck { get; set; }
        bool BetaFunctionsEnabled { get; }
        bool ServiceFunctionsEnabled { get; }
        string TutorialId { get; set; }
        bool TrackDatabase { get; }
        bool RESTLogging { get; }
        string TrackDatabaseFilter { get; }
        string TrackDatabaseAction { get; }
        bool DevApi { get; }
        ChatMessageTempstore ChatMessageTempstore { get; }
        bool SyncServiceStopped { get; }
        event WarningThrownEventHandler WarningThrowed;
        event PasswordQueryEventHander PasswordRequired;
        event OnlineStateChangedEventHandler OnlineStateChanged;
        event QuitEventHandler QuitSignal;
        event StatusBarIconChangeEventHandler StatusBarIconChanged;
        event StatusBarTextChangedEventHandler StatusBarTextChanged;
        event ShowReminderApplicationChangedEventHandler ShowReminderApplicationChanged;
        event Tools.OnlineObserver.NewVersionEventHandler OnUpdateAvailable;
        event TutorialButtonEventHandler TutorialButtonStateChanged;
        event AlertEventHandler OnAlert;
        void SetStatusBarIcon(string text, string id, Image icon);
        void SetStatusBarText(string text);
        void InvokeAlert(AlertType laert, string text);
        void LogReminderManagerParameters(Reminder.ReminderConfig config, string callerId);
        /// <summary>
        /// Returns a double, so the duration can carry fractions of a millisecond.
        /// </summary>
        double LastDbOperationMillis();
    }

    /// <summary>
    /// Connection state is reported per customer, and counting connected customers needs a
    /// DatabaseSession.
    /// </summary>
    public interface IEvmeVioApi
    {
        Calendar.IEvmeVioCalendarApi CalendarApi { get; }
        bool Enabled { get; }
        EvmeVioApiConnectionState GetCustomerApiConnectionState(EvmeVio.Application.DataObjects.Customer customer);
        int CountConnectedCustomers(DatabaseSession session);
        string GetTrainingFeedbackMode();
    }

    /// <summary>
    /// Begin is the only member that receives the step count; Begin and NextStep both pass an
    /// untyped user state.
    /// </summary>
    public interface IEvmeVioProgressCallback
    {
        void Begin(int maxSteps, object userstate);

        void End();

        void NextStep(object userstate);
    }

    /// <summary>
    /// Show takes an owner window; Hide and Finish are separate calls.
    /// </summary>
    public interface IStatusForm
    {
        void SetStatusText(string text);

        void Show(IWin32Window parent);

        void Hide();

        void Finish();
    }

    /// <summary>
    /// The values are explicit and not contiguous, 0 and 1 and then 512 to 514, so casting 513
    /// gives MouseLeftButtonDown while 2 matches no member.
    /// </summary>
    public enum MouseEventType
    {
        MouseEnter = 0,
        MouseLeft = 1,
        MouseMove = 512,       
        MouseLeftButtonDown = 513,
        MouseLeftButtonUp = 514,
    }

    /// <summary>
    /// Connected is 0 and therefore the default value of a field of this type.
    /// </summary>
    public enum EvmeVioApiConnectionState
    {
        Connected,
        Disconnected,
        Waiting,
        NotAvailable,
        None,
        ConnectionNotConfirmed,
        ConnectionRevoked,
        Disabled,
        NewConnection,
        NoSyncKeySet,
        NoSyncServerUrl,
        Ok,
        OtherKeySet,
        ServerUnreachable
    }

    /// <summary>
    /// VeryGood aliases Verygood at 0 and numbering continues from it, so Good is 1, Average 2,
    /// Slowed 3, Slow 4 and Bad 5; ToString on 0 may return either alias.
    /// </summary>
    public enum DatabaseStatus
    {
        Verygood,
        VeryGood = Verygood,
        Good,
        Average,
        Slowed,
        Slow,
        Bad
    }

    /// <summary>
    /// FullAccess is 0; each of the other members names one operation that failed.
    /// </summary>
    public enum FolderAccessResult
    {
        FullAccess,
        DeleteFailed,
        WriteFailed,
        ReadFailed,
    }

    /// <summary>
    /// The ShowWarning overloads add allowEmail and then allowSearchUpdate one flag at a time;
    /// ShowQuestion is the only member that returns a result.
    /// </summary>
    public interface IEvmeVioErrorHandler
    {
        void ShowWarning(string message, string description);

        void ShowWarning(string message, string description, bool allowEmail);

        void ShowWarning(string message, string description, bool allowEmail, bool allowSearchUpdate);

        void ShowConfirm(string message);

        DialogResult ShowQuestion(string headline, string description);

        void ShowError(string message, string description, Exception error);
    }

    /// <summary>
    /// Curves take matching sequences of DateTime x values and double y values; only the
    /// six-argument AddCurve takes the rightAxis flag, and both Create methods return an Image.
    /// </summary>
    public interface IChartRenderer
    {
        string Title { get; set; }

        string XAxisLabel { get; set; }

        string YAxisTitle { get; set; }

        bool IsXAxisDateType { get; set; }

        Size ImageSize { get; set; }

        float Dimensions { get; set; }

        bool Border { get; set; }

        bool ZoomFont { get; set; }

        bool ZoomPen { get; set; }

        void AddCurve(string label, IEnumerable<DateTime> xValues, IEnumerable<double> yValues, Color color);

        void AddCurve(string label, IEnumerable<DateTime> xValues, IEnumerable<double> yValues, Color color,
            bool rightAxis);

        Image CreateLineChart();

        Image CreateLineChartForPrint();
    }

    /// <summary>
    /// Represents a progress dialog for the initializing process.
    /// </summary>
    public interface IInitCallback
    {
        /// <summary>
        /// Gets the current <see cref="System.Windows.Forms.ProgressBar"/> value.
        /// </summary>
        double CurrentProgress { get; }

        /// <summary>
        /// Gets the main application <see cref="System.Windows.Forms.Form"/>.
        /// </summary>
        Form MainForm { get; }

        /// <summary>
        /// Sets database maintenance progress with a progress value between 0 and 1.
        /// </summary>
        /// <param name="normalizedValue">The progress value.</param>
        void SetDatabaseMaintenanceProgress(double normalizedValue);

        /// <summary>
        /// Sets the license data.
        /// </summary>
        /// <param name="data">The license data.</param>
        void SetLicenseData(LicenseData data);

        /// <summary>
        /// Sets the <see cref="System.Windows.Forms.ProgressBar"/> progress value.
        /// </summary>
        /// <param name="progress">The progress value.</param>
        void SetProgress(double progress);

        /// <summary>
        /// Sets the init step.
        /// </summary>
        void SetInitStep(int step);

        /// <summary>
        /// Sets the status text.
        /// </summary>
        /// <param name="text">The text.</param>
        void SetText(string text);

        /// <summary>
        /// Adds the message processor.
        /// </summary>
        /// <param name="processor">The processor.</param>
        void AddMessageProcessor(ProcessWindowMessageDelegate processor);

        /// <summary>
        /// Shows a dialog that asks the user for a password.
        /// </summary>
        /// <param name="unsername">The unsername.</param>
        /// <returns>The entered password.</returns>
        string SelectPasswordDialog(string unsername);

        /// <summary>
        /// ActivationFailReason starts at Offline = 1, so its default value 0 matches no named
        /// reason.
        /// </summary>
        void ActivationFailNotification(Activation.ActivationFailReason failReason, string failReasonVerbose,
            DateTime activationExpireDate);
    }
}
