/*
 * Builds the list of work-shift categories by merging defaults from the application's "calendar"
 * configuration section with categories stored in XML under a WorkShiftCategoryConfiguration root.
 * FromXml and ToXml round-trip only the user categories. The Categories property combines them
 * with the defaults on each read, letting a stored category replace a default that has the same
 * Id. Each WorkShiftCategory keeps its color and default duration behind string and tick
 * properties used for XML, and works out which appointment categories it allows at read time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using System.Configuration;

namespace EvmeVio.Application.Calendar.Configuration
{
    [XmlRoot("WorkShiftCategoryConfiguration")]
    public class WorkShiftCategoryConfiguration
    {
        #region Private member variables

        private static XmlSerializer _xs = new XmlSerializer(typeof(WorkShiftCategoryConfiguration));

        #endregion Private member variables

        #region Constructor

        public WorkShiftCategoryConfiguration()
        {
            UserCategories = new List<WorkShiftCategory>();

            // Read on every construction, including deserialization; null if the section is
            // missing or of another type. Categories takes its default list from here.
            DefaultConfig = ConfigurationManager.GetSection("calendar") as CalendarDefaultConfiguration;
        }

        #endregion Constructor

        #region Public properties

        [XmlIgnore]
        public CalendarDefaultConfiguration DefaultConfig { get; private set; }

        [XmlArray("Categories")]
        [XmlArrayItem("Category")]
        public List<WorkShiftCategory> UserCategories { get; set; }

        [XmlIgnore]
        public List<WorkShiftCategory> Categories
        {
            // Builds a new list on each read, so edits to the result are not stored. When
            // DefaultConfig.Categories is non-null, each entry of
            // DefaultConfig.WorkShiftCategories is replaced by the user category with the same Id,
            // if one exists, and user categories with new Ids are then appended. Defaults A, B
            // with user B2 (sharing B's Id) and C give A, B2, C.
            get
            {
                var categories = new List<WorkShiftCategory>();

                if (DefaultConfig.Categories != null)
                {
                    categories.AddRange(
                        DefaultConfig.WorkShiftCategories.Select(
                          category => UserCategories.FirstOrDefault(c => c.Id == category.Id)
                                      ?? category));
                }

                if (UserCategories != null)
                    categories.AddRange(UserCategories.Where(uc => !categories.Any(c => c.Id == uc.Id)));

                return categories;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Null or empty input gives a configuration with no user categories, so Categories then
        /// holds only the defaults.
        /// </summary>
        public static WorkShiftCategoryConfiguration FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return new WorkShiftCategoryConfiguration();

            return _xs.Deserialize(new StringReader(xml)) as WorkShiftCategoryConfiguration;
        }

        public string ToXml()
        {
            using (var writer = new StringWriter())
            {
                writer.NewLine = Environment.NewLine;

                _xs.Serialize(writer, this);

                return writer.ToString();
            }
        }

        #endregion
    }

    public class WorkShiftCategory
    {
        #region Private member variables

        private Color _color = Color.White;

        private TimeSpan _defaultDuration = new TimeSpan(1, 0, 0);

        #endregion Private member variables

        #region Constructor

        /// <summary>
        /// XmlSerializer runs this before reading, so stored Id and Color elements replace the
        /// generated id and the random color.
        /// </summary>
        public WorkShiftCategory()
        {
            Id = Guid.NewGuid().ToString();

            AllowedAppointments = new List<string>();

            var colors = (KnownColor[])Enum.GetValues(typeof(KnownColor));
            // Seeded from the current millisecond, so categories created within the same
            // millisecond get the same color.
            int colorIndex = new Random(DateTime.Now.Millisecond).Next(0, colors.Length - 1);
            _color = Color.FromKnownColor(colors[colorIndex]);
        }

        #endregion Constructor
        #region Public properties

        [XmlElement("Id")]
        public string Id { get; set; }

        [XmlElement("Title")]
        public string Title { get; set; }

        [XmlElement("CanAddAppointments")]
        public bool CanAddAppointments { get; set; }

        [XmlArray("AllowedAppointments")]
        [XmlArrayItem("AppointmentId")]
        public List<string> AllowedAppointments { get; set; }

        [XmlIgnore]
        public List<Category> AllowedAppointmentCategories
        {
            get
            {
                if (EvmeVioApplication.Instance == null)
                    return new List<Category>();

                // A category qualifies only if it is active and is listed in AllowedAppointments,
                // is marked AlwaysAvailable, or CanAddAppointments is true with an empty list. So
                // CanAddAppointments with no ids allows every active category, while a list of ids
                // limits it to those plus the always-available ones.
                return AppointmentTypeConfiguration.StaticInstance.Categories
                   .Where(c => (AllowedAppointments.Contains(c.Id) || c.AlwaysAvailable || (CanAddAppointments && AllowedAppointments.Count == 0)) && c.IsActive ).ToList();
            }
        }

        [XmlIgnore]
        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }

        /// <summary>
        /// The serialized form of Color, written as a name for named colors or #RRGGBB otherwise,
        /// with alpha dropped.
        /// </summary>
        [XmlElement("Color")]
        public string HtmlColor
        {
            get
            {
                return ColorTranslator.ToHtml(_color);
            }
            set
            {
                _color = ColorTranslator.FromHtml(value);
            }
        }

        [XmlIgnore]
        public TimeSpan DefaultDuration
        {
            get
            {
                return _defaultDuration;
            }
            set
            {
                _defaultDuration = value;
            }
        }

        /// <summary>
        /// Tick count for DefaultDuration; the one-hour default is written as 36000000000.
        /// </summary>
        [XmlElement("DefaultDuration")]
        public long DefaultDurationTicks
        {
            get
            {
                return _defaultDuration.Ticks;
            }
            set
            {
                _defaultDuration = new TimeSpan(value);
            }
        }

        /// <summary>
        /// Returns a new object on each access, with a fixed Id, the localized Present title and
        /// white color replacing the random one, so compare it by Id rather than by reference.
        /// </summary>
        public static WorkShiftCategory Empty
          => new WorkShiftCategory
          {
              Id = "e313c387-1950-4a16-ae31-0fc4f13cb123",
              Title = Localization.Common.Present,
              Color = Color.White,
              CanAddAppointments = true
          };

        #endregion
    }

}
