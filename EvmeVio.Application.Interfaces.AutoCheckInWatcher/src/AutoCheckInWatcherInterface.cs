/*
 * Polls the CRM every minute for the ids of checked-in customers. When that set changes, it
 * refreshes reminders for newly arrived customers and resets the cockpit view.
 * AutoCheckInWatcherInterface reads the CheckIn settings and starts the static CheckInWatcher on
 * start-up only when check-in and cockpit auto-refresh are both on. It re-applies that choice on
 * every configuration refresh event. CheckInWatcher keeps the last id list in static state and
 * compares each tick's fresh list against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using log4net;
using System.Timers;
using EvmeVio.GUI.Controls.Cockpit;

namespace EvmeVio.Application.Interfaces.AutoCheckInWatcher
{
    public class AutoCheckInWatcherInterface : BaseEvmeVioInterface
    {
        public AutoCheckInWatcherInterface()
        {
            var x = EvmeVioApplication.Instance;
        }

        protected override void CleanUp()
        {
            
        }

        private CheckInConfigurationSet _config;
        /// <summary>
        /// Settings come from the stored user configuration named CheckIn rather than from the
        /// passed node, and the parsed result is what StartUpService and OnRefreshConfig check.
        /// </summary>
        protected override void ProcessInternalConfiguration(System.Xml.XmlNode xmlNode)
        {
            string configXml = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("CheckIn");
            _config = CheckInConfigurationSet.FromXml(configXml);
        }

        protected override void ProcessUserConfiguration(string userConfig)
        {
            
        }

        protected override void ShutDownService()
        {
            CheckInWatcher.StopCheckInWatcher();
        }

        protected override void StartUpService()
        {
            // Without loaded settings, or with either flag off, nothing is polled until a refresh
            // event turns it on.
            if (_config != null && _config.UseCheckIn && _config.CockpitAutoRefresh)
                CheckInWatcher.StartCheckInWatcher();

            // The event is static, so later configuration changes reach this instance and can
            // start or stop the watcher.
            CheckInConfigurationSet.RefreshConfigEvent += OnRefreshConfig;
        }

        private void OnRefreshConfig(object sender, EventArgs e)
        {
            // Only a sender of exactly this type replaces the stored settings; any other sender
            // just re-applies the start-or-stop decision to the current ones.
            if (sender.GetType() == typeof (CheckInConfigurationSet))
            {
                _config = (CheckInConfigurationSet) sender;
            }

            // Without a loaded configuration, or with check-in off, the watcher is stopped.
            if (_config != null && _config.UseCheckIn && _config.CockpitAutoRefresh)
            {
                CheckInWatcher.StartCheckInWatcher();
            }
            else
            {
                CheckInWatcher.StopCheckInWatcher();
            }
        }
    }

    static class CheckInWatcher
    {
        private const int PollingIntervallMilliseconds = 60*1000; //60 seconds 

        /// <summary>
        /// Timer used to poll the checked-in customers.
        /// </summary>
        private static System.Timers.Timer _pollCheckedInCustomersTimer;
        private static bool _interfaceStarted;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on pool threads, so a tick can fire while an earlier
        /// refresh still runs; this flag makes such a tick return at once.
        /// </summary>
        private static bool _refreshInProgress;
        /// <summary>
        /// Null until the first poll; CheckInDataChanged treats null as an empty baseline.
        /// </summary>
        private static IList<string> _previouslyReportedCustomerIds;


        internal static void StartCheckInWatcher()
        {
            if (_interfaceStarted)
                return;

            // A new timer is built on each start after a stop, since Stop only disables the old
            // one; the first poll comes one interval (60 000 ms) after starting.
            _pollCheckedInCustomersTimer = new Timer(PollingIntervallMilliseconds);
            _pollCheckedInCustomersTimer.Elapsed += RefreshCheckInData;
            _pollCheckedInCustomersTimer.AutoReset = true;
            _pollCheckedInCustomersTimer.Enabled = true;           
            
            _interfaceStarted = true;
        }

        internal static void StopCheckInWatcher()
        {
            if (!_interfaceStarted)
                return;
            _pollCheckedInCustomersTimer.Enabled = false;
            _interfaceStarted = false;
        }

        private static void RefreshCheckInData(object sender, ElapsedEventArgs e)
        {
            if (_refreshInProgress)
                return;
            try
            {
                _refreshInProgress = true;
                var checkedInCustomers = GetCheckedInCustomerIds().ToList();
                if (CheckInDataChanged(checkedInCustomers))
                {
                    ReportNewCheckInData(checkedInCustomers);
                    _previouslyReportedCustomerIds = checkedInCustomers;
                }
            }
            finally 
            {
                _refreshInProgress = false;
            }
        }

        

        private static void ReportNewCheckInData(IEnumerable<string> checkedInCustomers)
        {
            // The id list is not handed on; the cockpit view rebuilds its data as a whole.
            CockpitView.ResetViewDataFromAutoCheckinWatcher();
        }

        /// <summary>
        /// Besides comparing, this refreshes reminders for each id missing from the stored list and
        /// replaces the stored list with the given one.
        /// </summary>
        private static bool CheckInDataChanged(List<string> checkedInCustomerIds)
        {
            var equalCounter = 0; //Nötig, da bei der Prüfung auf gleiche Inhalte beide Listen die gleiche Reihenfolge aufweisen müssen
            var newIdFound = false;
            if (_previouslyReportedCustomerIds != null)
            {
                foreach (var customerId in checkedInCustomerIds)
                {
                    // Every new id gets its reminders refreshed before a change is reported.
                    // The caller stores the new list on that path.
                    if (!_previouslyReportedCustomerIds.Contains(customerId))
                    {
                        try
                        {
                            using (var db = new DatabaseSession())
                            {
                                EvmeVioApplication.Instance.Reminder.RefreshReminderItems(db.SessionId,
                                                                                            Customer.GetCustomerById(db.SessionId, customerId));
                            }

                        }
                        catch (Exception ex)
                        {
                            // A failed reminder refresh is only logged; the id still counts as
                            // new.
                            LogManager.GetLogger(typeof(CheckInWatcher)).Error(ex.ToString());
                        }
                        newIdFound = true;
                        continue;
                    }
                    equalCounter++;
                }
            }

            // Stored [A,B,C] and now [A,B] gives 2 against 3, so true; now [C,B,A] gives 3 against
            // 3 with no new id, so false. On the first poll the stored list is null and 0 equals
            // 0, so the list only becomes the baseline.
            var result = newIdFound || !(equalCounter == (_previouslyReportedCustomerIds?.Count ?? 0));
            _previouslyReportedCustomerIds = checkedInCustomerIds;
            return result;
        }

        private static IEnumerable<string> GetCheckedInCustomerIds()
        {
            // A null result from the CRM becomes an empty list, which still compares as an empty
            // set.
            return EvmeVioApplication.Instance.CRM.CheckIn.GetAllCheckedInCustomers()?.Select(c => c.Internal.InternalId).ToList() ?? new List<string>();
        }
    }
}
