/*
 * Keeps the registered reminder providers and customer-history providers, a cache of journaled
 * reminder items and a journal of follow-up entries. Callers build the cache and watch
 * ReminderCacheChanged and CacheBuildingInProgress. They then read items for all customers, for
 * one customer or by id, and refresh or drop single customers. IReminderItemBuilderCallback
 * receives the progress of a build.
 */
using System;

namespace EvmeVio.Application.Reminder
{
    public interface IReminder
    {
        IReminderProvider[] ReminderProvider { get; }
        void RegisterReminderProvider(IReminderProvider provider);
        /// <summary>
        /// followUp is nullable, so an entry can be added without a follow-up date; status is a
        /// plain int.
        /// </summary>
        void AddJournalEntry(string reminderItemId, string customerName, string text, DateTime? followUp, int status, string customerId);
        void UpdateJournal(JournaledReminderItemDBObject journalData);
        void UpdateJournal(int session, JournaledReminderItemDBObject journaledReminderItemDBObject);
        void RegisterCustomerHistoryProvider(ICustomerHistoryDataProvider provider);
        ICustomerHistoryDataProvider[] CustomerHistoryProvider { get; }

        void CreateReminderCache();
        /// <summary>
        /// The parameterless overload takes no flag; this one lets a caller ask for a renewed
        /// cache.
        /// </summary>
        void CreateReminderCache(bool forceRenew);

        event EventHandler ReminderCacheChanged;

        IJournaledReminderItem[] GetCachedReminderItems();
        bool CacheBuildingInProgress { get; }
        ReminderItemBuilderProgress CurrentBuilderProgress { get; }
        bool TeamSyncEnabled { get; }
        void RefreshReminderItems(DataObjects.Customer customer);
        void RefreshReminderItems(int session, DataObjects.Customer customer);
        void DeleteCustomerFromItemCache(DataObjects.Customer customer);
        void DeleteCustomerFromItemCache(string customerId);
        IJournaledReminderItem[] GetCachedReminderItems(DataObjects.Customer customer);
        IJournaledReminderItem GetItemById(string customerId, string itemId);
        void RefreshConfiguration(ReminderConfig config);
        void UnregisterReminderItemProvier(IReminderProvider provider);
        void AddReminderItems(DataObjects.Customer customer, IJournaledReminderItem[] items, int session);
    }

    /// <summary>
    /// Receives per-customer progress as an int percentage, announced between Started and Ended.
    /// </summary>
    public interface IReminderItemBuilderCallback
    {
        void Started();
        void ProgressChanged(DataObjects.Customer customer, int percentage);
        void Ended();
    }
}
