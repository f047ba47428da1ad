/*
 * Polls connectivity on a timer and turns the results into an OnlineStatus, events and follow-up
 * work. When the Ping setting is on, OnTimerTick runs immediately and then every ten seconds on a
 * timer thread; a _running flag under _lock drops ticks that overlap. Each tick first warns, at
 * most once a minute, when the user-object count nears its maximum. It then derives the status
 * from CheckNet's ping latency and refreshes the sync service icon. Only on a status change does
 * it raise OnlineStateChanged and, when online, rerun the update check and send license user data.
 */
using System;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using EvmeVio.Application.AutoUpdate;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Properties;
using EvmeVio.Application.SyncServices;
using EvmeVio.Service.Api;

namespace EvmeVio.Application.Tools.OnlineObserver
{
    internal class OnlineObserver : IDisposable
    {
        /// <summary>
        /// Guards only the test-and-set of _running, not the other fields.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Stays null when the Ping setting is off, so no ticks ever run.
        /// </summary>
        private readonly Timer _timer;
        /// <summary>
        /// Bit flags returned by InternetGetConnectedState; CheckNet tests only the LAN and MODEM
        /// bits.
        /// </summary>
        private const int INTERNET_CONNECTION_CONFIGURED = 64;
        private const int INTERNET_CONNECTION_LAN = 2;
        private const int INTERNET_CONNECTION_MODEM = 1;
        private const int INTERNET_CONNECTION_MODEM_BUSY = 8;
        private const int INTERNET_CONNECTION_OFFLINE = 32;
        private const int INTERNET_CONNECTION_PROXY = 4;
        private const int INTERNET_RAS_INSTALLED = 16;

        /// <summary>
        /// Kept so that a later change to an online status can rerun the update check that was
        /// requested while offline.
        /// </summary>
        private bool _checkForUpdates;
        private WebRequest _request;
        private bool _running;
        /// <summary>
        /// -1 means not fetched yet; the getter refetches whenever the value is 0 or less.
        /// </summary>
        private int _maximumUserObjects = -1;
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(OnlineObserver));

        internal OnlineObserver()
        {
            if (EvmeVioApplication.Instance.Configuration.CommonConfig.Ping)
                _timer = new Timer(OnTimerTick, null, 0, 10000);
        }

        internal bool CheckForUpdates
        {
            get { return _checkForUpdates; }
            // Does not simply assign: when updates are disabled in config nothing is stored,
            // otherwise the value is stored and a check runs at once if online.
            set { DoCheckForUpdates(value); }
        }

        internal int MaximumUserObjects
        {
            get
            {
                if (_maximumUserObjects <= 0)
                    _maximumUserObjects = ApplicationHelperTools.GetMaximumUserObjects();
                return _maximumUserObjects;
            }
        }

        internal OnlineStatus OnlineStatus { get; private set; }

        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        /// <summary>
        /// Returns -1 for no connection or a failed ping, else the round trip in ms; for example a
        /// proxy-only connection (neither LAN nor MODEM bit) stays -1 and no ping is sent.
        /// </summary>
        public static int CheckNet()
        {
            int Description;
            var isConnectedToInternet = InternetGetConnectedState(out Description, 0);
            var pingReturnValue = -1;
            if (isConnectedToInternet)
            {
                if ((Description & INTERNET_CONNECTION_LAN) > 0)
                    pingReturnValue = 0;
                else if ((Description & INTERNET_CONNECTION_MODEM) > 0)
                    pingReturnValue = 0;
            }

            if (pingReturnValue == 0)
            {
                try
                {
                    var pingSender = new System.Net.NetworkInformation.Ping();
                    var data = new byte[32];
                    var options = new System.Net.NetworkInformation.PingOptions();

                    // A 32-byte zero buffer with a 1000 ms timeout; a timeout gives a non-Success
                    // status and so -1.
                    var reply = pingSender.Send("8.8.8.8", 1000, data, options);
                    if (reply == null || reply.Status != System.Net.NetworkInformation.IPStatus.Success)
                        pingReturnValue = -1;
                    else
                        pingReturnValue = (int)reply.RoundtripTime;
                }
                catch (Exception e)
                {
                    Logger.Warn(e);
                    pingReturnValue = -1;
                }
            }

            return pingReturnValue;
        }


        /// <summary>
        /// Starts at DateTime.MinValue, so the first warning always passes the 60-second check.
        /// </summary>
        private System.DateTime MaximumObjectsWarningLastShownAt;
        private bool WarningIsOpen = false;

        public event EventHandler OnlineStateChanged;

        public event NewVersionEventHandler NewVersionFound;

