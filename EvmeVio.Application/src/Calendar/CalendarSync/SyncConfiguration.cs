/*
 * Holds the calendar sync settings (host, path and interval) and converts them to and from XML
 * with one shared XmlSerializer, using the lowercase element names given in the attributes.
 */
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Calendar.CalendarSync
{
    [XmlRoot("SyncConfiguration")]
    public class SyncConfiguration
    {
        [XmlElement("calendarHost")]
        public string CalendarHost { get; set; }

        [XmlElement("calendarPath")]
        public string CalendarPath { get; set; }

        [XmlElement("interval")]
        public int Interval { get; set; }

        private static readonly XmlSerializer _xs = new XmlSerializer(typeof(SyncConfiguration));

        public static SyncConfiguration FromXml(string xml)
        {
            // Null or empty input gives an instance with default values instead of a parse error.
            if (string.IsNullOrEmpty(xml))
            {
                return new SyncConfiguration();
            }

            return _xs.Deserialize(new StringReader(xml)) as SyncConfiguration;
        }

        public string ToXml()
        {
            using (var sw = new StringWriter())
            {
                sw.NewLine = System.Environment.NewLine;
                _xs.Serialize(sw, this);
                return sw.ToString();
            }
        }
    }
}
