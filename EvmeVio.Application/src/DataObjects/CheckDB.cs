/*
 * Maps a check between the in-memory Check object and its CheckDB table row, and links checks to
 * customers through CheckCustomerRelationDB rows. Every instance constructor first makes sure the
 * three row types are registered with the data layer. Query methods then build where clauses from
 * escaped IDs and wrap the returned rows into Check objects. Most database operations come in
 * pairs: one takes an open session id and does the work, the other opens a session, delegates, and
 * closes it in a finally block. CreateDbEntry must run before SetNotEmpty, SetFinished or
 * DeleteFromDb, because those locate the row by the DbId it stores.
 */
namespace EvmeVio.Application.DataObjects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using EvmeVio.Application.Database;
    using EvmeVio.Application.Database.Attributes;
    using EvmeVio.Application.Globalization;

    /// <summary>
    /// Holds the check's own fields plus a CheckInternal with identity and audit data; FromCheckDb
    /// and CreateDbEntry copy these fields from and to CheckDB, so a new persisted field has to be
    /// added in both places.
    /// </summary>
    [Serializable]
    public class Check
    {
        /// <summary>
        /// Values for CheckType; the property accepts any int, and the value is copied to and from
        /// CheckDB.CheckType unchanged.
        /// </summary>
        public const int CHECKTYPE_FIRSTCHECK = 0;
        public const int CHECKTYPE_RECHECK = 1;
        public const int CHECKTYPE_GROUPCHECK = 2;

        private DateTime _checkDate;
        private int _checkType;
        /// <summary>
        /// Changed only by loading a row or by SetFinished; IsFinished exposes it read-only.
        /// </summary>
        private bool _finished;
        private string _groupID;

        /// <summary>
        /// Never null through the Internal setter, which swaps null for a fresh CheckInternal.
        /// </summary>
        private CheckInternal _internal = new CheckInternal();

        /// <summary>
        /// Starts true, and apart from loading a row only SetNotEmpty clears it; IsEmpty exposes it
        /// read-only.
        /// </summary>
        private bool _isEmpty = true;
        private bool _isGroupCheck;

        private string _moduleActivationString;
        private string _templateID;
        private string _title = "";

        /// <summary>
        /// Registers CheckDB, CheckCustomerRelationDB and CustomerDB with the application data
        /// layer when they are not yet registered, so selects and inserts on those types work from
        /// any Check entry point; each construction repeats the IsRegistered checks.
        /// </summary>
        public Check()
        {
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(CheckDB)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(CheckDB));
            }
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(CheckCustomerRelationDB)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(CheckCustomerRelationDB));
            }
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(CustomerDB)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(CustomerDB));
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor so registration happens before the row is
        /// copied; a null row leaves all defaults in place.
        /// </summary>
        public Check(CheckDB checkDb) : this()
        {
            FromCheckDb(checkDb);
        }

        public string GroupID
        {
            get { return _groupID; }
            // Null is stored as an empty string here and in the ModuleActivationString and
            // TemplateID setters; FromCheckDb writes the backing fields directly, so values loaded
            // from a row are kept as they are, null included.
            set { _groupID = value == null ? string.Empty : value; }
        }

        public string ModuleActivationString
        {
            get { return _moduleActivationString; }
            set { _moduleActivationString = value == null ? string.Empty : value; }
        }

        public string TemplateID
        {
            get { return _templateID; }
            set { _templateID = value == null ? string.Empty : value; }
        }

        public bool IsGroupCheck
        {
            get { return _isGroupCheck; }
            set { _isGroupCheck = value; }
        }

        public DateTime CheckDate
        {
            get { return _checkDate; }
            set { _checkDate = value; }
        }

        public bool IsEmpty
        {
            get { return _isEmpty; }
        }

        public bool IsFinished
        {
            get { return _finished; }
        }

        public CheckInternal Internal
        {
            get { return _internal; }
            set { _internal = value == null ? new CheckInternal() : value; }
        }

        public string Title
        {
            get { return _title; }
            // Unlike the ID setters, Title stores null unchanged.
            set { _title = value; }
        }

        public int CheckType
        {
            get { return _checkType; }
            set { _checkType = value; }
        }

        /// <summary>
        /// True only for the object returned by LoadCheckFromDB when its isDeleted argument is
        /// true; Check(CheckDB) never sets it.
        /// </summary>
        public bool IsDeleted { get; private set; }

        /// <summary>
        /// Replaces Internal with a fresh CheckInternal before copying, so no identity or audit
        /// value from the previous state survives; the other fields are written directly, past the
        /// property setters.
        /// </summary>
        private void FromCheckDb(CheckDB checkDb)
        {
            if (checkDb != null)
            {
                Internal = new CheckInternal();
                Internal.CheckID = checkDb.CheckId;
                Internal.Created = checkDb.Created;
                Internal.DbId = checkDb.DBId;
                Internal.LastChange = checkDb.LastChange;
                Internal.Version = checkDb.Version;
                Internal.ChangedBy = checkDb.ChangedBy;
                _groupID = checkDb.GroupId;
                _templateID = checkDb.TemplateID;
                _moduleActivationString = checkDb.ModuleActivationString;
                _checkDate = checkDb.CheckDate;
                _isEmpty = checkDb.IsEmpty;
                _finished = checkDb.IsFinished;
                _title = checkDb.Title;
                _isGroupCheck = checkDb.IsGroupCheck;
                _checkType = checkDb.CheckType;
                Internal.CreatedBy = checkDb.CreatedBy;
            }
        }

        /// <summary>
        ///     Sets the DataCustomer object list for this check within an open database session. The session state is not changed.
        /// </summary>
        public void CreateCustomerList(int session, List<Customer> customers)
        {
            // This overload copies the check's created time and check date onto each relation,
            // which the customer-side queries sort by.
            foreach (Customer customer in customers)
            {
                // Each customer gets one new relation row; existing relations for the check are
                // neither read nor removed here, and DeleteCustomerList is the method that removes
                // them.
                var relation = new CheckCustomerRelationDB();
                relation.CustomerId = customer.Internal.InternalId;
                relation.CheckId = Internal.CheckID;
                relation.CheckCreated = Internal.Created;
                relation.CheckDate = CheckDate;
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, relation);
            }
        }

        /// <summary>
        /// Selects every relation row carrying this check's ID and deletes each one, removing the
        /// rows themselves, unlike MarkCheckCustomerRelationAsDeleted, which only flags one.
        /// </summary>
        public void DeleteCustomerList(int session, List<Customer> customers)
        {
            var customerIds = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckCustomerRelationDB), "CheckId='" + EscapeSqlValue(Internal.CheckID) + "'", null, false);

            foreach (CheckCustomerRelationDB relation in customerIds)
            {
                EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session, relation);
            }
        }

        /// <summary>
        ///     Sets the DataCustomer object list for this check. The session will be opened and closed internally.
        /// </summary>
        public void CreateCustomerList(List<Customer> customers)
        {
            // The -1 sentinel lets finally tell whether OpenSession succeeded; only an opened
            // session is closed, and exceptions from opening or inserting still reach the caller.
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                CreateCustomerList(session, customers);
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
        /// Same insert loop as the List overload, for arrays: one relation per customer, with the
        /// check's Created time and CheckDate copied in.
        /// </summary>
        public void CreateCustomerList(int session, Customer[] customers)
        {
            foreach (var customer in customers)
            {
                var relation = new CheckCustomerRelationDB();
                relation.CustomerId = customer.Internal.InternalId;
                relation.CheckId = Internal.CheckID;
                relation.CheckCreated = Internal.Created;
                relation.CheckDate = CheckDate;
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, relation);
            }
        }

        /// <summary>
        /// Opens, uses and closes its own session in the same way as the List overload.
        /// </summary>
        public void CreateCustomerList(Customer[] customers)
        {
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                CreateCustomerList(session, customers);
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
        ///     Loads the customer list. Session will be opened and closed internally
        /// </summary>
        public Customer[] LoadCustomerList()
        {
            // result is assigned only inside try; if opening or loading throws, the exception
            // leaves the method, so the return is reached only with a value.
            Customer[] result;
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                result = LoadCustomerList(session);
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

        /// <summary>
        /// Looks up the relation rows for this check's ID, then loads each customer by ID in the
        /// same session. Customers that GetCustomerById returns as null are skipped, so the array
        /// can be shorter than the relation count. Order follows the relation rows as returned,
        /// since no ordering is passed.
        /// </summary>
        public Customer[] LoadCustomerList(int session)
        {
            var customers = new List<Customer>();
            var customerEntries = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckCustomerRelationDB), "CheckId='" + EscapeSqlValue(Internal.CheckID) + "'", null, false);
            foreach (CheckCustomerRelationDB customerEntry in customerEntries)
            {
                var customer = Customer.GetCustomerById(customerEntry.CustomerId, session);
                if (customer != null)
                {
                    customers.Add(customer);
                }
            }

            return customers.ToArray();
        }

        /// <summary>
        ///     Loads a check from the database
        /// </summary>
        public static Check LoadCheckFromDB(int session, string checkID, bool isDeleted)
        {
            // With isDeleted true no query runs; the result is a default Check with IsDeleted set
            // and no identity data.
            if (isDeleted)
            {
                return new Check {IsDeleted = true};
            }

            var checks = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckDB), "CheckId='" + EscapeSqlValue(checkID) + "'", null, false);
            // A null or empty result yields null, and when several rows match the first one is
            // used. If that row is not a CheckDB, the as cast gives null and the Check keeps its
            // defaults.
            if (checks == null || checks.Length < 1)
            {
                return null;
            }

            return new Check(checks[0] as CheckDB);
        }

        /// <summary>
        /// Always passes isDeleted false, so the result is either a loaded check or null.
        /// </summary>
        public static Check LoadCheckFromDb(string CheckID)
        {
            Check result;
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                result = LoadCheckFromDB(session, CheckID, false);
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

        /// <summary>
        /// Sets the in-memory flag first, then reloads the row by DbId and writes IsEmpty false
        /// only when exactly one row matches; otherwise only this object changes. DbId comes from
        /// CreateDbEntry or from a loaded row.
        /// </summary>
        public void SetNotEmpty(int session)
        {
            _isEmpty = false;
            var checks = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckDB), "id=" + Internal.DbId, null, false);
            if (checks != null && checks.Length == 1)
            {
                ((CheckDB) checks[0]).IsEmpty = false;
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(false, checks[0]);
            }
        }

        /// <summary>
        /// Any exception from opening the session or from the update is caught and dropped here, so
        /// callers get no failure signal; SetFinished's wrapper lets exceptions through instead.
        /// </summary>
        public void SetNotEmpty()
        {
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                SetNotEmpty(session);
            }
            catch (Exception)
            {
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
        /// Same pattern as SetNotEmpty(int): the local flag is set even when no single matching row
        /// is found.
        /// </summary>
        public void SetFinished(int session)
        {
            _finished = true;
            var checks = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckDB), "id=" + Internal.DbId, null, false);
            if (checks != null && checks.Length == 1)
            {
                ((CheckDB) checks[0]).IsFinished = true;
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(false, checks[0]);
            }
        }

        public void SetFinished()
        {
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                SetFinished(session);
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
        /// Rows are sorted by Created descending, so the first one is the most recently created
        /// check for the group; no matching rows gives null.
        /// </summary>
        public static Check GetLastCheckForGroup(int session, Group group)
        {
            var checks = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckDB), "GroupId='" + EscapeSqlValue(group.Internal.InternalId) + "'", "Created DESC", false);
            if (checks.Length == 0)
            {
                return null;
            }
            return new Check(checks[0] as CheckDB);
        }

        /// <summary>
        /// Walks the group's checks from newest to oldest and returns the first finished one, or
        /// null when none is finished.
        /// </summary>
        public static Check GetLastFinishedCheckForGroup(int session, Group group)
        {
            var checks = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckDB), "GroupId='" + EscapeSqlValue(group.Internal.InternalId) + "'", "Created DESC", false);
            foreach (CheckDB candidate in checks)
            {
                if (candidate != null && candidate.IsFinished)
                {
                    return new Check(candidate);
                }
            }
            return null;
        }

        public static Check[] GetChecksForGroup(Group group)
        {
            var result = new Check[0];
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                result = GetChecksForGroup(session, group);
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

        /// <summary>
        /// Keeps the newest-first order of the select and skips null entries.
        /// </summary>
        public static Check[] GetChecksForGroup(int session, Group group)
        {
            var checks = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckDB), "GroupId='" + EscapeSqlValue(group.Internal.InternalId) + "'", "Created DESC", false);
            var retVal = new List<Check>();
            foreach (CheckDB check in checks)
            {
                if (check != null)
                {
                    retVal.Add(new Check(check));
                }
            }
            return retVal.ToArray();
        }

        public static Check[] GetChecksForCustomer(Customer customer)
        {
            var result = new Check[0];
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                result = GetChecksForCustomer(session, customer);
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

        /// <summary>
        /// Delegates to the customerId overload, which loads the checks in batches.
        /// </summary>
        public static Check[] GetChecksForCustomer(int session, Customer customer)
        {
            return GetChecksForCustomer(session, customer.Internal.InternalId);
        }

        /// <summary>
        /// Without a reference check, or with no checks at all, the unfiltered list comes back in
        /// load order. Otherwise it keeps checks dated on or before the reference check's date,
        /// newest date first and, for equal dates, newest created first. Example: with the
        /// reference on day 10 and loaded checks on days 12, 10 and 1, the result is the day-10
        /// check followed by the day-1 check.
        /// </summary>
        public static Check[] GetChecksForCustomer(int session, Customer customer, Check currentCheck)
        {
            var checks = GetChecksForCustomer(session, customer);
            if (checks.Length == 0 || currentCheck == null)
            {
                return checks;
            }

            var retVal = (from check in checks
                where check != null && !check.IsDeleted && check.CheckDate <= currentCheck.CheckDate
                orderby check.CheckDate descending, check.Internal.Created descending
                select check).ToList();

            return retVal.ToArray();
        }

        public static Check GetLastCheckForCustomer(Customer customer)
        {
            var session = -1;
            Check result = null;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                result = GetLastCheckForCustomer(session, customer);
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

        /// <summary>
        /// Relations come sorted by the check's creation time, newest first, then by the relation's
        /// Created. Relations flagged IsDeleted are skipped, and the check of each remaining
        /// relation is loaded until one exists; that check is returned. Null when none qualify.
        /// </summary>
        public static Check GetLastCheckForCustomer(int session, Customer customer)
        {
            var customerRelations =
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckCustomerRelationDB), "CustomerId='" + EscapeSqlValue(customer.Internal.InternalId) + "'", "CheckCreated DESC, Created DESC", false);
            if (customerRelations != null)
            {
                foreach (CheckCustomerRelationDB relation in customerRelations)
                {
                    if (relation != null && !relation.IsDeleted)
                    {
                        var check = LoadCheckFromDB(session, relation.CheckId, false);
                        if (check != null && !check.IsDeleted)
                        {
                            return check;
                        }
                    }
                }
            }
            return null;
        }

        public static Check GetLastFinishedCheckForCustomer(Customer customer)
        {
            var session = -1;
            Check result = null;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                result = GetLastFinishedCheckForCustomer(session, customer);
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

        /// <summary>
        /// Same newest-first walk, but it returns the first loaded check that is finished; here the
        /// relation's IsDeleted flag is not consulted, so only the loaded check decides.
        /// </summary>
        public static Check GetLastFinishedCheckForCustomer(int session, Customer customer)
        {
            var customerRelations =
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckCustomerRelationDB), "CustomerId='" + EscapeSqlValue(customer.Internal.InternalId) + "'", "CheckCreated DESC, Created DESC", false);
            if (customerRelations != null && customerRelations.Length != 0)
            {
                for (var i = 0; i < customerRelations.Length; i++)
                {
                    var check = LoadCheckFromDB(session, ((CheckCustomerRelationDB) customerRelations[i]).CheckId, false);
                    if (check != null && check.IsFinished && !check.IsDeleted)
                    {
                        return check;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Copies every persisted field into a new CheckDB row and inserts it. The id the data
        /// layer returns is kept in Internal.DbId, which SetNotEmpty, SetFinished and DeleteFromDb
        /// later use to find the row.
        /// </summary>
        public void CreateDbEntry(int session)
        {
            var check = new CheckDB();
            check.CheckId = Internal.CheckID;
            check.LastChange = Internal.LastChange;
            check.Version = Internal.Version;
            check.ChangedBy = Internal.ChangedBy;
            check.Created = Internal.Created;
            check.GroupId = GroupID;
            check.ModuleActivationString = ModuleActivationString;
            check.TemplateID = TemplateID;
            check.CheckDate = CheckDate;
            check.CheckType = CheckType;
            check.IsEmpty = _isEmpty;
            check.IsFinished = _finished;
            check.Title = _title;
            check.IsGroupCheck = _isGroupCheck;
            check.CreatedBy = Internal.CreatedBy;
            Internal.DbId = EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, check);
        }

        /// <summary>
        /// Deletes the row through a CheckDB carrying only DBId, so DbId must already point at the
        /// stored row. The check's customer relation is then flagged deleted rather than removed,
        /// and the printing component drops the PDF data for this check, all within the given
        /// session.
        /// </summary>
        public void DeleteFromDb(int session)
        {
            var check = new CheckDB();
            check.DBId = Internal.DbId;
            EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session, check);
            MarkCheckCustomerRelationAsDeleted(Internal.CheckID, session);
            EvmeVioApplication.Instance.Printing.DeletePDFDataForCheck(session, this);
        }

        /// <summary>
        /// Only the first relation returned is flagged, so further relations for the same check
        /// keep IsDeleted false; when nothing matches, there is nothing to do.
        /// </summary>
        private void MarkCheckCustomerRelationAsDeleted(string checkID, int session)
        {
            var relation = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckCustomerRelationDB), "CheckId ='" + EscapeSqlValue(checkID) + "'", false);
            if (relation == null || relation.Length == 0)
            {
                return;
            }

            var changecheck = relation[0] as CheckCustomerRelationDB;
            changecheck.IsDeleted = true;
            EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, false, changecheck);
        }

        public void DeleteFromDb()
        {
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                DeleteFromDb(session);
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
        }

        public void CreateDbEntry()
        {
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                CreateDbEntry(session);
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
        /// Builds the text from the localized "checkInfoString" template, filling its parameter
        /// with the localized word for closed or open according to IsFinished.
        /// </summary>
        public override string ToString()
        {
            return ApplicationHelperTools.FillParams(GlobalizationManager.Instance.GetString(typeof(Check), "checkInfoString"), new object[] {IsFinished ? GlobalizationManager.Instance.GetString(typeof(Check), "checkClosed") : GlobalizationManager.Instance.GetString(typeof(Check), "checkOpen")});
        }

        /// <summary>
        /// Collects the check IDs from the customer's relations into OR-joined where clauses and
        /// runs one CheckDB select per 20 IDs. Example: 45 relations give clauses of 20, 20 and 5
        /// IDs, so three selects. The relation order (CheckDate, then Created, newest first)
        /// decides only which IDs share a batch; within a batch, rows come back in the select's own
        /// order, since no ordering is passed.
        /// </summary>
        public static Check[] GetChecksForCustomer(int session, string customerId)
        {
            var relations =
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckCustomerRelationDB), "CustomerId='" + EscapeSqlValue(customerId) + "'", "CheckDate DESC, Created DESC", false);
            var retVal = new List<Check>();

            var checkIdCollector = string.Empty;
            var i = 0;

            foreach (CheckCustomerRelationDB relation in relations)
            {
                if (relation != null)
                {
                    // An empty collector marks the first ID of a batch, which needs no leading OR.
                    if (checkIdCollector == string.Empty)
                    {
                        checkIdCollector = "CheckId='" + EscapeSqlValue(relation.CheckId) + "'";
                    }
                    else
                    {
                        checkIdCollector += " OR CheckId='" + EscapeSqlValue(relation.CheckId) + "'";
                    }
                    ++i;

                    // After a full batch the counter and the clause are reset, so the next ID
                    // opens a new batch.
                    if (i == 20)
                    {
                        LoadMultipleChecks(session, retVal, checkIdCollector);
                        i = 0;
                        checkIdCollector = string.Empty;
                    }
                }
            }

            // Sends a final partial batch; when i is zero, every ID was already sent.
            if (i > 0)
            {
                LoadMultipleChecks(session, retVal, checkIdCollector);
            }

            return retVal.ToArray();
        }

        /// <summary>
        /// Appends one Check per returned row; a row that is not a CheckDB becomes a Check with
        /// default values, and a null result adds nothing.
        /// </summary>
        private static void LoadMultipleChecks(int session, List<Check> result, string checkIdCollector)
        {
            var checks = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CheckDB), checkIdCollector, null, false);

            if (checks != null)
            {
                result.AddRange(
                    checks.Select(c => new Check(c as CheckDB))
                    );
            }
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside the quoted literal of the where
        /// clause; for example, a'b becomes a''b. Null stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

    /// <summary>
    /// Identity and audit data of a check. Created and LastChange default to the moment the object
    /// is built, and DbId starts at -1 until CreateDbEntry stores the id returned on insert.
    /// </summary>
    [Serializable]
    public class CheckInternal
    {
        private string _changedBy = "";
        private string _checkID = "";
        private DateTime _created = DateTime.Now;
        private int _dbId = -1;
        private DateTime _lastChange = DateTime.Now;
        public string CheckID
        {
            get { return _checkID; }
            // Null is stored as an empty string, so CheckID is never null when set through here.
            set { _checkID = value == null ? "" : value; }
        }

        public DateTime LastChange
        {
            get { return _lastChange; }
            set { _lastChange = value; }
        }

        public string ChangedBy
        {
            get { return _changedBy; }
            set { _changedBy = value; }
        }

        public DateTime Created
        {
            get { return _created; }
            set { _created = value; }
        }

        public int DbId
        {
            get { return _dbId; }
            set { _dbId = value; }
        }

        public int Version { get; set; }

        public string CreatedBy { get; set; }
    }

    /// <summary>
    /// One row per link between a check and a customer. CheckCreated and CheckDate repeat the
    /// check's values so customer-side queries can sort relations without loading checks, and
    /// IsDeleted is set through DeleteFromDb instead of removing the row.
    /// </summary>
    [DataTable("CheckCustomerRelation")]
    public class CheckCustomerRelationDB : AbstractDataObject
    {
        [DataField("CheckId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string CheckId;

        [DataField("CustomerId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string CustomerId;

        [DataField("IsDeleted", false, DataFieldTypes.Boolean)]
        public bool IsDeleted;

        [DataField("CheckCreated", false, DataFieldTypes.Date)]
        [DataFieldIndex(false)]
        public DateTime CheckCreated = DateTime.Now;

        [DataField("CheckDate", false, DataFieldTypes.Date)]
        [DataFieldIndex(false)]
        public DateTime CheckDate = DateTime.Now;
    }

    /// <summary>
    /// Table row for one check; Check copies these fields in FromCheckDb and CreateDbEntry, while
    /// DBId and Created, which it also uses, come from the base AbstractDataObject.
    /// </summary>
    [DataTable("Checks")]
    public class CheckDB : AbstractDataObject
    {
        [DataField("CheckDate", true, DataFieldTypes.Date)]
        [DataFieldIndex(false)]
        public DateTime CheckDate;

        [DataField("CheckId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(true)]
        public string CheckId;

        [DataField("CheckType", false, DataFieldTypes.Integer)]
        public int CheckType;

        [DataField("GroupId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string GroupId;

        [DataField("IsFinished", false, DataFieldTypes.Boolean)]
        public bool IsFinished;

        [DataField("IsGroupCheck", false, DataFieldTypes.Boolean)]
        public bool IsGroupCheck;

        [DataField("Lock", true, DataFieldTypes.Integer)]
        public int Lock;

        [DataField("moduleActivationString", false, DataFieldTypes.Text)]
        public string ModuleActivationString;

        [DataField("templateID", true, DataFieldTypes.VarChar, 50)]
        public string TemplateID;

        /// <summary>
        /// A new row starts empty, matching Check's own default.
        /// </summary>
        [DataField("IsEmpty", false, DataFieldTypes.Boolean)]
        public bool IsEmpty = true;

        [DataField("checkTitle", false, DataFieldTypes.VarChar, 255)]
        public string Title = "";
    }
}
