/*
 * Merges the default categories from the "calendar" configuration section with categories the user
 * has edited, which are read from XML. It also resolves an appointment duration for each category.
 * Default categories come first in their configured order, and each is replaced by the user
 * category with the same Id when one exists. User categories with no default counterpart follow,
 * sorted by title. The merged list is cached and rebuilt whenever user categories are set, added
 * or removed, and after deserialization. ToXml and FromXml round-trip only the user categories and
 * modified durations, through one shared XmlSerializer.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Configuration;
using System;

namespace EvmeVio.Application.Calendar.Configuration
{
    [XmlRoot("EvmeVioAppointmentTypeConfig")]
    public class AppointmentTypeConfiguration
    {
        #region Member Variables - Private
        [XmlIgnore]
        private CalendarDefaultConfiguration _defaultConfig;

        [XmlIgnore]
        private List<Category> _userCategories;

        [XmlIgnore]
        private List<Category> InternalCategoryList;

        /// <summary>
        /// Created once for the type and shared by FromXml and ToXml; members marked XmlIgnore,
        /// such as DefaultConfig and the merged list, are not written.
        /// </summary>
        private static XmlSerializer _xs = new XmlSerializer(typeof(AppointmentTypeConfiguration));
        #endregion

        #region Constructor
        public AppointmentTypeConfiguration()
        {
            ModifiedDurations = new List<ModifiedDuration>();
            // The section is looked up here; the DefaultConfig getter repeats the lookup on access
            // if the cast gave null.
            DefaultConfig = ConfigurationManager.GetSection("calendar") as CalendarDefaultConfiguration;
        }
        #endregion

        public static AppointmentTypeConfiguration StaticInstance { get; set; }

        [XmlIgnore]
        public CalendarDefaultConfiguration DefaultConfig
        {
            get
            {
                if (_defaultConfig == null)
                    _defaultConfig = ConfigurationManager.GetSection("calendar") as CalendarDefaultConfiguration;

                return _defaultConfig;
            }
            private set { _defaultConfig = value; }
        }

        [XmlArray("Categories")]
        [XmlArrayItem("Category")]
        public List<Category> UserCategories
        {
            get { return _userCategories; }
            // Assigning a list rebuilds the merged Categories at once; items added to the assigned
            // list later only show up after another rebuild.
            set
            {
                if (_userCategories == null)
                    _userCategories = new List<Category>();

                _userCategories = value;
                CreateInternalCategoryList();
            }
        }

        [XmlArray("ModifiedDurations")]
        [XmlArrayItem("Duration")]
        public List<ModifiedDuration> ModifiedDurations { get; set; }

        /// <summary>
        /// Built on first access and then served from the cache until a user-category change
        /// rebuilds it.
        /// </summary>
        [XmlIgnore]
        public List<Category> Categories
        {
            get
            {
                if (InternalCategoryList == null)
                    CreateInternalCategoryList();

                return InternalCategoryList;
            }
        }

        /// <summary>
        /// Example: defaults with Ids 1 and 2, and user categories with Ids 2, 5 ("Zoo") and 4
        /// ("Alpha"), give default 1, user 2, user 4 "Alpha", then user 5 "Zoo".
        /// </summary>
        private void CreateInternalCategoryList()
        {
            InternalCategoryList = new List<Category>();

            if (DefaultConfig.Categories != null)
            {
                foreach (var defaultCategory in DefaultConfig.Categories)
                {
                    // A user category that shares an Id with a default takes that default's
                    // position instead of being appended.
                    if (_userCategories != null && _userCategories.Any(userCategory => userCategory.Id == defaultCategory.Id))
                        InternalCategoryList.Add(_userCategories.FirstOrDefault(userCategory => userCategory.Id == defaultCategory.Id));
                    else
                        InternalCategoryList.Add(defaultCategory);
                }
            }

            if (_userCategories != null)
            {
                // These are the user categories whose Id matched none of the defaults.
                var missingUserCatgories = _userCategories.Where(uc => !InternalCategoryList.Any(c => c.Id == uc.Id))
                    ?.ToList();

                missingUserCatgories?.Sort(UserCategorySorter);

                InternalCategoryList.AddRange(missingUserCatgories);
            }
        }

        /// <summary>
        /// Null entries sort after non-null ones, and the rest sort by Title using
        /// string.CompareTo, which compares by culture.
        /// </summary>
        private int UserCategorySorter(Category x, Category y)
        {
            if (x == null && y == null)
                return 0;

            if (x == null)
                return 1;

            if (y == null)
                return -1;

            return x.Title.CompareTo(y?.Title);
        }

        /// <summary>
        /// Removing first gives replace-by-Id behaviour: the new object is appended to the user
        /// list even if an older version existed.
        /// </summary>
        public void AddOrUpdateCategory(Category category)
        {
            if (_userCategories == null)
                _userCategories = new List<Category>();

            RemoveCategory(category);

            _userCategories.Add(category);

            CreateInternalCategoryList();
        }

        public void RemoveCategory(Category category)
        {
            if (_userCategories == null)
                _userCategories = new List<Category>();

            // Matching is by Id, not by reference, and only the first user category with that Id
            // is removed; the rebuild runs only when something was removed.
            if (_userCategories.Any(userCategory => userCategory.Id == category.Id))
            {
                var usercategory = _userCategories.FirstOrDefault(userCategory => userCategory.Id == category.Id);
                _userCategories.Remove(usercategory);

                CreateInternalCategoryList();
            }
        }

        /// <summary>
        /// Lookup order: an override in ModifiedDurations, then the category's DefaultDuration, and
        /// otherwise 30 minutes; an Id with no override and no category yields 00:30:00.
        /// </summary>
        public TimeSpan GetDurationForCategory(string categoryId)
        {
            var modifiedDuration = ModifiedDurations.FirstOrDefault(md => md.CategoryId == categoryId);

            if (modifiedDuration != null)
                return modifiedDuration.Duration;

            var category = GetCategory(categoryId);

            if (categoryId != null && category != null)
                return category.DefaultDuration;

            return new TimeSpan(0, 30, 0);
        }

        /// <summary>
        /// Returns a deferred query over the merged list, so the filter is evaluated on each
        /// enumeration.
        /// </summary>
        public IEnumerable<Category> GetVisibleCategories(bool showOnlyActiveCategories = true)
        {
            if (showOnlyActiveCategories)
            {
                return Categories.Where(c => c.IsVisible && c.IsActive);
            }

            return Categories.Where(c => c.IsVisible);
        }

        public static AppointmentTypeConfiguration FromXml(string xml)
        {
            // Null or empty input gives an instance with no user categories, so Categories equals
            // the defaults.
            if (string.IsNullOrEmpty(xml))
                return new AppointmentTypeConfiguration();

            var appointmentTypeConfiguration = _xs.Deserialize(new StringReader(xml)) as AppointmentTypeConfiguration;

            appointmentTypeConfiguration.RebuildCategoryList();

            // For each default with a non-empty RelatedCRMAddonType, the value is copied onto the
            // user category with the same Id, so the configured value replaces whatever the XML
            // held.
            if (appointmentTypeConfiguration != null)
                foreach (var category in appointmentTypeConfiguration.DefaultConfig.Categories.Where(c => !string.IsNullOrEmpty(c.RelatedCRMAddonType)))
                {
                    var _category = appointmentTypeConfiguration.UserCategories?.FirstOrDefault(c => c.Id == category.Id);
                    if (_category != null)
                        _category.RelatedCRMAddonType = category.RelatedCRMAddonType;
                }

            return appointmentTypeConfiguration;
        }

        private void RebuildCategoryList()
        {
            CreateInternalCategoryList();
        }

        public Category GetCategory(string id)
        {
            return Categories.FirstOrDefault(category => category.Id == id);
        }

        /// <summary>
        /// Writes the root element EvmeVioAppointmentTypeConfig with the Categories and
        /// ModifiedDurations arrays.
        /// </summary>
        public string ToXml()
        {
            using (var stringWriter = new StringWriter())
            {
                stringWriter.NewLine = Environment.NewLine;
                _xs.Serialize(stringWriter, this);

                return stringWriter.ToString();
            }
        }

        /// <summary>
        /// Compares both sides lowercased with the invariant culture; categories whose Mnemonic is
        /// null never match a non-null code.
        /// </summary>
        public Category GetCategoryByMnemonic(string code)
        {
            return Categories.FirstOrDefault(
                category => category.Mnemonic?.ToLowerInvariant() == code.ToLowerInvariant());
        }
    }
}
