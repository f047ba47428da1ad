/*
 * Acts as the central reminder service. It keeps the registered reminder and customer-history
 * providers, writes journal rows and entries to the database, and fronts a ReminderItemsBuilder
 * that builds and holds the cache of journaled items. As the builder's callback it receives
 * Started, ProgressChanged and Ended, keeps CurrentBuilderProgress current and raises
 * ReminderCacheChanged at the end. Methods that add, refresh or delete cached items raise the same
 * event after the builder returns. The configuration is read lazily for TeamSyncEnabled, and
 * Dispose stops the builder's background work.
 */
using System;
using System.Web;
using System.Collections.Generic;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using log4net;
using EvmeVio.Application.Configuration;
using System.Linq;

namespace EvmeVio.Application.Reminder
{
    public class ReminderManager : IReminder, IReminderItemBuilderCallback
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ReminderManager));

        private readonly EvmeVioApplication _app;
        private readonly List<IReminderProvider> _provider;
        private readonly List<ICustomerHistoryDataProvider> _historyProviders;
        private ReminderConfig _config;
        public event EventHandler ReminderCacheChanged;
        private readonly ReminderItemsBuilder _itemsBuilder;

        internal ReminderManager(EvmeVioApplication app)
        {
            _app = app;
            // Registers a configuration element under the "organisation" key when the manager is
            // created.
            _app.Configuration.RegisterConfigurableElement("organisation", new Configuration());
            _provider = new List<IReminderProvider>();
            _historyProviders = new List<ICustomerHistoryDataProvider>();
            _itemsBuilder = new ReminderItemsBuilder();
        }

        public void RegisterReminderProvider(IReminderProvider provider)
        {
            _provider.Add(provider);
        }

        public IReminderProvider[] ReminderProvider
        {
            // ToArray returns a copy, so callers cannot change the registered providers through
            // these arrays.
            get { return _provider.ToArray(); }
        }

        public void RegisterCustomerHistoryProvider(ICustomerHistoryDataProvider provider)
        {
            _historyProviders.Add(provider);
        }

        public ICustomerHistoryDataProvider[] CustomerHistoryProvider
        {
            get { return _historyProviders.ToArray(); }
        }

        /// <summary>
        /// Each call inserts a new entry with a freshly created id in its own database session,
        /// disposed after the insert. Failures are logged and rethrown.
        /// </summary>
        public void AddJournalEntry(string reminderItemId, string customerName, string text, DateTime? followUp, int status,
            string customerId)
        {
            var entry = new ReminderItemJournalEntry
            {
                ReminderItemEntryId = ApplicationHelperTools.CreateId(),
                ReminderItemId = reminderItemId,
                CustomerName = customerName,
                Text = text,
                FollowUpDate = followUp,
                Status = status,
                CustomerId = customerId
            };
            try
            {
                using (var ds = new DatabaseSession())
                {
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(ds.SessionId, entry);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
                throw e;
            }
        }

        /// <summary>
        /// Items with a status below 2 first have their program reminders discarded, both through
        /// the cached item's ExternalId and by ItemId. A row with a positive DBId is updated.
        /// Otherwise an insert is tried, and if it throws, the row is updated instead.
        /// </summary>
        public void UpdateJournal(JournaledReminderItemDBObject journalData)
        {
            if (journalData.Status < 2)
            {
                journalData.RemoveRelatedProgramReminderItem();
                EvmeVio.Application.CustomerRelationManagement.ProgramReminderObject.DiscardCRMProgramReminderItem(journalData.ItemId, -1);
            }
            if (journalData.DBId > 0)
            {
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(true, journalData);
                return;
            }

            try
            {
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(journalData);
            }
            catch
            {
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(true, journalData);
            }
        }

        /// <summary>
        /// Follows the same steps as the overload above, but the insert and updates run in the
        /// given session.
        /// </summary>
        public void UpdateJournal(int session, JournaledReminderItemDBObject journalData)
        {
            if (journalData.Status < 2)
            {
                journalData.RemoveRelatedProgramReminderItem();
                EvmeVio.Application.CustomerRelationManagement.ProgramReminderObject.DiscardCRMProgramReminderItem(journalData.ItemId, -1);
            }
            if (journalData.DBId > 0)
            {
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, journalData);
                return;
            }

            try
            {
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, journalData);
            }
            catch
            {
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, journalData);
            }
        }

        /// <summary>
        /// Logs the calling method at error level, then starts a build without forcing renewal.
        /// </summary>
        public void CreateReminderCache() {
            Logger.Error("CreateReminderCache started by "+ApplicationHelperTools.GetCallingMethod(1));
            CreateReminderCache(false);
        }

        public void CreateReminderCache(bool forceRenew)
        {
            // When the application reports IsVTC, no cache is built.
            if (EvmeVioApplication.Instance.IsVTC) return;
            _itemsBuilder.CreateReminderItemsAsync(this, forceRenew);
        }

        public IJournaledReminderItem[] GetCachedReminderItems()
        {
            return _itemsBuilder.GetItems();
        }

        public IJournaledReminderItem[] GetCachedReminderItems(Customer customer)
        {
            return _itemsBuilder.GetItems(customer);
        }

        public IJournaledReminderItem GetItemById(string customerId, string itemId)
        {
            return _itemsBuilder.GetCacheditem(customerId, itemId);
        }

        public bool CacheIsValid
        {
            // Returns false when the builder or its cache is null.
            get { return _itemsBuilder?.Cache?.CacheIsValid == true; }
        }

        public void RefreshConfiguration(ReminderConfig config)
        {
            // Clearing the stored config makes the next TeamSyncEnabled read load it again, and
            // the new config goes to the builder's info polling.
            _config = null;
            _itemsBuilder.ConfigureInfoPolling(config);
        }

        public void UnregisterReminderItemProvier(IReminderProvider provider)
        {
            _provider.Remove(provider);
        }

		public void RefreshReminderItems(Customer customer)
		{
			// Opens a short-lived database session for the refresh and disposes it afterwards.
			using (var ds = new DatabaseSession())
			{
                RefreshReminderItems(ds.SessionId, customer);
			}
		}

		public void RefreshReminderItems(int session, Customer customer)
		{
			_itemsBuilder.RefreshReminderItems(session, customer);
			OnReminderCacheChanged();
		}

        public void DeleteCustomerFromItemCache(Customer customer)
        {
            _itemsBuilder.DeleteCustomerFromItemCache(customer);
            OnReminderCacheChanged();
        }

        public void DeleteCustomerFromItemCache(string customerId)
        {
            _itemsBuilder.DeleteCustomerFromItemCache(customerId);
            OnReminderCacheChanged();
        }

        public bool TeamSyncEnabled {
            get
            {
                // Loaded once with GetConfiguration(false) and reused until RefreshConfiguration
                // clears it.
                if (_config == null)
                {
                    _config = Configuration.GetConfiguration(false);
                }
                return _config.TeamSyncEnabled;
            }
	    }

		public bool CacheBuildingInProgress {
		    get { return ReminderItemsBuilder.CacheBuildingInProgress; }
		}

	    public ReminderItemBuilderProgress CurrentBuilderProgress { get; private set; }

	    /// <summary>
	    /// Started and Ended set the progress to 0 and 100 with no customer, while ProgressChanged
	    /// records the customer being processed.
	    /// </summary>
	    public void Started()
	    {
	        CurrentBuilderProgress = new ReminderItemBuilderProgress(null, 0);
	    }

	    public void ProgressChanged(Customer customer, int percentage)
	    {
	        CurrentBuilderProgress = new ReminderItemBuilderProgress(customer, percentage);
	    }

	    public void Ended()
	    {
	        CurrentBuilderProgress = new ReminderItemBuilderProgress(null, 100);
            // Only the end of a build raises ReminderCacheChanged; Started and ProgressChanged do
            // not.
            EvmeVioApplication.Instance.SetStatusBarText("Aufgaben wurden erstellt.");
            OnReminderCacheChanged();
	    }

	    protected void OnReminderCacheChanged()
		{
			// Without subscribers the event is not raised.
			if (ReminderCacheChanged != null)
			{
				ReminderCacheChanged(this, EventArgs.Empty);
			}
		}

		internal void Dispose()
		{
		    // Stops the asynchronous build first, then the cache info polling that
		    // RefreshConfiguration sets up.
		    Logger.Error("Dispose ReminderManager called by"+ApplicationHelperTools.GetCallingMethod(1));
			_itemsBuilder.StopCreatingReminderItemsAsync();
            _itemsBuilder.StopCacheInfoPolling();
		}

		public void AddReminderItems(Customer customer, IJournaledReminderItem[] journaledItems, int session)
		{
		    _itemsBuilder.AddReminderItems(customer, journaledItems, session);
			OnReminderCacheChanged();
		}

        internal string GetStatusString()
        {
            // Null-conditional access leaves a segment empty when the builder or its cache is
            // missing, instead of throwing.
            return
                ("TeamSyncEnabled=" + TeamSyncEnabled.ToString() + " | Cache is valid=" + _itemsBuilder?.Cache?.CacheIsValid.ToString() + 
                " | Cache Date="+ _itemsBuilder?.Cache?.CacheCreatedDate.ToString()+"\r\n | Cache initial run="+_itemsBuilder?.Cache?.InitialRun.ToString()+ " | Cache initial run completed="+_itemsBuilder?.Cache?.InitialRunCompleted.ToString());
        }
    }
}
