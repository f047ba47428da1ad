/*
 * Holds one member record in memory and moves it to and from the CustomerDB table: FromDbObject
 * fills the existing nested records in place from a row, ToDbObject builds a fresh row, and the
 * create, update and lock methods write that row, with create and update then reading it back.
 * Rows for images, thumbnails, tokens, journal entries, check-ins and reminders are all keyed by
 * Internal.InternalId, so that id has to be set before those methods run. Static lookups build
 * filter strings and wrap each returned row in a new Customer. They open and close their own
 * session when none is passed. Some getters, notably IsCheckedIn and the online-account check, may
 * query the database or the online service and save the record as a side effect. Image and delete
 * operations also enqueue items on MCSyncService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.BackOffice;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.OnlineInvitation;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.SyncServices.SyncItemBuilder;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Localization;
using CustomerImageCache = EvmeVio.Application.CustomerRelationManagement.CustomerImageCache;
using ItemConverters = EvmeVio.Application.SyncServices.ItemConverters;

namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// Each instance owns its nested records, such as Address, Contact and CRMInformation. The
    /// data-layer methods below fill those objects field by field instead of replacing them.
    /// </summary>
    [Serializable]
    public class Customer
    {
        /// <summary>
        /// One logger for the whole class. The lookup, delete and online-account paths use it to
        /// record errors that are otherwise swallowed or only reported.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (Customer));

        /// <summary>
        /// Holds only the value last assigned to ImportLastCheckIn. The check-in and check-out rows
        /// are written by that setter, and FromDbObject never fills this field.
        /// </summary>
        private DateTime _importCheckInDate;
        /// <summary>
        /// Stored check-in flag, loaded from the row's IsCheckedIn column. The IsCheckedIn getter
        /// may recompute it, and it reports false regardless of this flag once LastCheckIn is more
        /// than a day old.
        /// </summary>
        private bool _isCheckedIn;

        /// <summary>
        /// The minimum value doubles as "not loaded yet": in check-in-only mode, the IsCheckedIn
        /// getter fetches the last check-in from the database only while this field still holds it.
        /// FromDbObject copies the row's LastCheckIn here, and ToDbObject writes it back.
        /// </summary>
        public DateTime LastCheckIn = ApplicationHelperTools.DateTimeMinValue;

        #region Constructor
        /// <summary>
        /// Registers the data object types with the data layer once per process, before any object
        /// is read or written. Every Customer construction repeats these checks.
        /// </summary>
        public Customer()
        {
            // Each check dereferences the application singleton and its data layer. A Customer
            // therefore cannot be constructed before both exist, because a null there throws
            // NullReferenceException.
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(CustomerDB)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(CustomerDB));                
            }

            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(CustomerImageDB)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof (CustomerImageDB));   
            }

            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(CustomerThumbDB)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(CustomerThumbDB));   
            }

            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(CustomerTokenDB)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(CustomerTokenDB));   
            }

            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(CustomerFileEntry)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(CustomerFileEntry));   
            }
        }

        /// <summary>
        /// Builds the in-memory member from a database row.
        /// </summary>
        public Customer(CustomerDB cusdb)
            : this()
        {
            // Chaining to this() first means the types are registered and the nested records exist
            // before FromDbObject writes into them.
            FromDbObject(cusdb);            
        }
        #endregion

        #region Properties        
        /// <summary>
        /// Copied from and written back to the row's NeedsSync column. CreateDbEntry sets the row's
        /// flag regardless of this value, and UpdateDbEntry may override it according to its
        /// SyncDirective.
        /// </summary>
        public bool NeedsSync { get; set; }

        /// <summary>
        /// Stays -1 until FromDbObject copies CustomerNr. A Customer built with the parameterless
        /// constructor and inserted by CreateDbEntry writes -1 as its number.
        /// </summary>
        private int _customerCode = -1;
        public int CustomerCode
        {
            get { return _customerCode; }
            set { _customerCode = value; }
        }

        /// <summary>
        /// Builds a new list on every read, so adding to the returned list changes nothing. For
        /// example, two entries in OnlineServices give two names, each from
        /// SyncTools.GetOnlineServiceName. A null or empty source gives an empty list, not null.
        /// </summary>
        public List<string> AvailableOnlineServices
        {
            get
            {
                if (OnlineServices == null || OnlineServices.Count == 0)
                {
                    return new List<string>();
                }
                return OnlineServices.Select(s => SyncTools.GetOnlineServiceName(s)).ToList();
            }
        }

        /// <summary>
        /// Filled by CustomerDB.GetOnlineServices in FromDbObject and converted back with
        /// CustomerDB.ToOnlineServicesDB in ToDbObject. It may be null, which
        /// AvailableOnlineServices handles.
        /// </summary>
        public List<OnlineServices> OnlineServices { get; set; }

        /// <summary>
        /// Both capabilities depend only on whether OnlineServiceUserId has a value. A stored
        /// Guid.Empty counts as present here, while the online-account check further down treats it
        /// as no user.
        /// </summary>
        public bool CanSendChatMessages
        {
            get { return OnlineServiceUserId.HasValue; }
        }

        public bool CanSendTrainingplans
        {
            get { return OnlineServiceUserId.HasValue; }
        }
        /// <summary>
        /// A plain int here, but ToDbObject casts it to byte, so only 0 to 255 survive a save and
        /// reload unchanged. GenderType numbers its members 0 to 3.
        /// </summary>
        public int Gender { get; set; }

        private Address _address = new Address();
        public Address Address
        {
            get { return _address; }
            // Most nested records are kept non-null by their setters, so callers can dereference
            // them directly. Banking has no such guard.
            set { _address = value ?? new Address(); }
        }

        /// <summary>
        /// Never null: the setter turns null into an empty string, so FullName, the tooltip and the
        /// name searches can use it directly.
        /// </summary>
        private string _name = "";
        public string Name
        {
            get { return _name; }
            set { _name = value ?? ""; }
        }

        /// <summary>
        /// Follows the same null-to-empty rule as Name. The backing field's name differs from the
        /// property, but it holds the given name.
        /// </summary>
        private string _giveName = "";
        public string GivenName
        {
            get { return _giveName; }
            set { _giveName = value ?? ""; }
        }

        /// <summary>
        /// The default birthday is thirty years before construction, not an empty value.
        /// </summary>
        private DateTime _birthday = DateTime.Now.AddYears(-30);
        /// <summary>
        /// The setter accepts any date without checks. FromDbObject overwrites the
        /// thirty-years-back default with the stored birthday.
        /// </summary>
        public DateTime Birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        /// <summary>
        /// A null assignment becomes a fresh empty record, so ToDbObject can read Firmendaten
        /// fields without a null check.
        /// </summary>
        private Firmendaten _firmendaten = new Firmendaten();
        public Firmendaten Firmendaten
        {
            get { return _firmendaten; }
            set { _firmendaten = value ?? new Firmendaten(); }
        }

        private Aktivierungsdaten _aktivierungsdaten = new Aktivierungsdaten();
        public Aktivierungsdaten Aktivierungsdaten
        {
            // A null stored value yields a fresh object on every read, so changes made through the
            // getter are lost. FromDbObject writes Aktivierungsdaten fields through this getter.
            get { return _aktivierungsdaten ?? new Aktivierungsdaten(); }
            set { _aktivierungsdaten = value; }
        }

        /// <summary>
        /// A null assignment becomes a fresh Contact. ToolTipInfo still guards with the
        /// null-conditional operator.
        /// </summary>
        private Contact _contact = new Contact();
        public Contact Contact
        {
            get { return _contact; }
            set { _contact = value ?? new Contact(); }
        }

        /// <summary>
        /// Kept non-null by the setter. ToDbObject still checks CRMInformation for null before
        /// serializing CRMProgramState.
        /// </summary>
        private CRMInformation _crminfo = new CRMInformation();
        public CRMInformation CRMInformation
        {
            get { return _crminfo; }
            set { _crminfo = value ?? new CRMInformation(); }
        }

        private BankingInfo _bankingInfo = new BankingInfo();
        public BankingInfo Banking
        {
            get { return _bankingInfo; }
            set { _bankingInfo = value; }
        }

        /// <summary>
        /// Set only by LoadThumbnail, CreateDBImageEntry and DisposeImages. DisposeImages disposes
        /// this image, so a caller that keeps a reference to it should not use it after that call.
        /// </summary>
        public System.Drawing.Image Thumbnail { get; private set; }

        /// <summary>
        /// Stored as its int value in the CustomerState column and used that way in the state
        /// queries, so Active is 0 and SalesProspect is 5. Reordering the members changes what
        /// existing rows mean.
        /// </summary>
        public enum CustomerState
        {
            Active,
            Inactive,
            Deferred,
            Deleted,
            Archive,
            SalesProspect
        }

        /// <summary>
        /// Numbered 0 to 3 in declaration order. The Gender property is an int, so nothing in this
        /// class ties its value to these members.
        /// </summary>
        public enum GenderType
        {
            Male,
            Female,
            Divers,
            Undetermined
        }

        /// <summary>
        /// Written as an int to the CheckInRestrictionType column and cast back in FromDbObject;
        /// NoRestriction is 0 and RestrictionByUnit is 1.
        /// </summary>
        public enum CheckInRestrictionType
        {
            NoRestriction,
            RestrictionByUnit
        }

        /// <summary>
        /// Read only by UpdateDbEntry, which turns it into the row's NeedsSync value.
        /// </summary>
        public enum SyncDirective
        {
            RequestSync,
            ClearSyncFlag,
            NoSyncNeeded
        }

        /// <summary>
        /// The default is Active, the first member, which matches the true default of _isActive.
        /// </summary>
        private CustomerState _customerState;
        public CustomerState Status
        {
            get { return _customerState; }
            set
            {
                _customerState = value;
                // _isActive always follows Status and is true only for Active.
                _isActive = (_customerState == CustomerState.Active);
            }
        }

        private AlternativerSVNehmer _alternativerSVNehmer;
        /// <summary>
        /// Created on first read, so reading never returns null. Assigning null just makes the next
        /// read build a new empty record. FromDbObject and ToDbObject both go through this getter.
        /// </summary>
        public AlternativerSVNehmer AlternativerSVNehmer
        {
            get
            {
                if (_alternativerSVNehmer == null)
                {
                    _alternativerSVNehmer = new AlternativerSVNehmer();
                }
                return _alternativerSVNehmer;
            }
            set { _alternativerSVNehmer = value; }
        }

        public DateTime ImportLastCheckIn
        {
            get { return _importCheckInDate; }
            set
            {
                // Setting a date past the minimum writes both a check-in and a check-out at that
                // moment, so assigning it has database side effects.
                if (value > ApplicationHelperTools.DateTimeMinValue)
                {
                    // Both rows get the same timestamp, so the imported visit is recorded as a
                    // check-in and a check-out at one moment, with zero length. The database
                    // writes happen before the field changes, so if the first save throws, the
                    // field keeps its old value.
                    EvmeVioApplication.Instance.CRM.CheckIn.SaveCheckInOutForCustomer(this, CheckInOutType.CheckIn, value);
                    EvmeVioApplication.Instance.CRM.CheckIn.SaveCheckInOutForCustomer(this, CheckInOutType.CheckOut, value);
                }
                _importCheckInDate = value;
            }
        }

        public bool IsCheckedIn
        {
            get
            {
                // If the application, the CRM, the check-in service or its configuration is
                // missing, the mode checks are skipped, and only the one-day rule below applies to
                // the stored flag.
                if (EvmeVioApplication.Instance != null &&
                    EvmeVioApplication.Instance.CRM?.CheckIn?.Configuration != null)
                {
                    if (EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn &&
                        !EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckOut)
                    {
                        // Only in check-in-without-checkout mode, and only while LastCheckIn is
                        // unset, is the last check-in read from the database and the record
                        // written back. A getter call can therefore write to the database.
                        if (LastCheckIn <= ApplicationHelperTools.DateTimeMinValue)
                        {
                            using (var session = new DatabaseSession())
                            {
                                // A session is opened only for this lookup and is closed by the
                                // using block, including on the early return.
                                var checkinout = EvmeVioApplication.Instance.CRM.CheckIn.GetLastCheckInForCustomer(
                                    session.SessionId, this);

                                // A missing check-in, or one dated before 1980, counts as not
                                // checked in. This returns early and skips the one-day rule below.
                                if (checkinout == null || checkinout.CheckInOutDate.Year < 1980)
                                {
                                    return false;
                                }
                                // Storing the date here means later reads skip the lookup, because
                                // LastCheckIn no longer holds the minimum value.
                                LastCheckIn = checkinout.CheckInOutDate;
                                _isCheckedIn =
                                    DateTime.Now.Subtract(LastCheckIn).TotalMinutes <
                                    EvmeVioApplication.Instance.CRM.CheckIn.Configuration.AutoCheckOutMinutes;
                                // Saves LastCheckIn and the flag without requesting a sync.
                                // ToDbObject reads IsCheckedIn again inside this call, but
                                // LastCheckIn is now set, so that read does not repeat the lookup.
                                UpdateDbEntry(session.SessionId, SyncDirective.NoSyncNeeded);
                            }
                        }
                        // Checked in means the last check-in is younger than AutoCheckOutMinutes.
                        // For example, with 90 minutes, a check-in at 10:00 reads as checked in
                        // until 11:30.
                        _isCheckedIn =
                            DateTime.Now.Subtract(LastCheckIn).TotalMinutes <
                            EvmeVioApplication.Instance.CRM.CheckIn.Configuration.AutoCheckOutMinutes;
                    }
                }
                // In every mode, a last check-in more than one day old reads as not checked in,
                // whatever the stored flag says.
                var diff = DateTime.Now.Subtract(LastCheckIn).TotalDays;
                // For example, a last check-in 25 hours ago gives a diff of about 1.04, so the
                // result is false. An unset LastCheckIn at the minimum date gives a very large
                // diff and also reads false.
                if (diff > 1)
                {
                    return false;
                }
                return _isCheckedIn;
            }
            // Stores the flag only. The getter can still report false afterward if LastCheckIn is
            // more than a day old.
            set { _isCheckedIn = value; }
        }
        #endregion

        #region Images

        public void DisposeImages()
        {
            try
            {
                // The null-conditional dispose covers a member with no loaded thumbnail. Clearing
                // the property afterward lets the next LoadThumbnail fetch from the cache again.
                // An exception from Dispose is swallowed before that assignment runs.
                Thumbnail?.Dispose();
                Thumbnail = null;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Customer Functions

        private CustomerInternal _internal = new CustomerInternal();
        /// <summary>
        /// Holds the ids, timestamps, lock flag and version copied from the row. Its InternalId is
        /// the key that every related-row query and delete in this class filters on.
        /// </summary>
        public CustomerInternal Internal
        {
            get { return _internal; }
            set { _internal = value ?? new CustomerInternal(); }
        }

        private AdditionalInfo _info = new AdditionalInfo();
        /// <summary>
        /// Its Keywords field is the column searched by GetCustomersByKeyword and by '#' terms in
        /// GetCustomersContainsWith.
        /// </summary>
        public AdditionalInfo AdditionalInfo
        {
            get { return _info; }
            set { _info = value ?? new AdditionalInfo(); }
        }
        #endregion

        private bool _isActive = true;

        /// <summary>
        /// The localized pattern receives Name as argument 0 and GivenName as argument 1. ToString
        /// returns this same text.
        /// </summary>
        public string FullName => string.Format(SystemStrings.CustomerFullNamePattern, Name, GivenName);

        /// <summary>
        /// Not part of ToDbObject or FromDbObject, so its value lives only in this instance and is
        /// lost on reload.
        /// </summary>
        public string ChatMessageTempstore { get; set; }

        #region Functions

        /// <summary>
        /// Shows the mobile number, then the phone, else "-". A birthday before year 1800 is shown
        /// as "-".
        /// </summary>
        public string ToolTipInfo()
        {
            var tel = "-";
            // Trim only decides emptiness; the number shown is the untrimmed value. A cellular
            // number of only spaces falls through to Phone, and if both are blank the text stays
            // "-".
            if (!string.IsNullOrEmpty(Contact?.Cellular?.Trim()))
            {
                tel = Contact.Cellular;
            }
            else if (!string.IsNullOrEmpty(Contact?.Phone?.Trim()))
            {
                tel = Contact.Phone;
            }

            // The tooltip resource receives the birthday text as argument 0 and the chosen number
            // as argument 1.
            return string.Format(EvmeVio.Localization.Application.Customer_Tooltip,
                Birthday.Year >= 1800 ? Birthday.Date.ToString(LocalizationProperties.LocalizedShortDatePattern) : "-",
                tel);
        }
        /// <summary>
        /// Written as 1 or 0, and read back as true only when the column equals 1.
        /// </summary>
        public bool GroupFitnessOnly { get; set; }

        public bool AllowMails { get; set; }

        public bool AllowMarketingMails { get; set; }

        /// <summary>
        /// Persisted, and matched exactly by GetCustomerByOnlineServiceAlternativeEmail.
        /// </summary>
        public string OnlineServiceAlternativeEmail { get; set; }
        /// <summary>
        /// A flag stored separately from the AlternativerSVNehmer record. Both are saved, and the
        /// record is saved even while this flag is false.
        /// </summary>
        public bool AltSVNehmer { get; set; }
        /// <summary>
        /// Stored as its int value in the SVModus column and cast back on load.
        /// </summary>
        public SVModi SVModus { get; set; }

        #region Age Functions

        /// <summary>
        /// Whole years, reduced by one until the birthday in the reference year is reached. For
        /// example, born 15 Jun 1990, on 14 Jun 2020 the age is 29 and on 15 Jun 2020 it is 30.
        /// </summary>
        public int GetAge(DateTime referenceDate)
        {
            // For a leap-day birthday, born 29 Feb 2000: on 28 Feb 2021 the month matches and 28 <
            // 29, so the age is 20. On 1 Mar 2021 the month is past, so it is 21. A reference date
            // before the birthday gives a negative age.
            int age = referenceDate.Year - Birthday.Year;
            if (referenceDate.Month < Birthday.Month ||
                (referenceDate.Month == Birthday.Month && referenceDate.Day < Birthday.Day))
            {
                age--;
            }
            return age;
        }

        public override string ToString()
        {
            return FullName;
        }

        /// <summary>
        /// Uses the local clock, so the result changes at local midnight.
        /// </summary>
        public int GetAge()
        {
            return GetAge(DateTime.Now);
        }

        #endregion

        #region DB Functions

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. Null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Assigns a new id only if none is set, stamps Created and LastChange with the same time,
        /// and always flags the row for sync. Reading back afterward picks up values set by the
        /// insert.
        /// </summary>
        public void CreateDbEntry(int sessionId)
        {
            // An id set before the call is kept, so a caller can choose the id. Otherwise a fresh
            // one comes from ApplicationHelperTools.CreateId.
            if (string.IsNullOrEmpty(Internal.InternalId))
            {
                Internal.InternalId = ApplicationHelperTools.CreateId();
            }
            Internal.LastChange = Internal.Created = DateTime.Now;
            // Built after the id and timestamps are set, so the inserted row carries them. Because
            // FromDbObject copies the row back, the NeedsSync property also reads true after the
            // call.
            var cusdb = ToDbObject();
            cusdb.NeedsSync = true;
            // No handler surrounds the insert, so an exception from it propagates before the
            // creation is counted or the object is refreshed.
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionId, cusdb);
            // Counts the creation under the year of the creation date.
            DongleUtils.AddUsersCreated(sessionId, cusdb.Created.Year);

            FromDbObject(cusdb);
        }

        /// <summary>
        /// Replaces all tokens of the given type with the single new value. Tokens of other types
        /// are rewritten unchanged, because CreateTokenDbEntries deletes all rows and inserts
        /// again.
        /// </summary>
        internal void AddToken(string tokenId, string tokenValue, DatabaseSession session)
        {
            // The existing tokens are read in the same session that the delete in
            // CreateTokenDbEntries uses.
            var tokens = GetRelatedTokens(session.SessionId);
            // Copying into a new list lets entries be removed without touching the returned array.
            // A null result is treated as no tokens.
            var list = tokens == null ? new List<CustomerToken>() : new List<CustomerToken>(tokens);
            // TokenType is compared with ==, which is ordinal and case-sensitive, so "Card" and
            // "card" are different types.
            var allwithsametype = list.Where(token => token.TokenType == tokenId)?.ToList();
            if (allwithsametype != null && allwithsametype.Count > 0)
            {
                foreach (var t in allwithsametype)
                {
                    list.Remove(t);
                }
            }
            // For example, with tokens card:A, card:B and app:X, AddToken("card", "C") leaves
            // app:X and card:C.
            list.Add(new CustomerToken(tokenId, tokenValue));
            CreateTokenDbEntries(session.SessionId, list.ToArray());
        }

        /// <summary>
        /// Removes any existing image and thumbnail first, so a null image just deletes the picture
        /// without enqueuing a sync. The image row is inserted without the session id.
        /// </summary>
        public void CreateDBImageEntry(int sessionId, System.Drawing.Image img, bool skipSync = false)
        {
            // The cache is cleared before the rows change, so later GetImage and GetThumbnail
            // calls read the new state.
            CustomerImageCache.Instance.Invalidate(sessionId, Internal.InternalId);
            // Both the image rows and the thumbnail rows are removed by RelatedCustomer, so the
            // member ends up with at most the one new pair inserted below.
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(sessionId, typeof (CustomerImageDB),
                "RelatedCustomer='" + Internal.InternalId + "'");
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(sessionId, typeof (CustomerThumbDB),
                "RelatedCustomer='" + Internal.InternalId + "'");
            if (img == null)
            {
                return;
            }

            var cidb = new CustomerImageDB();
            cidb.CustomerImage = img;
            cidb.RelatedCustomer = Internal.InternalId;
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(cidb);

            var ctdb = new CustomerThumbDB();            
            // The thumbnail is computed from the full image at the configured ThumbnailSize.
            ctdb.CustomerThumb = ImageTools.CreateThumbnail(img, EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize, true);
            // The cached Thumbnail is replaced by the new thumbnail, so later LoadThumbnail calls
            // return this one.
            Thumbnail = ctdb.CustomerThumb;
            ctdb.RelatedCustomer = Internal.InternalId;
           
            // The external id is read before the thumbnail insert and then used by the sync item.
            var externalId = ItemConverters.GetExternalCustomerIdFromToken(this, sessionId);
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(ctdb);
            // With skipSync, the rows are written and Thumbnail is replaced, but nothing is
            // enqueued.
            if (skipSync)
            {
                return;
            }
            if (img != null)
            {
                // The builder gets the image, this member and the external id read above. The
                // string names the enqueuing source.
                var syncItem = new ContactImageUpdateSyncItemBuilder(new CustomerImage(img, this, externalId)).Build();
                MCSyncService.Instance.Enqueue(syncItem, "DataObjects.Customer");
            }
        }

        /// <summary>
        /// RequestSync sets the sync flag and ClearSyncFlag clears it. NoSyncNeeded keeps the flag
        /// as currently held in NeedsSync; it is what a call without a directive does.
        /// </summary>
        public void UpdateDbEntry(int sessionId, SyncDirective needsSyncToMCSyncServices = SyncDirective.NoSyncNeeded)
        {
            // LastChange moves forward on every call, including NoSyncNeeded saves made from
            // getters.
            Internal.LastChange = DateTime.Now;
            var cusdb = ToDbObject();
            // Only the row's flag is set here. FromDbObject then copies the chosen value into
            // NeedsSync.
            if (needsSyncToMCSyncServices == SyncDirective.RequestSync)
            {
                cusdb.NeedsSync = true;
            }
            if (needsSyncToMCSyncServices == SyncDirective.ClearSyncFlag)
            {
                cusdb.NeedsSync = false;
            }
            EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionId, false, cusdb);
            // Reading the row back keeps this object's fields equal to what was written.
            FromDbObject(cusdb);
        }

        /// <summary>
        /// A null image deletes the image and thumbnail. Otherwise an existing image row is
        /// updated, or new rows are created.
        /// </summary>
        public void UpdateDbImageEntry(int sessionId, System.Drawing.Image img)
        {
            // Invalidating first means every branch below, including the delete branch, leaves no
            // stale cached image.
            CustomerImageCache.Instance.Invalidate(sessionId, Internal.InternalId);
            if (img == null)
            {
                EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(sessionId, typeof (CustomerImageDB),
                    "RelatedCustomer='" + Internal.InternalId + "'");
                EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(sessionId, typeof (CustomerThumbDB),
                    "RelatedCustomer='" + Internal.InternalId + "'");
            }
            else
            {
                // The existence check reads without the session id, and only the first matching
                // image row is updated.
                var objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof (CustomerImageDB),
                    "RelatedCustomer='" + Internal.InternalId + "'");
                if (objects != null && objects.Length > 0)
                {
                    var cidb = objects[0] as CustomerImageDB;
                    if (cidb != null)
                    {
                        cidb.CustomerImage = img;
                        EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionId, true, cidb);
                    }

                    objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof (CustomerThumbDB),
                        "RelatedCustomer='" + Internal.InternalId + "'");
                    // If an image row exists but no thumbnail row does, the method returns here
                    // before enqueueing the sync item.
                    if (objects == null || objects.Length == 0)
                    {
                        return;
                    }
                    // A direct cast, so a row of another type throws InvalidCastException, unlike
                    // the "as" check used for the image row.
                    var ctdb = (CustomerThumbDB)objects[0];
                    ctdb.CustomerThumb = ImageTools.CreateThumbnail(img, EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize, true);
                    // The in-memory Thumbnail property is not replaced on this path, so a loaded
                    // thumbnail stays until DisposeImages clears it.
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionId, true, ctdb);
                }
                else
                {
                    // CreateDBImageEntry already enqueues a sync item, so this path enqueues the
                    // image update twice.
                    CreateDBImageEntry(sessionId, img);
                }
            }
            // The external id is read on every path, including deletion, but a sync item is built
            // only for a non-null image.
            var externalId1 = ItemConverters.GetExternalCustomerIdFromToken(this, sessionId);
            if (img != null)
            {
                var syncItem = new ContactImageUpdateSyncItemBuilder(new CustomerImage(img, this, externalId1)).Build();
                MCSyncService.Instance.Enqueue(syncItem, "DataObjects.Customer2");
            }
        }

        /// <summary>
        /// Loads only once. An existing thumbnail is kept until DisposeImages clears it.
        /// </summary>
        public void LoadThumbnail()
        {
            if (Thumbnail != null)
            {
                return;                
            }                
            // Goes through the cache without an explicit session. The overload below passes one
            // for callers that already hold a session.
            Thumbnail = CustomerImageCache.Instance.GetThumbnail(this);
        }

        public void LoadThumbnail (int sessionId)
        {
            if (Thumbnail != null)
            {
                return;
            }
            // Follows the same load-once rule as the parameterless overload.
            Thumbnail = CustomerImageCache.Instance.GetThumbnail(sessionId, this);
        }

        /// <summary>
        /// Works by id only, so it needs no Customer instance and sets no instance's Thumbnail.
        /// </summary>
        internal static System.Drawing.Image GetThumbnail(int session, string customerId)
        {
            return CustomerImageCache.Instance.GetThumbnail(session, customerId);
        }

        /// <summary>
        /// Full images are not kept on the instance, so every call asks the cache.
        /// </summary>
        public System.Drawing.Image GetImage(int sessionId)
        {
            return CustomerImageCache.Instance.GetImage(sessionId, this);
        }

        public System.Drawing.Image GetImage()
        {
            return CustomerImageCache.Instance.GetImage(this);
        }

        /// <summary>
        /// Static form for callers that hold only the member id.
        /// </summary>
        public static System.Drawing.Image GetImage(int sessionId, string id)
        {
            return CustomerImageCache.Instance.GetImage(sessionId, id);
        }
       
        /// <summary>
        /// The sync deletions are enqueued before any local delete, while the token that gives the
        /// external id still exists. Tokens are removed further down.
        /// </summary>
        public void DeleteFromDb(int session)
        {
            var externalId = ItemConverters.GetExternalCustomerIdFromToken(this, session);
            // The delete builder gets the member itself, and the image-delete builder also gets
            // the external id read just before. The strings name the enqueuing source.
            MCSyncService.Instance.Enqueue(new CustomerDeleteSyncItemBuilder(this).Build(), "DataObejcts.Customer3");
            MCSyncService.Instance.Enqueue(new ContactImageDeleteSyncItemBuilder(this, externalId).Build(),
                "DataObejcts.Customer4");
            // Only the invoice-item delete and the calendar cleanup are guarded. An exception from
            // any other delete stops the method after the sync items are already queued and some
            // rows are already gone.
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (CustomerImageDB),
                "RelatedCustomer='" + Internal.InternalId + "'");
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (CustomerThumbDB),
                "RelatedCustomer='" + Internal.InternalId + "'");
            // delete the uninvoiced items of this customer...
            try
            {
                EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (MCInvoiceItem), "RelatedCustomer='" + Internal.InternalId + "' and ItemState=0");
            }
            // in case the database does not yet contain any invoice item, some exception might occur...
            catch
            {}

            // Group memberships, tokens and journaled reminders are removed by their CustomerId
            // column.
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (GroupCustomerRelationDB),
                "CustomerId='" + Internal.InternalId + "'");
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (CustomerTokenDB), "CustomerId='" + Internal.InternalId + "'");
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (JournaledReminderItemDBObject),
                "CustomerId='" + Internal.InternalId + "'");
            // Reminders are refreshed after journaled reminders are deleted, and before the
            // reminder journal entries are deleted.
            EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session, this);
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (ReminderItemJournalEntry),
                "CustomerId='" + Internal.InternalId + "'");
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (CustomerFileEntry), "CustomerId='" + Internal.InternalId + "'");
            // Check-in records are removed through the check-in service rather than by a direct
            // delete.
            EvmeVioApplication.Instance.CRM.CheckIn.DeleteCheckIns(session, Internal.InternalId);            
            // The member row goes last, after every row that refers to its id.
            EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session, ToDbObject());

            try
            {
                // The calendar cleanup runs after the member row is gone. A failure is logged and
                // not rethrown, so the caller sees the delete as done.
                ParticipantsService.DeleteParticipantInfoFromCalendar(Internal.InternalId, session);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            // Marks the object as no longer stored.
            Internal.DbId = -1;
        }

        /// <summary>
        /// Returns the HTTP status of the account check. If the account or user id is missing from
        /// the answer, BadRequest is returned. A differing user id is stored without requesting a
        /// sync.
        /// </summary>
        public HttpStatusCode RefreshOnlineServiceUserId()
        {
            int http;
            // The out parameter carries the HTTP status of the check, whether or not a result
            // comes back.
            var result = OnlineInvitationService.Instance.CheckAccountByID(this, out http);
            if (result == null)
            {
                // Without a result, the raw code is cast, so 408 becomes RequestTimeout and 504
                // becomes GatewayTimeout.
                return (HttpStatusCode) http;
            }
            if (!result.AccountId.HasValue || !result.UserId.HasValue)
            {
                return HttpStatusCode.BadRequest;
            }
            // These are Guid? values, so a stored null differs from any returned id, and a missing
            // user id is filled in here.
            if (result.AccountId.HasValue && result.UserId.HasValue && result.UserId != OnlineServiceUserId)
            {
                OnlineServiceUserId = result.UserId;
                // Logged at error level even though the record was corrected, together with the
                // member's name and given name.
                Logger.Error("Fixed onlineServiceUserId for customer " + Name + ", " + GivenName + ".");
                using (var session = new DatabaseSession())
                {
                    // A short session is opened just for this save, and the save requests no sync.
                    UpdateDbEntry(session.SessionId, SyncDirective.NoSyncNeeded);
                }
            }
            return (HttpStatusCode) http;
        }

        public static Customer GetCustomerById(string id)
        {
            // The session is disposed when this returns. The Customer is fully loaded by then, so
            // it stays usable.
            using (var session = new DatabaseSession())
            {
                return GetCustomerById(id, session.SessionId);
            }
        }

        /// <summary>
        /// Performs the same lookup with the arguments in the other order.
        /// </summary>
        public static Customer GetCustomerById(int sessionId, string id)
        {
            return GetCustomerById(id, sessionId);
        }

        public static Customer GetCustomerById(string id, int sessionId)
        {
            var query = "CustomerId='" + EscapeSql(id) + "'";
            var dbObject =
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(CustomerDB), query, null, false).FirstOrDefault();
            if (dbObject == null)
            {
                return null;
            }
            return new Customer((CustomerDB) dbObject);
        }

        public static Customer GetCustomerByApiId(int session, Guid id)
        {
            // Guid.ToString gives the hyphenated 36-character form, which is the text then
            // compared with EvmeVioApiId.
            return GetByApiId(session, id.ToString());
        }

        public static Customer GetCustomerByApiId(Guid id)
        {
            return GetByApiId(id.ToString());
        }

        public static Customer[] GetCustomers(CRMLocation location = null)
        {
            // -1 means no session was opened, so the finally block closes only a session this
            // method opened, even when OpenSession throws.
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
               return GetCustomers(session, location);                
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }                
            }
        }

        public static Customer[] GetCustomers(int session, string externalId)
        {
            // A null externalId leaves the query null, the same form GetCustomers uses when no
            // location is given. A null select result gives null rather than an empty array.
            string query = null;
            if (externalId != null)
            {
                query = "ImportId='" + EscapeSql(externalId) + "'";
            }
            var dbObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CustomerDB), query, null, false);
            if (dbObjects != null)
            {
                return dbObjects.Cast<CustomerDB>().Select(cusdb => new Customer(cusdb)).ToArray();
            }
            return null;            
        }

        /// <summary>
        /// firstName is matched against GivenName and lastname against Name, both exactly. A null
        /// select result gives null.
        /// </summary>
        public static Customer[] GetCustomers(int session, string firstName, string lastname, DateTime birthday)
        {
            string query = null;

            // Matches the whole day of the birthday, from its given time up to 86399 seconds
            // (23:59:59) later. The birthday is expected at midnight.
            query = string.Format("GivenName='{0}' AND Name='{1}' AND ( Birthday BETWEEN " +
                                  EvmeVioApplication.Instance.Datalayer.ConvertDate(birthday) + " AND " +
                                  EvmeVioApplication.Instance.Datalayer.ConvertDate(birthday.AddSeconds(86399)) + ")",
                EscapeSql(firstName), EscapeSql(lastname));

            var dbObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof (CustomerDB), query, null, false);
            if (dbObjects != null)
            {
                return dbObjects.Cast<CustomerDB>().Select(cusdb => new Customer(cusdb)).ToArray();
            }
            return null;
        }

        public static Customer[] GetCustomers(CustomerState customerState, CRMLocation location, string firstChar)
        {
            int session = -1;
            try
            {
                session =  EvmeVioApplication.Instance.Datalayer.OpenSession();
                return GetCustomers(session, customerState, location, firstChar);
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }                
            }
        }

        public static Customer[] GetCheckedInCustomers(int sessionId, CRMLocation location)
        {
            // Filters on the stored IsCheckedIn column, optionally narrowed to one location.
            var query = "IsCheckedIn=1" + ((location == null || string.IsNullOrEmpty(location.Id)) ? "" : " AND CRMLocationId='" + location.Id + "'");
            // At most ShowCheckInCount rows are read, newest first. Stale check-ins are filtered
            // out afterward through IsCheckedIn, so fewer may be returned.
            var customers =
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(CustomerDB), query, "LastCheckIn DESC", EvmeVioApplication.Instance.CRM.CheckIn.Configuration.ShowCheckInCount, false)
                    .Cast<CustomerDB>()
                    .Select(c => new Customer(c))
                    .Where(cus => cus.IsCheckedIn)
                    .ToArray<Customer>();
            return customers;
        }


        public static Customer[] GetCustomersByKeyword(CRMLocation location, string keyword)
        {
            try
            {
                using (var session = new DatabaseSession())
                {
                    // The keyword may occur anywhere in Keywords. An empty keyword gives LIKE
                    // '%%', which matches any non-null Keywords value.
                    var query = "Keywords LIKE '%" + EscapeSql(keyword) + "%'" +
                                ((location == null || string.IsNullOrEmpty(location.Id))
                                    ? ""
                                    : " AND CRMLocationId='" + location.Id + "'");
                    var dbObjects =
                        EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof (CustomerDB),
                            query, null, false);
                    // A null select result gives null, while any exception gives an empty array,
                    // so callers have to handle both.
                    return dbObjects == null
                        ? null
                        : dbObjects.Cast<CustomerDB>()
                            .Where(cusdb => cusdb != null)
                            .Select(cusdb => new Customer(cusdb))
                            .ToArray();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new Customer[0];
            }
        }

        /// <summary>
        /// Each inner array is one OR alternative. Results are merged without duplicates by
        /// internal id. Thumbnails are loaded only for the first MaxVisibleCustomerEntries members;
        /// a negative limit loads all. Any error yields an empty array.
        /// </summary>
        public static Customer[] GetCustomersBySearchPattern(CRMLocation location, string[][] pattern)
        {

            if (pattern == null || pattern.Length == 0)
            {
                // Returned before any session is opened.
                return new Customer[0];
            }
            var session = -1;

            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                // The return value is discarded here.
                EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories();
                var found = new List<Customer>();
                foreach (var search in pattern)
                {
                    // An empty inner array is skipped rather than matching everyone.
                    if (search.Length == 0)
                    {
                        continue;
                    }
                    var customers = GetCustomersContainsWith(session, location, search);
                    if (customers == null)
                    {
                        continue;
                    }
                    foreach (var newCustomer in customers)
                    {
                        // Deduplication scans the results found so far, so n results cost about
                        // n²/2 comparisons. The first copy found is the one kept.
                        var alreadyDone = found.Any(foundCustomer => foundCustomer.Internal.InternalId == newCustomer.Internal.InternalId);
                        if (alreadyDone == false)
                        {
                            found.Add(newCustomer);
                        }
                    }
                }
                int current = 0;
                foreach (var c in found)
                {
                    // For example, with MaxVisibleCustomerEntries at 20 and 50 results, only the
                    // first 20 get thumbnails; with -1, all 50 do. The remaining members are still
                    // returned, without thumbnails.
                    if (current < NetworkingConfiguration.Instance.MaxVisibleCustomerEntries ||
                        NetworkingConfiguration.Instance.MaxVisibleCustomerEntries < 0)
                    {
                        current++;
                        c.LoadThumbnail(session);
                    }
                }
                return found.ToArray();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new Customer[0];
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
        /// Despite the parameter name, this matches the text anywhere in the name or given name,
        /// after lowercasing.
        /// </summary>
        private static Customer[] GetCustomersContainsWith(int session, CRMLocation location, string nameStartsWith)
        {
            // Only the search text is lowercased. The columns are compared as stored, so case
            // handling depends on the database's LIKE. A null search string throws at ToLower.
            var dbObjects =
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof (CustomerDB),
                    string.Format("((Name LIKE '%{0}%' OR GivenName LIKE '%{0}%') {1})", EscapeSql(nameStartsWith.ToLower()),
                        ((location == null || string.IsNullOrEmpty(location.Id))
                            ? ""
                            : " AND CRMLocationId='" + location.Id + "'")), null, false);
            if (dbObjects != null)
            {
                // Null rows are filtered out, and a null select result gives null.
                return dbObjects.Cast<CustomerDB>().Where(cusdb => cusdb != null).Select(cusdb => new Customer(cusdb)).ToArray();
            }
            return null;
        }

        /// <summary>
        /// This public form takes the whole term list of one alternative, as passed by
        /// GetCustomersBySearchPattern. A single string argument resolves to the private overload
        /// instead.
        /// </summary>
        public static Customer[] GetCustomersContainsWith(int session, CRMLocation location, string[] pattern)
        {
            // Unlike in the other queries, this location clause has no leading AND, because it is
            // joined below.
            var locationQuery = ((location == null || string.IsNullOrEmpty(location.Id))
                            ? ""
                            : " CRMLocationId='" + location.Id + "'");

            var customerQuery = "";

            // Each term becomes a clause: a leading '#' searches tags (Keywords) or the activation
            // channel (AktWeg), "#lanvario", "#lanvario" or "app" select members with an online
            // account, and other terms search Name or GivenName. Terms starting with '+' add
            // nothing here. The clause is picked by current.Length == 1, which the empty seed
            // never meets, so every clause carries the "AND " prefix.
            customerQuery = pattern.Aggregate(customerQuery, (current, search) => current + (search.StartsWith("+") ? "" : string.Format((current.Length == 1 ? (search.StartsWith("#") ? ( search.ToLowerInvariant() == "#lanvario" || search.ToLowerInvariant() == "#lanvario" || search.ToLowerInvariant() == "app" ? "(OnlineServiceAccountId IS NOT NULL AND NOT OnlineServiceAccountId='')" : "(Keywords LIKE '%{0}%' OR AktWeg LIKE '{0}%')") : "(Name LIKE '%{0}%' OR GivenName LIKE '%{0}%') ") : (search.StartsWith("#") ? (search.ToLowerInvariant() == "#lanvario" || search.ToLowerInvariant() == "#lanvario" || search.ToLowerInvariant() == "app" ? "AND (OnlineServiceAccountId IS NOT NULL AND NOT OnlineServiceAccountId='')" : "AND (Keywords LIKE '%{0}%' OR AktWeg LIKE '{0}%')") : "AND (Name LIKE '%{0}%' OR GivenName LIKE '%{0}%') ")), EscapeSql(search.StartsWith("#") ? search.Substring(1) : search))));


            // Strips the leading "AND " left on the first clause. A '#' term whose clause has no
            // space after "AND" keeps its prefix here.
            if (customerQuery.StartsWith("AND "))
            {
                // For ["anna", "#vip"], the built text starts with "AND " and becomes "(Name LIKE
                // '%anna%' OR GivenName LIKE '%anna%') AND (Keywords LIKE '%vip%' OR AktWeg LIKE
                // 'vip%')". The terms are not lowercased here.
                customerQuery = customerQuery.Substring(4).Trim();
            }

            var query = string.Empty;

            // With no terms and no location, the query is empty. With both, the parts are joined,
            // for example as "(...) AND CRMLocationId='L1'".
            if (string.IsNullOrEmpty(customerQuery) && string.IsNullOrEmpty(locationQuery))
            {
                query = string.Empty;
            }
            else if (string.IsNullOrEmpty(customerQuery))
            {
                query = locationQuery;
            }
            else if (string.IsNullOrEmpty(locationQuery))
            {
                query = customerQuery;
            }
            else
            {

                query = "(" + customerQuery + ") AND " + locationQuery;
            }


            // The result of Replace is discarded, so query goes on unchanged.
            query.Replace("%%%", "%");

            // Terms starting with '+' are category names matched by prefix, case-insensitively,
            // against the available customer categories.
            var searches = pattern.Where(search => search.StartsWith("+")).ToList();
            // Every term without '+' counts here, including '#' terms. A "+gold" term matches
            // categories whose display name starts with "gold" in any case, such as "Gold" and
            // "Goldplus". The category list is fetched again for each such term.
            var searchesNormal = pattern.Where(search => !search.StartsWith("+")).ToList();

            // Runs even when only '+' terms were given; the query then holds at most the location
            // filter.
            var customersByNameAndTag = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CustomerDB), query, false).Cast<CustomerDB>().ToList();

            // One select runs per matching category. A member in two matching categories, or
            // matched by two '+' terms, appears once per match.
            var customersByCategory =
                searches.Select(search => EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories()
                    .Where(c => c.DisplayName.ToLower().StartsWith(search.Substring(1).ToLower())))
                    .SelectMany(categories => 
                        categories.Select(category => EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CustomerDB), "CRMCategoryId='" + category.CategoryId + "'", false))
                            .Where(catCustomers => catCustomers != null)
                            .SelectMany(catCustomers => catCustomers.Cast<CustomerDB>()))
                    .ToList();

            // Exactly one branch below fills this list, and with neither kind of term it stays
            // empty.
            var available = new List<Customer>();
			// With both category and name/tag terms, only members found by both searches are kept.
			// If the name/tag search finds nobody, the category-only branch below is taken
			// instead, so the name filter is dropped.
			if (searches.Count > 0  && customersByNameAndTag.Count > 0)
			{
				// The intersection compares CustomerId. Duplicates from the category results are
				// kept, and the order follows the category results.
				foreach (var customer in customersByCategory.Where(c => customersByNameAndTag.Any(c2 => c2.CustomerId == c.CustomerId)))
				{
					available.Add(new Customer(customer));
				}
			}
		
            else if (searchesNormal.Count > 0)
            {
                // With name or tag terms only, everything the combined filter matched is returned.
                available.AddRange(customersByNameAndTag.Where(cusdb => cusdb != null).Select(cusdb => new Customer(cusdb)));
            }
            else if (searches.Count > 0)
            {
                // Taken for category terms without name or tag terms, or for the fallback noted
                // above.
                available.AddRange(customersByCategory.Where(cusdb => cusdb != null)
                    .Select(cusdb => new Customer(cusdb)));
            }

            return available.ToArray();

        }

        public static Customer[] GetCustomersStartsWith(CRMLocation location, string nameStartsWith)
        {
            int session = -1;
            try
            {
                session =  EvmeVioApplication.Instance.Datalayer.OpenSession();
                // A string argument selects the private contains-match overload, so the text may
                // match anywhere in either name.
                return GetCustomersContainsWith(session, location, nameStartsWith);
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
        /// firstChar is used as a whole prefix, so several letters narrow the match further. State
        /// and location are combined with AND.
        /// </summary>
        public static Customer[] GetCustomers(int session,
            CustomerState customerState, CRMLocation location, string firstChar)
        {
            // LOWER is applied to Name but not to firstChar, so an uppercase firstChar matches
            // nothing.
            var query = string.Format(@"(CustomerState={0} AND LOWER(Name) LIKE '{1}%' {2})", (int)customerState, EscapeSql(firstChar), ((location == null || string.IsNullOrEmpty(location.Id)) ? "" : " AND CRMLocationId='" + location.Id + "'"));
            var dbObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CustomerDB), query, null, false);
            if (dbObjects != null)
            {
                return dbObjects.Cast<CustomerDB>().Where(cusdb => cusdb != null).Select(cusdb => new Customer(cusdb)).ToArray();
            }
            return null;
        }

        public static Customer[] GetCustomers(int session, CustomerState customerState, CRMLocation location)
        {
            // Uses location?.Id, so a null location and an empty id both mean no location filter.
            var query = string.Format(@"(CustomerState={0} {1})", (int)customerState, ((string.IsNullOrEmpty(location?.Id)) ? "" : " AND CRMLocationId='" + location.Id + "'"));
            var dbObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CustomerDB), query, null, false);
            if (dbObjects != null)
            {
                return dbObjects.Cast<CustomerDB>().Where(cusdb => cusdb != null).Select(cusdb => new Customer(cusdb)).ToArray();
            }
            return null;
        }

        public static Customer[] GetCustomers(CustomerState customerState, CRMLocation location)
        {
            var session = -1;
            try
            {
                session =  EvmeVioApplication.Instance.Datalayer.OpenSession();
                return GetCustomers(session, customerState, location);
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
        /// Without a location, all members are returned.
        /// </summary>
        public static Customer[] GetCustomers(int session, CRMLocation location = null)
        {
            string query = null;
            if (location != null)
            {
                // Only a null location skips the filter here. A location with an empty Id adds
                // CRMLocationId='' instead, unlike the other lookups, which treat an empty Id as
                // no filter.
                query = "CRMLocationId='" + location.Id + "'";
            }
            var dbObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CustomerDB), query, null, false);
            if (dbObjects == null)
            {
                return null;
            }
            return dbObjects.Cast<CustomerDB>().Select(cusdb => new Customer(cusdb)).ToArray();
        }

        /// <summary>
        /// When several members share the id, the duplicate is logged and the first row is used.
        /// </summary>
        public static Customer GetCustomerByOnlineServiceUserId(Guid onlineServiceUserId, int sessionId)
        {
            // The Guid is inserted in its default hyphenated form, whose characters need no
            // escaping.
            var query = $"OnlineServiceUserId='{onlineServiceUserId}'";
            var dbObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof (CustomerDB), query, null, false);
            if (dbObjects.Length > 1)
            {
                Logger.Error("Multiple OnlineServiceUserId! There are " + dbObjects.Length + " users with id =" + onlineServiceUserId);
            }
            // An empty result gives null.
            var dbObject = dbObjects.FirstOrDefault();
            if (dbObject == null)
            {
                return null;
            }
            return new Customer((CustomerDB) dbObject);
        }

        public static IEnumerable<Customer> GetCustomersByOnlineServiceUserId(Guid onlineServiceUserId, int sessionId)
        {
            var query = $"OnlineServiceUserId='{onlineServiceUserId}'";
            var dbObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof (CustomerDB), query, null, false);
            if (dbObjects.Length > 1)
            {
                Logger.Error("Multiple OnlineServiceUserId! There are " + dbObjects.Length + " users with id =" + onlineServiceUserId);
            }
            // Returns every matching member. The log entry does not limit the result.
            return dbObjects.Select(c => new Customer((CustomerDB) c)).ToArray();
        }

        public static Customer GetCustomerByOnlineServiceAccountId(Guid onlineServiceAccountId, int sessionId)
        {
            var query = $"OnlineServiceAccountId='{onlineServiceAccountId}'";
            var dbObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(CustomerDB), query, null, false);
            // Duplicates are handled as in the user-id lookup: logged, then the first row is used.
            if (dbObjects.Length > 1)
            {
                Logger.Error("Multiple OnlineServiceAccountId! There are " + dbObjects.Length + " users with id =" + onlineServiceAccountId);
            }
            var dbObject = dbObjects.FirstOrDefault();
            if (dbObject == null)
            {
                return null;
            }
            return new Customer((CustomerDB)dbObject);
        }

        /// <summary>
        /// Matches day and month only, ignoring the year. A session is opened and closed here only
        /// if none was passed.
        /// </summary>
        public static Customer[] GetCustomersByBirthday(DateTime birthday, int session = -1)
        {
            var closesession = false;
            try
            {
                // -1 marks "no session passed", and closesession records ownership, so only a
                // session opened here is closed.
                if (session == -1)
                {
                    session =  EvmeVioApplication.Instance.Datalayer.OpenSession();
                    closesession = true;
                }
                // Day and month are zero-padded to two digits to match the text the data layer's
                // day and month expressions compare against.
                var query = EvmeVioApplication.Instance.Datalayer.GetDay("Birthday") + "='" + birthday.Day.ToString("00") + "' AND " + EvmeVioApplication.Instance.Datalayer.GetMonth("Birthday") + "='" + birthday.Month.ToString("00") + "'";
                // For 5 March, the filter compares the day to '05' and the month to '03', for any
                // birth year.
                return EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CustomerDB), query, null, false).Cast<CustomerDB>().Select(cusdb => new Customer(cusdb)).ToArray();
            }
            finally
            {
                if (closesession)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }                
            }
        }

        public static List<Customer> GetCustomerByName(string firstName, string lastName, int session = -1)
        {
            var closesession = false;
            try
            {
                if (session == -1)
                {
                    session =  EvmeVioApplication.Instance.Datalayer.OpenSession();
                    closesession = true;
                }
                // Both names have to match exactly, the given name against GivenName and the last
                // name against Name.
                var query = "GivenName='" + EscapeSql(firstName) + "' AND Name='" + EscapeSql(lastName) + "'";
                return
                    EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CustomerDB), query, null, false)
                        .Cast<CustomerDB>()
                        .Select(c => new Customer(c))
                        .ToList<Customer>();
            }
            finally
            {
                if (closesession)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }                
            }
        }

        public static IEnumerable<Customer> GetCustomersByEMail(string eMail)
        {
            using (var session = new DatabaseSession())
            {
                return GetCustomersByEMail(eMail, session.SessionId);
            }
        }

        public static IEnumerable<Customer> GetCustomersByEMail(string eMail, int sessionId)
        {                     
            // Exact match on Email. A null select result gives null; otherwise the result is a
            // list, possibly empty.
            var query = "Email='" + EscapeSql(eMail) + "'";
            var dbObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(CustomerDB), query, null, false);
            if (dbObjects == null)
            {
                return null;
            }
            return dbObjects.Cast<CustomerDB>().Select(c => new Customer(c)).ToList<Customer>();
        }

        public static Customer GetCustomerByEMail(string eMail)
        {
            using (var session = new DatabaseSession())
            {
                return GetCustomerByEMail(eMail, session.SessionId);
            }
        }

        public static Customer GetCustomerByEMail(string eMail, int sessionId)
        {
            var query = "Email='" + EscapeSql(eMail) + "'";
            // When several members share the address, only the first row is returned.
            var dbObject =
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(CustomerDB), query, null, false).FirstOrDefault();
            if (dbObject == null)
            {
                return null;
            }
            return new Customer((CustomerDB)dbObject);
        }

        public static Customer GetCustomerByOnlineServiceAlternativeEmail(string eMail, int sessionId)
        {
            var query = "OnlineServiceAlternativeEmail='" + EscapeSql(eMail) + "'";
            var dbObject =
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(CustomerDB), query, null, false).FirstOrDefault();
            if (dbObject == null)
            {
                return null;
            }
            return new Customer((CustomerDB)dbObject);
        }

        public static Customer GetByApiId(string apiId)
        {
            using (var session = new DatabaseSession())
            {
                return GetByApiId(session.SessionId, apiId);
            }
        }

        public static Customer GetByApiId(int session, string apiId)
        {
            // The Guid overloads above pass their ToString text here.
            var query = "EvmeVioApiId='" + EscapeSql(apiId) + "'";
            var dbObject =
                EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof (CustomerDB), query, null, false).FirstOrDefault();
            if (dbObject == null)
            {
                return null;
            }
            return new Customer((CustomerDB) dbObject);
        }

        /// <summary>
        /// These overloads write the lock flag straight to the row without touching LastChange or
        /// the sync flag.
        /// </summary>
        public void Lock()
        {
            // The flag is set on the instance first, so if the update throws, the instance still
            // reads as locked.
            Internal.Locked = true;
            EvmeVioApplication.Instance.Datalayer.UpdateDataObject(false, ToDbObject());
        }

        public void Lock(int session)
        {
            Internal.Locked = true;
            // Does the same as Lock, within the caller's session.
            EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, false, ToDbObject());
        }

        public void Unlock()
        {
            Internal.Locked = false;
            // The in-memory flag changes before the row is written.
            EvmeVioApplication.Instance.Datalayer.UpdateDataObject(false, ToDbObject());
        }

        public void Unlock(int session)
        {
            Internal.Locked = false;
            EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, false, ToDbObject());
        }

        /// <summary>
        /// Fills this object in place from the row. Nested records keep their identity and only
        /// their fields change.
        /// </summary>
        private void FromDbObject(CustomerDB cusdb)
        {
            // Assignments run through the property setters, so Status also updates _isActive, and
            // Name and GivenName turn null strings into empty ones.
            NeedsSync = cusdb.NeedsSync;
            Address.Street1 = cusdb.Street1;
            Address.Street2 = cusdb.Street2;
            Address.City = cusdb.City;
            Address.Country = cusdb.Country;
            Address.Zip = cusdb.Zip;
            Birthday = cusdb.Birthday;
            AdditionalInfo.FamilyDoctor = cusdb.FamilyDoctor;
            AdditionalInfo.Other = cusdb.Other;
            AdditionalInfo.Keywords = cusdb.Keywords;
            Contact.Cellular = cusdb.Cellular;
            Contact.CellularBusiness = cusdb.CellularBusiness;
            Contact.Email = cusdb.Email;
            Contact.Fax = cusdb.Fax;
            Contact.Phone = cusdb.Phone;
            Contact.PhoneBusiness = cusdb.PhoneBusiness;
            CustomerCode = cusdb.CustomerNr;
            Gender = cusdb.Gender;
            GivenName = cusdb.GivenName;
            Name = cusdb.Name;
            Internal.ChangedBy = cusdb.ChangedBy;
            Internal.Created = cusdb.Created;
            Internal.CreatedBy = cusdb.CreatedBy;
            Internal.DbId = cusdb.DBId;
            GroupFitnessOnly = (cusdb.GroupFitnessOnly == 1);
            // The int column is cast without a range check, so an out-of-range number becomes an
            // unnamed CustomerState value.
            Status = (CustomerState) cusdb.CustomerState;
            Internal.ImportDate = cusdb.ImportDate;
            Internal.ImportId = cusdb.ImportId;
            Internal.InternalId = cusdb.CustomerId;
            Internal.IsImported = cusdb.IsImported;
            Internal.LastChange = cusdb.LastChange;
            Internal.Locked = (cusdb.Lock == 1);
            Internal.State = cusdb.State;
            Internal.Version = cusdb.Version;
            CRMInformation.CRMCategoryId = cusdb.CRMCategoryId;
            CRMInformation.CRMLocationId = cusdb.CRMLocationId;
            CRMInformation.OriginalLocationId = cusdb.OriginalLocationId;
            // The validity texts are trimmed on read, and ToDbObject writes them back as empty
            // strings when null.
            CRMInformation.ValidTill = cusdb.ValidTill?.Trim();
            CRMInformation.ValidFrom = cusdb.ValidFrom?.Trim();
            CRMInformation.CheckInDenied = cusdb.CheckInDenied;
            CRMInformation.CheckInRestriction = (CheckInRestrictionType) cusdb.CheckInRestrictionType;
            CRMInformation.SuspendedFrom = cusdb.SuspendedFrom;
            CRMInformation.SuspendedUntil = cusdb.SuspendedUntil;
            CRMInformation.ContractSuspended = cusdb.ContractSuspended;
            CRMInformation.CancellationDate = cusdb.CancellationDate;
            CRMInformation.ContractCancelled = cusdb.ContractCancelled;
            CRMInformation.ExternalContractDescription = cusdb.ExternalContractDescription;
            // The setter is used here, so reading the field performs no lookup.
            IsCheckedIn = cusdb.IsCheckedIn;
            LastCheckIn = cusdb.LastCheckIn;
            AllowMails = cusdb.AllowMails;
            CRMInformation.CheckInDenyReason = cusdb.CheckInDenyReason;
            AllowMarketingMails = cusdb.AllowMarketingMails;
            Contact.SkypeName = cusdb.SkypeName;
            // Never null after loading, because a null column becomes an empty string.
            ApiId = cusdb.ApiId?.Trim() ?? string.Empty;
            OnlineServiceAccountId = ApplicationHelperTools.ConvertToNullableGuid(cusdb?.OnlineServiceAccountId);
            OnlineServiceUserId = ApplicationHelperTools.ConvertToNullableGuid(cusdb?.OnlineServiceUserId);
            Banking.IBAN = cusdb.IBAN;
            Banking.BIC = cusdb.BIC;
            Banking.BankIdendificationCode = cusdb.BankIdendificationCode;
            // BankName is filled from the bank identification code, and ToDbObject does the same
            // when writing.
            Banking.BankName = cusdb.BankIdendificationCode;
            Banking.AccountNumber = cusdb.BankAccountNumber;
            Banking.AlternativeAccountHolder = cusdb.BankAltAccountHolder;
            // Parsed from the stored XML text. ToDbObject writes ToXml back, or null when there is
            // no state.
            CRMInformation.CRMProgramState = CRMProgramState.FromXml(cusdb.CRMProgramState);
            Firmendaten.Position = cusdb.FirmaPosition;
            Firmendaten.Taetigkeit = cusdb.FirmaTaetigkeit;
            Firmendaten.Berufsgenossenschaft = cusdb.FirmaBerufsgenossenschaft;
            Firmendaten.Krankenkasse = cusdb.FirmaKrankenkasse;
            Firmendaten.Rentenversicherung = cusdb.FirmaRentenversicherung;
            Firmendaten.Schonarbeitsplatz = cusdb.FirmaSchonarbeitsplatz == 1;
            // Read with the same yyyy-MM-dd format that ToDbObject writes, so a valid date
            // survives a round trip without its time part.
            var firmaZugehoerigkeit = ApplicationHelperTools.TryParseExact(cusdb.FirmaZugehoerigkeit, "yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture);
            // An unparsable date falls back to the current time. When the record is saved, that
            // time is stored as the date.
            Firmendaten.ZugehoerigSeit = firmaZugehoerigkeit ?? DateTime.Now;
            Aktivierungsdaten.Aktivierungsweg = cusdb.Aktivierungsweg;
            Aktivierungsdaten.Bemerkungen = cusdb.AktivierungBemerkung;
            Aktivierungsdaten.EmpfohlenVon = cusdb.AktivierungEmpfohlenVon;
            // The activation date uses the same format and the same current-time fallback, so an
            // unparsable stored value becomes the current date on the next save.
            var aktivierungDatum = ApplicationHelperTools.TryParseExact(cusdb.AktivierungDatum, "yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture);
            Aktivierungsdaten.Datum = aktivierungDatum ?? DateTime.Now;
            AltSVNehmer = cusdb.AltSVNehmer;
            AlternativerSVNehmer.Name = cusdb.AltSVNehmerName;
            AlternativerSVNehmer.Street = cusdb.AltSVNehmerStreet;
            AlternativerSVNehmer.City = cusdb.AltSVNehmerCity;
            AlternativerSVNehmer.Country = cusdb.AltSVNehmerCountry;
            AlternativerSVNehmer.Birthday = cusdb.AltSVNehmerBirthday;
            AlternativerSVNehmer.EvmevioId = cusdb.AltSvNehmerEvmevioId;
            // Cast from int without a range check, as for Status.
            SVModus = (SVModi) cusdb.SVModus;
            OnlineServiceAlternativeEmail = cusdb.OnlineServiceAlternativeEmail;
            OnlineServices = cusdb.GetOnlineServices();
        }

        /// <summary>
        /// Builds a new row from this object. DBId is written twice, and the version string is
        /// always the running build's.
        /// </summary>
        private CustomerDB ToDbObject()
        {
            var cusdb = new CustomerDB
            {
                NeedsSync = NeedsSync,
                Street1 = Address.Street1,
                Street2 = Address.Street2,
                Birthday = Birthday,
                PhoneBusiness = Contact.PhoneBusiness,
                City = Address.City,
                Country = Address.Country,
                CustomerNr = CustomerCode,
                Email = Contact.Email,
                FamilyDoctor = AdditionalInfo.FamilyDoctor,
                Other = AdditionalInfo.Other,
                Keywords = AdditionalInfo.Keywords,
                Fax = Contact.Fax,
                GivenName = GivenName,
                Cellular = Contact.Cellular,
                CellularBusiness = Contact.CellularBusiness,
                Name = Name,
                Gender = (byte) Gender,
                Phone = Contact.Phone,
                Zip = Address.Zip,
                ChangedBy = Internal.ChangedBy,
                Created = Internal.Created,
                CreatedBy = Internal.CreatedBy,
                CustomerId = Internal.InternalId,
                DBId = Internal.DbId,
                CRMCategoryId = CRMInformation.CRMCategoryId,
                CRMLocationId = CRMInformation.CRMLocationId,
                OriginalLocationId = CRMInformation.OriginalLocationId,
                AllowMails = AllowMails,
                AllowMarketingMails = AllowMarketingMails,
            };
            // The booleans for the lock, group-fitness and workplace columns are stored as 1 or 0.
            cusdb.GroupFitnessOnly = (GroupFitnessOnly ? 1 : 0);
            cusdb.SkypeName = Contact.SkypeName;
            cusdb.CustomerState = (int) Status;
            cusdb.ValidTill = CRMInformation.ValidTill ?? string.Empty;
            cusdb.ValidFrom = CRMInformation.ValidFrom ?? string.Empty;
            cusdb.CheckInDenied = CRMInformation.CheckInDenied;
            cusdb.SuspendedFrom = CRMInformation.SuspendedFrom;
            cusdb.SuspendedUntil = CRMInformation.SuspendedUntil;
            cusdb.ContractSuspended = CRMInformation.ContractSuspended;
            cusdb.ContractCancelled = CRMInformation.ContractCancelled;
            cusdb.CancellationDate = CRMInformation.CancellationDate;
            cusdb.ExternalContractDescription = CRMInformation.ExternalContractDescription;
            cusdb.CheckInRestrictionType = (int) CRMInformation.CheckInRestriction;
            cusdb.ApiId = ApiId ?? string.Empty;
            // Missing Guids are written as empty strings. FromDbObject converts them back through
            // ConvertToNullableGuid.
            cusdb.OnlineServiceAccountId = OnlineServiceAccountId?.ToString() ?? string.Empty;
            cusdb.OnlineServiceUserId = OnlineServiceUserId?.ToString() ?? string.Empty;
            // Cuts the value to 42 characters, BIC to 11 and the account number to 50, matching
            // the stored text widths.
            cusdb.IBAN = ApplicationHelperTools.TrimStringLength(Banking.IBAN, 42);
            cusdb.BIC = ApplicationHelperTools.TrimStringLength(Banking.BIC, 11);
            cusdb.BankIdendificationCode = Banking.BankIdendificationCode;
            // BankName gets the identification code, mirroring FromDbObject.
            cusdb.BankName = Banking.BankIdendificationCode;
            cusdb.BankAccountNumber = ApplicationHelperTools.TrimStringLength(Banking.AccountNumber, 50);
            cusdb.BankAltAccountHolder = Banking.AlternativeAccountHolder;
            cusdb.CheckInDenyReason = CRMInformation.CheckInDenyReason;
            // Reads the IsCheckedIn getter, so every save can trigger the check-in lookup
            // described there. A check-in more than a day old is saved as false.
            cusdb.IsCheckedIn = IsCheckedIn;
            cusdb.LastCheckIn = LastCheckIn;
            cusdb.FirmaBerufsgenossenschaft = Firmendaten.Berufsgenossenschaft;
            cusdb.FirmaKrankenkasse = Firmendaten.Krankenkasse;
            cusdb.FirmaPosition = Firmendaten.Position;
            cusdb.FirmaRentenversicherung = Firmendaten.Rentenversicherung;
            cusdb.FirmaTaetigkeit = Firmendaten.Taetigkeit;
            cusdb.FirmaSchonarbeitsplatz = Firmendaten.Schonarbeitsplatz ? 1 : 0;
            // Dates are written as yyyy-MM-dd text, dropping the time of day.
            cusdb.FirmaZugehoerigkeit = Firmendaten.ZugehoerigSeit.ToString("yyyy-MM-dd");
            cusdb.AktivierungDatum = Aktivierungsdaten.Datum.ToString("yyyy-MM-dd");
            cusdb.AktivierungBemerkung = Aktivierungsdaten.Bemerkungen;
            cusdb.Aktivierungsweg = Aktivierungsdaten.Aktivierungsweg;
            cusdb.AktivierungEmpfohlenVon = Aktivierungsdaten.EmpfohlenVon;
            cusdb.AltSVNehmer = AltSVNehmer;
            cusdb.AltSVNehmerName = AlternativerSVNehmer.Name;
            cusdb.AltSVNehmerStreet = AlternativerSVNehmer.Street;
            cusdb.AltSVNehmerCity = AlternativerSVNehmer.City;
            cusdb.AltSVNehmerCountry = AlternativerSVNehmer.Country;
            var svn = ApplicationHelperTools.CheckDateTime(AlternativerSVNehmer.Birthday);
            cusdb.AltSVNehmerBirthday = svn;
            cusdb.AltSvNehmerEvmevioId = AlternativerSVNehmer.EvmevioId;
            cusdb.OnlineServiceAlternativeEmail = OnlineServiceAlternativeEmail;
            cusdb.SVModus = (int) SVModus;
            cusdb.OnlineServices = CustomerDB.ToOnlineServicesDB(OnlineServices);
            // Tags the row with the running build's short version string on every write.
            cusdb.EvmeVioVersionId = ApplicationHelperTools.GetShortVersionString();
            cusdb.CRMProgramState = CRMInformation != null && CRMInformation.CRMProgramState != null
                ? CRMInformation.CRMProgramState.ToXml()
                : null;
            cusdb.DBId = Internal.DbId;
            cusdb.ImportDate = Internal.ImportDate;
            cusdb.ImportId = Internal.ImportId;
            cusdb.IsImported = Internal.IsImported;
            cusdb.LastChange = Internal.LastChange;
            cusdb.Lock = Internal.Locked ? 1 : 0;
            cusdb.Version = Internal.Version;
            return cusdb;
        }

        public static Customer GetByIdentificationToken(string type, string token)
        {
            using (var session = new DatabaseSession())
            {
                // The session is disposed after the lookup, and the returned member is fully
                // loaded by then.
                return FromCustomerIdentificationToken(session.SessionId, type, token);
            }
        }

        public static Customer GetByIdentificationToken(string token)
        {
            using (var session = new DatabaseSession())
            {
                return FromCustomerIdentificationToken(session.SessionId, token);
            }
        }

        /// <summary>
        /// Matches the value in any token type and takes the first hit. Returns null when none is
        /// found.
        /// </summary>
        public static Customer FromCustomerIdentificationToken(int session, string token)
        {
            var tokenDBArray = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                typeof (CustomerTokenDB),
                "TokenValue='" + EscapeSql(token) + "' ", null, false);

            if (tokenDBArray == null || tokenDBArray.Length == 0)
            {
                return null;
            }
            // Only the first token row decides the member. If that member row is gone,
            // GetCustomerById returns null.
            var customerId = ((CustomerTokenDB) tokenDBArray[0]).CustomerId;
            return GetCustomerById(session, customerId);
        }

        public static Customer FromCustomerIdentificationToken(int session, string type, string token)
        {
            var tokenDBArray = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                typeof (CustomerTokenDB),
                "TokenType='" + EscapeSql(type) + "' AND TokenValue='" + EscapeSql(token) + "'", null, false);

            if (tokenDBArray == null || tokenDBArray.Length == 0)
            {
                return null;
            }
            // Same first-hit rule, narrowed to one token type.
            var customerId = ((CustomerTokenDB) tokenDBArray[0]).CustomerId;
            return GetCustomerById(session, customerId);
        }

        /// <summary>
        /// Replaces every token of this member with the given set, and an empty array removes them
        /// all. The inserts are made without the session id.
        /// </summary>
        public void CreateTokenDbEntries(int session, CustomerToken[] tokens)
        {
            // All existing tokens are deleted first, so the array becomes the complete set. A null
            // array throws ArgumentNullException at Select after the delete has already run.
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (CustomerTokenDB),
                "CustomerId='" + Internal.InternalId + "'");
            foreach (var ctdb in tokens.Select(customerToken => new CustomerTokenDB
            {
                Type = customerToken.TokenType,
                Value = customerToken.TokenValue,
                CustomerId = Internal.InternalId
            }))
            {
                // Each token is inserted separately, so a failure partway through leaves the
                // earlier tokens stored.
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(ctdb);
            }
        }

        public CustomerToken[] GetRelatedTokens()
        {
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                return GetRelatedTokens(session);
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }                
            }
        }

        public CustomerToken[] GetRelatedTokens(int session)
        {
            var tokenDBArray = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CustomerTokenDB), "CustomerId='" + Internal.InternalId + "'", null, false);
            if (tokenDBArray != null)
            {
                return
                    tokenDBArray.Cast<CustomerTokenDB>()
                        .Select(tokenDb => new CustomerToken(tokenDb.Type, tokenDb.Value))
                        .ToArray();
            }
            // No rows gives an empty array rather than null.
            return new CustomerToken[0];
        }

        public void RemoveToken(CustomerToken token)
        {
            var session = -1;            
            {
                try
                {
                   session =  EvmeVioApplication.Instance.Datalayer.OpenSession();
                // Removes every row with exactly this type and value for the member, so duplicates
                // are removed together.
                EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (CustomerTokenDB),
                    "CustomerId='" + Internal.InternalId + "' AND TokenType='" + EscapeSql(token.TokenType) +
                    "' AND TokenValue='" + EscapeSql(token.TokenValue) + "'");
                }
                finally
                {
                    if (session != -1)
                    {
                        EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                    }                    
                }
            }           
        }

        /// <summary>
        /// Errors are logged and swallowed, so the caller gets no sign of failure. The entry may
        /// already be stored when tag processing fails.
        /// </summary>
        public void AddJournalEntry(string headline, string data, bool isTherapyContent, bool isReadOnly)
        {
            // Each entry gets a new id and the current time, and is linked to the member by
            // InternalId.
            var entry = new CustomerFileEntry
            {
                CustomerId = Internal.InternalId,
                DescriptionText = data,
                Headline = headline,
                EntryDate = DateTime.Now,
                IsTherapyItem = isTherapyContent,
                Id = ApplicationHelperTools.CreateId(),
                ReadOnly = isReadOnly
            };
            using (var session = new DatabaseSession())
            {
                try
                {
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, entry);
                    // Tags found in the entry text are applied to this member in the same session,
                    // before the member row is saved.
                    Hashtags.ProcessCustomerTags(session.SessionId, this, data);
                    // The save requests no sync but does advance LastChange.
                    UpdateDbEntry(session.SessionId, SyncDirective.NoSyncNeeded);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
        }

        public List<ICustomerHistoryItem> GetHistory(int session, bool invalidateCache = false)
        {
            if (invalidateCache)
            {
                // The invalidation call takes no member, so it clears the builder's cache as a
                // whole, not just this member's history.
                CustomerHistoryBuilder.InvalidateCache();
            }

            // A new list wraps the built history, so callers may change it freely.
            return
                new List<ICustomerHistoryItem>(CustomerHistoryBuilder.CreateHistory(session, this));
        }

        public List<ICustomerHistoryItem> GetHistory(bool invalidateCache = false)
        {
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                return GetHistory(session, invalidateCache);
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
        /// Persisted as trimmed text and never null after FromDbObject.
        /// </summary>
        public string ApiId { get; set; }
        /// <summary>
        /// Both online ids are stored as text and converted to Guid? on load. Null is written as an
        /// empty string.
        /// </summary>
        public Guid? OnlineServiceAccountId { get; set; }
        public Guid? OnlineServiceUserId { get; set; }
        /// <summary>
        /// Reading this property may call the online service and write the record when an account
        /// id exists without a user id. An empty Guid counts as no user.
        /// </summary>
        public bool IsLanvaRio3User
        {
            get
            {
                if (OnlineServiceAccountId.HasValue)
                {
                    //das ist falsch. Wenn es ein OnlineServiceAccountId gibt, aber keine OnlineServiceUserId, ist das
                    //ein fehlerhafter Datensatz der normalisiert werden muss.
                    if (!OnlineServiceUserId.HasValue)
                    {
                        // The repair runs only when an account id exists without a user id. If the
                        // repair is skipped or fails, the user id stays empty and this read
                        // returns false.
                        FixOnlineServiceUserId();
                    }
                }
                if (!OnlineServiceUserId.HasValue)
                {
                    return false;
                }
                return OnlineServiceUserId.Value != Guid.Empty;
            }
        }

        /// <summary>
        /// Does nothing when the online service is disabled. Timeouts (408, 504) are ignored
        /// silently, so the repair is tried again on the next read.
        /// </summary>
        private void FixOnlineServiceUserId()
        {
            if (!OnlineInvitationService.Config.Enabled)
            {
                return;
            }
            int http;
            var result = OnlineInvitationService.Instance.CheckAccountByID(this, out http);
            // Any other failure without a result also leaves the ids unchanged, so the next read
            // tries again.
            if (result == null && ( http == 408 || http == 504))
            {
                //kein Internet, macht nichts...
                return;
            }
            if (result != null)
            {
                using (var session = new DatabaseSession())
                {
                    // Both ids take the service's values, which may themselves be null.
                    OnlineServiceUserId = result.UserId;
                    OnlineServiceAccountId = result.AccountId;
                    // The save does not read the account property, so the getter cannot recurse
                    // through it.
                    UpdateDbEntry(session.SessionId, SyncDirective.NoSyncNeeded);
                    Logger.Error("Fixed missing OnlineServiceUserId!");
                }
            }
        }

        #endregion

        #endregion
    }
}
