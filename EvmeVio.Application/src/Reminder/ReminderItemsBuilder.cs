/*
 * Builds per-customer reminder items from the registered providers and keeps them in a local
 * ReminderItemCache. It coordinates that cache with other workstations through a global sync tag
 * and per-customer entries in the database. CreateReminderItemsAsync reads the configuration,
 * records the run parameters in a static holder and queues CreateReminderItems on the thread pool.
 * That worker compares the local and global tags, picks the customers to rebuild, creates their
 * items and writes both local and global cache data. Completed ends each queued run, clears the
 * running flags and stores the build time as a database property. When team sync is on, a timer
 * repeats the build at the configured interval.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using log4net;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Reminder
{
    /// <summary>
    /// Class encapsulating the creation of the reminder items
    /// </summary>
    public class ReminderItemsBuilder
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (ReminderItemsBuilder));

        /// <summary>
        /// Serialises timer callbacks, so two ticks cannot both pass the in-progress check and
        /// start a build together.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Static, so it is shared by all builder instances; it is set just before the work item is
        /// queued and cleared only in Completed.
        /// </summary>
        private static bool _running;


        private IReminderItemBuilderCallback _callback;
        /// <summary>
        /// Starts from the persisted tick value and serves as the cache creation time for items
        /// added through AddReminderItems.
        /// </summary>
        private DateTime _lastCachePullDate;
        private Thread _thread;
        private Timer _timer;
        
        /// <summary>
        /// Set at the start of every CreateReminderItemsAsync call, and cleared in Completed or
        /// when the configuration is inactive; the polling timer skips its tick while this is true.
        /// </summary>
        public static bool CacheBuildingInProgress { get; internal set; } = false;
        /// <summary>
        /// Internal for creating a new instance of the reminder item builder class and initializing all parameters.
        /// </summary>
        internal ReminderItemsBuilder()
        {
            Cache = new ReminderItemCache();
            CacheInfo = new GlobalReminderCacheInfo();

            // Cache must exist before this call, because the last pull time is read from the local
            // file cache info.
            _lastCachePullDate = LoadLastPullInformation();

            // Starts polling here only when team sync is enabled in the current configuration.
            ConfigureInfoPolling();
        }

        /// <summary>
        /// The local cache of the reminder items.
        /// This Cache is persistent and reloaded if needed.
        /// </summary>
        internal ReminderItemCache Cache { get; }

        /// <summary>
        /// Helper object that grants access to the  central Cache information of the reminder items.
        /// </summary>
        internal GlobalReminderCacheInfo CacheInfo { get; }
        internal void ConfigureInfoPolling(ReminderConfig config = null)
        {
            if (config == null)
            {
                config = Configuration.GetConfiguration();
            }
            // Only these two transitions change anything: a running timer keeps its old interval
            // even if the configuration changed, and no timer is created while sync is off.
            if (config.TeamSyncEnabled && _timer == null)
            {
                StartCacheInfoPolling(config);
            }
            else if (!config.TeamSyncEnabled && _timer != null)
            {
                StopCacheInfoPolling();
            }

        }

        private DateTime LoadLastPullInformation()
        {
            var timeStampString = Cache.GetLocalFileCacheInfo("lastCachePull");
            // The value is stored as DateTime ticks; a missing or empty value yields
            // DateTime.MinValue, while a non-numeric one makes long.Parse throw.
            return !string.IsNullOrEmpty(timeStampString) ? new DateTime(long.Parse(timeStampString)) : DateTime.MinValue;
        }

        /// <summary>
        /// Creates a list of reminder items, which is accessible in the GetItems()-Methods
        /// In case of error, Completed is called, but the reminder item list will be empty / outdated.
        /// </summary>
        /// <param name="callback">An object that is notified when building reminder items has been completed/ progressed.</param>
        public void CreateReminderItemsAsync(IReminderItemBuilderCallback callback, bool forceRenew = false)
        {
            CacheBuildingInProgress = true;
            // A second call while a build runs returns here, but it has already set
            // CacheBuildingInProgress, which the running build clears in Completed.
            if (_running)
            {
                return;
            }
            // Reload forces the stored configuration to be read again, so changes made elsewhere
            // take effect on each run.
            var config = Configuration.GetConfiguration(true);

            if (!config.IsActive)
            {
                // With an inactive configuration the local caches are cleared and no callback is
                // notified.
                Cache.ClearLocalCaches(true);
                CacheBuildingInProgress = false;
                LogManager.GetLogger(typeof (ReminderItemsBuilder)).Error("Skipped creating reminder items: No configuration found.");
                return;
            }
            // Only the master discards its local cache before a forced or invalid-cache run; other
            // machines keep theirs and rely on the sync tags.
            if (config.IsMaster && (forceRenew || !Cache.CacheIsValid))
            {
                Cache.ClearLocalCaches(true);
            }

            _callback = callback;

            callback?.Started();

            // Set before queuing, so a call that arrives before the worker starts still returns
            // early.
            _running = true;

            // long running methods begin
            // we need to get 
            // (1) check if something changed if globalRechnerCacheTag != localRechnerCacheTag:
            // (2) determine "invalidated" customers and delete those from the reminder item cache
            // (3) determine customers that are not in cache and rebuild ( usually new customers and initial run)

            NiceAndStaticInfoHolderForReminderItemsBuilderParameters.SyncReminderItemsWithOtherWorkstations = config.TeamSyncEnabled;
            NiceAndStaticInfoHolderForReminderItemsBuilderParameters.ThisMachineIsMaster = config.IsMaster;
            // The cache counts as outdated when it was not created today, whatever the time of
            // day.
            NiceAndStaticInfoHolderForReminderItemsBuilderParameters.TheCacheIsOutdated = Cache.CacheCreatedDate.Date != DateTime.Now.Date;
            NiceAndStaticInfoHolderForReminderItemsBuilderParameters.ForceRebuildOfReminderItemCache = forceRenew;
            bool isFirstBuildWhenCacheHasBeenCompletelyDeleted = true;
            ThreadPool.QueueUserWorkItem(CreateReminderItems,isFirstBuildWhenCacheHasBeenCompletelyDeleted);
        }

        /// <summary>
        /// Static fields written by CreateReminderItemsAsync before queuing and read by the worker;
        /// because they are static, every builder instance shares them.
        /// </summary>
        private static class NiceAndStaticInfoHolderForReminderItemsBuilderParameters
        {
            public static bool SyncReminderItemsWithOtherWorkstations;
            public static bool ThisMachineIsMaster;
            public static bool ForceRebuildOfReminderItemCache;
            public static bool TheCacheIsOutdated;
            /// <summary>
            /// A rebuild is required when forced, or when the cache is outdated and either this
            /// machine is the master with sync on, or sync is off. Example: sync on, not master,
            /// outdated, not forced gives false, so such a machine follows the global entries.
            /// </summary>
            public static bool DoWeHaveToRebuild => ForceRebuildOfReminderItemCache || TheCacheIsOutdated && SyncReminderItemsWithOtherWorkstations && ThisMachineIsMaster || !SyncReminderItemsWithOtherWorkstations && TheCacheIsOutdated;
            /// <summary>
            /// True only when the run is not forced and the cache was created today; whenever this
            /// is true DoWeHaveToRebuild is false, since each of its terms needs forcing or an
            /// outdated cache.
            /// </summary>
            public static bool IsTheLocalCacheValid { get => !ForceRebuildOfReminderItemCache && !TheCacheIsOutdated; }
        }

        /// <summary>
        /// Ends every queued run, successful or not, so the flags are reset and the next timer tick
        /// or call can start a new build.
        /// </summary>
        private void Completed()
        {
            _running = false;
            CacheBuildingInProgress = false;
            _lastCachePullDate = DateTime.Now;

            if (Cache.InitialRun)
            {
                // After the first finished run InitialRun stays false, which turns off the
                // initial-run shortcut in CheckUpdateGlobalCacheInformation.
                Cache.InitialRun = false;
            }

            _callback?.Ended();
            // The completion time is persisted in the database property keyed by location, where
            // GetLastReminderCacheBuildTime reads it.
            SetLastReminderCacheBuildTime(DateTime.Now);

            ReminderDebugCommandProcessor.AddLog($"Completed asynchroneous reminder items builder.");

        }

        private void UpdateItemCache(int session, Customer customer, IJournaledReminderItem[] items, DateTime cacheCreationTime, bool updateGlobalCache)
        {
            // The local cache is always updated first, even when the global entry is left alone;
            // null or empty items are only logged as a removal.
            Cache.Update(customer.Internal.InternalId, items, cacheCreationTime);

            if (items == null || items.Length == 0)
            {
                if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                {
                    ReminderDebugCommandProcessor.AddLog($"Remove from local cache");    
                }
              
            }
            else
            {
                if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                {
                    ReminderDebugCommandProcessor.AddLog($"Updated local cache: { items.Length } at {cacheCreationTime.ToString("O")}");
                }
            }

            if (!updateGlobalCache)
            {
                return;
            }

            //wird der globale Customer-Timestamp erhöht, erst bei erfolgreichen Anfragen erhöhen, damit die Aktion bei fehlschlag wiederholt wird
            var newTimestamp = GlobalReminderCacheInfo.IncreaseGlobalReminderItemCacheTag(session);
            // The customer's global entry stores the tag value just returned by the increment,
            // together with the item count, which is 0 for null items.
            CacheInfo.UpdateCustomerEntry(session, customer, items?.Length ?? 0, cacheCreationTime, newTimestamp);
            if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
            {
                ReminderDebugCommandProcessor.AddLog($"Updated global cache: {items?.Length ?? 0} at {cacheCreationTime.ToString("O")}");
            }
        }

        public static DateTime GetLastReminderCacheBuildTime()
        {
            using (var session = new DatabaseSession())
            {
                // Single quotes in the key are doubled, so the key stays a valid SQL string
                // literal inside the filter.
                var reminderCacheTimes = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(DatabaseProperties), $"PropertyKey='{GetReminderCacheTimestampPropertyKey().Replace("'", "''")}'", null, true);
                if (reminderCacheTimes == null
                    || (reminderCacheTimes != null && reminderCacheTimes.Length == 0)
                )
                {
                    return ApplicationHelperTools.DateTimeMinValue;
                }
                var reminderCacheTime = (DatabaseProperties)reminderCacheTimes[0];

                // Only the first matching property is used, and any duplicates are deleted while
                // reading.
                if (reminderCacheTimes.Length > 1)
                {
                    for (int i = 1; i < reminderCacheTimes.Length; i++)
                    {
                        EvmeVioApplication.Instance.Datalayer.DeleteDataObject(reminderCacheTimes[i]);

                    }
                }
                // The pattern puts the day before the month, matching the way
                // SetLastReminderCacheBuildTime writes it; an unparsable value yields the
                // application's minimum date.
                if (DateTime.TryParseExact(reminderCacheTime.Value, "yyyy.dd.MM:HH:mm:ss", CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeLocal, out var dateTimeParsed))
                {
                    return dateTimeParsed;
                }
                return ApplicationHelperTools.DateTimeMinValue;
            }
        }
        private static void SetLastReminderCacheBuildTime(DateTime value)
        {
            using (var session = new DatabaseSession())
            {
                var allTheCacheDateEntries = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(DatabaseProperties),$"PropertyKey='{ GetReminderCacheTimestampPropertyKey().Replace("'", "''") }'",  null, true);
                // With no stored property a new one is inserted; otherwise the first one is
                // updated and the duplicates are removed.
                if (allTheCacheDateEntries == null || (allTheCacheDateEntries != null && allTheCacheDateEntries.Length == 0))
                {
                    var datePropertyKey = new DatabaseProperties()
                    {
                        Key = GetReminderCacheTimestampPropertyKey(),
                        Value = value.ToString("yyyy.dd.MM:HH:mm:ss"),
                    };

                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(datePropertyKey);
                    return;
                }

                var cacheDateEntry = (DatabaseProperties)allTheCacheDateEntries[0];

                // Sicher ist sicher, also falls versehentlich Duplikate angelegt wurden
                if (allTheCacheDateEntries.Length > 1)
                {
                    for (var i = 1; i < allTheCacheDateEntries.Length; i++)
                    {
                        EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session.SessionId, allTheCacheDateEntries[i]);
                    }
                }

                cacheDateEntry.Value = value.ToString("yyyy.dd.MM:HH:mm:ss");

                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session.SessionId, false, cacheDateEntry);
            }
        }

        private static string GetReminderCacheTimestampPropertyKey()
        {
            // Without a current location the null id concatenates as an empty string, so the key
            // is just the prefix; otherwise each location keeps its own build time.
            return "ReminderCache" + EvmeVioApplication.Instance.CRM.CurrentLocation?.Id;
        }

        /// <summary>
        /// Force the reminder item builder to remove a customer item from the cache.
        /// Internal usage only.
        /// </summary>
        /// <param name="customer"></param>
        public void DeleteCustomerFromItemCache(Customer customer)
        {
            // A null customer returns without changes; a customer with a null Internal passes a
            // null id to Cache.Remove.
            var id = customer?.Internal?.InternalId;
            if (customer == null) { return; }
            Cache.Remove(id);
        }

        /// <summary>
        /// Force the reminder item builder to remove a customer item from the cache.
        /// Internal usage only.
        /// </summary>
        /// <param name="customerId"></param>
        public void DeleteCustomerFromItemCache(string customerId)
        {
            // Null, empty and whitespace-only ids are ignored.
            if (string.IsNullOrEmpty(customerId?.Trim()))
            {
                return;
            }
            Cache.Remove(customerId);
        }

        #region Asynchroneous

        

        /// <summary>
        /// Running total of the customers selected across all runs, used only for logging.
        /// </summary>
        private static int StaticCustomerCounter;
        private void CreateReminderItems(object dummy)
        {
            CreateReminderItems();
        }

        private void CreateReminderItems()
        {
            try
            {
                var providers = EvmeVioApplication.Instance.Reminder.ReminderProvider;
                // With no providers, or in VTC mode, the run ends at once through Completed, so
                // the in-progress flags are still cleared.
                if (providers == null || providers.Length == 0 || EvmeVioApplication.Instance.IsVTC)
                {
                    Completed();
                    return;
                }
                var config = Configuration.GetConfiguration();

                // A session id of -1 is treated as not opened and is not closed.
                var session = EvmeVioApplication.Instance.Datalayer.OpenSession();

                try
                {
                    TryCreateReminderItems(session, providers, config);
                    // The creation date is set only when TryCreateReminderItems returns without
                    // throwing, so a failed run keeps the cache counted as outdated for the next
                    // run.
                    Cache.CacheCreatedDate = DateTime.Now.Date;
                    Completed();
                }
                finally
                {
                    if (session != -1)
                    {
                        EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                    }
                }
            }
            catch (ThreadAbortException ex)
            {
                LogManager.GetLogger(typeof(ReminderItemsBuilder)).Error("Create reminder items: Thread was ABORTED!\r\n" + ex + "\r\n" + ex.StackTrace);
                _thread = null;
                // Completed also runs on abort and on any other exception, so the running flags
                // are reset on these paths too.
                Completed();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(ReminderItemsBuilder)).Error("Error creating reminder items:\r\n" + ex + "\r\n" + ex.StackTrace);
                // A failure inside Completed is logged instead of rethrown, because an unhandled
                // exception on a thread-pool thread would end the process.
                try
                {
                    Completed();
                }
                catch (Exception completedEx)
                {
                    Logger.Error(completedEx);
                }
            }
        }

        private void TryCreateReminderItems(int session, IReminderProvider[] providers, ReminderConfig config)
        {
            if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
            {
                ReminderDebugCommandProcessor.AddLog($"Create params: providers={providers?.Length ?? 0} useLocalCacheInformation={ NiceAndStaticInfoHolderForReminderItemsBuilderParameters.SyncReminderItemsWithOtherWorkstations } isMaster={ config.IsMaster || !config.TeamSyncEnabled }");
            }
            // Taken before any work, so the recorded pull time marks the start of this run.
            var syncTime = DateTime.Now;
            var globalTag = GlobalReminderCacheInfo.GetGlobalReminderItemCacheTag(session);
            ReminderDebugCommandProcessor.AddLog("Current SyncTag in Database = " + globalTag);
            var localTag = Cache.LastSyncTag;
            ReminderDebugCommandProcessor.AddLog("Current SyncTag in Machine = " + localTag);
            // Equal tags with a valid local cache mean nothing changed; only the pull time is
            // recorded and the run ends.
            if (localTag == globalTag && !NiceAndStaticInfoHolderForReminderItemsBuilderParameters.ForceRebuildOfReminderItemCache && !NiceAndStaticInfoHolderForReminderItemsBuilderParameters.TheCacheIsOutdated)
            {
                // we have still the same cache tag. So there is 
                // no need to do anything at all.

                ReminderDebugCommandProcessor.AddLog("ReminderCache still in sync, no action needed.");
                Logger.Error($"ReminderCache still in sync at tag {globalTag}");
                Cache.LastCachePull = syncTime.Ticks;
                return;
            }

            // A database tag lower than the machine's cannot be compared with it, so the local tag
            // is reset. Example: local 50 and global 10 give -1 as the lower bound.
            if (globalTag < localTag)
            {
                ReminderDebugCommandProcessor.AddLog("Set lastSyncTag = -1");
                localTag = -1;
            }

            // When the local cache is valid the lower bound passed is -1 rather than localTag;
            // location filtering applies only with FilterByLocation.
            var cacheInfoList = CacheInfo.GetReminderItemsInvalidatedBySyncTags(
                    session,
                    NiceAndStaticInfoHolderForReminderItemsBuilderParameters.IsTheLocalCacheValid ? -1 : localTag,
                    globalTag,
                    config.FilterByLocation ? EvmeVioApplication.Instance.CRM.CurrentLocation : null
                    );

            _lastCachePullDate = syncTime;
            Cache.LastCachePull = syncTime.Ticks;
            // Set to the global value read at the start; after the build loop it is read again,
            // because each updated customer increments the global tag.
            Cache.LastSyncTag = globalTag;

            // Since IsTheLocalCacheValid already implies that no rebuild is needed, this equals
            // IsTheLocalCacheValid: cached customer information is used only when the cache is
            // from today and the run is not forced.
            var useCachedCustomers =
                !NiceAndStaticInfoHolderForReminderItemsBuilderParameters.DoWeHaveToRebuild && NiceAndStaticInfoHolderForReminderItemsBuilderParameters.IsTheLocalCacheValid;
            Logger.Error("ReminderItemsBuilder: UseCachedCustomers=" + useCachedCustomers);
            ReminderDebugCommandProcessor.AddLog("UseCachedCustomers = " + useCachedCustomers);

            var customerList = GetCustomersForReminderItemCreationAndRemoveCustomerWithEmptyEntryList(session, 
                config, 
                useCachedCustomers, // no need to analyze every customer. we take the ones that are determined by the cache info
                cacheInfoList
                );

            foreach (var id in customerList)
            {
                var cust = Customer.GetCustomerById(id);
                ReminderDebugCommandProcessor.AddLog("Customer to Rebuild:"+cust.Name+", "+cust.GivenName);
            }

            Logger.Error("ReminderItemsBuilder running with Rebuild="+ NiceAndStaticInfoHolderForReminderItemsBuilderParameters.DoWeHaveToRebuild + " and LocalCache="+ NiceAndStaticInfoHolderForReminderItemsBuilderParameters.IsTheLocalCacheValid+"\r\nSearch returned " + customerList.Length + " customers.");
            StaticCustomerCounter += customerList.Length;
            Logger.Error("ReminderItemsBuilder customer sum = " + StaticCustomerCounter);
            // An empty list ends the run without reading the tag again; the caller still calls
            // Completed.
            if (customerList == null || customerList.Length == 0)
            {
                ReminderDebugCommandProcessor.AddLog("No customers to rebuild: ABORT!");
                Logger.Error("ReminderItemsBuilder has no customers to rebuild: ABORT!");
                return;
            }

            var customerCount = customerList.Length;
            for (var i = 0; i < customerCount; i++)
            {
                // Progress is the percentage of customers done before this one. Example: 4
                // customers report 0, 25, 50 and 75; this loop never reports 100.
                var prog = (int) ((double) i / (double) customerCount * 100);
                var customer = Customer.GetCustomerById(customerList[i]);
                _callback?.ProgressChanged(customer, prog);
                ReminderDebugCommandProcessor.AddLog("Creating items for customer " + customer?.GivenName + " " +
                                                     customer?.Name + ".");
                // Items are built and then compared with the customer's global entry, which
                // decides whether the global tag is incremented.
                var items = CreateItemsForCustomer(customer, session, providers);
                UpdateGlobalCache(session, cacheInfoList, customer, items);
                ReminderDebugCommandProcessor.AddLog("Invalidate Cache for ("+ customerList[i]+") " + customer?.GivenName + " " +
                                                     customer?.Name + ".");
            }
            // Reading the tag again takes in the increments this run made, so the next run does
            // not count them as changes from elsewhere.
            Cache.LastSyncTag = GlobalReminderCacheInfo.GetGlobalReminderItemCacheTag(session);
            ReminderDebugCommandProcessor.AddLog("LastSyncTag is now " + Cache.LastSyncTag);
        }

        internal void AddReminderItems(Customer customer, IJournaledReminderItem[] journaledItems, int session)
        {
            // Items added outside a build use the last pull time as their creation time and always
            // update the global entry.
            UpdateItemCache(session, customer, journaledItems, _lastCachePullDate, true);
        }

        private void UpdateGlobalCache(int session, IEnumerable<ReminderCacheInfoDBObject> cacheInfoList, Customer customer, IJournaledReminderItem[] items)
        {
            // Matches by internal customer id; with no match the entry is null, which forces a
            // global update.
            var entry = cacheInfoList.FirstOrDefault(cacheInfo => cacheInfo.CustomerId == customer.Internal.InternalId);

            //falls in der entry-Liste kein cacheInfo mit passender customerId angetroffen wird, oder newerThanNewestCacheInfo
            var updateGlobalCacheInformation = CheckUpdateGlobalCacheInformation(customer, items, entry);

            // When no global update is needed the entry is non-null, because a null entry always
            // forces one, so the local cache keeps that entry's LastInvalidate time.
            var cacheCreationTime = updateGlobalCacheInformation
                ? DateTime.Now
                : entry?.LastInvalidate ?? DateTime.Now;

            UpdateItemCache(session, customer, items, cacheCreationTime, updateGlobalCacheInformation);
        }

        /// <summary>
        /// The checks run in order and the first match decides: no entry, an entry invalidated on a
        /// later day, a different item count, both counts zero, the initial-run shortcut, and
        /// finally a comparison of the two sets of item ids.
        /// </summary>
        private bool CheckUpdateGlobalCacheInformation(Customer customer, IJournaledReminderItem[] items, ReminderCacheInfoDBObject entry)
        {
            if (entry == null)
            {
                if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                {
                    ReminderDebugCommandProcessor.AddLog("UpdateCache: true - no global entry available");
                }
                return true;
            }
            if (entry.LastInvalidate.Date > DateTime.Now.Date)
            {
                if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                {
                    ReminderDebugCommandProcessor.AddLog("UpdateCache: true - entrydate: " + entry.LastInvalidate.Date.ToShortDateString() + " > " + DateTime.Now.ToShortDateString());
                }
                return true;
            }
            // Past this check both counts are equal, so the next test only asks whether both are
            // zero; items is never null, since CreateItemsForCustomer always returns an array.
            if (entry.ReminderItemsCount != items.Length)
            {
                if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                {
                    ReminderDebugCommandProcessor.AddLog("UpdateCache: true - item counts: " + entry.ReminderItemsCount + " != " + items.Length);
                }
                return true;
            }
            if (entry.ReminderItemsCount == 0 && items.Length == 0)
            {
                if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                {
                    ReminderDebugCommandProcessor.AddLog("UpdateCache: false - no items on both sides");
                }
                return false;
            }
            // there is no guarantee that the changes on an online data source appear.
            // but when the local cache has just been built, after a "from scratch build" the cache is new
            // in this case we need to keep it alive when the cached cust DB entry has the same item
            // count
            if (Cache.InitialRun && items.Length == entry.ReminderItemsCount)
            {
                if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                {
                    ReminderDebugCommandProcessor.AddLog("UpdateCache: false - initial run hit");
                }

                return false;
            }
            var localItems = Cache.GetItems(customer);
            // True when any locally cached item id is missing from the new items. Example: local
            // ids A, B and new ids A, C have equal counts, but B is missing, so the global entry
            // is updated.
            if (!localItems.Select(localItem => items.Any(newItem => newItem.ReminderItemId == localItem.ReminderItemId)).All(foundDifferentItem => foundDifferentItem))
            {
                return true;
            }
            // Otherwise true when any new id is missing locally; identical id sets give false.
            return !items.Select(newItem => localItems.Any(localItem => localItem.ReminderItemId == newItem.ReminderItemId)).All(foundDifferentItem => foundDifferentItem);
        }

        private string[] GetCustomersForReminderItemCreationAndRemoveCustomerWithEmptyEntryList(
            int session, 
            ReminderConfig config, 
            bool useLocalCacheInformation, 
            IEnumerable<ReminderCacheInfoDBObject> invalidatedCacheEntries)
        {
            // Without local cache information every customer is returned, filtered by the current
            // location when configured, and no cache entries are touched.
            if (!useLocalCacheInformation)
            {
                ReminderDebugCommandProcessor.AddLog("Getting complete customer list.");
                return config.FilterByLocation
                    ? Customer.GetCustomers(session, EvmeVioApplication.Instance.CRM.CurrentLocation).Select(c => c.Internal.InternalId).ToArray()
                    : Customer.GetCustomers(session).Select(c => c.Internal.InternalId).ToArray();
            }
            Logger.Error("ReminderItemBuilder: Get customers by CacheInfoList.");
            ReminderDebugCommandProcessor.AddLog("Getting customers by invalidatedCacheEntries. There are " + invalidatedCacheEntries.Count());

            var customerList = new List<string>();
            
            foreach (var cacheInfo in invalidatedCacheEntries)
            {
                try
                {
                    // An entry with zero items only removes the customer from the local cache; if
                    // that removal fails, the entry is skipped, including the age-based deletion
                    // below.
                    if (cacheInfo.ReminderItemsCount == 0)
                    {
                        if (!Cache.Remove(cacheInfo.CustomerId))
                        {
                            ReminderDebugCommandProcessor.AddLog($@"Remove cacheEntry for CustomerId{cacheInfo.CustomerId} failed.");
                            continue;
                        }
                        else
                        {
                            if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                            {
                                ReminderDebugCommandProcessor.AddLog($@"Cacheentry has been removed because of empty item list");
                            }
                        }
                    }
                    else if (Cache.IsEntryInvalid(cacheInfo.CustomerId, cacheInfo.LastInvalidate, cacheInfo.ReminderItemsCount))
                    {
                        // Entries that IsEntryInvalid reports for this machine's cache are
                        // rebuilt, unless the customer no longer exists.
                        var cust = Customer.GetCustomerById(session, cacheInfo.CustomerId);
                        if(cust == null)
                        {
                            ReminderDebugCommandProcessor.AddLog($@"Customer for cacheEntry is null!");
                            Cache.Remove(cacheInfo.CustomerId);
                            DeleteCustomerFromItemCache(cacheInfo.CustomerId);
                            // The global entry of a customer that no longer exists is deleted once
                            // its last change lies more than two days back.
                            if (cacheInfo.LastChange.Date.AddDays(2) < DateTime.Now.Date)
                            {
                                EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session, cacheInfo);
                                ReminderDebugCommandProcessor.AddLog($@"Deleting DBObject: for customerId{cacheInfo.CustomerId}");
                            }
                            ReminderDebugCommandProcessor.AddLog($@"Removed ChacheEntry and deleted customer from ItemCache");
                            continue;
                        }
                        customerList.Add(cacheInfo.CustomerId);
                    }

                    // Example: an entry last changed three days ago gives a LastChange date plus
                    // two that lies before today, so it is deleted; one changed two days ago is
                    // kept. A customer added to the list above stays in it after its entry is
                    // deleted.
                    if (cacheInfo.LastChange.Date.AddDays(2) < DateTime.Now.Date)
                    {
                        var deletedCount = EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session, cacheInfo);
                        ReminderDebugCommandProcessor.AddLog("Deleted DBObjects: " + deletedCount);
                    }

                }
                catch (Exception ex)
                {
                    // A failing entry is logged and skipped, so the remaining entries are still
                    // processed.
                    Logger.Error(ex);
                    ReminderDebugCommandProcessor.AddLog("Error getting customers for reminderItemCreation: " + ex.Message + "\r\n" + ex.StackTrace);
                }
            }

            return customerList.ToArray();
        }

        private static IJournaledReminderItem[] CreateItemsForCustomer(Customer customer, int session, IReminderProvider[] providers)
        {
            var itemList = new List<IJournaledReminderItem>();
            // A null customer or VTC mode yields an empty array rather than null, so callers can
            // read Length.
            if (customer == null || EvmeVioApplication.Instance.IsVTC)
            {
                ReminderDebugCommandProcessor.AddLog("Returning empty ReminderItemList für nulled customer.");
                return itemList.ToArray();
            }

            if (!string.IsNullOrEmpty(customer?.CRMInformation?.ValidTill))
            {
                // A ValidTill date before today gives no items; an unparsable value is ignored and
                // the items are built.
                if (DateTime.TryParse(customer?.CRMInformation?.ValidTill, out DateTime valid))
                {
                    if (valid.Date < DateTime.Now.Date)
                    {
                        return itemList.ToArray();
                    }
                }

            }

            foreach (var provider in EvmeVioApplication.Instance.Reminder.ReminderProvider)
            {
                try
                {
                    // Each provider is asked for this single customer; its items are wrapped, and
                    // their data is loaded before the display type is checked.
                    var items = provider.CreateItems(session, new[] { customer }).Select(item => new JournaledReminderItemWrapper(item));
                    foreach (var journaledReminderItemWrapper in items)
                    {
                        journaledReminderItemWrapper.LoadData(session);
                        // Items whose display type is NONE are dropped.
                        if (journaledReminderItemWrapper.GetDisplayType() != DisplayType.NONE)
                        {
                            itemList.Add(journaledReminderItemWrapper);
                        }

                    }
                }

                catch (Exception ex)
                {
                    // A failing provider is logged and skipped; items it had already yielded stay
                    // in the list, and the later providers still run.
                    Logger.Error(ex);
                }

            }

            return itemList.ToArray();
        }

        /// <summary>
        /// Recreates the reminder items for a given customer and updates the reminder item list as well as the cache
        /// </summary>
        /// <param name="session">sessionId of the calling database session</param>
        /// <param name="customer">The customer</param>
        public void RefreshReminderItems(int session, Customer customer)
        {
            if (EvmeVioApplication.Instance.IsVTC)
            {
                return;
            }
            try
            {
                if (customer == null)
                { return;}
                // The customer is removed from the cache first and then reloaded by id, so the
                // current database state is used.
                DeleteCustomerFromItemCache(customer);
                customer = Customer.GetCustomerById(session, customer.Internal.InternalId);

                if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                {
                    ReminderDebugCommandProcessor.AddLog("------------------------------------------------------------");
                    ReminderDebugCommandProcessor.AddLog("Recreating reminder items for " + customer.GivenName + " " + customer.Name);
                }

                var providers = EvmeVioApplication.Instance.Reminder.ReminderProvider;
                // Returning here leaves the customer out of the local cache until the next build.
                if (providers == null || providers.Length == 0)
                { return;}

                var items = CreateItemsForCustomer(customer, session, providers);
                if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                {
                    ReminderDebugCommandProcessor.AddLog("New item count for " + customer.GivenName + " " + customer.Name + ": " + (items == null ? 0 : items.Length));
                    ReminderDebugCommandProcessor.AddLog("------------------------------------------------------------");
                }
                // A single refresh always updates the global entry and increments the global tag,
                // using the current time.
                UpdateItemCache(session, customer, items, DateTime.Now, true);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Returns a list of reminder items. Internal use only.
        /// </summary>
        /// <returns></returns>
        public IJournaledReminderItem[] GetItems()
        {
            return Cache.GetItems();
        }

        internal void StopCreatingReminderItemsAsync()
        {
            if (_thread == null) { return; }
            _thread.Abort();
        }

        /// <summary>
        /// Returns a list of reminder items. Internal use only.
        /// </summary>
        /// <returns></returns>
        internal IJournaledReminderItem[] GetItems(Customer customer)
        {
            return Cache.GetItems(customer);
        }
        internal IJournaledReminderItem GetCacheditem(string customerId, string itemId)
        {
            return Cache.GetItems(customerId, itemId);
        }

        internal void StartCacheInfoPolling(ReminderConfig config)
        {
            if (_timer != null)
            {
                return;
            }

            // The lock and the in-progress check keep ticks from starting overlapping builds; each
            // tick reuses the last callback object registered.
            _timer = new Timer(obj =>
            {
                lock (_lock)
                {
                    if (!CacheBuildingInProgress)
                    {
                        CreateReminderItemsAsync(_callback);
                    }
                }
            });

            // The interval is given in seconds and used as both the first due time and the period.
            // Example: 60 seconds gives 60000 ms, so the first build runs one minute after start;
            // a value of 0 makes the timer fire just once, immediately.
            var pollIntervall = config.RefreshIntervalInSeconds * 1000;
            _timer.Change(pollIntervall, pollIntervall);
            if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                ReminderDebugCommandProcessor.AddLog("Refresh timer has been started. Intervall: " + pollIntervall);
        }

        internal void StopCacheInfoPolling()
        {
            if (_timer == null) { return;}

            if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                ReminderDebugCommandProcessor.AddLog("Disposing refresh timer...");

            // Dispose signals the handle once pending callbacks have finished; the wait is capped
            // at ten seconds, after which the timer is dropped anyway.
            var waitHandle = new ManualResetEvent(false);
            _timer.Dispose(waitHandle);
            waitHandle.WaitOne(10 * 1000);

            if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                ReminderDebugCommandProcessor.AddLog("Refresh timer has been disposed");

            _timer = null;
        }
        #endregion
    }
}
