/*
 * Keeps reminder items in memory, keyed by customer internal id, and mirrors them in a per-user
 * SQLite file under a "temp" folder. The file holds serialized items as blobs plus a key/value
 * table for metadata such as the token, creation date, sync tag and last pull. The constructor
 * opens or creates the file and then fills the dictionary from it, first wiping the stored rows
 * when the cache is stale and team sync is on. Update and Remove change the dictionary under a
 * lock and then replace that customer's rows, while the GetItems overloads read only from memory.
 * Each database call opens its own connection, and most methods do nothing or return null or empty
 * until initialization succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SQLiteCommand = Mono.Data.Sqlite.SqliteCommand;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using SQLiteParameter = Mono.Data.Sqlite.SqliteParameter;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using log4net;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;
using System.IO;

namespace EvmeVio.Application.Reminder
{
  internal class ReminderItemCache
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof (ReminderItemCache));

    /// <summary>
    /// Built by InitOrCreateDBFile from the computed file path; every database method depends on
    /// it.
    /// </summary>
    private string _connectionString;
    /// <summary>
    /// Becomes true only once the file exists with content or has just been created with its
    /// tables; every public entry point checks it first.
    /// </summary>
    private bool _isInitialized;
    private FileInfo _databaseFile;
    /// <summary>
    /// Set when a "malformed" read error triggers the one delete-and-recreate attempt; if another
    /// read error occurs while it is set, GetLocalFileCacheInfo throws instead of retrying.
    /// </summary>
    private bool _tryToRewriteDatabase;

    /// <summary>
    /// Maps a customer's internal id to that customer's items; it also serves as the lock object
    /// for Update, Remove and GetItems().
    /// </summary>
    private readonly Dictionary<string, IJournaledReminderItem[]> _cachedItems =
      new Dictionary<string, IJournaledReminderItem[]>();

    // Constructor
    internal ReminderItemCache()
    {
      // The order matters: LoadCache returns at once unless InitOrCreateDBFile has set
      // _isInitialized.
      InitOrCreateDBFile();
      LoadCache();
    }

    /// <summary>
    /// Set to true only when a new database file was created.
    /// </summary>
    internal bool InitialRun { get; set; }

    public DateTime CacheCreatedDate
    {
      get
      {
        try
        {
          // The stored value is parsed with the current culture first; if that throws, it is
          // re-read and parsed as exact invariant "yyyyMMddHHmmss", and DateTime.MinValue is
          // returned when the key is missing or neither format fits.
          var cacheCreationInfo = GetLocalFileCacheInfo("cachecreated");
          if (cacheCreationInfo == null) return DateTime.MinValue;
          return DateTime.Parse(cacheCreationInfo);
        }
        catch (Exception ex)
        {
          try
          {
            DateTime creationDate;
            var cacheCreationInfo = GetLocalFileCacheInfo("cachecreated");
            if (!DateTime.TryParseExact(cacheCreationInfo, "yyyyMMddHHmmss",
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        System.Globalization.DateTimeStyles.None, out creationDate))
              creationDate = DateTime.MinValue;
            return creationDate;
          }
          catch (Exception ex2)
          {
            return DateTime.MinValue;
          }
        }
      }
      set
      {
        // Only the culture-specific short date is stored, so the time part is dropped and reads
        // back as midnight.
        SetLocalFileCacheInfo("cachecreated", value.ToShortDateString());
      }
    }

    private bool CacheTokenIsValid()
    {
      // A missing token never counts as valid; otherwise it must equal the token currently
      // published in GlobalReminderCacheInfo.
      if (LocalToken == null) return false;
      return LocalToken == CurrentMasterDatabaseToken;
    }

    public bool InitialRunCompleted
    {
      get
      {
        // Compares only the date part, so a missing creation date (MinValue) never counts as
        // today.
        return CacheCreatedDate.Date == DateTime.Now.Date;
      }
    }

    public bool CacheIsValid
    {
      get
      {
        // Both the creation day and the token must match; either one failing makes the cache
        // stale.
        return (CacheCreatedDate.Date == DateTime.Now.Date) && CacheTokenIsValid();
      }
    }

    public string CurrentMasterDatabaseToken
    {
      get
      {
        return GlobalReminderCacheInfo.Token;
      }
    }

    public string LocalToken
    {
      get { return GetLocalFileCacheInfo("token"); }
      set { SetLocalFileCacheInfo("token", value); }
    }

    private void LoadCache()
    {
      var config = Configuration.GetConfiguration(false);
      if (!_isInitialized) return;

      // Memory is always cleared and LastSyncTag reset to -1; the stored rows are deleted only
      // when the cache is stale and team sync is enabled.
      ClearLocalCaches((!CacheIsValid) && config.TeamSyncEnabled);

      // Load() yields null rather than an empty array when there are no rows or an error occurs,
      // so nothing is added in that case.
      var allCachedItems = Load();
      if (allCachedItems == null) return;

      var groupedByCustomer = new Dictionary<string, List<IJournaledReminderItem>>();
      // Each item is expected to have Customer and Customer.Internal set, since its InternalId is
      // the grouping key.
      foreach (var journaledReminderItem in allCachedItems)
      {
        if (!groupedByCustomer.ContainsKey(journaledReminderItem.Customer.Internal.InternalId))
          groupedByCustomer.Add(journaledReminderItem.Customer.Internal.InternalId, new List<IJournaledReminderItem>());
        groupedByCustomer[journaledReminderItem.Customer.Internal.InternalId].Add(journaledReminderItem);
      }
      foreach (var customerId in groupedByCustomer.Keys)
      {
        // Add cannot collide here because ClearLocalCaches emptied the dictionary just before.
        _cachedItems.Add(customerId, groupedByCustomer[customerId].ToArray());
      }
    }

    /// <summary>
    /// Wipes the in-memory map and sets LastSyncTag to -1. With clearLocalCacheFile it also deletes
    /// every reminder row, stores the current global token as the local token and records today's
    /// midnight ticks as LastCachePull. The other cacheinfo keys are kept, and errors are only
    /// logged.
    /// </summary>
    internal void ClearLocalCaches(bool clearLocalCacheFile = false)
    {
      _cachedItems.Clear();
      LastSyncTag = -1;

      if (!clearLocalCacheFile) return;

      if (!_isInitialized) return;

      try
      {
        using (var cnn = new SQLiteConnection(_connectionString))
        {
          cnn.Open();
          new SQLiteCommand("delete from " + "reminderitems", cnn).ExecuteNonQuery();
        }
        LocalToken = GlobalReminderCacheInfo.Token;
        LastCachePull = DateTime.Now.Date.Ticks;
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
      }
    }

    private void InitOrCreateDBFile()
    {
      try
      {
        // The user path placeholder is resolved, then the user folder and its "temp" subfolder are
        // created if absent.
        var directory = ApplicationHelperTools.ProcessPath("$USER_PATH");
        if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
        directory = Path.Combine(directory, "temp");
        if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

        // Both Substring(0, 4) calls below need ids of at least four characters; a shorter id
        // throws, the catch logs it and the cache stays uninitialized.
        var databaseId = EvmeVioApplication.Instance == null
          ? string.Empty
          : EvmeVioApplication.Instance.Datalayer.GetDatabaseId();

        // NOTE: everything that does not generate an universal identifier of this database has to come behind "__". Otherwise the database will be cleaned during purging operations!
        var databaseName = Path.Combine(directory, string.Format("remindercache_{0}_{1}.dat",
                                                                 (EvmeVioApplication.Instance == null
                                                                    ? string.Empty
                                                                    : EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ID.Substring(0, 4)),
                                                                 databaseId.Substring(0, 4)));
        _connectionString = "Data Source=" + databaseName;
        // An existing non-empty file is reused as-is without checking its schema; a zero-length
        // file is deleted and rebuilt.
        if (File.Exists(databaseName))
        {
          var fileInfo = new FileInfo(databaseName);
          _databaseFile = fileInfo;
          if (fileInfo.Length > 0)
          {
            _isInitialized = true;
            return;
          }
          File.Delete(databaseName);
        }
        _databaseFile = new FileInfo(databaseName);

        // The empty file is created and closed before SQLite opens it to build the tables.
        var fs = _databaseFile.Create();
        fs.Close();

        CreateTableData();

        LocalToken = GlobalReminderCacheInfo.Token;
        // Marks this run as the one that created the cache file.
        InitialRun = true;

        _isInitialized = true;
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
      }
    }

    /// <summary>
    /// reminderitems stores one row per item: the creation time passed to Update, the customer id,
    /// the item type name and the serialized item; cacheinfo is a plain key/value store.
    /// </summary>
    private void CreateTableData()
    {
      using (var cnn = new SQLiteConnection(_connectionString))
      {
        cnn.Open();

        new SQLiteCommand("create table " + "reminderitems (id integer primary key, created timestamp, " +
                              "customer varchar(36), itemtype varchar(50), reminderitem blob)"
                              , cnn).ExecuteNonQuery();

        new SQLiteCommand("create table "  + "cacheinfo (id integer primary key, infokey varchar(50), infovalue varchar(50))"
                              , cnn).ExecuteNonQuery();
      }
    }

    /// <summary>
    /// Delete-then-insert keeps at most one row per key; failures are logged and swallowed, so
    /// callers never see write errors.
    /// </summary>
    internal void SetLocalFileCacheInfo(string key, string value)
    {
      if (!_isInitialized) return;

      try
      {
        using (var cnn = new SQLiteConnection(_connectionString))
        {
          cnn.Open();

          var command1 = new SQLiteCommand("delete from " + "cacheinfo where infokey=@InfoKey", cnn);
          command1.Parameters.Add(new SQLiteParameter("InfoKey", key));
          command1.ExecuteNonQuery();

          var command2 = new SQLiteCommand("insert into " + "cacheinfo (infokey,infovalue) values(@InfoKey,@InfoValue)",
                                           cnn);
          command2.Parameters.Add(new SQLiteParameter("InfoKey", key));
          command2.Parameters.Add(new SQLiteParameter("InfoValue", value));
          command2.ExecuteNonQuery();
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
      }
    }

    public long LastCachePull
    {
      get
      {
        // long.TryParse replaces the -1 with 0 when the key is missing or unparsable, so callers
        // see 0 in that case.
        var lastCachePull = -1L;
        // ReSharper disable UnusedVariable
        long.TryParse(GetLocalFileCacheInfo("lastCachePull"), out lastCachePull);
        // ReSharper restore UnusedVariable
        return lastCachePull;
      }
      // Ticks are stored as invariant digits so the getter can parse them back.
      set { SetLocalFileCacheInfo("lastCachePull", value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
    }

    public int LastSyncTag
    {
      get
      {
        // As with LastCachePull, int.TryParse turns a missing or unparsable value into 0.
        var lastSyncTag = -1;
        // ReSharper disable UnusedVariable
        int.TryParse(GetLocalFileCacheInfo("lastSyncTag"), out lastSyncTag);
        // ReSharper restore UnusedVariable
        return lastSyncTag;
      }
      set { SetLocalFileCacheInfo("lastSyncTag", value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
    }

    /// <summary>
    /// Returns null when uninitialized, when the key is absent, or after a logged error that is not
    /// a malformed file; a NULL stored value comes back as "".
    /// </summary>
    internal string GetLocalFileCacheInfo(string key)
    {
      if (!_isInitialized) return null;

      try
      {
        using (var cnn = new SQLiteConnection(_connectionString))
        {
          cnn.Open();

          var selectCommand = new SQLiteCommand("select infovalue from " + "cacheinfo where infokey=@InfoKey", cnn);
          selectCommand.Parameters.Add(new SQLiteParameter("InfoKey", key));
          using (var reader = selectCommand.ExecuteReader())
          {
            if (reader.Read())
            {
              if (reader.FieldCount < 1) return "";
              if ((reader.IsDBNull(0))) return "";
              return reader.GetString(0);
            }
          }
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex);

        // Being here with the flag already set means the one rebuild has already been tried, so
        // the error is rethrown wrapped.
        if (_tryToRewriteDatabase)
        {
          // We recognized malformed database already earlier and tried to fix it, but it didn't work. Quit here without retrying ...
          Logger.Error(
            String.Format(SystemStrings.ReminderItemCache_RewriteDatabaseFailed, _databaseFile.FullName) + "\r\n" +
            ex.ToString());
          throw new Exception(
            String.Format(SystemStrings.ReminderItemCache_RewriteDatabaseFailed, _databaseFile.FullName) + "\r\n" +
            ex.ToString(), ex);
        }

        // Error text containing "malformed" triggers one recovery: delete the file, rebuild it and
        // repeat the read recursively; the flag stops that recursion from looping.
        if ((ex.Message.Contains("malformed")) && (!_tryToRewriteDatabase))
        {
          Logger.Error(String.Format(SystemStrings.ReminderItemCache_DeletedCacheFile, _databaseFile.FullName) + "\r\n" + ex.ToString());
          _tryToRewriteDatabase = true;
          try
          {
            // If the file cannot be deleted, recovery is abandoned and an exception wrapping the
            // original error is thrown.
            File.Delete(_databaseFile.FullName);
          }
          catch
          {
            Logger.Error(String.Format(SystemStrings.ReminderItemCache_DeletedCacheFileFailed, _databaseFile.FullName));
            throw new Exception(
              String.Format(SystemStrings.ReminderItemCache_DeletedCacheFileFailed, _databaseFile.FullName) + "\r\n" +
              ex.ToString(), ex);
          }

          InitOrCreateDBFile();
          var value = GetLocalFileCacheInfo(key);
          // When the retried read returns null the flag stays set, so the next read error in this
          // method throws instead of attempting another rebuild.
          if (value != null) _tryToRewriteDatabase = false; // Recovery was successful!
          return value;
        }
      }
      return null;
    }

    /// <summary>
    /// Returns the created value of the first row returned, or MinValue when there are none. Update
    /// writes one timestamp for all of a customer's rows, so any row stands for the whole set, and
    /// an empty id takes any row in the table. Unlike the other readers, this method rethrows
    /// errors after logging them.
    /// </summary>
    private DateTime GetInformationInvalidationDate(string customerId)
    {
      try
      {
        using (var cnn = new SQLiteConnection(_connectionString))
        {
          cnn.Open();
          var selectCommand = string.IsNullOrEmpty(customerId)
                                ? new SQLiteCommand("select created from " + "reminderitems", cnn)
                                : new SQLiteCommand("select created from " + "reminderitems where customer=@Customer", cnn);
          if (!string.IsNullOrEmpty(customerId))
            selectCommand.Parameters.Add(new SQLiteParameter("Customer", customerId));
          using (var reader = selectCommand.ExecuteReader())
          {
            if (reader.Read())
            {
              return reader.GetDateTime(0);
            }
          }
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
        throw;
      }
      return DateTime.MinValue;
    }

    /// <summary>
    /// The dictionary is updated first and then the customer's rows are replaced; a null or empty
    /// array removes the customer from both. Items that fail to serialize are skipped on disk but
    /// stay in memory, and database errors are logged while the in-memory change is kept.
    /// </summary>
    internal void Update(string customerId, IJournaledReminderItem[] items, DateTime cacheCreationTime)
    {
      if (!_isInitialized) return;

      lock (_cachedItems)
      {
        if ((items == null) || (items.Length == 0))
        {
          if ((_cachedItems.ContainsKey(customerId))) _cachedItems.Remove(customerId);
        }
        else
        {
          if ((_cachedItems.ContainsKey(customerId))) _cachedItems[customerId] = items;
          else
            _cachedItems.Add(customerId, items);
        }

        try
        {
          using (var cnn = new SQLiteConnection(_connectionString))
          {
            cnn.Open();

            var deleteCommand = new SQLiteCommand("delete  from " + "reminderitems where customer=@Customer", cnn);
            deleteCommand.Parameters.Add(new SQLiteParameter("Customer", customerId));
            deleteCommand.ExecuteNonQuery();

            if (items != null && items.Length != 0)
            {
              foreach (var item in items)
              {
                var data = ItemToByteArray(item);
                if (data == null) continue;

                var insertCommand = new SQLiteCommand(
                  "insert into " + "reminderitems (created,customer,itemtype,reminderitem) values(@Created,@Customer,@ItemType,@ReminderItem)", cnn);
                // This single timestamp is what IsEntryInvalid later compares against.
                insertCommand.Parameters.Add(new SQLiteParameter("Created", cacheCreationTime));
                insertCommand.Parameters.Add(new SQLiteParameter("Customer", customerId));
                insertCommand.Parameters.Add(new SQLiteParameter("ItemType", item.ItemTypeName));
                insertCommand.Parameters.Add(new SQLiteParameter("ReminderItem", data));
                insertCommand.ExecuteNonQuery();
              }
            }
          }
        }
        catch (Exception ex)
        {
          Logger.Error(ex);
        }
      }
    }

    internal IJournaledReminderItem[] Load()
    {
      return Load(null);
    }

    /// <summary>
    /// A null or empty id reads every row. The result is null when uninitialized, on error, or when
    /// no row deserializes, never an empty array, and undecodable blobs are skipped.
    /// </summary>
    internal IJournaledReminderItem[] Load(string customerId)
    {
      if (!_isInitialized) return null;

      var journaledReminderItems = new List<IJournaledReminderItem>();
      try
      {
        using (var cnn = new SQLiteConnection(_connectionString))
        {
          cnn.Open();

          var selectCommand = string.IsNullOrEmpty(customerId)
                                ? new SQLiteCommand("select reminderitem from " + "reminderitems", cnn)
                                : new SQLiteCommand("select reminderitem from " + "reminderitems where customer=@Customer", cnn);
          if (!string.IsNullOrEmpty(customerId))
            selectCommand.Parameters.Add(new SQLiteParameter("Customer", customerId));
          using (var reader = selectCommand.ExecuteReader())
          {
            while (reader.Read())
            {
              var x = ByteArrayToItem((byte[])reader.GetValue(0));
              if (x != null)
                journaledReminderItems.Add(x);
            }
          }
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
        return null;
      }
      if (journaledReminderItems.Count == 0) return null;
      return journaledReminderItems.ToArray();
    }

    /// <summary>
    /// Deserialization errors of any kind are logged and turned into null, so a bad row cannot stop
    /// Load.
    /// </summary>
    private static IJournaledReminderItem ByteArrayToItem(byte[] data)
    {
      using (var ms = new MemoryStream(data))
      {
        var bf = new BinaryFormatter();
        try
        {
          return (IJournaledReminderItem)bf.Deserialize(ms);
        }
        catch (Exception ex)
        {
          Logger.Error(ex);
        }
        return null;
      }
    }

    /// <summary>
    /// Only SerializationException becomes null; other exceptions propagate to the caller's catch.
    /// ToArray still works after the MemoryStream is closed.
    /// </summary>
    private static byte[] ItemToByteArray(IJournaledReminderItem item)
    {
      using (var ms = new MemoryStream())
      {
        var bf = new BinaryFormatter();
        try
        {
          bf.Serialize(ms, item);
        }
        catch (System.Runtime.Serialization.SerializationException ex)
        {
          Logger.Error(ex);
          return null;
        }
        finally
        {
          ms.Close();
        }
        return ms.ToArray();
      }
    }

    /// <summary>
    /// The in-memory entry is located by scanning item contents, while the rows are deleted by
    /// customerId directly. It returns true whenever the cache is initialized, even if the delete
    /// failed.
    /// </summary>
    internal bool Remove(string customerId)
    {
      if (!_isInitialized) return false;

      lock (_cachedItems)
      {
        var key = GetCacheEntryKeyByCustomerId(_cachedItems, customerId);
        if (key != null)
          _cachedItems.Remove(key);

        try
        {
          using (var cnn = new SQLiteConnection(_connectionString))
          {
            cnn.Open();
            var deleteCommand = new SQLiteCommand("delete  from " + "reminderitems where customer=@Customer", cnn);
            deleteCommand.Parameters.Add(new SQLiteParameter("Customer", customerId));
            deleteCommand.ExecuteNonQuery();
          }
        }
        catch (Exception ex)
        {
          Logger.Error(ex);
          ReminderDebugCommandProcessor.AddLog("Error while accessing cache:" + ex.Message + "\r\n" + ex.StackTrace);
        }
      }
      return true;
    }

    /// <summary>
    /// Returns the key of the first array that holds an item with a matching InternalId; items
    /// lacking Customer or Internal compare as null, so a null customerId matches them.
    /// </summary>
    private string GetCacheEntryKeyByCustomerId(Dictionary<string, IJournaledReminderItem[]> cachedItems,
                                                string customerId)
    {
      foreach (var item in cachedItems)
      {
        if (item.Value.Any(c => (((c.Customer == null) || (c.Customer.Internal == null)
                                  ? null
                                  : c.Customer.Internal.InternalId) == customerId)))
          return item.Key;
      }
      return null;
    }

    /// <summary>
    /// Flattens all customers' arrays into a new array under the lock; an uninitialized cache gives
    /// an empty array.
    /// </summary>
    internal IJournaledReminderItem[] GetItems()
    {
      var itemsList = new List<IJournaledReminderItem>();

      if (!_isInitialized) return itemsList.ToArray();

      lock (_cachedItems)
      {
        foreach (var customerId in _cachedItems.Keys)
        {
          itemsList.AddRange(_cachedItems[customerId]);
        }
      }
      return itemsList.ToArray();
    }

    internal IJournaledReminderItem[] GetItems(Customer customer)
    {
      if (!_isInitialized || customer == null) return new IJournaledReminderItem[0];

      // Reads the dictionary directly; an unknown customer or null customer yields an empty array,
      // not null.
      if (!_cachedItems.ContainsKey(customer.Internal.InternalId)) return new IJournaledReminderItem[0];

      return _cachedItems[customer.Internal.InternalId].ToArray();
    }

    // Gibt das ReminderItem mit Customer.InternalId und ReminderItemId zurück oder Null wenn es nicht gefunden wurde
    internal IJournaledReminderItem GetItems(string customerId, string itemId)
    {
      if (!_isInitialized) return null;

      if (!_cachedItems.ContainsKey(customerId)) return null;

      // Returns the first item of that customer whose ReminderItemId equals itemId.
      return _cachedItems[customerId].FirstOrDefault(journaledReminderItem => journaledReminderItem.ReminderItemId == itemId);
    }

    /// <summary>
    /// The entry is invalid when the stored timestamp differs from cacheInvalidationTime. With no
    /// stored rows and a non-zero itemsCount it is invalid at once; with no rows and itemsCount 0
    /// it is valid only if cacheInvalidationTime is also MinValue. The debug checks require
    /// EvmeVioApplication.Instance to be set.
    /// </summary>
    internal bool IsEntryInvalid(string customerId, DateTime cacheInvalidationTime, int itemsCount)
    {
      if (!_isInitialized) return false;

      var informationInvalidationDate = GetInformationInvalidationDate(customerId);
      if ((informationInvalidationDate == DateTime.MinValue) && (itemsCount != 0))
      {
        // Noch kein Cacheeintrag vorhanden, aber die Items sind jetzt aktuell und müssen im Cache gespeichert werden.
        if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
        {
          ReminderDebugCommandProcessor.AddLog("Found in local cache: invalid");
        }
        return true;
      }
      if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
      {
        ReminderDebugCommandProcessor.AddLog("Found in local cache: " + (cacheInvalidationTime != informationInvalidationDate
                                                       ? "invalid! " +
                                                         cacheInvalidationTime.ToString("O") + " != " +
                                                         informationInvalidationDate.ToString("O")
                                                       : "valid - nothing to do!"));
      }
      // For example, a stored timestamp equal to the passed time gives false, so the caller keeps
      // the cached items.
      return cacheInvalidationTime != informationInvalidationDate;
    }
  }
}
