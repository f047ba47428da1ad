/*
 * Holds the connector's user settings and converts them to and from XML. Deserializing an empty or
 * null string gives an instance with the field defaults, so callers always receive a config
 * object. The XML element names come from the XmlElement attributes, not from the field names.
 */
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.Lookinbody
{
    public class LookinbodyConfig
    {
        /// <summary>
        /// One serializer is built once and shared by every instance, because building an
        /// XmlSerializer for a type is costly.
        /// </summary>
        private static XmlSerializer _serializer = new XmlSerializer(typeof(LookinbodyConfig));

        [XmlElement("ServiceHost")]
        public string ServiceHost = "127.0.0.1:9999";
        [XmlElement("LookinBodyPath")]
        public string LookinbodyPathName = @"C:\Program Files (x86)\InBody\Lookin'Body120\LB120.exe";
        [XmlElement("isActive")]
        public bool IsActive = false;

        public static LookinbodyConfig FromXml(string xml)
        {
            // A null or empty string skips deserialization and yields the defaults, for example
            // IsActive false.
            if (!string.IsNullOrEmpty(xml))
            {
                using (TextReader reader = new StringReader(xml))
                {
                    // Malformed XML makes Deserialize throw an InvalidOperationException, which
                    // reaches the caller.
                    return (LookinbodyConfig)_serializer.Deserialize(reader);
                }
            }
            else return new LookinbodyConfig();
        }

        public string ToXml()
        {
            using (StringWriter stringWriter = new StringWriter())
            {
                _serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }
        }
    }
}
