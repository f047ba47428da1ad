/*
 * Hosts the member-data sync as an application interface. The host passes in the user settings XML
 * and starts and stops the service, and the class runs MagicLinePollingService on a
 * Threading.Timer. The last successful sync time is shared by the timer callback, the full-sync
 * thread and the global property MagicLineSync, which keeps it across restarts. Incremental polls
 * happen only once that time is set, so a first run needs RunFullSync, which pauses the timer,
 * downloads everything, adopts the passed settings and restarts polling.
 */
using System;
using System.Threading;
using System.Xml;
using log4net;
using System.Globalization;

namespace EvmeVio.Application.Interfaces.MagicLine
{
    public class MagicLineInterface : BaseEvmeVioInterface
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (MagicLineInterface));

        private MagicLineConfiguration _configuration;

        private DateTime _lastpollTime = DateTime.MinValue;

        private bool _isPolling;
        private bool _isStarted;
        private bool _threadIsActive;
        private Timer _timer;

        public MagicLineInterface()
        {
            Instance = this;
        }

        /// <summary>
        /// Set by the constructor to the latest instance, so other code in this assembly can reach
        /// RunFullSync.
        /// </summary>
        internal static MagicLineInterface Instance { get; private set; }

        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
        }

        public override bool IsActive
        {
            get
            {
                return ContentConfiguration.MagicLineInterfaceAvailable;
            }
        }

        protected override void StartUpService()
        {
            // ProcessUserConfiguration may not have run. The default instance is inactive, so no
            // polling starts in that case.
            if (_configuration == null)
            {
                _configuration = new MagicLineConfiguration();
            }


            if (_configuration != null && _configuration.IsActive)
            {
                var lastSync = EvmeVioApplication.Instance.GetGlobalProperty("MagicLineSync");
                if (!string.IsNullOrEmpty(lastSync))
                {
                    // Round-trip format O matches the ToString("O") used when the timer stores the
                    // value.
                    _lastpollTime = DateTime.ParseExact(lastSync, "O", CultureInfo.InvariantCulture);
                }

                StartPolling();
            }
            _isStarted = true;
        }

        protected override void ProcessUserConfiguration(string userConfig)
        {
            _configuration = MagicLineConfiguration.FromXml(userConfig);
        }

        protected override void ShutDownService()
        {
            if (_isStarted && _isPolling)
            {
                StopPolling();
            }
            _isStarted = false;
        }

        protected override void CleanUp()
        {
            // nichts zu tun...
        }

        private void StartPolling()
        {
            _timer = new Timer(obj =>
            {
                // Skips a tick while the previous one is still running, because a poll can take
                // longer than the interval.
                if (_threadIsActive)
                {
                    return;
                }

                _threadIsActive = true;
                // With no stored sync time the tick does nothing; only a successful full sync sets
                // the first value.
                if (_lastpollTime != DateTime.MinValue)
                {
                    _lastpollTime = MagicLinePollingService.Run(_lastpollTime, _configuration);
                    if (_lastpollTime != DateTime.MinValue)
                    {
                        EvmeVioApplication.Instance.SetGlobalProperty("MagicLineSync", _lastpollTime.ToString("O"));
                    }
                }
                _threadIsActive = false;
            });

            // First tick after 10 s, then one every SyncIntervall seconds.
            _timer.Change(10000, _configuration.SyncIntervall*1000);
            _isPolling = true;
        }

        private void StopPolling()
        {
            if (_timer != null)
            {
                // Stops further ticks. Dispose then signals mr once a running callback finishes,
                // and shutdown waits at most 15 s for it.
                _timer.Change(-1, -1);
                var mr = new ManualResetEvent(false);
                _timer.Dispose(mr);
                mr.WaitOne(15000);
                _timer = null;
            }
            _isPolling = false;
        }

        internal void RunFullSync(MagicLineConfiguration configuration)
        {
            // A background thread, so it does not keep the process alive on exit.
            var thread = new Thread(RunFullSyncAsync)
                             {
                                 IsBackground = true
                             };
            thread.Start(configuration);
        }

        private void RunFullSyncAsync(object config)
        {
            try
            {
                StopPolling();
                // MinValue requests the full customer list. If that run fails, Run returns
                // MinValue, so later ticks stay idle until a full sync succeeds. The passed
                // settings take effect only after the download.
                _lastpollTime = MagicLinePollingService.Run(DateTime.MinValue, (MagicLineConfiguration) config);
                _configuration = (MagicLineConfiguration) config;
                if (_configuration != null && _configuration.IsActive)
                {
                    StartPolling();
                }
            }
            catch (ThreadAbortException ex)
            {
                Logger.Warn(ex.Message);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
           
        }
    }
}
