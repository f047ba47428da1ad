/*
 * Creates and holds one application object that starts the program's managers in a fixed order,
 * exposes them through interface-typed properties and forwards their notifications as events.
 * Create stores the object in a static field before initialisation begins, so code that runs
 * during start-up can reach it through Instance. Start-up options come from command-line arguments
 * first and a settings.ini file second, and several flag properties read them lazily and cache the
 * answer. InitApplication reports progress through a callback, stops early once SendQuitSignal has
 * set the quit flag, and clears IsInStartupState only when every step has finished. After
 * start-up, StartServices starts the interface services and a daily reminder cache refresh, and
 * StopServices and Dispose release the components.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Printing;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.Tools.OnlineObserver;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Localization;
using System;
using System.Collections.Generic;
using System.Security.Authentication;

namespace EvmeVio.Application
{
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Threading;

    using CustomerRelationManagement;
    using Actions;
    using Activation;
    using Configuration;
    using Database;
    using Interfaces;
    using Messaging;
    using Modules;
    using Statistics;
    using Tools.IniFiles;
    using Tools.OnlineObserver;
    using log4net;
    using Reminder;
    using System.Collections;

    public class EvmeVioApplication : IEvmeVioApplication, IDisposable
    {
        /// <summary>
        /// When this is true at the end of a successful InitApplication, the database version
        /// attribute is updated as the last start-up step.
        /// </summary>
        public static bool DataBaseCheckInitiated { get; set; } = false;

        //SSL SECURITY FIX 
        //https://github.com/NuGet/Home/issues/4416

        //Use the direct type to de-couple the API from our method of calling it.
        public const SslProtocols _Tls12 = (SslProtocols)0x00000C00;
        //alias it to well known API since their enum will match ours as we wouldn't be
        public const SecurityProtocolType Tls12 = (SecurityProtocolType)_Tls12;

        #region Definitions

        #region Fields

        /// <summary>
        /// One static logger is shared by all instances; the reminder start-up and refresh paths
        /// below write their progress to it at error level.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EvmeVioApplication));

        public IEvmeVioErrorHandler ErrorHandler { get; set; }

        /// <summary>
        /// Set only by Create, before InitApplication runs, and read through the static Instance
        /// property and the static Warn, Error, query and quit helpers, which all do nothing or
        /// cancel while it is null.
        /// </summary>
        private static EvmeVioApplication _instance;

        private ActionManager _actionManager;
        private ConfigurationManager _configManager;
        private CRMManager _crmManager;
        private DataLayer _datalayer;
        private InterfaceManager _interfaceManager;
        private MessageManager _messageManager;
        private ModuleManager _moduleManager;
        private OnlineObserver _onlineObserver;
        private PrintManager _printManager;
        private ReminderManager _reminder;
        private StatisticsManager _statistics;
        private UserManager _userManager;
        private HttpService _webservice;

        /// <summary>
        /// Each of these int fields caches a lazily read flag: 0 means not read yet, 1 means on and
        /// 2 means off, except _devApi, which uses -1 for off. The first getter call fixes the
        /// value for the rest of the process.
        /// </summary>
        private int _isVTC;
        private int _pingDisabled;
        private int _betaFunctionsEnabled;
        private int _trackDatabase;
        private int _RESTLogging;
        private int _devApi;
        /// <summary>
        /// Null means not read yet; once read, each holds the startup parameter's value or
        /// string.Empty, so the lookup runs at most once.
        /// </summary>
        private string _trackDatabaseFilter;
        private string _trackDatabaseAction;
        private int _serviceFunctionsEnabled;

        #endregion Fields

        #region Events

        public event WarningThrownEventHandler WarningThrowed;

        public event PasswordQueryEventHander PasswordRequired;

        public event QuitEventHandler QuitSignal;

        public event OnlineStateChangedEventHandler OnlineStateChanged;

        public event ShowReminderApplicationChangedEventHandler ShowReminderApplicationChanged;

        public event StatusBarIconChangeEventHandler StatusBarIconChanged;

        public event StatusBarTextChangedEventHandler StatusBarTextChanged;

        public event NewVersionEventHandler OnUpdateAvailable;

        public event AlertEventHandler OnAlert;

        /// <summary>
        /// Change status bar icon and text.
        /// </summary>
        /// <param name="text">Text to be displayed</param>
        /// <param name="id">Icon id</param>
        /// <param name="icon">Icon</param>
        public void SetStatusBarIcon(string text, string id, Image icon)
        {
            // Raised with this object as sender, so subscribers see the application rather than
            // the component that changed the status bar.
            this.OnStatusBarIconChanged(this, text, id, icon);
        }

        /// <summary>
        /// Change status bar text.
        /// </summary>
        /// <param name="text">Text to be displayed</param>
        public void SetStatusBarText(string text)
        {
            this.OnStatusBarTextChanged(this, text);
        }

        /// <summary>
        /// With no subscriber attached, the alert is dropped without any error.
        /// </summary>
        public void InvokeAlert(AlertType alert, string text)
        {
            if (this.OnAlert != null)
            {
                this.OnAlert(this, alert, text);
            }
        }

        #endregion Events

        #endregion Definitions


        public void LogReminderManagerParameters(Reminder.ReminderConfig config, string callerId)
        {
        }

        /// <summary>
        /// Returns a static value kept by the Table type, so it reports the most recent database
        /// operation from any caller, not just this object.
        /// </summary>
        public double LastDbOperationMillis()
        {
            return Table.LastDbOperationMillis;
        }

        #region Properties

        #region Components


        /// <summary>
        /// Gets the instance of the interface manager.
        /// </summary>
        public IInterfaceManager Interfaces
        {
            get
            {
                return _interfaceManager;
            }
        }

        /// <summary>
        /// Gets the instance of the data layer.
        /// </summary>
        public IDataLayer Datalayer
        {
            get
            {
                return _datalayer;
            }
        }

        /// <summary>
        /// Gets the instamce of the module manager.
        /// </summary>
        public IModuleManager Modules
        {
            get
            {
                return _moduleManager;
            }
        }

        /// <summary>
        /// Gets the instamce of the action manager.
        /// </summary>
        public IActionManager Actions
        {
            get
            {
                return _actionManager;
            }
        }

        /// <summary>
        /// Gets the instance of the statistic manager
        /// </summary>
        public IStatisticsManager Statistics
        {
            get
            {
                return _statistics;
            }
        }

        /// <summary>
        /// Returns the message manager
        /// </summary>
        public IMessageManager Messages
        {
            get
            {
                return _messageManager;
            }
        }

        /// <summary>
        /// Gets the http webservice instance
        /// </summary>
        public IHttpService HttpService
        {
            get
            {
                return _webservice;
            }
        }

        /// <summary>
        /// Gets the instance of the print manager.
        /// </summary>
        public IPrintManager Printing
        {
            get
            {
                return _printManager;
            }
        }

        /// <summary>
        /// Gets the instance of the CRM Manager.
        /// </summary>
        public ICRMManager CRM
        {
            get
            {
                return _crmManager;
            }
        }

        /// <summary>
        /// Gets the instance of the Configuration Manager.
        /// </summary>
        public IConfigurationManager Configuration
        {
            get
            {
                return _configManager;
            }
        }

        /// <summary>
        /// Gets the instance of the UserManager
        /// </summary>
        public IUserManager UserManager
        {
            get
            {
                return _userManager;
            }
        }

        /// <summary>
        /// Get the current OnlineStatus
        /// </summary>
        public OnlineStatus OnlineStatus
        {
            get
            {
                // The observer is created late in InitApplication, so before that step, or if
                // start-up stopped earlier, the status reads as Disconnected instead of throwing.
                if (_onlineObserver == null)
                {
                    return OnlineStatus.Disconnected;
                }

                return _onlineObserver.OnlineStatus;
            }
        }

        /// <summary>
        /// Gets the instamce of the reminder.
        /// </summary>
        public IReminder Reminder
        {
            get
            {
                return _reminder;
            }
        }

        #endregion Components

        /// <summary>
        /// Property to enable or disable the online content update check.
        /// </summary>
        public bool EnableUpdateCheck
        {
            // Unlike OnlineStatus there is no null check here, so this property may only be used
            // after InitApplication has created the online observer.
            get
            {
                return _onlineObserver.CheckForUpdates;
            }
            set
            {
                _onlineObserver.CheckForUpdates = value;
            }
        }

        public bool IsVTC
        {
            get
            {
                // The first read decides the value: LicenseIsVTC gives 1 for true or 2 for false.
                // If it is read before a license can be fetched, the false answer is still cached
                // and is never re-evaluated.
                if (this._isVTC == 0)
                {
                    if (LicenseIsVTC())
                        this._isVTC = 1;
                    else
                        this._isVTC = 2;
                }
                return this._isVTC == 1;
            }
        }

        /// <summary>
        /// Casts the shared UserManager to its concrete type; before the user manager exists the
        /// null-conditional chain gives a null license and the method returns false.
        /// </summary>
        private static bool LicenseIsVTC()
        {
            var userManager = (UserManager)EvmeVioApplication.Instance.UserManager;
            var license = userManager?.GetCurrentLicense();
            // True when the license product identifier matches exactly or the serial contains the
            // given fragment; the "== true" turns a null result from a missing license or serial
            // into false.
            return license?.ProductIdentifier == "vtc" ||
                license?.Serial?.Contains("0010-9999") == true;
        }

        public bool PingDisabled
        {
            get
            {
                // Only the presence of the key matters: both "-pingDisabled" and
                // "-pingDisabled=false" on the command line switch the check off.
                if (this._pingDisabled == 0)
                {
                    if (EvmeVioApplication.Instance.StartUpParameter.ContainsKey("pingDisabled"))
                    {
                        ApplicationHelperTools.SvensDebugs("Ping-Test disabled.");
                        this._pingDisabled = 1;
                    }
                    else
                        this._pingDisabled = 2;
                }
                return this._pingDisabled == 1;
            }
        }

        public bool BetaFunctionsEnabled
        {
            get
            {
                // Same tri-state caching as PingDisabled, keyed on the presence of "betaMode" in
                // the startup parameters.
                if (this._betaFunctionsEnabled == 0)
                {
                    if (EvmeVioApplication.Instance.StartUpParameter.ContainsKey("betaMode"))
                    {
                        ApplicationHelperTools.SvensDebugs("Betafunctions enabled.");
                        this._betaFunctionsEnabled = 1;
                    }
                    else
                        this._betaFunctionsEnabled = 2;
                }
                return this._betaFunctionsEnabled == 1;
            }
        }

        public bool SyncServiceStopped
        {
            // True only for the Error status; every other status of the sync service, including
            // one that was never started, counts as not stopped.
            get { return MCSyncService.Instance.Status == SyncServiceStatus.Error; }
        }

        public bool TrackDatabase
        {
            get
            {
                // Enabled by the presence of "trackDatabase"; TrackDatabaseFilter and
                // TrackDatabaseAction read their own keys independently.
                if (this._trackDatabase == 0)
                {
                    if (EvmeVioApplication.Instance.StartUpParameter.ContainsKey("trackDatabase"))
                    {
                        ApplicationHelperTools.SvensDebugs("Database tracking enabled!");
                        this._trackDatabase = 1;
                    }
                    else
                        this._trackDatabase = 2;
                }
                return this._trackDatabase == 1;
            }
        }

        /// <summary>
        /// Unlike the other flags this one needs a value: it turns on only when the "RESTLogging"
        /// parameter equals the current license ID.
        /// </summary>
        public bool RESTLogging
        {
            get
            {
                if (this._RESTLogging == 0)
                {
                    if (EvmeVioApplication.Instance.StartUpParameter.ContainsKey("RESTLogging"))
                    {
                        // The license ID is fetched at the first read; if no license is loaded
                        // yet, the null ID never matches and the flag stays off for the rest of
                        // the run.
                        if (EvmeVioApplication.Instance.StartUpParameter["RESTLogging"] == EvmeVioApplication.Instance.UserManager.GetCurrentLicense()?.ID)
                        {
                            ApplicationHelperTools.SvensDebugs("REST-Logging enabled!");
                            this._RESTLogging = 1;
                            return this._RESTLogging == 1;
                        }
                    }

                    // Reached when the key is missing or the value does not match, so 2 is cached
                    // and later reads skip both lookups.
                    this._RESTLogging = 2;
                }
                return this._RESTLogging == 1;
            }
        }

        public bool DevApi
        {
            get
            {
                if (this._devApi == 0)
                {
                    // Presence of "devApi" gives 1, anything else -1; the getter only compares
                    // with 1, so the different off value makes no difference.
                    this._devApi = Instance.StartUpParameter.ContainsKey("devApi")
                        ? 1
                        : -1;
                }
                return this._devApi == 1;
            }
        }

        public string TrackDatabaseFilter
        {
            get
            {
                // A missing key is cached as string.Empty, so later reads do not look it up again.
                if (_trackDatabaseFilter == null)
                {
                    if (EvmeVioApplication.Instance.StartUpParameter.ContainsKey("trackDatabaseFilter"))
                    {
                        _trackDatabaseFilter = EvmeVioApplication.Instance.StartUpParameter["trackDatabaseFilter"];
                    }
                    else
                    {
                        _trackDatabaseFilter = string.Empty;
                    }
                }

                return this._trackDatabaseFilter;
            }
        }

        public string TrackDatabaseAction
        {
            get
            {
                // Cached in the same way as TrackDatabaseFilter, from the "trackDatabaseAction"
                // parameter.
                if (_trackDatabaseAction == null)
                {
                    if (EvmeVioApplication.Instance.StartUpParameter.ContainsKey("trackDatabaseAction"))
                    {
                        _trackDatabaseAction = EvmeVioApplication.Instance.StartUpParameter["trackDatabaseAction"];
                    }
                    else
                    {
                        _trackDatabaseAction = string.Empty;
                    }
                }

                return this._trackDatabaseAction;
            }
        }

        public bool ServiceFunctionsEnabled
        {
            get
            {
                if (this._serviceFunctionsEnabled == 0)
                {
                    // The key is matched case-sensitively by the dictionary, so only the exact
                    // spelling "serVice" enables service functions.
                    if (EvmeVioApplication.Instance.StartUpParameter.ContainsKey("serVice"))
                    {
                        ApplicationHelperTools.SvensDebugs("Servicefunctions enabled.");
                        this._serviceFunctionsEnabled = 1;
                    }
                    else
                        this._serviceFunctionsEnabled = 2;
                }
                return this._serviceFunctionsEnabled == 1;
            }
        }

        /// <summary>
        /// Assigned during InitApplication after the online observer exists, and initialised with
        /// the user that is current at that point.
        /// </summary>
        public CalendarManager CalendarManager { get; private set; }

        /// <summary>
        /// Set by Create from the dispatcher the caller passes in.
        /// </summary>
        public Dispatcher Dispatcher { get; private set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Private, so an instance can only be made through Create, which also wires the error
        /// handler and runs the initialisation.
        /// </summary>
        private EvmeVioApplication(IEnumerable<string> args)
        {
            // Arguments are parsed before the ini file, which may supply the iniPath folder. Ini
            // values are only added for keys not already present, so a key that was already given
            // as an argument keeps its argument value.
            ParseArgs(args);
            ParseIniFile();
        }

        #endregion Constructors

        #region Static Methods and Properties

        /// <summary>
        /// Returns the object stored by the last Create call, or null before the first one.
        /// </summary>
        public static IEvmeVioApplication Instance => _instance;

        [Obsolete]
        public static CultureInfo CurrentCulture
        {
            get
            {
                // Pass-through to LocalizationProperties; setting it does not update the resource
                // cultures or the thread UI culture that ConfigureLocalLanguageRessources sets.
                return LocalizationProperties.CurrentCulture;
            }
            set
            {
                LocalizationProperties.CurrentCulture = value;
            }
        }

        /// <summary>
        /// Starts true and is cleared only after the last step of InitApplication succeeds, so it
        /// stays true after a failed start-up.
        /// </summary>
        public static bool IsInStartupState { get; private set; } = true;

        /// <summary>
        /// Set by SendQuitSignal and never cleared; InitApplication and ActivateLicense check it
        /// after steps that may request a quit.
        /// </summary>
        public static bool IsInQuitState { get; private set; }

        #endregion Static Methods and Properties

        #region IDispose

        /// <summary>
        /// Each component is checked for null because Create also calls this after a start-up that
        /// failed part-way. Only these five components are released here; the reminder manager is
        /// disposed by StopServices.
        /// </summary>
        public void Dispose()
        {
            if (_crmManager != null)
                _crmManager.Dispose();

            if (_interfaceManager != null)
                _interfaceManager.Dispose();

            if (_onlineObserver != null)
                _onlineObserver.Dispose();

            if (_webservice != null)
                _webservice.Dispose();

            if (_datalayer != null)
                _datalayer.Dispose();
        }

        #endregion IDispose

        #region Indexer for public parameters

        /// <summary>
        /// Free-form values set and read through the indexer; a key that was never set reads as
        /// null.
        /// </summary>
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, Object>();
        /// <summary>
        /// Filled by ParseArgs and then ParseIniFile in the constructor; the property getters and
        /// the start-up code read their options from it.
        /// </summary>
        public Dictionary<string, string> StartUpParameter { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Gets or sets a parameter of the application
        /// </summary>
        /// <param name="key">Param name</param>
        /// <value>Param value</value>
        public object this[string key]
        {
            get
            {
                // Missing keys return null instead of throwing, so callers that cast the result to
                // a value type need the key to have been set.
                if (!this._parameters.ContainsKey(key))
                {
                    return null;
                }

                return this._parameters[key];
            }

            set
            {
                // Assigning to an existing key replaces its value; a new key is added, so the
                // setter never throws for duplicates.
                if (this._parameters.ContainsKey(key))
                {
                    this._parameters[key] = value;
                }
                else
                {
                    this._parameters.Add(key, value);
                }
            }
        }

        #endregion Indexer for public parameters

        #region Avaible database parameters

        /// <summary>
        /// Opens its own database session and returns the Value of the first DatabaseProperties row
        /// whose key matches, or null when no row matches.
        /// </summary>
        public string GetGlobalProperty(string key)
        {
            using (var session = new DatabaseSession())
            {
                var param = new DatabaseProperties();

                // The key is embedded in the filter text after EscapeSqlValue doubles its single
                // quotes.
                var parameterObjects = Datalayer.SelectDataObjects(session.SessionId, typeof(DatabaseProperties), "PropertyKey='" + EscapeSqlValue(key) + "'", null, false);

                // Both a null result and an empty array count as "not set".
                if (parameterObjects == null || parameterObjects.Length == 0)
                {
                    return null;
                }

                param = (DatabaseProperties)parameterObjects[0];

                return param.Value;
            }
        }

        /// <summary>
        /// Deletes every row with this key and then inserts one new row, within one session, so
        /// this path leaves a single row per key.
        /// </summary>
        public void SetGlobalProperty(string key, string value)
        {
            using (var session = new DatabaseSession())
            {
                Datalayer.DeleteDataObjects(session.SessionId, typeof(DatabaseProperties), "PropertyKey='" + EscapeSqlValue(key) + "'");
                Datalayer.InsertDataObject(session.SessionId, new DatabaseProperties() { Key = key, Value = value });
            }
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil inside the quoted filter; a null
        /// value stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value?.Replace("'", "''");
        }

        #endregion Avaible database parameters

        #region Parser

        /// <summary>
        /// Reads settings.ini from the ini folder and adds its entries to StartUpParameter. A
        /// missing folder or file is silently skipped.
        /// </summary>
        private void ParseIniFile()
        {
            string iniPath;

            // An "iniPath" argument names the folder directly, and any "userFolderSuffix" is then
            // ignored.
            if (StartUpParameter.ContainsKey("iniPath"))
            {
                iniPath = StartUpParameter["iniPath"];
            }
            else
            {
                // Without iniPath the folder is "evmevio" under the common application data
                // folder; with "-userFolderSuffix=test" it becomes "evmevio_test".
                iniPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "evmevio");

                if (StartUpParameter.ContainsKey("userFolderSuffix"))
                    iniPath += "_" + StartUpParameter["userFolderSuffix"];
            }

            if (!Directory.Exists(iniPath))
            {
                return;
            }

            var path = Path.Combine(iniPath, "settings.ini");

            if (!File.Exists(path))
            {
                return;
            }

            // The parser is built for the file and then read explicitly; only GetList's entries
            // are used, by their array length.
            var fileParser = new IniFileParser(path, true, null);

            fileParser.ReReadIniFile(null);

            foreach (var iniVariable in fileParser.GetList())
            {
                // A two-element entry becomes key=value. A three-element entry becomes
                // section.key=value, or just key when the section is empty. Entries of any other
                // length are dropped. A key that is already present keeps its existing value.
                switch (iniVariable.Length)
                {
                    case 2:
                        if (!StartUpParameter.ContainsKey(iniVariable[0]))
                            StartUpParameter.Add(iniVariable[0], iniVariable[1]);
                        break;

                    case 3:
                        if (iniVariable[0] == string.Empty)
                        {
                            if (!StartUpParameter.ContainsKey(iniVariable[1]))
                                StartUpParameter.Add(iniVariable[1], iniVariable[2]);
                        }
                        else
                        {
                            if (!StartUpParameter.ContainsKey(iniVariable[0] + "." + iniVariable[1]))
                                StartUpParameter.Add(iniVariable[0] + "." + iniVariable[1], iniVariable[2]);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Each argument is split on '='; the first character of the key part is dropped, so
        /// "-language=en-US" gives key "language" with value "en-US".
        /// </summary>
        private void ParseArgs(IEnumerable<string> args)
        {
            // A null argument list leaves StartUpParameter empty, so the ini file alone supplies
            // the parameters.
            if (args == null)
            {
                return;
            }

            foreach (var arg in args)
            {
                var argParam = arg.Split("=".ToCharArray());

                // A bare switch such as "-betaMode" is stored with the value "true".
                if (argParam.Length == 1)
                {
                    this.StartUpParameter.Add(argParam[0].Substring(1), "true");
                }
                else if (argParam.Length == 2)
                {
                    // An argument with more than one '=' splits into three or more parts and
                    // matches neither branch, so it is ignored.
                    var key = argParam[0].Substring(1);

                    // A repeated key=value argument overwrites the earlier value, so the last
                    // occurrence wins.
                    if (this.StartUpParameter.ContainsKey(key))
                    {
                        this.StartUpParameter[key] = argParam[1];
                    }
                    else
                    {
                        this.StartUpParameter.Add(key, argParam[1]);
                    }
                }
            }
        }

        #endregion

        #region Application Start / Stop

        /// <summary>
        /// Tries to init all managers.
        /// </summary>
        /// <param name="callback">A callback object to send feedback of the init state.</param>
        /// <returns>Returns the application object.</returns>
        public static EvmeVioApplication Create(IInitCallback callback, string[] args, Dispatcher currentDispatcher, IEvmeVioErrorHandler errorHandler)
        {
            // The static instance is stored before InitApplication runs, because initialisation
            // code reads EvmeVioApplication.Instance, for example ActivateLicense reading the
            // indexer.
            _instance = new EvmeVioApplication(args) { Dispatcher = currentDispatcher };

            _instance.ErrorHandler = errorHandler;

            // The shared helper routes its warnings, questions and confirmations to the caller's
            // handler from this point on, including during initialisation.
            ApplicationHelperTools.ShowWarningAction = errorHandler.ShowWarning;
            ApplicationHelperTools.ShowQuestionFunc = errorHandler.ShowQuestion;
            ApplicationHelperTools.ShowConfirmAction = errorHandler.ShowConfirm;

            // InitApplication handles its own exceptions by showing them and sending the quit
            // signal, so callers should also check IsInQuitState after this returns.
            try
            {
                _instance.InitApplication(callback, errorHandler);
            }
            catch(Exception ex)
            {
                // For anything that does escape, the error is logged, the components created so
                // far are disposed, the quit signal is sent and the exception is rethrown.
                Logger.Error(ex);
                _instance.Dispose();
                SendQuitSignal();

                throw;
            }

            return _instance;
        }

        /// <summary>
        /// Applies the "showOnlyLocalTeamMembers" parameter to the common configuration; it must
        /// run after the configuration manager exists, because it goes through the Configuration
        /// property.
        /// </summary>
        private void ConfigureLocalTeamMembersOption()
        {
            if (StartUpParameter.ContainsKey("showOnlyLocalTeamMembers"))
            {
                // An empty value counts as true; ParseArgs stores "true" for a bare switch, so
                // "-showOnlyLocalTeamMembers" also gives true through the parse below.
                if (string.IsNullOrEmpty(StartUpParameter["showOnlyLocalTeamMembers"]))
                {
                    Configuration.CommonConfig.ShowOnlyLocalTeammembers = true;
                    return;
                }

                var val = false;
                // "false" sets the option off; a value that does not parse as a bool leaves the
                // configured value unchanged.
                if (bool.TryParse(StartUpParameter["showOnlyLocalTeamMembers"], out val))
                {
                    Configuration.CommonConfig.ShowOnlyLocalTeammembers = val;
                }
            }
        }

        /// <summary>
        /// LocationChanged is declared here; this class itself does not raise it.
        /// </summary>
        public event EventHandler LocationChanged;

        /// <summary>
        /// Id of the CRM location the reminder cache was last rebuilt for in the login handler;
        /// null until the first rebuild and when no location was current.
        /// </summary>
        string _currentReminderLocation;

        /// <summary>
        /// Inits the application and all managers.
        /// </summary>
        /// <param name="callback">A callback object to send feedback of the init state.</param>
        /// <param name="errorHandler">Handler used to show errors during the init.</param>
        private void InitApplication(IInitCallback callback, IEvmeVioErrorHandler errorHandler)
        {
            try
            {
                // Progress values rise from 0 to 99 as the steps run, and the init step is
                // switched before the web service, the module loading and the interface services
                // start.
                callback.SetInitStep(InitSteps.DatabaseConnectionCheck);
                callback.SetProgress(0);

                // Globalisation and the cultures are set up first, so that localized texts shown
                // by the later steps use the chosen language.
                GlobalizationManager.CreateInstance(StartUpParameter);
                ConfigureLocalLanguageRessources();

                callback.SetProgress(3);

                // The configuration manager must exist before the data layer, the user manager and
                // the module manager, which are given its sections.
                _configManager = new ConfigurationManager(this);

                // Registers a Windows Forms message filter, so the global mouse handler sees mouse
                // messages before the application's controls do.
                System.Windows.Forms.Application.AddMessageFilter(GlobalMouseHandler.Instance);

                CheckFolderPermissions();
                ApplicationHelperTools.CheckRunningProcesses();

                if (ApplicationHelperTools.CheckForPDFArchitect())
                {
                    RemovePDFArchitect();
                }

                callback.SetProgress(5);
                _messageManager = new MessageManager(this);

                callback.SetProgress(7);
                // The data layer is created before the web service, the actions and the license
                // steps, which use the database.
                _datalayer = new DataLayer(_configManager.DatabaseConfig, callback);

                callback.SetInitStep(InitSteps.StartWebservice);

                callback.SetProgress(15);
                _webservice = new HttpService();
                _webservice.StartServer(callback);

                // The protocol setting is applied after the web service has started and before the
                // managers that follow are created.
                System.Net.ServicePointManager.SecurityProtocol = (SecurityProtocolType)_Tls12;
                ApplicationHelperTools.CheckCriticalErrorLog();

                callback.SetProgress(20);
                _actionManager = new ActionManager(this);

                callback.SetProgress(25);
                _printManager = new PrintManager(this);

                callback.SetProgress(30);

                // Placed after the configuration manager and before the user manager.
                ConfigureLocalTeamMembersOption();

                _userManager = new UserManager(_configManager.DongleConfig, callback);
                // Creating the user manager may already lead to a quit request; the flag is
                // checked so the rest of start-up is skipped.
                if (IsInQuitState)
                {
                    return;
                }
                // Subscribed before activation and user creation; the handler returns early while
                // the CRM or reminder manager is still null, as both are created later.
                _userManager.UserLoggedIn += _userManager_UserLoggedIn;
                ActivateLicense(callback);

                if (IsInQuitState)
                {
                    return;
                }
                // Runs only when activation did not cause a quit, which ActivateLicense may
                // request through the callback.
                _userManager.CreateUserForHardwareLock(callback);

                callback.SetProgress(32);
                _userManager.CheckLicenseUsers();

                _crmManager = new CRMManager();

                _reminder = new ReminderManager(this);
                callback.SetProgress(33);
                // Database maintenance runs once the user, CRM and reminder managers exist and
                // before interfaces and modules are loaded.
                _datalayer.DatabaseMaintenance(callback);

                callback.SetProgress(35);
                _interfaceManager = new InterfaceManager(this, callback);
                // Interfaces register their watchers with the module broker before the modules
                // load, and register to the watchers only after ModuleManager has loaded the
                // modules.
                _interfaceManager.RegisterWatchers(ModuleBroker.Instance);

                callback.SetProgress(38);
                _statistics = new StatisticsManager(this);

                callback.SetProgress(40);

                callback.SetInitStep(InitSteps.LoadModules);

                _moduleManager = new ModuleManager(this, _configManager.ModuleConfig, callback);

                callback.SetInitStep(InitSteps.StartInterfaceServices);

                callback.SetProgress(70);
                _interfaceManager.RegisterToWatchers(ModuleBroker.Instance);

                // Online Observer
                _onlineObserver = new OnlineObserver();
                // Both handlers are attached right after the observer is created, so its first
                // state change and any version found reach this object.
                _onlineObserver.NewVersionFound += OnlineObserverNewVersionFound;
                _onlineObserver.OnlineStateChanged += this._onlineObserver_OnlineStateChanged;

                callback.SetProgress(75);
                CalendarManager = new CalendarManager();
                // Needs the user manager for the current user, so it must come after license
                // activation and user creation.
                CalendarManager.Initialize(_userManager.GetCurrentUser());

                callback.SetProgress(80);
                ContentConfiguration.Configure();

                callback.SetProgress(99);
                // The sync service starts only when its configuration enables it; otherwise its
                // configuration text is written to the debug output.
                if (MCSyncService.Config.Enabled)
                {
                    MCSyncService.Instance.StartService();
                    ApplicationHelperTools.SvensDebugs("MCSyncService: " + MCSyncService.Instance.Status.ToString());
                }
                else
                    ApplicationHelperTools.SvensDebugs("MCSyncService OFF!\r\n" + MCSyncService.Config?.ToString());


                if (DataBaseCheckInitiated)
                {
                    ApplicationHelperTools.UpdateDatabaseVersionAttribute();
                }

                // Reached only when every step succeeded and no early quit return happened, so the
                // flag stays true after any failure.
                IsInStartupState = false;
            }
            catch (Exception ex)
            {
                // Any exception from a step is shown through the error handler with its message
                // and full text, and start-up ends with a quit signal instead of rethrowing.
                errorHandler.ShowError(ex.Message, ex.ToString(), ex);
                SendQuitSignal();
            }
        }

        private static void CheckFolderPermissions()
        {
            // The helper returns the denied folder; a null or empty result means every checked
            // folder is accessible.
            var deniedFolder = ApplicationHelperTools.CheckFolderPermissions();

            if (!string.IsNullOrEmpty(deniedFolder))
            {
                // The warning text is looked up by "datalayer." followed by the numeric warning
                // id, and the denied folder is appended after a blank line.
                MessageBox.Show(GlobalizationManager.Instance.GetString("warnings", DictionaryType.System, "datalayer." + (int)WarningIds.DataFolderPermissionDenied) + "\r\n\r\n" + deniedFolder);
            }
        }

        private static void RemovePDFArchitect()
        {
            // The user is asked first; with No the method returns without touching any file.
            var question = MessageBox.Show(Localization.Application.PDFArchitect_DetectedMessage + "\r\n" + Localization.Application.PDFArchitect_DeleteQuestion, Localization.Application.PDFArchitect_Headline, MessageBoxButtons.YesNo);

            if (question == DialogResult.Yes)
            {
                // The 64-bit program files folder is tried first; if the DLL is found there it is
                // deleted and the x86 folder is not checked.
                var programFiles = Path.Combine(ApplicationHelperTools.ProgramFiles(), "PDF Architect 2");
                var paxServiceDLL = Path.Combine(programFiles, "ax-pdf-viewer.dll");
                if (Directory.Exists(programFiles) && File.Exists(paxServiceDLL))
                {
                    // The delete runs through cmd with the runas verb, so Windows asks for
                    // elevation, and the call waits for the process to exit before start-up
                    // continues.
                    ProcessStartInfo delPDFArchitectService = new ProcessStartInfo
                    {
                        FileName = "CMD.exe",
                        Arguments = "/C del \"" + paxServiceDLL + "\" /F /Q",
                        Verb = "runas"  // aka run as admin flag
                    };

                    Process delPax = new Process
                    {
                        StartInfo = delPDFArchitectService
                    };

                    delPax.Start();
                    delPax.WaitForExit();
                    return;
                }

                // Reached only when the first folder or its DLL was missing; if neither location
                // has the file, nothing is deleted.
                programFiles = Path.Combine(ApplicationHelperTools.ProgramFilesx86(), "PDF Architect 2");
                paxServiceDLL = Path.Combine(programFiles, "ax-pdf-viewer.dll");
                if (Directory.Exists(programFiles) && File.Exists(paxServiceDLL))
                {
                    ProcessStartInfo delPDFArchitectService = new ProcessStartInfo
                    {
                        FileName = "CMD.exe",
                        Arguments = "/C del \"" + paxServiceDLL + "\" /F /Q",
                        Verb = "runas"  // aka run as admin flag
                    };

                    Process delPax = new Process
                    {
                        StartInfo = delPDFArchitectService
                    };

                    delPax.Start();
                    delPax.WaitForExit();
                }
            }
        }

        /// <summary>
        /// Checks activation, retries once when offline, submits refresh data, and notifies the
        /// callback when activation is invalid or ends within ten days for hardware-locked or
        /// customer-limited installs.
        /// </summary>
        private static void ActivateLicense(IInitCallback callback)
        {
            using (var session = new DatabaseSession())
            {
                ActivationService.Instance.CheckActivation(session);

                // An offline failure gets one retry after a two-second pause; any other reason, or
                // a second offline result, is kept.
                if (ActivationService.Instance.FailReason == ActivationFailReason.Offline)
                {
                    Thread.Sleep(2000);

                    ActivationService.Instance.CheckActivation(session);
                }

                // Refresh data is submitted whatever the check result.
                ActivationService.Instance.SubmitActivationRefreshData(session);

                if (ActivationService.Instance.ActivationIsValid == false)
                {
                    // Both flags are read through the indexer and unboxed, so they must hold bool
                    // values by now; when the first is true the second is not read.
                    if ((bool)Instance["isHardwareLocked"] == true || (bool)Instance["isCustomerLimited"] == true)
                    {
                        callback.ActivationFailNotification(ActivationService.Instance.FailReason, ActivationService.Instance.FailReasonVerbose, ActivationService.Instance.ActivationExpireDate);

                        // The callback may end the program; once the quit flag is set the expiry
                        // check below is skipped.
                        if (IsInQuitState)
                        {
                            return;
                        }
                    }
                }

                // DateTime.MinValue means no expiry date is known, so the warning is skipped.
                if (ActivationService.Instance.ActivationExpireDate > DateTime.MinValue)
                {
                    // With an expiry 7.5 days away TotalDays is 7.5, which is at most 10, so the
                    // about-to-expire notice is sent; a date already passed gives a negative value
                    // and is notified too. An invalid activation can therefore produce a second
                    // notice here.
                    if (ActivationService.Instance.ActivationExpireDate.Subtract(DateTime.Now).TotalDays <= 10)
                    {
                        if ((bool)Instance["isHardwareLocked"] == true || (bool)Instance["isCustomerLimited"] == true)
                        {
                            callback.ActivationFailNotification(ActivationFailReason.AboutToExpire, "About to expire on " + ActivationService.Instance.ActivationExpireDate.ToString(), ActivationService.Instance.ActivationExpireDate);
                            if (IsInQuitState)
                            {
                                return;
                            }
                        }
                    }
                }
            }
        }

        private void ConfigureLocalLanguageRessources()
        {
            // A "language" parameter such as "en-US" selects the culture; without it German
            // (de-DE) is used.
            if (StartUpParameter.ContainsKey("language"))
            {
                LocalizationProperties.CurrentCulture = new CultureInfo(StartUpParameter["language"]);
            }
            else
            {
                LocalizationProperties.CurrentCulture = new CultureInfo(@"de-DE");
            }

            // A neutral culture such as "de" is replaced by its specific culture (de-DE); if that
            // fails the error is swallowed and the neutral culture stays. The default de-DE is not
            // neutral, so this only runs for a language parameter.
            if (LocalizationProperties.CurrentCulture.IsNeutralCulture)
            {
                try
                {
                    LocalizationProperties.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(StartUpParameter["language"]);
                }
                catch { }
            }

            // The three resource classes are given the same culture so their strings match the
            // chosen language.
            Localization.Application.Culture = LocalizationProperties.CurrentCulture;
            Localization.Common.Culture = LocalizationProperties.CurrentCulture;
            Localization.SystemStrings.Culture = LocalizationProperties.CurrentCulture;

            // Only the UI culture of the calling thread is set; other threads keep their own.
            Thread.CurrentThread.CurrentUICulture = LocalizationProperties.CurrentCulture;
        }

        private void OnlineObserverNewVersionFound(Version current, Version newVersion)
		{
			// Forwards the observer's current and new version to OnUpdateAvailable subscribers, if
			// any.
			OnUpdateAvailable?.Invoke(current, newVersion);
		}

        /// <summary>
        /// Called after Create: starts the interface services, builds the reminder cache when
        /// needed and starts a daily refresh timer.
        /// </summary>
        public void StartServices()
        {
            _interfaceManager.Start();

            var config = EvmeVio.Application.Reminder.Configuration.GetConfiguration(false);

            Logger.Error("############## ReminderServices: START");
            LogReminderManagerParameters(config, "ReminderManager: StartServices");


            // A full reminder cache is built when there is no reminder configuration, when
            // location filtering is off, or for an unpersonalized license; otherwise the build is
            // skipped and the reason is logged.
            if (config == null ||
                !config.FilterByLocation ||
                Instance.UserManager.GetCurrentLicense().LicenseUserType == LicenseUserType.Unpersonalized)
            {
                //start with complete cache because unpersonalized does not create complete cache
                _reminder.CreateReminderCache();
            }
            else
            {
                //don't create complete cache
                Logger.Error("ReminderManager: Skip create ReminderCache by options! " +
                    ((config == null) ? "config==null " : "") +
                    "FilterByLocation=" + (config?.FilterByLocation ?? false) +
                    " LicenseType " + Instance.UserManager.GetCurrentLicense().LicenseUserType);
            }

            // The refresh runs once right away instead of waiting a full interval for the first
            // tick.
            RefreshReminderCacheTimerElapsed(this, new EventArgs());

            this._refreshReminderCacheTimer = new System.Windows.Forms.Timer();
            // 24 × 60 × 60 × 1000 = 86,400,000 ms, one day between ticks; a Windows Forms timer
            // ticks on the thread that owns the message loop.
            this._refreshReminderCacheTimer.Interval = 24 /*24h*/ * 60 /*60 min/h*/ * 60 /*60sec/min*/ * 1000 /*1000 mSec/sec*/;
            this._refreshReminderCacheTimer.Tick += RefreshReminderCacheTimerElapsed;
            this._refreshReminderCacheTimer.Start();

            Logger.Error("Refresh reminder timer started. Config for this machine is currently " + (config?.IsMaster == true && config?.TeamSyncEnabled == true ? "ON." : "OFF."));
            Logger.Error("############## ReminderServices: INIT END");
        }
        private DateTime _lastDailyReminderRefreshCalledOn;
        System.Windows.Forms.Timer _refreshReminderCacheTimer;
        private void RefreshReminderCacheTimerElapsed(object sender, EventArgs e)
        {
            var config = EvmeVio.Application.Reminder.Configuration.GetConfiguration(false);
            // The last build time is read from ReminderItemsBuilder on every tick, so builds
            // started anywhere count toward "built today".
            this._lastDailyReminderRefreshCalledOn = ReminderItemsBuilder.GetLastReminderCacheBuildTime();

            // Compares calendar dates only: a build at 00:05 today skips every tick later today,
            // while one from yesterday at 23:59 allows a rebuild.
            if (_lastDailyReminderRefreshCalledOn.Date == DateTime.Now.Date)
            {
                Logger.Error($"SKIP: ReminderCache was already built on {_lastDailyReminderRefreshCalledOn}");
                return;
            }

            // Only a machine that is master with team sync enabled rebuilds the cache on a tick;
            // other machines only log why they skip.
            if (config?.IsMaster == true && config?.TeamSyncEnabled == true)
            {
                Logger.Error("Daily reminder cache refresh called.");

                // A build already in progress is not started again; this tick is skipped and the
                // next tick tries again.
                if (!_reminder.CacheBuildingInProgress)
                {
                    _reminder.CreateReminderCache();
                    this._lastDailyReminderRefreshCalledOn = ReminderItemsBuilder.GetLastReminderCacheBuildTime();
                }
                else
                {
                    Logger.Error("Daily reminder cache refresh encountered building in progress. Skipping refresh!");

                    if (_lastDailyReminderRefreshCalledOn.Year < 1900)
                    {
                        Logger.Error($"Last daily reminder refresh was found to be: {_lastDailyReminderRefreshCalledOn.ToShortDateString()}");
                    }
                }
            }
            else
            {
                if (config == null)
                    Logger.Error("Refresh reminder item cache: Config is null.");

                // Logs "not master" only when team sync is on and the machine is explicitly not
                // master; a missing configuration is logged as team sync off as well.
                if (config?.TeamSyncEnabled == true)
                {
                    if (config?.IsMaster == false)
                        Logger.Error("Refresh reminder item cache: This machine is not master.");
                }
                else
                    Logger.Error("Refresh reminder item cache: Teamsync off!");
            }
        }

        void _userManager_UserLoggedIn(object sender, EventArgs e)
        {
            // Logins that happen during start-up before the CRM and reminder managers exist are
            // ignored.
            if (_crmManager == null || _reminder == null)
            { return; }
            if (EvmeVioApplication.Instance.IsVTC)
            { return; } //vtc gets all reminders always

            var config = EvmeVio.Application.Reminder.Configuration.GetConfiguration(false);
            if (config?.FilterByLocation == true)
            {
                // The cache is rebuilt when location filtering is on and either the location
                // differs from the one it was last built for or the reminder manager reports it
                // invalid.
                if (this.CacheHasWrongLocation() || !this._reminder.CacheIsValid)
                {
                    // The location id is recorded before the rebuild, so the next login compares
                    // against the location this cache is built for.
                    this._currentReminderLocation = CRM.CurrentLocation?.Id;
                    this._reminder.CreateReminderCache(true);
                }
            }
        }

        /// <summary>
        /// Two null locations count as the same; one null and one set count as different; otherwise
        /// the ids are compared, so stored "A" against current "B" returns true.
        /// </summary>
        private bool CacheHasWrongLocation()
        {
            if (this._currentReminderLocation == null && CRM.CurrentLocation == null)
                return false;
            if (this._currentReminderLocation == null && CRM.CurrentLocation != null)
                return true;
            if (this._currentReminderLocation != null && CRM.CurrentLocation == null)
                return true;
            return this._currentReminderLocation != CRM.CurrentLocation.Id;
        }

        /// <summary>
        /// Ticks of the last message refresh started on an online change; 0 lets the first online
        /// event refresh at once.
        /// </summary>
        long lastNewsAttempt = 0;

        private void _onlineObserver_OnlineStateChanged(object sender, EventArgs e)
        {
            // Any status above Disconnected counts as online here.
            if (_onlineObserver.OnlineStatus > OnlineStatus.Disconnected)
            {
                // Messages are refreshed at most once per 30 minutes: after a refresh at 10:00,
                // online changes before 10:30 skip it.
                if (lastNewsAttempt < DateTime.Now.AddMinutes(-30).Ticks)
                {
                    lastNewsAttempt = DateTime.Now.Ticks;
                    _messageManager.RefreshMessagesAsync();
                }
            }

            // Subscribers are told of every state change, whether or not messages were refreshed.
            if (OnlineStateChanged != null)
            {
                OnlineStateChanged(this, _onlineObserver.OnlineStatus);
            }
        }

        #endregion

        #region Quit Signal

        public static void SendQuitSignal()
        {
            // The flag is set before the event is raised, so code that checks IsInQuitState sees
            // it even when there is no instance or subscriber.
            IsInQuitState = true;
            _instance?.QuitSignal?.Invoke(_instance, new EventArgs());
        }

        #endregion

        #region Warning, Error and Query

        /// <summary>
        /// Without an instance or a subscriber the query is cancelled instead of left unanswered.
        /// </summary>
        internal static void QueryUserPassword(QueryEventArgs args)
        {
            if (_instance == null || _instance.PasswordRequired == null)
            {
                args.Cancel = true;
                return;
            }

            _instance.PasswordRequired(_instance, args);
        }

        /// <summary>
        /// Raises the message through the warning event with the given allowErrorEmail flag; it
        /// does nothing when there is no instance or no subscriber.
        /// </summary>
        internal static void Error(string errorMessage, Exception error, bool allowErrorEmail)
        {
            if (_instance == null)
            {
                return;
            }

            if (_instance.WarningThrowed != null)
            {
                _instance.WarningThrowed(_instance, new WarningEventArgs(errorMessage, allowErrorEmail));
            }
        }

        internal static void Warn(int warnId, string group, Exception error, params object[] parameter)
        {
            if (_instance == null)
            {
                return;
            }

            // The text is looked up by group and id in the system warnings dictionary; group
            // "usermanager" with id 5 uses the key "usermanager.5".
            var errorMessage = GlobalizationManager.Instance.GetString("warnings", DictionaryType.System, group + "." + warnId);

            // Error email is allowed except for the no-profile warning of the user manager and the
            // duplicate timer trigger warning of the action manager.
            var allowErrorEmail = !(warnId == (int)WarningIds.NoProfileForUser && group == "usermanager");

            if (warnId == (int)WarningIds.DuplicateTimerTrigger && @group == "actionmanager")
				allowErrorEmail = false;

            // Parameters are filled in before the exception text is appended; with a null error
            // only a line break is added.
            errorMessage = ApplicationHelperTools.FillParams(errorMessage, parameter);
            errorMessage = errorMessage + "\r\n" + error;

            if (_instance.WarningThrowed != null)
            {
                _instance.WarningThrowed(_instance, new WarningEventArgs(errorMessage, allowErrorEmail));
            }
        }

        internal static void Warn(int warnId, string group, params object[] parameter)
        {
            // Same warning without an exception, so only a trailing line break follows the text.
            Warn(warnId, group, null, parameter);
        }

        #endregion

        #region Event Triggers

        internal void ChangeShowReminderApplication(bool visible)
        {
            // Notifies subscribers whether the reminder application should be shown or hidden;
            // nothing happens without a subscriber.
            if (this.ShowReminderApplicationChanged != null)
            {
                this.ShowReminderApplicationChanged(this, visible);
            }
        }

        /// <summary>
        /// Shared raise helper for the status bar icon event; SetStatusBarIcon passes this object
        /// as sender.
        /// </summary>
        protected void OnStatusBarIconChanged(object sender, string text, string id, Image icon)
        {
            if (this.StatusBarIconChanged != null)
            {
                this.StatusBarIconChanged(sender, text, id, icon);
            }
        }

        /// <summary>
        /// Shared raise helper for the status bar text event; it does nothing without a subscriber.
        /// </summary>
        protected void OnStatusBarTextChanged(object sender, string text)
        {
            if (this.StatusBarTextChanged != null)
            {
                this.StatusBarTextChanged(sender, text);
            }
        }

        #endregion

        /// <summary>
        /// Needs StartServices' components, as the reminder and interface managers are used without
        /// null checks; the short sleep gives their shutdown a moment before the caller continues.
        /// </summary>
        public void StopServices()
        {
            this._reminder.Dispose();
            _interfaceManager.Dispose();

            Thread.Sleep(100);
        }

        #region ITutorialHost Members
        public event TutorialButtonEventHandler TutorialButtonStateChanged;

        public string TutorialId { get; set; }
        #endregion

        /// <summary>
        /// Each read creates and returns a new, separate ChatMessageTempstore instance, so nothing
        /// set on one read is seen through the next.
        /// </summary>
        ChatMessageTempstore IEvmeVioApplication.ChatMessageTempstore => new ChatMessageTempstore();
    }
}
