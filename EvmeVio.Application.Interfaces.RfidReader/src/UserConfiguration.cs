/*
 * Holds the RFID reader settings and converts them to and from XML with XmlSerializer, which maps
 * the three public fields.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.RfidReader
{
    public class UserConfiguration
    {
        public string DeviceName;
        public bool IsActive;
        public bool Beep;

        public static UserConfiguration FromXml(string xml)
        {
            // A null string yields defaults: no device, inactive and no beep. An empty or
            // malformed string is not special-cased and fails in Deserialize.
            if (xml == null) return new UserConfiguration();
            var serializer = new XmlSerializer(typeof(UserConfiguration));
            // A document containing a DTD is rejected, and no external resources are resolved
            // while parsing.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (var reader = new StringReader(xml))
            using (var xmlReader = XmlReader.Create(reader, settings))
                return (UserConfiguration)serializer.Deserialize(xmlReader);
        }

        public string ToXml()
        {
            var serializer = new XmlSerializer(typeof(UserConfiguration));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }
    }
}