        private void OnTimerTick( object obj)
        {
            // A tick that arrives while the previous one is still running, for example while the
            // warning dialog is open, returns at once instead of queueing.
            lock (_lock)
            {
                if (_running)
                    return;

                _running = true;
            }
            try
            {
                int numberOfUserObjects = ApplicationHelperTools.GetUserObjects();

                Logger.Error("Checking MaximumUserObjects: " + (numberOfUserObjects + 2000) + " >= " + MaximumUserObjects + " = " + ((numberOfUserObjects + 2000) >= MaximumUserObjects));
                Logger.Error("MaximumObjectsWarningLastShownAt=" + MaximumObjectsWarningLastShownAt + " WarningIsOpen=" + WarningIsOpen);
                // The margin of 2000 warns early: with a maximum of 10000, a count of 8000 gives
                // 10000 >= 10000 and triggers.
                if ((numberOfUserObjects + 2000) >= MaximumUserObjects)
                {
                    DateTime DateOfNow = System.DateTime.Now;
                    TimeSpan Ts = DateOfNow.Subtract(MaximumObjectsWarningLastShownAt);
                    // The 60 seconds are counted from when the dialog was closed, because the
                    // timestamp is taken after ShowConfirm returns.
                    if (Ts.TotalSeconds > 60 && !WarningIsOpen)
                    {
                        WarningIsOpen = true;
                        // ShowConfirm runs on the timer thread, so this tick
                        // does not finish until the dialog returns.
                        ApplicationHelperTools.ShowConfirm(Localization.Application.OnlineObserver_MaximumUserObjectsWarning);
                        MaximumObjectsWarningLastShownAt = System.DateTime.Now;
                        WarningIsOpen = false;
                    }
                }
                Logger.Error("MaximumObjectsWarningLastShownAt=" + MaximumObjectsWarningLastShownAt + " WarningIsOpen=" + WarningIsOpen);

                // Pings, so this can take about a second.
                var newStatus = GetNewStatus();
                if (MCSyncService.Instance != null)
                    MCSyncService.Instance.RefreshStatusBarIcon();
                // Events, update checks and license data happen only on transitions; staying
                // online repeats none of them.
                if (newStatus != OnlineStatus)
                {
                    OnlineStatus = newStatus;
                    OnOnlineStateChanged();
                    if (OnlineStatus > OnlineStatus.Disconnected)
                    {
                        if (_checkForUpdates)
                            DoCheckForUpdates(_checkForUpdates);
                        if (EvmeVioApplication.Instance.Configuration.CommonConfig.EnableSecureLicense)
                            SendUserData();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                // Runs even after an exception, so later ticks are not blocked for good.
                lock (_lock)
                    _running = false;
            }
        }
        private OnlineStatus GetNewStatus()
        {
            // Examples: 25 ms gives OK, 40 ms HighLatency, 80 ms VeryHighLatency; -1 gives
            // Disconnected unless PingDisabled, then OK.
            int Latency = CheckNet();
            if (Latency == -1)
            {
                if (EvmeVioApplication.Instance.PingDisabled)
                    return OnlineStatus.OK;
                return OnlineStatus.Disconnected;
            }
            if (Latency < 30)
                return OnlineStatus.OK;
            if (Latency < 50)
                return OnlineStatus.HighLatency;
            return OnlineStatus.VeryHighLatency;
        }

        private void SendUserData()
        {
            try
            {
                string message;
                var userCount = DongleUtils.GetUsersCreated(DateTime.Now.Year, out message);
                // -1 means the count could not be determined, so nothing is sent.
                if (userCount == -1)
                    //Could not determine count
                    return;

                var licenseData = EvmeVioApplication.Instance.UserManager.GetCurrentLicense();
                var licenseId = licenseData.ID;
                try
                {
                    // Serial is read as comma-separated byte values; a non-numeric or out-of-range
                    // entry throws, which the catch below logs.
                    ServiceTools.SendCurrentCustomerCount(licenseId, licenseData.Serial.Split(',').Select(byte.Parse), message, userCount, ApplicationHelperTools.ProcessPath("$COMMON_USER_PATH"));
                }
                catch (Exception ex)
                {
                    //Unimportant
                    Logger.Error(ex);
                }
            }
            catch (Exception ex)
            {
                // Catches failures in the count or license lookup.
                Logger.Error(ex);
            }
        }

        protected virtual void OnOnlineStateChanged()
        {
            if (Logger.IsInfoEnabled)
                Logger.Info("Online State changed: " + OnlineStatus);

            if (OnlineStateChanged != null)
                OnlineStateChanged(this, new EventArgs());
        }

        protected virtual void OnVersionUpdate(Version newVersion)
        {
            var currentVersion = ApplicationHelperTools.GetVersion();

            if (Logger.IsInfoEnabled)
                Logger.Info("New Version found " + currentVersion + " => " + newVersion);

            // Handlers receive the running version first and the found version second.
            if (NewVersionFound != null)
                NewVersionFound(currentVersion, newVersion);
        }

        private void DoCheckForUpdates(bool start)
        {
            if (!EvmeVioApplication.Instance.Configuration.CommonConfig.UpdateConfig.Enabled)
                return;

            // Stored even while offline, so the tick can run the check once connected.
            _checkForUpdates = start;

            // A false start only records the stop.
            if (OnlineStatus == OnlineStatus.Disconnected || !start)
                return;

            if (Logger.IsDebugEnabled)
                Logger.Debug("Checking for Updates");

            var newVersion = UpdateManager.CheckForUpdate();
            // A major version of 0 is taken to mean no update is available.
            if (newVersion.Major != 0)
            {
                UpdateManager.VersionOfAvailableUpdate = newVersion.ToString();
                // The available version is recorded for everyone, but only users with update
                // rights or the administrator state get the event.
                if (EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).UserRights.CanUpdate ||
                    EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).UserState == UserState.Administrator)
                    OnVersionUpdate(newVersion);
            }
        }
        public void Dispose()
        {
            // Stops future callbacks only; a tick already running still finishes.
            if (_timer != null)
                _timer.Change(Timeout.Infinite, Timeout.Infinite); 
        }
    }
}
