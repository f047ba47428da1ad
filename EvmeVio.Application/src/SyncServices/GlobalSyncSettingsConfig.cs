/*
 * Holds one parsed ownership record: owner machine, sync point id and the time the stored property
 * last changed. A stored value that does not split into exactly two parts is replaced by defaults
 * that depend on single-machine mode.
 */
using System;
using log4net;
using EvmeVio.Application.Database;
using NodaTime;

namespace EvmeVio.Application.SyncServices
{
    public class GlobalSyncSettingsConfig
    {
        public GlobalSyncSettingsConfig()
        {
        }

        public GlobalSyncSettingsConfig(string[] stringParts, DateTime timeStamp)
        {
            // Example: "PC1;abc;x" gives three parts and falls back to defaults, while "PC1;"
            // gives two parts with an empty id.
            if (stringParts.Length != 2)
            {
                GlobalSyncSettingsConfig config = CreateNewGlobalSyncSettingsConfig();
                MachineName = config.MachineName;
                SyncPointId = config.SyncPointId;
            }
            else
            {
                MachineName = stringParts[0];
                SyncPointId = stringParts[1];
            }
            Timestamp = timeStamp;
        }

        public string MachineName { get; set; }
        public string SyncPointId { get; set; }
        public DateTime Timestamp { get; private set; }

        /// <summary>
        /// Single-machine mode claims this machine with the old system's id; otherwise both fields
        /// stay empty. The constructor then overwrites Timestamp.
        /// </summary>
        internal static GlobalSyncSettingsConfig CreateNewGlobalSyncSettingsConfig()
        {
            if (GlobalSyncSettings.IsSingleMachine)
            {
                LogManager.GetLogger(typeof(GlobalSyncSettingsConfig)).Error("Single instance configuration detected.");
            }
            return new GlobalSyncSettingsConfig
            {
                MachineName = GlobalSyncSettings.IsSingleMachine ? Environment.MachineName : string.Empty,
                SyncPointId = GlobalSyncSettings.IsSingleMachine ? GlobalSyncSettings.Instance.GetSyncPointFromOldSystem() : string.Empty,
                Timestamp = DateTime.MinValue
            };
        }
    }
}
