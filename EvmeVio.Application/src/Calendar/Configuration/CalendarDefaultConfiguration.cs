/*
 * Holds the default calendar settings (categories, work shift categories, day schedule types and
 * daytimes) read from XML with root CalendarConfig. FromXml returns an empty instance for null or
 * empty input, and otherwise deserializes with a new XmlSerializer on each call.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Calendar.Configuration
{
    [XmlRoot("CalendarConfig")]
    public class CalendarDefaultConfiguration
    {
        /// <summary>
        /// Only Categories and DayScheduleTypes start as empty lists; WorkShiftCategories and
        /// Daytimes stay null until assigned or deserialized.
        /// </summary>
        public CalendarDefaultConfiguration()
        {
            Categories = new List<Category>();
            DayScheduleTypes = new List<DayScheduleType>();
        }

        [XmlArray("Categories")]
        [XmlArrayItem("Category")]
        public List<Category> Categories { get; set; }

        [XmlArray("WorkShiftCategories")]
        [XmlArrayItem("Category")]
        public List<WorkShiftCategory> WorkShiftCategories { get; set; }

        [XmlArray("DayScheduleTypes")]
        [XmlArrayItem("DayScheduleType")]
        public List<DayScheduleType> DayScheduleTypes { get; set; }

        [XmlArray("Daytimes")]
        [XmlArrayItem("Daytime")]
        public List<Daytime> Daytimes { get; set; }

        public static CalendarDefaultConfiguration FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return new CalendarDefaultConfiguration();

            var xs = new XmlSerializer(typeof (CalendarDefaultConfiguration));
            return xs.Deserialize(new StringReader(xml)) as CalendarDefaultConfiguration;
        }
    }
}
