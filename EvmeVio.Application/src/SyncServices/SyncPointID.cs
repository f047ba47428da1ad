/*
 * Stores and reads the current sync point as a Guid in a per-application database property row.
 * The key comes from the application id, and the row is looked up by that key through the data
 * layer. Reading turns a missing, empty or unparsable value into Guid.Empty. Writing opens its own
 * session and either inserts a new row or updates the existing row's value and its change and sync
 * times.
 */
using System;
using System.Linq;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.SyncServices
{
    public static class SyncPointID
    {
        /// <summary>
        /// Any exception from the lookup or from parsing the stored text, for example a value that
        /// is not a Guid, is swallowed and yields Guid.Empty.
        /// </summary>
        public static Guid GetCurrentSyncPointId_Deprecated(DatabaseSession session)
        {
            try
            {
                var prop = GetCurrentSyncPointIdProperty(session);

                if (prop == null || string.IsNullOrEmpty(prop.Value))
                    return Guid.Empty;

                return new Guid(prop.Value);

            }
            catch { }

            return Guid.Empty;
        }

        private static DatabaseProperties GetCurrentSyncPointIdProperty(DatabaseSession session)
        {
            var prpId = GetSyncPointPropertyId();
            // Single quotes in the key are doubled so it fits inside the quoted literal of the
            // where clause.
            string whereClause = "PropertyKey='" + prpId.Replace("'", "''") + "'";
            var props = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(DatabaseProperties), whereClause, false);
            if (props == null) return null;
            // When several rows share the key, only the first one returned is used.
            return props.Cast<DatabaseProperties>().FirstOrDefault();
        }

        private static string GetSyncPointPropertyId()
        {
            var appId = SyncTools.GetApplicationId();
            if (appId == null)
                appId = string.Empty;

            var prpId = "SPId" + appId;

            // Keys are capped at 48 characters: an application id of 50 characters gives a
            // 54-character key, of which the first 48 are kept.
            if (prpId.Length <= 48)
                return prpId;

            return prpId.Substring(0, 48);
        }

        public static void SetCurrentSyncPointId_Deprecated(Guid syncPoint)
        {
            using (var session = new DatabaseSession())
            {
                var prop = GetCurrentSyncPointIdProperty(session);
                if (prop == null)
                {
                    var prpId = GetSyncPointPropertyId();
                    prop = new DatabaseProperties
                    {
                        Key = prpId,
                        Value = syncPoint.ToString()
                    };


                     log4net.LogManager.GetLogger("SycPointID").Error("Created new SyncPointIDProperty " + prop.Key + "=" + prop.Value);
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, prop);
                    return;
                }

                prop.Value = syncPoint.ToString();
                prop.LastChange = DateTime.Now;
                prop.LastSync = DateTime.Now;

                log4net.LogManager.GetLogger("SycPointID").Error("Updated SyncPointIDProperty @" + prop.LastChange.ToString() + prop.Key + "=" + prop.Value);

                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session.SessionId, false, prop);
            }
        }
    }
}
