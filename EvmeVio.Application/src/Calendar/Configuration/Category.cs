/*
 * Describes one appointment category for both the XML configuration file and JSON output: fields
 * and properties carry XmlSerializer attributes, while Color and DefaultDuration are stored in
 * private fields and exposed to XML through the string and tick views HtmlColor and
 * DefaultDurationTicks. Static id constants and factory properties supply the well-known built-in
 * categories, and static helpers test raw id strings against them. The equality operators, Equals
 * and GetHashCode all compare Id only, so lists and hash sets match categories by id.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using EvmeVio.Localization;
using Argument = System.EventArgs;
using EventHandler = System.EventHandler;

namespace EvmeVio.Application.Calendar.Configuration
{
    /// <summary>
    /// Appointment category; identity, equality and hashing all depend on Id alone, so two
    /// instances with the same id count as equal.
    /// </summary>
    public class Category
    {
        #region Constants
        /// <summary>
        /// Private id given to every instance returned by Empty, so callers reach it only through
        /// that property.
        /// </summary>
        private const String EmptyCategoryId = "db92912f-3aa7-4373-a5b7-efbabec8d25f";
        #endregion

        #region Member Variables - Private
        /// <summary>
        /// Backing field written by both the Color and HtmlColor setters, so the runtime colour and
        /// its XML text always agree.
        /// </summary>
        private Color _color;
        /// <summary>
        /// The constructor never sets the duration, so this initializer supplies the one-hour
        /// default.
        /// </summary>
        private TimeSpan _defaultDuration = new TimeSpan(1, 0, 0);
        #endregion


        #region IdPropertyStuff

        /// <summary>
        /// The Unknown factory uses this id.
        /// </summary>
        public static readonly String UnknownCategoryId = "ce355850-0285-4742-bfe6-008587332589";

        /// <summary>
        /// IsBlockCategory compares Id with this value using ordinary case-sensitive string
        /// equality.
        /// </summary>
        public static string BlockId
        {
            get { return "e8bb38ab-9d84-4ff4-be98-e2b1312c6951"; }
        }

        public static string OtherId
        {
            get { return "063178F9-3296-4488-99B5-DBC213053078"; }
        }

        public static string CourseAppointmentCategoryId
        {
            get { return "e9bb38ab-9d84-4fe4-be98-e2b1312c6952"; }
        }

        /// <summary>
        /// The UnknownFromSync factory uses this id.
        /// </summary>
        public static string UnkownFromSyncId
        {
            get { return "E7AA8631-6EB4-4F86-8D76-A22BDE2C2FE7"; }
        }

        /// <summary>
        /// These two ids are private and are exposed only through GetImportCategoryId,
        /// GetOnlineBookingCategoryId and the id-check helpers further down.
        /// </summary>
        private static readonly String IcalImportCategoryId = "00000000-0000-0000-ABCD-000000000006";
        private static readonly String OnlineBookingProspectId = "00000000-0000-0000-ABCE-000000000006";
        #endregion


        /// <summary>
        /// A new category gets a fresh id, is visible and active, and has a one-hour default
        /// duration.
        /// </summary>
        public Category()
        {
            // XmlSerializer runs this constructor before it reads any elements, so a loaded
            // category with no Id attribute keeps a fresh random id, and one with no Color element
            // keeps a random colour.
            Id = Guid.NewGuid().ToString();
            IsVisible = true;
            IsActive = true;

            MaximumParticipants = 0;
            Title = string.Empty;
            IsTitleEditable = true;

            AlwaysAvailable = false;
            // Starts non-null so that AllowedResources can call Contains without a null check.
            AllowedResourceIds = new List<string>();

            var colors = (KnownColor[])Enum.GetValues(typeof(KnownColor));
            // The upper bound of Next is exclusive, so the last known colour is never picked;
            // seeding from the millisecond means categories created in the same millisecond get
            // the same colour.
            var randomIndex = new Random(DateTime.Now.Millisecond).Next(0, colors.Length -1 );
            // Color.FromKnownColor keeps the known-colour name, so HtmlColor writes that name
            // instead of a hex code.
            _color = Color.FromKnownColor(colors[randomIndex]);

            ExternalServiceId = Guid.Empty;
            ExternalServiceName = "";
            OnlineBookingEnabled = false;

            HasProfileLock = false;
        }

        #region Events

        /// <summary>
        /// Starting with an empty handler lets InvokeNotifyChanged raise the event without a null
        /// check.
        /// </summary>
        public event EventHandler NotifyChange = (sender, args) => {};

        #endregion
        #region Id
        /// <summary>
        /// The serializer writes Id as an attribute, and each equality member compares only this
        /// value.
        /// </summary>
        [XmlAttribute("Id")]
        public String Id { get; set; }
        #endregion

        #region Title
        [XmlElement("Title")]
        public String Title { get; set; }

        /// <summary>
        /// This public field is serialized like a property, and it stays null when the XML has no
        /// Mnemonic element, so mnemonic lookup never matches that category.
        /// </summary>
        [XmlElement("Mnemonic")]
        public string Mnemonic;

        #endregion

        #region IsTitleEditable
        [XmlAttribute("IsTitleEditable")]
        public Boolean IsTitleEditable { get; set; }
        #endregion

        #region AlwaysAvailable
        [XmlAttribute("AlwaysAvailable")]
        public Boolean AlwaysAvailable { get; set; }
        #endregion

        #region Visible
        [XmlAttribute("Visible")]
        public Boolean IsVisible { get; set; }
        #endregion

        #region IsActive
        /// <summary>
        /// Both this initializer and the constructor set true, so XML without an IsActive attribute
        /// loads as active.
        /// </summary>
        [XmlAttribute("IsActive")]
        public Boolean IsActive { get; set; } = true;
        #endregion

        #region Reminder
        [XmlAttribute("ReminderItemType")]
        public String ReminderItemType { get; set; }
        #endregion

        #region IsAdminCategory
        [XmlAttribute("IsAdminCategory")]
        public Boolean IsAdminCategory { get; set; }
        #endregion

        #region HasParticipants
        [XmlAttribute("HasParticipants")]
        public Boolean HasParticipants { get; set; }

        [XmlAttribute("HasProfileLock")]
        public Boolean HasProfileLock { get; set; }

        [XmlElement("MaximumParticipants")]
        public Int32 MaximumParticipants { get; set; }

        [XmlAttribute("IsFixedParticipants")]
        public Boolean IsFixedParticipants { get; set; }

        [XmlAttribute("OnlineBookingEnabled")]
        public Boolean OnlineBookingEnabled { get; set; }

        #endregion
        #region Color
        [XmlIgnore]
        [JsonProperty(ItemReferenceLoopHandling =  ReferenceLoopHandling.Ignore)]
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Colour is serialized as an HTML colour string; a named known colour comes out as its
        /// name rather than a hex code.
        /// </summary>
        [XmlElement("Color")]
        public string HtmlColor
        {
            get { return ColorTranslator.ToHtml(_color); }
            set { _color = ColorTranslator.FromHtml(value);  }
        }
        #endregion

        #region DefaultDuration
        [XmlIgnore]
        [JsonProperty(ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public TimeSpan DefaultDuration
        {
            get { return _defaultDuration; }
            set { _defaultDuration = value; }
        }

        /// <summary>
        /// Duration is stored as ticks, e.g. one hour is 36000000000.
        /// </summary>
        [XmlElement("DefaultDuration")]
        public Int64 DefaultDurationTicks
        {
            get { return _defaultDuration.Ticks; }
            // Any tick count is accepted, and a negative value gives a negative duration.
            set { _defaultDuration = new TimeSpan(value); }
        }

        #endregion

        #region IsBlockCategory

        public Boolean IsBlockCategory
        {
            // Read-only properties are skipped by XmlSerializer, so this flag never reaches the
            // XML.
            get { return Id == BlockId; }
        }

        [XmlArray("AllowedResourceIds")]
        [XmlArrayItem("ResourceId")]
        public List<string> AllowedResourceIds { get; set; }

        /// <summary>
        /// An XmlElement attribute on a list writes each id as its own repeated
        /// AppointmentResultGroupId element directly inside Category, with no wrapper; two ids give
        /// two sibling elements.
        /// </summary>
        [XmlElement("AppointmentResultGroupId")]
        public List<string> AppointmentResultGroupIds = new List<string>();

        [XmlIgnore]
        [JsonProperty(ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<Resource> AllowedResources
        {
            get
            {
                // Each read builds a new list, so adding to or removing from the result leaves
                // AllowedResourceIds unchanged.
                if (EvmeVioApplication.Instance == null)
                    return new List<Resource>();

                // Ids that match no user resource are dropped, and the result follows the order of
                // UserResources, not the order of AllowedResourceIds.
                return
                    EvmeVioApplication.Instance.CalendarManager.ResourceConfiguration.UserResources.Where(
                        c => AllowedResourceIds.Contains(c.Id)).ToList();
            }
        }

        /// <summary>
        /// When the configuration loads its XML, this value is overwritten from the default
        /// configuration for categories that define one there.
        /// </summary>
        [XmlAttribute("CRMAddonType")]
        public string RelatedCRMAddonType;

        [XmlAttribute("IgnoreSync")]
        public bool IgnoreSync;

        [XmlElement("IsExportAllowed")]
        public bool IsExportAllowed;

        [XmlElement("Article")]
        public string RelatedArticle;

        [XmlAttribute("ResourceId")]
        public string ResourceId;

        /// <summary>
        /// The XML attribute name is spelled "ExternaleServiceId"; renaming it would stop existing
        /// files from loading.
        /// </summary>
        [XmlAttribute("ExternaleServiceId")]
        public Guid ExternalServiceId { get; set; } = Guid.Empty;

        [XmlAttribute("ExternalServiceName")]
        public string ExternalServiceName { get; set; } = "";
        #endregion
        #region Empty
        /// <summary>
        /// Each access returns a new instance, so changes to it are never shared; comparisons
        /// should use ==, which compares ids.
        /// </summary>
        public static Category Empty
        {
            get
            {
                // All other members keep the constructor's values, so Title is empty; the random
                // colour is replaced by Transparent.
                return new Category()
                {
                    Id = EmptyCategoryId,
                    Color = Color.Transparent
                };
            }
        }

        public static Category Unknown
        {
            get
            {
                // The title comes from a localized resource, and the duration is two hours instead
                // of the usual one hour.
                return new Category()
                {
                    Id = UnknownCategoryId,
                    Color = ColorTranslator.FromHtml("#F0F0F0"),
                    Title = Common.UnknownDashed,
                    DefaultDuration = new TimeSpan(2,0,0),
                    HasParticipants = false,
                    HasProfileLock = false,
                    IsTitleEditable = false
                };
            }
        }

        public static Category UnknownFromSync
        {
            get
            {
                // The title here is a fixed literal and is not localized; alpha 100 makes the
                // colour semi-transparent.
                return new Category()
                {
                    Id = UnkownFromSyncId,
                    Color = Color.FromArgb(100,30,30,30),
                    Title = "Extern",
                    DefaultDuration = new TimeSpan(2,0,0),
                    HasParticipants = true,
                    IsFixedParticipants = true,
                    MaximumParticipants = 100,
                    HasProfileLock = false,
                    IsTitleEditable = true
                };
            }
        }

        public bool IsOnlineBooked
        {
            // Same id set as IsOnlineBookedCategory; IsReallyOnlineBookedCategory leaves out the
            // iCal import id.
            get { return Id == IcalImportCategoryId || Id == CourseAppointmentCategoryId || Id == OnlineBookingProspectId; }
        }

        public static bool IsOnlineBookedCategory(string id)
        {
            return id == IcalImportCategoryId || id == CourseAppointmentCategoryId || id == OnlineBookingProspectId;
        }

        public static bool IsReallyOnlineBookedCategory(string id)
        {
            return id == CourseAppointmentCategoryId || id == OnlineBookingProspectId;
        }


        public static string GetImportCategoryId
        {
            get { return IcalImportCategoryId; }
        }

        public static string GetOnlineBookingCategoryId
        {
            get { return OnlineBookingProspectId; }
        }

        #endregion


        #region operators

        /// <summary>
        /// Compares by Id only, and treats two nulls as equal.
        /// </summary>
        public static bool operator ==(Category c1, Category c2)
        {
            // Casting to object makes these checks compare references, so they don't call this
            // operator again and recurse.
            if ((object)c1 == null && (object)c2 == null)
                return true;

            if ((object)c1 == null || (object)c2 == null)
                return false;

            if (c1.Id == c2.Id)
                return true;

            return false;
        }

        public static bool operator !=(Category c1, Category c2)
        {
            if ((object)c1 == null && (object)c2 == null)
                return false;

            if ((object)c1 == null || (object)c2 == null)
                return true;

            // Two categories whose Ids are both null count as equal here.
            return !(c1.Id == c2.Id);
        }


        #endregion

        #region Equal / GetHashCode

        public override Boolean Equals(Object obj)
        {
            if (obj == null)
                return false;

            // Uses the overloaded operator, so this is true whenever the ids match.
            if (this == obj)
                return true;

            // Requires the exact type, so a subclass instance is never equal to a Category.
            if (obj.GetType() != typeof(Category))
                return false;

            return Equals((Category)obj);
        }

        public Boolean Equals(Category other)
        {
            // This check calls the overloaded operator, which casts to object first, so it cannot
            // recurse into this method.
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            // The static object.Equals overload compares the two id strings by value, and two null
            // ids count as equal.
            return Equals(other.Id, Id);
        }

        public override Int32 GetHashCode()
        {
            // A null Id hashes to 0, and because the hash uses only Id, it stays consistent with
            // Equals.
            var result = Id?.GetHashCode() ?? 0;

            return result;
        }

        #endregion

        #region ToString
        public override String ToString()
        {
            // Lists that display categories show this value, which is an empty string for a newly
            // constructed category.
            return Title;
        }

        public void InvokeNotifyChanged()
        {
            // Handlers run synchronously in the order they subscribed, and each receives this
            // category as sender and a fresh EventArgs.
            NotifyChange(this, new Argument());
        }
        #endregion

        #region Static functions
        /// <summary>
        /// Unlike the configuration's sorter, nulls sort first here.
        /// </summary>
        public static int CategoryTitleComparer(Category x, Category y)
        {
            if (x == null && y == null)
                return 0;

            if (x == null)
                return -1;

            if (y == null)
                return 1;

            // string.Compare is culture-sensitive, and a null Title sorts before any non-null
            // title.
            return string.Compare(x.Title, y.Title);

        }
        #endregion

        internal static bool IsImportCategoryId(string categoryId)
        {
            // This matches the iCal import and online-booking prospect ids but not the course
            // appointment id, so the course id passes IsOnlineBookedCategory yet fails here.
            return (categoryId == IcalImportCategoryId) || (categoryId == OnlineBookingProspectId);
        }
    }
}
