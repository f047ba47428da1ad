/*
 * Holds calendar appointment categories as an XML-serializable object rooted at CalendarConfig,
 * with each category stored as a Category element inside Categories. It can be built from an XML
 * string or from the calendar.xml resource embedded in the assembly under this type's namespace.
 * The constructor starts Categories as an empty list, and that empty configuration is also what a
 * null or empty string yields.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using EvmeVio.Dtos.Evaluation;

namespace EvmeVio.BL.Services.Evaluation.Classes
{
    [XmlRoot("CalendarConfig")]
    public class CalendarDefaultConfiguration
    {
        public CalendarDefaultConfiguration()
        {
            this.Categories = new List<AppointmentType>();
        }

        [XmlArray("Categories")]
        [XmlArrayItem("Category")]
        public List<AppointmentType> Categories { get; set; }

        public static CalendarDefaultConfiguration FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return new CalendarDefaultConfiguration();
            }
            var serializer = new XmlSerializer(typeof(CalendarDefaultConfiguration));
            return serializer.Deserialize(new StringReader(xml)) as CalendarDefaultConfiguration;
        }

        public static CalendarDefaultConfiguration Get()
        {
            using (var stream = typeof(CalendarDefaultConfiguration).Assembly.GetManifestResourceStream(typeof(CalendarDefaultConfiguration), "calendar.xml"))
            {
                var serializer = new XmlSerializer(typeof(CalendarDefaultConfiguration));
                return serializer.Deserialize(stream) as CalendarDefaultConfiguration;
            }
        }
    }
}
