/*
 * Keeps one application-wide record of which machine runs synchronization and which sync point it
 * uses. The record is stored as a single database property whose value has the form
 * "machine;syncPointId", and whose LastChange serves as its timestamp. GetConfig and SetConfig
 * read and write that property through GetDatabaseProperty, which also removes duplicate rows;
 * both retry once after a pause on failure. GetCurrentSyncPointId returns the id only to the
 * owning machine, and takes ownership when the stored owner has not written for more than 15
 * minutes. LastWarning is shared by these paths and limits user warnings to one per 15 minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Localization;
using NodaTime;

namespace EvmeVio.Application.SyncServices
{
    public class GlobalSyncSettings
    {
        private static GlobalSyncSettings _instance;

        public static GlobalSyncSettings Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GlobalSyncSettings();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Counts consecutive failed reads in GetCurrentSyncPointId; a successful read resets it to
        /// zero, so a single failure is only logged and a warning needs at least two in a row.
        /// </summary>
        private int GetConfigFailCount = 0;
        /// <summary>
        /// Starts far in the past so the first 15-minute comparison against it passes and the first
        /// warning is not suppressed.
        /// </summary>
        public DateTime LastWarning = new DateTime(2020, 01, 01);

        /// <summary>
        /// Returns null whenever this machine must not sync: on read failure, when no configuration
        /// exists, or when another machine owns it. Only the owner, or a machine that has just
        /// taken over, gets the id.
        /// </summary>
        public string GetCurrentSyncPointId()
        {
            bool error;
            GlobalSyncSettingsConfig config = GetConfig(out error);
            if (error)
            {
                GetConfigFailCount++;
                LogManager.GetLogger(typeof(GlobalSyncSettings)).Error("Failed to read GlobalSyncConfig from database. Count=" + GetConfigFailCount);
                // Example: the first failure sets the count to 1 and only logs; the second sets it
                // to 2 and shows a warning if the last one was more than 15 minutes ago.
                if (GetConfigFailCount > 1)
                {
                    if (DateTime.Now.Subtract(LastWarning).TotalMinutes > 15)
                    {
                        LastWarning = DateTime.Now;
                        ApplicationHelperTools.ShowWarning(EvmeVio.Localization.Application.GlobalSyncSettings_ConnectionUnusedHeadline, EvmeVio.Localization.Application.GlobalSyncSettings_ConfigureSync, false, false);
                    }
                }
                return null;
            }
            GetConfigFailCount = 0;
            if (config == null)
            {
                return null;
            }
            if (config.MachineName != Environment.MachineName)
            {
                // Timestamp is the property's LastChange, so the owner counts as active as long as
                // it rewrote the property within the last 15 minutes. LastWarning is set before
                // the takeover attempt, so attempts, successful or not, happen at most once per 15
                // minutes.
                if (DateTime.Now.Subtract(config.Timestamp).TotalMinutes > 15)
                {
                    if (DateTime.Now.Subtract(LastWarning).TotalMinutes > 15)
                    {
                        LastWarning = DateTime.Now;
                        // Falls back to the localized no-selection text when the stored owner name
                        // is empty, for example after a default config in multi-machine mode.
                        string otherMachineName = string.IsNullOrEmpty(config.MachineName) ? Common.NoSelection : config.MachineName;
                        LogManager.GetLogger(typeof (GlobalSyncSettings)).Error(string.Format(EvmeVio.Localization.Application.GlobalSyncSettings_ConnectionUnused, otherMachineName, config.Timestamp.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.FullDateTimePattern)));
                        if (SwitchSyncToThisMachine(ref config))
                        {
                            // we are locked in and switched! success!
                            return config.SyncPointId;
                        }
                        // Reached only when writing the new owner failed; the method then returns
                        // null, as for any foreign owner.
                        ApplicationHelperTools.ShowWarning(EvmeVio.Localization.Application.GlobalSyncSettings_ConnectionUnusedHeadline, string.Format(EvmeVio.Localization.Application.GlobalSyncSettings_ConnectionUnused, otherMachineName, config.Timestamp.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.FullDateTimePattern)), true, false);
                    }
                }
                return null;
            }
            return config.SyncPointId;
        }

        /// <summary>
        /// Keeps the stored sync point id and only replaces the owner name. SetConfig re-reads the
        /// property row and writes the new value with a fresh LastChange, so the result reports
        /// whether that write succeeded.
        /// </summary>
        private bool SwitchSyncToThisMachine(ref GlobalSyncSettingsConfig currentConfig)
        {
            LogManager.GetLogger(typeof (GlobalSyncSettings)).Error(
                string.Format("Switching GlobalSyncSettings from {0} to this machine {1}, current SyncPointId remains {2}.", currentConfig.MachineName, Environment.MachineName, currentConfig.SyncPointId));
            currentConfig.MachineName = Environment.MachineName;

            return SetConfig(currentConfig);
        }

        /// <summary>
        /// Reads the property up to three times with 3-second pauses, so it can block for about
        /// nine seconds. If another machine owns the setting and has already moved away from
        /// oldSyncPointId, nothing is written, the user is informed and true is returned. Otherwise
        /// the new id is stored, while the owner name read from the database is kept.
        /// </summary>
        public bool SetCurrentSyncPointId(string oldSyncPointId, string syncPointId)
        {
            bool error = true;
            int retryCount = 0;
            DatabaseProperties property = null;
            while (retryCount < 3 & error)
            {
                property = GetDatabaseProperty(out error);
                if (error)
                {
                    retryCount++;
                    System.Threading.Thread.Sleep(3000);
                }
            }
            // GetDatabaseProperty returns null on every error path, so this branch means all three
            // reads failed.
            if (error && property == null)
            {
                ApplicationHelperTools.ShowWarning(EvmeVio.Localization.Application.GlobalSyncSettings_CantSetSyncProperty, EvmeVio.Localization.Application.GlobalSyncSettings_CantSetSyncPropertyInfo, false, false);
                return false;
            }
            // A missing row with no error is not created here; unlike SetConfig, this method only
            // updates an existing property.
            if (property == null)
            {
                LogManager.GetLogger(typeof(GlobalSyncSettings)).Error("SetCurrentSyncPoint called from " + ApplicationHelperTools.GetCallingMethod(1) + " but property was null. Exit!");
                return false;
            }
            GlobalSyncSettingsConfig config = PropertyToConfig(property);
            if (config.MachineName != Environment.MachineName)
            {
                // Example: machine B owns "B;id2" and this machine passes oldSyncPointId "id1":
                // the ids differ, so the change is abandoned. With "id2" the stored value becomes
                // "B;" followed by the new syncPointId.
                if (config.SyncPointId != oldSyncPointId)
                {
                    ApplicationHelperTools.ShowConfirm(string.Format(EvmeVio.Localization.Application.GlobalSyncSettings_SwitchedToOtherMachine, config.MachineName));
                    return true;
                }
            }
            config.SyncPointId = syncPointId;
            property.Value = ConfigToProperty(config);
            property.LastChange = DateTime.Now;
            
            return UpdateProperty(property);
        }

        /// <summary>
        /// Succeeds only when the data layer reports exactly one updated row; a null property is
        /// logged and fails.
        /// </summary>
        private bool UpdateProperty(DatabaseProperties property)
        {
            if (property == null)
            {
                LogManager.GetLogger(typeof(GlobalSyncSettings)).Error("Update SyncSettings property called but property was NULL!");
                return false;
            }

            using (DatabaseSession session = new DatabaseSession())
            {
                property.LastChange = DateTime.Now;
                return EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session.SessionId, false, property) == 1;
            }
        }

        /// <summary>
        /// An insert result of zero or more counts as success; a negative result or a null property
        /// fails.
        /// </summary>
        private bool CreateProperty(DatabaseProperties property)
        {
            if (property == null)
            {
                LogManager.GetLogger(typeof(GlobalSyncSettings)).Error("Create SyncSettings property called but property was NULL!");
                return false;
            }

            using (DatabaseSession session = new DatabaseSession())
            {
                return EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, property) >= 0;
            }
        }

        /// <summary>
        /// error is true when the sync service is disabled, or when the property cannot be read
        /// even after a second try 5 seconds later. A missing row or empty value gives null without
        /// error, unless this is a single-machine setup, which then creates and stores a
        /// configuration owned by this machine.
        /// </summary>
        public GlobalSyncSettingsConfig GetConfig(out bool error)
        {
            if (!MCSyncService.Config.Enabled)
            {
                error = true;
                return null;
            }
            DatabaseProperties property = GetDatabaseProperty(out error);
            if (error)
            {
                // wait and try again...
                System.Threading.Thread.Sleep(5000);
                property = GetDatabaseProperty(out error);
                if (error)
                {
                    return null;
                }
            }

            if (string.IsNullOrEmpty(property?.Value))
            {
                if (IsSingleMachine)
                {
                    LogManager.GetLogger(typeof(GlobalSyncSettingsConfig)).Error("Creating new single instance configuration and property!");
                    return SyncWithThisMachine();
                }
                return null;
            }
            GlobalSyncSettingsConfig config = PropertyToConfig(property);
            // In single-machine mode the stored owner is rewritten to this machine, so it never
            // appears as a foreign owner. The SetConfig result is not checked, and the returned
            // config carries the new name either way.
            if (IsSingleMachine)
            {
                LogManager.GetLogger(typeof(GlobalSyncSettingsConfig)).Error("Single instance configuration detected.");
                if (config.MachineName != Environment.MachineName)
                {
                    config.MachineName = Environment.MachineName;
                    SetConfig(config);
                }
            }
            return config;
        }

        /// <summary>
        /// True when either application flag is set. If the instance is missing, or the lookup or
        /// bool cast throws, the catch returns false.
        /// </summary>
        public static bool IsSingleMachine
        {
            get
            {
                try
                {
                    return (bool)EvmeVioApplication.Instance?["isSingleUser"] || (bool)EvmeVioApplication.Instance?["startInternalServer"];
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Splits the stored value on ';': "PC1;abc" yields owner "PC1" and id "abc". A null
        /// property becomes a single empty part, which the constructor replaces with default
        /// values. The timestamp then falls back to a fixed old date, so a missing property always
        /// looks stale.
        /// </summary>
        private static GlobalSyncSettingsConfig PropertyToConfig(DatabaseProperties property)
        {
            return new GlobalSyncSettingsConfig(property?.Value?.Split(new[] { ';' }) ?? new[] { string.Empty }, property?.LastChange ?? new DateTime(2000, 1, 1));
        }

        private DatabaseProperties GetDatabaseProperty(out bool error)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                string propertyId = GetGlobalSyncSettingsPropertyID();
                // The key is quoted with its single quotes doubled, so an application id
                // containing an apostrophe still forms a valid literal.
                string whereClause = EvmeVioApplication.Instance.Datalayer.Connector.FieldName("PropertyKey") + "='" + (propertyId ?? string.Empty).Replace("'", "''") + "'";
                List<AbstractDataObject> result = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(DatabaseProperties), whereClause, false)?.ToList();

                // A null select result is treated as a read failure, which makes callers retry or
                // warn.
                if (result == null)
                {
                    error = true;
                    return null;
                }
                // Zero matching rows is normal when the table holds other properties. An entirely
                // empty table is reported as an error, so callers retry or warn instead of
                // creating the setting.
                if (result.Count == 0)
                {
                    if (EvmeVioApplication.Instance.Datalayer.SelectDataObjectCount(session.SessionId, typeof(DatabaseProperties), "", false) > 0)
                    {
                        // regular case - there are properties defined...
                        error = false;
                    }
                    else
                    {
                        // this is not the regular case.
                        error = true;
                    }

                    return null;
                }
                // Duplicates are sorted newest first and every row after the first is deleted, so
                // the most recently changed row survives and is returned.
                if (result.Count > 1)
                {
                    LogManager.GetLogger(typeof(GlobalSyncSettings)).Error("Removing multiple GlobalSyncSettings entries: " + result.Count + " entries found.");
                    result.Sort(PropertyKeyComparer);
                    for (int i = 1; i < result.Count; i++)
                    {
                        // remove all other Entries except first...
                        LogManager.GetLogger(typeof(GlobalSyncSettings)).Error("Delete duplicate GlobalSyncSettings entry:" + ((DatabaseProperties)result?[i])?.Value + " @ " + (((DatabaseProperties)result?[i])?.LastChange));
                        EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session.SessionId,
                                                                                 result[i]);
                    }
                    LogManager.GetLogger(typeof(GlobalSyncSettings)).Error("KEEP GlobalSyncSettings entry:" + ((DatabaseProperties)result?[0])?.Value + " @ " + (((DatabaseProperties)result?[0])?.LastChange));
                }

                DatabaseProperties property = (DatabaseProperties)result[0];
                error = false;
                return property;
            }
        }

        private static string GetGlobalSyncSettingsPropertyID()
        {
            return "GlobalSyncSettings_" + SyncTools.GetApplicationId();
        }

        /// <summary>
        /// Orders null entries first and the rest by descending LastChange: x changed at 10:00 and
        /// y at 11:00 gives a positive result, placing y before x.
        /// </summary>
        private int PropertyKeyComparer(AbstractDataObject x, AbstractDataObject y)
        {
            if (x == null && y == null)
            {
                return 0;
            }

            if (x == null)
            {
                return -1;
            }

            if (y == null)
            {
                return 1;
            }
            return y.LastChange.CompareTo(x.LastChange);
        }

        /// <summary>
        /// Produces the "machine;id" form parsed by PropertyToConfig. Null becomes an empty string,
        /// which GetConfig treats as no configuration. A ';' inside either part yields more than
        /// two parts, which the config constructor replaces with defaults.
        /// </summary>
        private string ConfigToProperty(GlobalSyncSettingsConfig config)
        {
            if (config == null)
            {
                return string.Empty;
            }
            return config.MachineName + ";" + config.SyncPointId;
        }

        /// <summary>
        /// Reads with one retry after 3 seconds and warns if the second read also fails. When no
        /// row exists it inserts one under the application-specific key; otherwise it overwrites
        /// the value and LastChange of the existing row.
        /// </summary>
        public bool SetConfig(GlobalSyncSettingsConfig config)
        {
            bool error;
            DatabaseProperties property = GetDatabaseProperty(out error);
            if (error)
            {
                System.Threading.Thread.Sleep(3000);
                property = GetDatabaseProperty(out error);
                if (error)
                {
                    ApplicationHelperTools.ShowWarning(EvmeVio.Localization.Application.GlobalSyncSettings_CantSetSyncProperty, EvmeVio.Localization.Application.GlobalSyncSettings_CantSetSyncPropertyInfo, true, false);
                    return false;
                }
            }
            if (property == null)
            {
                // create!
                property = new DatabaseProperties
                    {
                        Key = GetGlobalSyncSettingsPropertyID(),
                        Value = ConfigToProperty(config),
                        Created = DateTime.Now,
                        CreatedBy = "System",
                        LastChange = DateTime.Now
                    };

                return CreateProperty(property);
            }

            property.Value = ConfigToProperty(config);
            property.LastChange = DateTime.Now;
            return UpdateProperty(property);
        }

        /// <summary>
        /// Reads the id from the deprecated sync point storage; an empty Guid maps to an empty
        /// string.
        /// </summary>
        public string GetSyncPointFromOldSystem()
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                Guid result = SyncPointID.GetCurrentSyncPointId_Deprecated(session);
                if (result == Guid.Empty)
                {
                    return string.Empty;
                }
                return result.ToString();
            }
        }

        /// <summary>
        /// Builds a configuration owned by this machine, with the id from the old system, which may
        /// be empty, and stores it. If the write fails, the user is informed and null is returned.
        /// </summary>
        public GlobalSyncSettingsConfig SyncWithThisMachine()
        {
            GlobalSyncSettingsConfig config = new GlobalSyncSettingsConfig();
            config.MachineName = Environment.MachineName;
            if (string.IsNullOrEmpty(config.SyncPointId))
            {
                // create!
                config.SyncPointId = Instance.GetSyncPointFromOldSystem();
                LogManager.GetLogger(typeof(GlobalSyncSettings)).Error("Retrieved SyncPoint " + config.SyncPointId + " from old Syncpoint-System.");
            }
            if (!Instance.SetConfig(config))
            {
                ApplicationHelperTools.ShowConfirm(EvmeVio.Localization.Application.GlobalSyncSettings_CantSetSyncProperty);
                return null;
            }
            return config;
        }
    }
}
