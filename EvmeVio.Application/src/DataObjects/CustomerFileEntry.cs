namespace EvmeVio.Application.DataObjects
{
    using System;
    using System.Collections.Generic;
    using EvmeVio.Application.Database;
    using EvmeVio.Application.Database.Attributes;

    /// <summary>
    /// Persisted row for one customer file entry. EntryId is the unique index, and CustomerId is a
    /// non-unique index used for per-customer lookups.
    /// </summary>
    [DataTable("CustomerFileEntries")]
    public class CustomerFileEntry : AbstractDataObject
    {
        /// <summary>
        ///     ID of customer owning the entry
        /// </summary>
        [DataField("CustomerId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string CustomerId;

        /// <summary>
        ///     The description of the entry
        /// </summary>
        [DataField("EntryDescription", true, DataFieldTypes.Text)]
        public string DescriptionText;

        /// <summary>
        ///     Defines when the entry was created
        /// </summary>
        [DataField("EntryDate", true, DataFieldTypes.Date)]
        public DateTime EntryDate;

        /// <summary>
        ///     The headline of the entry
        /// </summary>
        [DataField("EntryTitle", true, DataFieldTypes.Text)]
        public string Headline;

        /// <summary>
        ///     The entry ID
        /// </summary>
        [DataField("EntryId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(true)]
        public string Id;

        /// <summary>
        ///     Defines wether or not the entry is a therapy item. On entry deletion, existing therapy exercises will remain in the therapy
        ///     view even if the corresponding entry is already deleted
        /// </summary>
        [DataField("IsTherapyItem", false, DataFieldTypes.Boolean)]
        public bool IsTherapyItem;

        /// <summary>
        ///     Defines wether or not the entry is read only. Read-only entries are imported via in-database sharing and removed if
        ///     the access is revoked
        /// </summary>
        [DataField("ReadOnly", false, DataFieldTypes.Boolean)]
        public bool ReadOnly;

        /// <summary>
        ///     Returns a list of entries related to a given customer
        /// </summary>
        public static CustomerFileEntry[] GetEntriesForCustomer(int session, Customer customer)
        {
            // Entries are keyed by the customer's internal ID and not by any display value.
            return GetEntriesForCustomer(session, customer.Internal.InternalId);
        }

        /// <summary>
        ///     Returns the customer file entry database object for the given ID
        /// </summary>
        public static CustomerFileEntry GetEntry(string entryId)
        {
            // -1 marks that no session was opened, so the finally block closes only a session that
            // OpenSession actually returned.
            var session = -1;
            CustomerFileEntry result = null;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                result = GetEntry(session, entryId);
            }
            catch (Exception)
            {
                // Any failure, including a failed OpenSession, is swallowed here, so callers
                // cannot tell an error apart from a missing entry.
                result = null;
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
            return result;
        }

        public static CustomerFileEntry GetEntry(int session, string entryId)
        {
            // Single quotes in the ID are doubled before it is placed into the filter text.
            var items = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CustomerFileEntry), "EntryId='" + EscapeSqlValue(entryId) + "'", null, false);
            if (items == null || items.Length == 0)
            {
                return null;
            }
            // If more than one row matches, only the first is returned.
            return items[0] as CustomerFileEntry;
        }

        public static CustomerFileEntry[] GetEntriesForCustomer(int session, string customerId)
        {
            var entries =
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CustomerFileEntry), "CustomerId='" + EscapeSqlValue(customerId) + "'", null, false);
            var retVal = new List<CustomerFileEntry>();
            // The foreach casts each row to CustomerFileEntry, so a row of any other type would
            // throw an InvalidCastException.
            foreach (CustomerFileEntry entry in entries)
            {
                retVal.Add(entry);
            }
            return retVal.ToArray();
        }

        /// <summary>
        ///     Updates the entry in the database
        /// </summary>
        public void Update()
        {
            // Unlike GetEntry, exceptions from Update propagate to the caller after the session is
            // closed.
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, this);
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
        }

        /// <summary>
        ///     Deletes the entry from the database
        /// </summary>
        public void Delete()
        {
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session, this);
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubling each single quote keeps the value inside the quoted SQL literal, so O'Neil
            // becomes O''Neil. A null value stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
