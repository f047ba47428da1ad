/*
 * Tracks reminder-cache state in the database. One ReminderCacheInfo row per customer records when
 * that customer's reminder items were last rebuilt, how many there were and under which sync tag.
 * Two DatabaseProperties rows hold a global sync-tag counter ("ReminderSyncTag") and a cache token
 * ("ReminderCacheToken"). IncreaseGlobalReminderItemCacheTag bumps the counter,
 * UpdateCustomerEntry stamps a customer row with a tag, and GetReminderItemsInvalidatedBySyncTags
 * selects the rows stamped inside a tag range. Resetting the counter to 0 also writes a fresh
 * token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Configuration;
using System.Xml.Serialization;
using EvmeVio.Application.CustomerRelationManagement;
using System.Threading;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Application.Tools;

namespace EvmeVio.Application.Reminder
{
    class GlobalReminderCacheInfo
    {
        /// <summary>
        /// Registers the cache-row type with the data layer if needed, so the instance methods can
        /// select, delete and insert it; the static members only touch DatabaseProperties and need
        /// no instance.
        /// </summary>
        internal GlobalReminderCacheInfo()
        {
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(ReminderCacheInfoDBObject)))
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof (ReminderCacheInfoDBObject));
        }

        /// <summary>
        /// Returns cache rows whose syncTag lies in the range (syncTagFrom, syncTagTo], lower bound
        /// excluded. Example: from 4 to 7 matches tags 5, 6 and 7 but not 4, and from 7 to 7
        /// matches nothing.
        /// </summary>
        internal ReminderCacheInfoDBObject[] GetReminderItemsInvalidatedBySyncTags(int session, int syncTagFrom, int syncTagTo, CRMLocation currentLocation)
        {
            ReminderDebugCommandProcessor.AddLog("Getting reminderItems invalidated by sync Tags from " + syncTagFrom + " to " + syncTagTo + ".");

            string selectString = string.Format("syncTag > {0} AND syncTag <= {1}", syncTagFrom, syncTagTo);

            // With a location the filter becomes e.g. "syncTag > 4 AND syncTag <= 7 and
            // crmLocationId='<id>'"; a null currentLocation returns matching rows from every
            // location.
            if (currentLocation != null)
            {
                if (!string.IsNullOrEmpty(selectString))
                    selectString += " and ";
                selectString += "crmLocationId='" + currentLocation.Id + "'";
            }

            var res = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof (ReminderCacheInfoDBObject),
                                                                 string.IsNullOrEmpty(selectString) ? null : selectString);

            ReminderDebugCommandProcessor.AddLog("Database (ReminderCacheInfoDBObject) returned " + res.Count().ToString() + " cache entries;");

            if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
            {
                ReminderDebugCommandProcessor.AddLog("Found global items for pull " + selectString + ": "+ res.Length);
            }

            // Copies the untyped select result into a new typed array, so callers get no reference
            // to the data layer's collection.
            return new List<ReminderCacheInfoDBObject>(res.Cast<ReminderCacheInfoDBObject>()).ToArray();
        }



        /// <summary>
        /// Replaces the customer's cache row. Deleting every row for the customer's internal id
        /// before inserting means repeated calls leave a single row for that customer. The syncTag
        /// written here is what later range queries compare against.
        /// </summary>
        internal void UpdateCustomerEntry(int session, Customer customer, int itemCount, DateTime cacheCreationDate, int syncTag)
        {
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (ReminderCacheInfoDBObject),
                                                                      "customer='" + customer.Internal.InternalId + "'");

            EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, new ReminderCacheInfoDBObject
            {
                CustomerId = customer.Internal.InternalId,
                CRMLocation = customer.CRMInformation.CRMLocationId,
                LastInvalidate = cacheCreationDate,
                ReminderItemsCount = itemCount,
                SyncTag = syncTag
            });
        }


        /// <summary>
        /// Always returns 0. It first writes a new token through the Token setter, which uses its
        /// own database session rather than the one passed in, and then sets or creates the
        /// ReminderSyncTag row with "0".
        /// </summary>
        public static int ResetGlobalReminderItemCacheTag(int session)
        {
            Token = ApplicationHelperTools.CreateId();

            var currentTag = (EvmeVio.Application.Database.DatabaseProperties)(EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(EvmeVio.Application.Database.DatabaseProperties), "PropertyKey='ReminderSyncTag'").FirstOrDefault());

            int currentTagInt = 0;

            if (currentTag == null)
            {
                currentTag = new DatabaseProperties { Key = "ReminderSyncTag", Value = "0" };
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, currentTag);
            }
            else
            {
                currentTag.Value = "0";
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, false, currentTag);
            }

            return currentTagInt;
        }

        /// <summary>
        /// Value of the "ReminderCacheToken" property row, or null when no row exists. Each get and
        /// each set opens and disposes its own DatabaseSession, independent of any caller's
        /// session.
        /// </summary>
        public static string Token
        {
            get
            {
                using (var s = new EvmeVio.Application.Database.DatabaseSession())
                {
                    var currentToken = (EvmeVio.Application.Database.DatabaseProperties)(EvmeVioApplication.Instance.Datalayer.SelectDataObjects(s.SessionId, typeof(EvmeVio.Application.Database.DatabaseProperties), "PropertyKey='ReminderCacheToken'").FirstOrDefault());

                    if (currentToken == null)
                        return null;

                    return currentToken.Value;
                }
            }
            set
            {
                using (var s = new EvmeVio.Application.Database.DatabaseSession())
                {
                    var currentToken = (EvmeVio.Application.Database.DatabaseProperties)(EvmeVioApplication.Instance.Datalayer.SelectDataObjects(s.SessionId, typeof (EvmeVio.Application.Database.DatabaseProperties), "PropertyKey='ReminderCacheToken'").FirstOrDefault());

                    // Upsert: inserts the row on first use, otherwise overwrites its value.
                    if (currentToken == null)
                    {
                        currentToken = new DatabaseProperties { Key = "ReminderCacheToken", Value = value };
                        EvmeVioApplication.Instance.Datalayer.InsertDataObject(s.SessionId, currentToken);
                    }
                    else
                    {
                        currentToken.Value = value;
                        EvmeVioApplication.Instance.Datalayer.UpdateDataObject(s.SessionId, false, currentToken);
                    }
                }
            }
        }


        /// <summary>
        /// Reads the global sync tag. If the row is missing or the select failed, it waits 3
        /// seconds and reads once more. A second failure throws with the localized DB-access
        /// message, while a row that is still missing falls through to a reset. A missing row or a
        /// missing token both reset the tag to 0 and create a new token. A stored value that is not
        /// a number is read as 0 but is not rewritten.
        /// </summary>
        public static int GetGlobalReminderItemCacheTag(int session)
        {
            var currentTag = (EvmeVio.Application.Database.DatabaseProperties)(EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(EvmeVio.Application.Database.DatabaseProperties), "PropertyKey='ReminderSyncTag'").FirstOrDefault());

            if (currentTag == null || EvmeVioApplication.Instance.Datalayer.SelectDataObjectsFailed)
            {
                Thread.Sleep(3000);

                currentTag = (EvmeVio.Application.Database.DatabaseProperties)(EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(EvmeVio.Application.Database.DatabaseProperties), "PropertyKey='ReminderSyncTag'").FirstOrDefault());

                if (EvmeVioApplication.Instance.Datalayer.SelectDataObjectsFailed)
                    throw new Exception(Localization.Application.ReminderItem_DBAccessFailed);
            }

            int currentTagInt = 0;

            if (currentTag == null || Token == null)
            {
                currentTagInt = ResetGlobalReminderItemCacheTag(session);
            }
            else
            {
                if (!Int32.TryParse(currentTag.Value, out currentTagInt))
                    currentTagInt = 0;
            }

            return currentTagInt;
        }

        /// <summary>
        /// Increments the stored tag and returns the new value. "4" becomes 5 and is saved as "5",
        /// and an unparsable value counts as 0, so it becomes 1. When no row exists, one is created
        /// with "0" and 0 is returned without incrementing.
        /// </summary>
        public static int IncreaseGlobalReminderItemCacheTag(int session)
        {
            var currentTag = (EvmeVio.Application.Database.DatabaseProperties)(EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(EvmeVio.Application.Database.DatabaseProperties), "PropertyKey='ReminderSyncTag'").FirstOrDefault());

            int currentTagInt = 0;

            if (currentTag == null)
            {
                currentTag = new DatabaseProperties {Key = "ReminderSyncTag", Value = "0"};
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, currentTag);
            }
            else
            {
                if (!Int32.TryParse(currentTag.Value, out currentTagInt))
                    currentTagInt = 0;
                currentTagInt++;
                
                currentTag.Value = currentTagInt.ToString();
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, false, currentTag);
            }

            return currentTagInt;
        }
    }


    class OldNewValue<TTypeOld, TTypeNew>
    {
        public TTypeOld Old { get; set; }

        public TTypeNew New { get; set; }


        /// <summary>
        /// Uses Old's Equals, so two values of different types differ even when numerically equal:
        /// Old = 1 (int) and New = 1L (long) give Changed == true.
        /// </summary>
        public bool Changed
        {
            get
            {
                return !Old.Equals(New);
            }
        }
    
    }

    /// <summary>
    /// Stored row for one customer; the customer and crmLocationId columns are varchar with a
    /// length of 36.
    /// </summary>
    [DataTable("ReminderCacheInfo")]
    public class ReminderCacheInfoDBObject : AbstractDataObject
    {
        [DataField("customer", true, DataFieldTypes.VarChar, 36)]
        public String CustomerId;

        [DataField("crmLocationId", false, DataFieldTypes.VarChar, 36)]
        public string CRMLocation;

        [DataField("lastInvalidate", false, DataFieldTypes.Date)]
        public DateTime LastInvalidate;

        [DataField("reminderItemCount", false, DataFieldTypes.Integer)]
        public int ReminderItemsCount;

        [DataField("syncTag", false, DataFieldTypes.Integer)]
        public int SyncTag;

    }
}
