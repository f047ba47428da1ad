/*
 * Maps a customer group between its in-memory form and four tables reached through the
 * application's Datalayer: one row in Groups, one link row per member in GroupCustomerRelation,
 * and a picture and its thumbnail in GroupImages and GroupThumbs, all keyed by the group's
 * InternalId. Loading goes from GroupDB rows through FromDBObject, after which link rows are
 * resolved to Customer objects. Saving goes through ToDBObject and then rewrites the link rows.
 * Methods taking a session id work in the caller's session, while the parameterless overloads open
 * and close their own. Every quoted filter value is passed through SqlValue before being joined
 * into the filter text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using log4net;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Tools.Imaging;

namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// A group of customers together with its picture and thumbnail.
    /// </summary>
    public class Group
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (Group));

        /// <summary>
        /// Written to and read from GroupDB.CRMLocationId, and matched by the location filter of
        /// GetGroups. It is null on a new Group until set, and ToDBObject copies it over GroupDB's
        /// own default.
        /// </summary>
        public string CRMLocationId;

        /// <summary>
        /// In-memory copy of the stored thumbnail, filled by LoadThumbnail, CreateDBImageEntry and
        /// UpdateDbImageEntry. Null means either not loaded yet or no picture stored.
        /// </summary>
        private Image _thumbnail = null;
        /// <summary>
        /// Replaced rather than cleared by LoadCustomers and FromDBObject. It is null for a group
        /// built by FromDb until LoadCustomers runs.
        /// </summary>
        private List<Customer> _customers = new List<Customer>();
        private string _description = "";
        /// <summary>
        /// Carries the database identity (DbId, InternalId) and audit data. InternalId is the key
        /// that every link, image and thumbnail row points to.
        /// </summary>
        private GroupInternal _internal = new GroupInternal();
        private string _name = "";

        /// <summary>
        /// As Group itself contains an grap interface to the Database, it should initialize this
        /// Interface by calling the Constructor
        /// </summary>
        public Group()
        {
            // Each type is registered only if the Datalayer does not know it yet, so repeated
            // construction does not register a table twice.
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(GroupDB)))
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(GroupDB));
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(GroupCustomerRelationDB)))
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(GroupCustomerRelationDB));
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(GroupImageDB)))
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(GroupImageDB));
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(GroupThumbDB)))
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(GroupThumbDB));

            // The new Customer is discarded, so only the side effects of its constructor have any
            // effect here.
            new Customer();
        }

        /// <summary>
        /// customers may be null, as FromDb passes; the list reference is kept as given, not
        /// copied.
        /// </summary>
        public Group(GroupDB groupdb, List<Customer> customers)
            : this()
        {
            FromDBObject(groupdb, customers);
        }

        public string Name
        {
            get { return _name; }
            // Null is stored as an empty string, so Name never returns null through this setter.
            set { _name = value == null ? "" : value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value == null ? "" : value; }
        }

        public GroupInternal Internal
        {
            get { return _internal; }
            // Null is replaced by a fresh GroupInternal, so code reading Internal.InternalId never
            // has to check Internal for null.
            set { _internal = value == null ? new GroupInternal() : value; }
        }

        public List<Customer> Customers
        {
            // Returns the live list: changes made by callers show up in the group but are not
            // written to the database.
            get { return _customers; }
        }

        public bool IsTemporary { get; set; }


        /// <summary>
        /// Holds the thumb the user can see, like in Browsing-Windows. It is kept in memory so that
        /// updates of the visible content need no round trip to the database.
        /// </summary>
        public Image Thumbnail
        {
            get { return _thumbnail; }
        }

        /// <summary>
        /// Doubles single quotes so that the value stays inside the surrounding '...' literal; for
        /// example "O'Neil" becomes "O''Neil". Null becomes an empty string, which matches rows
        /// whose field is empty.
        /// </summary>
        private static string SqlValue(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Loads the group whose GroupId matches and returns the first row found, with no customers
        /// attached.
        /// </summary>
        public static Group FromDb(int sessionId, string groupId)
        {
            var loadedGroups = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof (GroupDB),
                                                                                         "GroupId='" + SqlValue(groupId) + "'",
                                                                                         null, false);
            // No matching row gives null instead of an exception.
            if (loadedGroups == null || loadedGroups.Length == 0)
                return null;
            // Customers is null on this group until LoadCustomers is called.
            return new Group((GroupDB) loadedGroups[0], null);
        }

        /// <summary>
        /// Finds every group that contains at least one customer whose Lock field is 1, by going
        /// from locked customers through their link rows to the groups.
        /// </summary>
        private static List<Group> GetLockedGroups(int session)
        {
            // The field name Lock is wrapped on both sides in the connector's
            // FieldNameDefinitionChar, giving a filter of the form <c>Lock<c>=1 for that
            // connector.
            var lockedCustomers = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof (CustomerDB),
                                                                                            EvmeVioApplication.Instance.
                                                                                                Datalayer.Connector.
                                                                                                FieldNameDefinitionChar +
                                                                                            "Lock" +
                                                                                            EvmeVioApplication.Instance.
                                                                                                Datalayer.Connector.
                                                                                                FieldNameDefinitionChar +
                                                                                            "=1", null, false);
            // Keyed by GroupId so that each group is loaded once; for example, two locked
            // customers in the same group G trigger only one FromDb call for G.
            var lockedGroups = new Dictionary<string, Group>();
            foreach (CustomerDB c in lockedCustomers)
            {
                var instances = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                                                                                          typeof(GroupCustomerRelationDB), "CustomerId='" + SqlValue(c.CustomerId) + "'", null, false);
                foreach (GroupCustomerRelationDB rel in instances)
                {
                    if (!lockedGroups.ContainsKey(rel.GroupId))
                    {
                        // A link row whose group row no longer exists gives null and is left out
                        // of the result.
                        var lockedGroup = FromDb(session, rel.GroupId);
                        if (lockedGroup != null)
                            lockedGroups.Add(rel.GroupId, lockedGroup);
                    }
                }
            }
            return new List<Group>(lockedGroups.Values);
        }

        /// <summary>
        /// Rebuilds the member list from the link rows of this group's InternalId, loading each
        /// customer together with its thumbnail.
        /// </summary>
        public void LoadCustomers(int sessionId)
        {
            // A new list is created first, so earlier in-memory additions that were never saved
            // are dropped.
            _customers = new List<Customer>();
            var groupCustomerRelations = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId,
                                                                                                   typeof (
                                                                                                       GroupCustomerRelationDB),
                                                                                                   "GroupId='" +
                                                                                                   SqlValue(_internal.
                                                                                                       InternalId) +
                                                                                                   "'", null, false);
            foreach (GroupCustomerRelationDB rel in groupCustomerRelations)
            {
                var cust = Customer.GetCustomerById(sessionId, rel.CustomerId);
                // Link rows that point to a customer GetCustomerById cannot find are skipped
                // silently.
                if (cust != null)
                {
                    cust.LoadThumbnail(sessionId);
                    _customers.Add(cust);
                }
            }
        }

        /// <summary>
        /// Convenience overload: a persistent add runs inside its own DatabaseSession, which is
        /// disposed once the link row is inserted.
        /// </summary>
        public void AddCustomer(Customer customer, bool persistent = true)
        {
            if (persistent)
            {
                using (var session = new DatabaseSession())
                {
                    AddCustomer(session.SessionId, customer);
                }
            }
            else
                AddCustomer(-1, customer, false);
        }

        /// <summary>
        /// Writes a link row pairing the customer's InternalId with this group's InternalId, then
        /// adds the customer in memory. The group needs its InternalId already set, by
        /// CreateDbEntry or by a load, since a new GroupInternal holds an empty id.
        /// </summary>
        public void AddCustomer(int session, Customer customer, bool persistent = true)
        {
            if (persistent)
            {
                var rel = new GroupCustomerRelationDB {CustomerId = customer.Internal.InternalId, GroupId = Internal.InternalId};
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, rel);
            }
            // There is no duplicate check: adding the same customer twice gives two list entries
            // and, when persistent, two link rows.
            _customers.Add(customer);
        }

        /// <summary>
        /// Deletes every link row for this group and customer pair, and then removes the customer
        /// from the in-memory list.
        /// </summary>
        public void RemoveCustomer(Customer customer, bool persistent = true)
        {
            if (persistent)
            {
                // -1 marks that no session was opened, so the finally block does not close one if
                // OpenSession threw.
                int session = -1;
                try
                {
                    session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                    EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(GroupCustomerRelationDB), "GroupId='" + SqlValue(_internal.InternalId) + "' And CustomerId='" + SqlValue(customer.Internal.InternalId) + "'");
                }
                catch (Exception ex)
                {
                    // The error is logged and not rethrown, so the in-memory removal below still
                    // runs after a failed delete.
                    Logger.Error(ex);
                }
                finally
                {
                    if (session != -1)
                        EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
            // List.Remove drops only the first matching entry; a customer added twice stays in the
            // list once.
            _customers.Remove(customer);
        }

        /// <summary>
        /// Creates an new row in the Groups table in the db
        /// </summary>
        public void CreateDbEntry(int sessionId)
        {
            // A fresh id is assigned before ToDBObject so that the group row and all the link rows
            // below carry the same GroupId.
            Internal.InternalId = ApplicationHelperTools.CreateId();
            var groupdb = ToDBObject();
            var dbId = EvmeVioApplication.Instance.Datalayer.InsertDataObject(groupdb);
            // Stores the id returned by the insert, which ToDBObject later passes on as DBId for
            // updates and DeleteFromDb.
            Internal.DbId = dbId;

            // Writes one link row per in-memory customer; a group with no customers gets no link
            // rows.
            if (Customers != null)
                foreach (var cust in Customers)
                {
                    var dbrel = new GroupCustomerRelationDB();
                    dbrel.CustomerId = cust.Internal.InternalId;
                    dbrel.GroupId = Internal.InternalId;
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(dbrel);
                }
        }

        /// <summary>
        /// Updates the row representing this group in the Groups-table in the datalayer.
        /// </summary>
        public void UpdateDbEntry(int sessionId)
        {
            // Writes the group row and then replaces its link rows as a whole.
            var groupdb = ToDBObject();
            EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionId, true, groupdb);
            {
                // Every existing link row is deleted and one row per current customer is inserted.
                // For example, stored members A and B with Customers holding B and C leave rows
                // for B and C only.
                var rels =
                    EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof (GroupCustomerRelationDB),
                                                                              "GroupId='" + SqlValue(groupdb.GroupId) + "'",
                                                                              null, false);
                foreach (AbstractDataObject rel in rels)
                {
                    EvmeVioApplication.Instance.Datalayer.DeleteDataObject(rel);
                }
            }
            if (Customers != null)
                foreach (var cust in Customers)
                {
                    var dbrel = new GroupCustomerRelationDB();
                    dbrel.CustomerId = cust.Internal.InternalId;
                    dbrel.GroupId = Internal.InternalId;
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(dbrel);
                }
        }

        /// <summary>
        /// Same as the main loader without lock evaluation, limited to one CRM location.
        /// </summary>
        public static Group[] GetGroups(int session, CRMLocation location)
        {
            return GetGroups(session, false, location);
        }

        /// <summary>
        /// Loads all groups in a session of its own, closed again in finally whether or not loading
        /// succeeds.
        /// </summary>
        public static Group[] GetGroups()
        {
            int sessionId = -1;
            try
            {
                sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
                return GetGroups(sessionId, false);
            }
            catch (Exception ex)
            {
                // The exception is logged and then thrown again to the caller.
                LogManager.GetLogger(typeof (Group)).Error(ex.Message, ex);
                throw ex;
            }
            finally
            {
                if (sessionId != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
            }
        }

        /// <summary>
        /// Loads the group rows (all of them, or those of one CRM location), attaches each group's
        /// customers with thumbnails and, on request, marks groups that contain locked customers.
        /// </summary>
        public static Group[] GetGroups(int session, bool createLockState, CRMLocation location = null)
        {
            var groups = new List<Group>();
            // A null location passes a null filter, which the caller's code treats as selecting
            // all group rows.
            var rows = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof (GroupDB),
                                                                                 location == null
                                                                                     ? null
                                                                                     : " CRMLocationId='" + SqlValue(location.Id) + "'",
                                                                                 null, false);
            if (rows != null)
            {
                foreach (GroupDB row in rows)
                {
                    var customers = new List<Customer>();
                    var relationRows =
                        EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof (GroupCustomerRelationDB),
                                                                                  "GroupId='" + SqlValue(row.GroupId) + "'", null,
                                                                                  false);
                    // With no link rows the group still gets an empty list, not null, unlike a
                    // group built by FromDb.
                    if (relationRows != null)
                    {
                        foreach (GroupCustomerRelationDB rel in relationRows)
                        {
                            // A failure while loading any one customer is logged and rethrown, so
                            // the whole call fails and no groups are returned.
                            try
                            {
                                var cust = Customer.GetCustomerById(session, rel.CustomerId);
                                if (cust == null)
                                    continue;
                                cust.LoadThumbnail(session);
                                customers.Add(cust);
                            }
                            catch (Exception ex)
                            {
                                LogManager.GetLogger(typeof (Group)).Error(ex.Message, ex);
                                throw ex;
                            }
                        }
                    }
                    groups.Add(new Group(row, customers));
                }
            }
            // Lock evaluation costs one query per locked customer plus one group load per distinct
            // group, so it runs only when asked for.
            if (createLockState)
            {
                var lockedGroups = GetLockedGroups(session);
                foreach (Group lgrp in lockedGroups)
                {
                    foreach (Group grp in groups)
                    {
                        // Groups are matched by InternalId. Locked is only ever set to true here,
                        // so a group already locked through its own Lock field stays locked.
                        if (grp.Internal.InternalId == lgrp.Internal.InternalId)
                            grp.Internal.Locked = true;
                    }
                }
            }
            return groups.ToArray();
        }

        /// <summary>
        /// Like the parameterless GetGroups, but passes createLockState through to the main loader.
        /// </summary>
        public static Group[] GetGroups(bool createLockState)
        {
            int sessionId = -1;
            try
            {
                sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
                return GetGroups(sessionId, createLockState);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof (Group)).Error(ex.Message, ex);
                throw ex;
            }
            finally
            {
                if (sessionId != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
            }
        }


        public string ToMemberInfoString()
        {
            const string GROUP_MEMBER_COUNT = "memberInfoString";
            // Fills the localized memberInfoString template with the member count, using 0 when
            // Customers is null.
            return ApplicationHelperTools.FillParams(EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString(typeof(Group), GROUP_MEMBER_COUNT), this._customers == null ? 0 : this._customers.Count);
        }

        /// <summary>
        /// Converts this Group-Object into its corresponding DBObject
        /// </summary>
        private GroupDB ToDBObject()
        {
            // Internal.Locked is not carried over, so the returned object's Lock keeps the int
            // default of 0.
            return new GroupDB
                       {
                           Name = Name,
                           ChangedBy = Internal.ChangedBy,
                           Created = Internal.Created,
                           CreatedBy = Internal.CreatedBy,
                           DBId = Internal.DbId,
                           Description = Description,
                           GroupId = Internal.InternalId,
                           LastChange = Internal.LastChange,
                           Version = Internal.Version,
                           CRMLocationId = CRMLocationId
                       };
        }

        /// <summary>
        /// Fills up this Group-Object with the data from a given 
        /// DBObject an a provided list of Customers
        /// </summary>
        private void FromDBObject(GroupDB groupdb, List<Customer> customers)
        {
            // Backing fields are set directly, so the null-to-empty mapping of the Name and
            // Description setters does not apply to loaded values.
            _description = groupdb.Description;
            _internal.ChangedBy = groupdb.ChangedBy;
            _internal.Created = groupdb.Created;
            _internal.CreatedBy = groupdb.CreatedBy;
            _internal.DbId = groupdb.DBId;
            _internal.InternalId = groupdb.GroupId;
            _internal.LastChange = groupdb.LastChange;
            // Only a stored value of exactly 1 counts as locked; any other number reads as
            // unlocked.
            _internal.Locked = groupdb.Lock == 1;
            _name = groupdb.Name;
            // The caller's list is stored as it is, including null.
            _customers = customers;
            _internal.Version = groupdb.Version;
            CRMLocationId = groupdb.CRMLocationId;
        }

        /// <summary>
        /// Inserts a new image row and a new thumbnail row for this group and caches the thumbnail.
        /// A null image is stored as empty data in both rows and leaves _thumbnail null.
        /// </summary>
        public void CreateDBImageEntry(int sessionId, Image img)
        {
            var db = new GroupImageDB();
            db.GroupImage = img;
            db.RelatedGroup = Internal.InternalId;
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(db);
            var dbthumb = new GroupThumbDB();
            // The thumbnail is produced at the configured CommonConfig.ThumbnailSize from the full
            // image.
            dbthumb.GroupThumb = img == null ? null : ImageTools.CreateThumbnail(img, EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize, true);
            _thumbnail = dbthumb.GroupThumb;
            dbthumb.RelatedGroup = Internal.InternalId;
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(dbthumb);
        }

        /// <summary>
        /// Overwrites the stored image and thumbnail of this group, or creates both rows through
        /// CreateDBImageEntry when no image row exists yet.
        /// </summary>
        public void UpdateDbImageEntry(int sessionId, Image img)
        {
            var objs = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof (GroupImageDB),
                                                                                 "RelatedGroup='" + SqlValue(Internal.InternalId) + "'", null);
            // When the image row is missing the thumbnail row is created along with it, so the
            // thumbnail lookup below is skipped.
            if (objs == null || objs.Length == 0)
            {
                CreateDBImageEntry(sessionId, img);
                return;
            }
            if (objs != null && objs.Length > 0)
            {
                var db = (objs[0] as GroupImageDB);
                db.GroupImage = img;
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionId, true, db);
            }
            // If the image row exists but the thumbnail row does not, nothing is written for the
            // thumbnail and _thumbnail keeps its old value.
            objs = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof (GroupThumbDB),
                                                                             "RelatedGroup='" + SqlValue(Internal.InternalId) + "'", null);
            if (objs != null && objs.Length > 0)
            {
                var db = (objs[0] as GroupThumbDB);
                if (img != null)
                    _thumbnail = ImageTools.CreateThumbnail(img, EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize, true);
                else
                {
                    _thumbnail = null;
                }
                // The same thumbnail instance is both cached and written, so the cache matches the
                // stored row.
                db.GroupThumb = _thumbnail;
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionId, true, db);
            }
        }

        /// <summary>
        /// Queries only while the cache is empty; once a thumbnail is loaded, later calls return
        /// without a database round trip.
        /// </summary>
        public void LoadThumbnail(int sessionId)
        {
            if (_thumbnail == null)
            {
                var objs = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof (GroupThumbDB),
                                                                                     "RelatedGroup='" + SqlValue(Internal.InternalId) + "'", null, false);
                // Without a thumbnail row the cache stays null, so every later call queries again.
                if (objs == null || objs.Length == 0)
                    return;
                _thumbnail = ((GroupThumbDB) objs[0]).GroupThumb;
            }
        }

        public Image GetImage(int sessionId)
        {
            // Reads the full image from the database on each call; unlike the thumbnail, it is not
            // cached.
            return GetImage(sessionId, Internal.InternalId);            
        }

        public Image GetImage()
        {
            // Opens a session of its own for the single image read.
            int sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
            var image = GetImage(sessionId, Internal.InternalId);
            EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
            return image;
        }

        /// <summary>
        /// Deletes the image, thumbnail and link rows by InternalId before the group row itself,
        /// which is matched by the DBId from ToDBObject.
        /// </summary>
        public void DeleteFromDb(int session)
        {
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(GroupImageDB), "RelatedGroup='" + SqlValue(Internal.InternalId) + "'");
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(GroupThumbDB), "RelatedGroup='" + SqlValue(Internal.InternalId) + "'");
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(GroupCustomerRelationDB), "GroupId='" + SqlValue(Internal.InternalId) + "'");
            EvmeVioApplication.Instance.Datalayer.DeleteDataObject(this.ToDBObject());
            // -1 marks the in-memory group as no longer stored; the object and its customer list
            // stay usable.
            Internal.DbId = -1;
        }

        /// <summary>
        /// Returns the image of the first image row whose RelatedGroup matches id, or null when
        /// there is no row or its data is empty or cannot be decoded.
        /// </summary>
        public static Image GetImage(int sessionId, string id)
        {
            var objs = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof (GroupImageDB),
                                                                                 "RelatedGroup='" + SqlValue(id) + "'", null, false);
            if (objs == null || objs.Length == 0)
                return null;
            return ((GroupImageDB) objs[0]).GroupImage;
        } 
    }

    /// <summary>
    /// Holds the identity and audit values of a group that GroupDB stores and Group does not expose
    /// as its own properties.
    /// </summary>
    public class GroupInternal
    {
        private string _changedBy = "";
        /// <summary>
        /// Created and LastChange default to the moment of construction; FromDBObject overwrites
        /// them with stored values.
        /// </summary>
        private DateTime _created = DateTime.Now;
        private string _createdBy = "";
        private string _internalId = "";
        private DateTime _lastChange = DateTime.Now;

        /// Database id
        public int DbId { get; set; }

        /// Internal id
        public string InternalId
        {
            get { return _internalId; }
            // Null is stored as an empty string, as in the other string setters of this class.
            set { _internalId = value == null ? "" : value; }
        }

        /// user identifier informatoin
        public string ChangedBy 
        {
            get { return _changedBy; } 
            set { _changedBy = value == null ? "" : value; } 
        }
        public DateTime LastChange 
        { 
            get { return _lastChange; } 
            set { _lastChange = value; } 
        }
        public string CreatedBy 
        {
            get { return _createdBy; } 
            set { _createdBy = value == null ? "" : value; } 
        }
        public DateTime Created 
        {
            get { return _created; } 
            set { _created = value; } 
        }

        /// Contains state of the lock database field
        public bool Locked { get; set; }

        /// Version information (number)
        public int Version { get; set; }

        public override string ToString()
        {
            const string INFO_STRING = "groupInfoString";
            // Fills the localized groupInfoString template with the version, the last change as a
            // short date, and ChangedBy.
            return ApplicationHelperTools.FillParams(EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString(typeof(Group), INFO_STRING), this.Version, this.LastChange.ToShortDateString(), this.ChangedBy);
        }
    }

    /// <summary>
    /// a DB Class accessing the GroupCustomerRelation table
    /// </summary>
    [DataTable("GroupCustomerRelation")]
    public class GroupCustomerRelationDB : AbstractDataObject
    {
        /// <summary>
        /// One row links one customer to one group, both given by their 36-character InternalIds.
        /// </summary>
        [DataField("CustomerId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string CustomerId;

        [DataField("GroupId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(false)]
        public string GroupId;
    }

    /// <summary>
    /// a DB Class accessing the Groups table
    /// </summary>
    [DataTable("Groups")]
    public class GroupDB : AbstractDataObject
    {
        /// <summary>
        /// Read by FromDBObject, where only 1 counts as locked.
        /// </summary>
        [DataField("Lock", true, DataFieldTypes.Integer)]
        public int Lock;

        /// <summary>
        /// Holds Group.Internal.InternalId; link, image and thumbnail rows point to it.
        /// </summary>
        [DataField("GroupId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(true)]
        public string GroupId = "";

        /// <summary>
        /// The Description of the Groups
        /// </summary>
        [DataField("Description", false, DataFieldTypes.Text)]
        public string Description = "";

        /// <summary>
        /// Rows without a location read "default"; ToDBObject replaces this value with
        /// Group.CRMLocationId.
        /// </summary>
        [DataField("CRMLocationId", false, DataFieldTypes.VarChar, 36)]
        public string CRMLocationId = "default";

        /// <summary>
        /// The Name of the Group
        /// </summary>
        [DataField("Name", true, DataFieldTypes.VarChar, 50)]
        [DataFieldIndex(false)]
        public string Name = "";
    }

    /// <summary>
    /// a DB Class accessing the GroupImages table
    /// </summary>
    [DataTable("GroupImages")]
    public class GroupImageDB : AbstractDataObject
    {
        /// <summary>
        /// Shared by all instances; used only to report image conversion failures.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof (GroupImageDB));

        /// <summary>
        /// the ImageData in Bitmap type
        /// </summary>
        public Image GroupImage
        {
            get
            {
                // ImageData is typed object, so a value that is not a byte array reads as null
                // just like empty data.
                var bytes = ImageData as byte[];
                if (bytes == null || bytes.Length == 0)
                    return null;
                Image img = null;
                try
                {
                    using (var imageStream = new MemoryStream(bytes))
                    {
                        // A copy is taken inside the using block because an image from
                        // Image.FromStream needs its stream to stay open, and this stream is
                        // disposed right after.
                        img = ImageTools.CopyImage(Image.FromStream(imageStream));
                    }
                }
                catch (Exception ex)
                {
                    // A decode failure is logged and the getter returns null instead of throwing.
                    if (_logger.IsWarnEnabled)
                        _logger.Warn("Error while converting from Stream to Image: " + ex.Message);
                    _logger.Error(ex.Message, ex);
                }
                return img;
            }
            set
            {
                // Null is stored as an empty array, which the getter reads back as null.
                if (value == null)
                {
                    ImageData = new byte[0];
                    return;
                }
                // ImageData is cleared before encoding so that a failed save leaves empty data
                // rather than the previous picture.
                ImageData = new byte[0];
                try
                {
                    using (var imageStream = new MemoryStream())
                    {
                        // Stored as PNG whatever the source format was.
                        value.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);
                        ImageData = imageStream.ToArray();
                    }
                }
                catch (Exception ex)
                {
                    if (_logger.IsWarnEnabled)
                        _logger.Warn("Error while converting from Image to Stream: " + ex.Message);
                    _logger.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// the ImageData in bytes[] type
        /// </summary>
        [DataField("ImageData", false, DataFieldTypes.Blob)]
        public object ImageData = new byte[0];

        /// <summary>
        /// Holds the InternalId of the owning group; every image lookup and delete filters on this
        /// column.
        /// </summary>
        [DataField("RelatedGroup", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(true)]
        public string RelatedGroup = "";
    }

    /// <summary>
    /// Same storage scheme as GroupImageDB, in the GroupThumbs table; rows are written by
    /// CreateDBImageEntry and UpdateDbImageEntry and read by LoadThumbnail.
    /// </summary>
    [DataTable("GroupThumbs")]
    public class GroupThumbDB : AbstractDataObject
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof (GroupThumbDB));

        /// <summary>
        /// the ImageData in Bitmap type
        /// </summary>
        public Image GroupThumb
        {
            get
            {
                var bytes = ImageData as byte[];
                if (bytes == null || bytes.Length == 0)
                    return null;
                Image img = null;
                try
                {
                    using (var imageStream = new MemoryStream(bytes))
                    {
                        // The copy keeps the thumbnail usable after the memory stream is disposed.
                        img = ImageTools.CopyImage(Image.FromStream(imageStream));
                    }
                }
                catch (Exception ex)
                {
                    if (_logger.IsWarnEnabled)
                        _logger.Warn("Error while converting from Stream to Image: " + ex.Message);
                    _logger.Error(ex.Message, ex);
                }
                return img;
            }
            set
            {
                if (value == null)
                {
                    ImageData = new byte[0];
                    return;
                }
                // Cleared first, so a failed PNG encode stores empty data and reads back as null.
                ImageData = new byte[0];
                try
                {
                    using (var imageStream = new MemoryStream())
                    {
                        value.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);
                        ImageData = imageStream.ToArray();
                    }
                }
                catch (Exception ex)
                {
                    if (_logger.IsWarnEnabled)
                        _logger.Warn("Error while converting from Image to Stream: " + ex.Message);
                    _logger.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// the ImageData in bytes[] type
        /// </summary>
        [DataField("ImageData", false, DataFieldTypes.Blob)]
        public object ImageData = new byte[0];

        /// <summary>
        /// Links the thumbnail to its group by InternalId, as RelatedGroup does for the full image.
        /// </summary>
        [DataField("RelatedGroup", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(true)]
        public string RelatedGroup = "";
    }
}
