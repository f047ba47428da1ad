/*
 * Holds the list of bookable resources serialized under an EvmeVioResourceConfig root and
 * round-trips it through FromXml and ToXml with one shared XmlSerializer. Each Resource stores
 * category ids and an icon id in XML. Its allowed categories and icon variants are derived from
 * those stored values each time they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using System.IO;


namespace EvmeVio.Application.Calendar.Configuration
{
    [XmlRoot("EvmeVioResourceConfig")]
    public class ResourceConfiguration
    {
        private static XmlSerializer _xs = new XmlSerializer(typeof(ResourceConfiguration));

        public ResourceConfiguration()
        {
            // Keeps UserResources non-null when the XML has no Resources element, since
            // XmlSerializer runs this constructor first.
            UserResources = new List<Resource>();
        }

      
        [XmlArray("Resources")]
        [XmlArrayItem("Resource")]
        public List<Resource> UserResources { get; set; }

        /// <summary>
        /// Null or empty input gives an empty configuration; malformed XML makes Deserialize throw
        /// InvalidOperationException.
        /// </summary>
        public static ResourceConfiguration FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return new ResourceConfiguration();

            return _xs.Deserialize(new StringReader(xml)) as ResourceConfiguration;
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
    }

    public class Resource
    {

        public const string BigIconExtension = "_40x40";
        public const string WhiteIconExtension = "_white_";

        /// <summary>
        /// XmlSerializer runs this before reading elements, so a stored Id replaces the generated
        /// one. A resource without an Id element gets a new random id on every load.
        /// </summary>
        public Resource()
        {
            Id = Guid.NewGuid().ToString();
            IconId = string.Empty;
            AllowedAppointmentCategoryIds = new List<string>();
            NonblockingResource = false;
            
        }

        [XmlElement("Id")]
        public string Id { get; set; }

        [XmlElement("Title")]
        public string Title { get; set; }

        [XmlElement("IconId")]
        public string IconId { get; set; }

        [XmlElement("LocationId")]
        public string LocationId { get; set; }

        [XmlElement("IsVisibleInCompactView")]
        public bool IsVisibleInCompactView { get; set; }

        [XmlElement("NonblockingResource")]
        public bool NonblockingResource { get; set; }

        [XmlArray("AllowedAppointmentIds")]
        [XmlArrayItem("AppointmentId")]
        public List<string> AllowedAppointmentCategoryIds { get; set; }

        [XmlIgnore]
        public List<Category> AllowedAppointmentCategories
        {
            // Returns an empty list when no application instance exists. Otherwise it returns the
            // categories whose Id appears in AllowedAppointmentCategoryIds, in the order of the
            // appointment-type configuration; ids matching no category are dropped.
            get
            {
                if (EvmeVioApplication.Instance == null)
                    return new List<Category>();

                return AppointmentTypeConfiguration.StaticInstance.Categories
                   .Where(c => AllowedAppointmentCategoryIds.Contains(c.Id)).ToList();
            }
        }

        [XmlIgnore]
        public string BigIconId
        {
            // For IconId "chair" this gives "chair_40x40"; an empty IconId gives just the suffix.
            get
            {
                return IconId + BigIconExtension;
            }
        }

        [XmlIgnore]
        public string WhiteIconId
        {
            // For IconId "chair" this gives "chair_white_".
            get
            {
                return IconId + WhiteIconExtension;
            }
        }

        [XmlElement("ExternalCalendarId")]
        public Guid ExternalCalendarId { get; set; } = Guid.Empty;

        [XmlElement("ExternalCalendarName")]
        public string ExternalCalendarName { get; set; } = "";
    }
}
