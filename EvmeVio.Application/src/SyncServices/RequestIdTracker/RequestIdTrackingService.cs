/*
 * Remembers request GUIDs in the RequestId table so that a repeated request id can be recognised.
 * The first call to IsKnownRequestId or GetRequestId in a process triggers InitService, which
 * deletes records at least two full days old and sets a shared static flag. Flush removes every
 * record without clearing that flag. TrackRequestId inserts a GUID only when no row with it
 * exists, and GetRequestId creates a new GUID, tracks it and returns its string form.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Messaging;


using EvmeVio.Localization;
using log4net;
using System;
using System.Linq;

namespace EvmeVio.Application.SyncServices.RequestIdTracker
{
    [DataTable("RequestId")]
    public class RequestIddB : AbstractDataObject
    {
        /// <summary>
        /// Stored as the 36-character hyphenated string from Guid.ToString, under a unique index.
        /// </summary>
        [DataField("Guid", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(true)]
        public string Guid;

        [DataField("Timestamp", false, DataFieldTypes.Date)]
        public DateTime Timestamp;

        public RequestIddB() { }

        public RequestIddB(Guid guid, DateTime timestamp) {
            Guid = guid.ToString();
            Timestamp = timestamp;
        }

        public RequestIddB(string guid, DateTime timestamp)
        {
            Guid = guid;
            Timestamp = timestamp;
        }

        /// <summary>
        /// TimeSpan.Days counts whole days, so a 47-hour-old record (Days = 1) is kept and a
        /// 48-hour-old one (Days = 2) is deleted.
        /// </summary>
        public void Check()
        {
            if(DateTime.Now.Subtract(Timestamp).Days > 1)
            {
                EvmeVioApplication.Instance.Datalayer.DeleteDataObject(this);
            }
        }

        public void Delete()
        {
            EvmeVioApplication.Instance.Datalayer.DeleteDataObject(this);
        }
    }

    public static class RequestIdTrackingService
    {
        /// <summary>
        /// Set once InitService has finished; Flush does not reset it.
        /// </summary>
        private static bool initialized = false;

        public static void InitService()
        {
            var allKnownIds = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(RequestIddB)).Select(id => (RequestIddB)id);

            foreach (var knownId in allKnownIds)
            {
                knownId.Check();
            }
            initialized = true;
        }

        public static void Flush()
        {
            var allKnownIds = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(RequestIddB)).Select(id => (RequestIddB)id);

            foreach (var knownId in allKnownIds)
            {
                knownId.Delete();
            }
        }

        /// <summary>
        /// Counts rows whose Guid column equals the same string form used when storing, inside the
        /// caller's session. Any exception is logged and reported as unknown, so TrackRequestId
        /// then goes on to insert.
        /// </summary>
        public static bool IsKnownRequestId(Guid xRequestId, int sessionId)
        {
            try
            {
                if (!initialized)
                {
                    InitService();
                }

                var query = EvmeVioApplication.Instance.Datalayer.Connector.FieldName("Guid") + " = '" + xRequestId.ToString() + "'";
                return EvmeVioApplication.Instance.Datalayer.SelectDataObjectCount(sessionId, typeof(RequestIddB), query, false) > 0;
            } catch(Exception e)
            {
                ILog logger = LogManager.GetLogger(typeof(RequestIdTrackingService));
                logger.Error(e);
                return false;
            }
        }


        /// <summary>
        /// Initialises on first use, like IsKnownRequestId, before generating and recording the new
        /// id.
        /// </summary>
        internal static string GetRequestId(int sessionId)
        {
            if (!initialized)
            {
                InitService();
            }

            var requestId = Guid.NewGuid();
            TrackRequestId(requestId, DateTime.Now, sessionId);
            return requestId.ToString();
        }

        /// <summary>
        /// Returns false without writing when the id is already stored; otherwise it inserts the id
        /// with the given timestamp and returns true.
        /// </summary>
        public static bool TrackRequestId(Guid xRequestId, DateTime timestamp, int sessionId)
        {
            if (IsKnownRequestId(xRequestId, sessionId))
            {
                return false;
            }
            var requestIdB = new RequestIddB(xRequestId, timestamp);
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, requestIdB);
            return true;
        }
    }
}
