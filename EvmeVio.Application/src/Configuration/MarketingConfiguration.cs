/*
 * Stores two string lists, both empty by default, and converts them to and from XML with one
 * lazily created XmlSerializer shared by all instances. Null or empty XML gives a fresh instance
 * with empty lists. A list missing from the XML stays empty, and malformed XML makes Deserialize
 * throw to the caller.
 */
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Configuration
{
    public class MarketingConfiguration
    {
        private static XmlSerializer _serializer;
        public static MarketingConfiguration FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return new MarketingConfiguration();

            if (_serializer == null)
                _serializer = new XmlSerializer(typeof(MarketingConfiguration));

            using (var stringReader = new StringReader(xml))
            {
                return (MarketingConfiguration)_serializer.Deserialize(stringReader);
            }
        }

        public string ToXml()
        {
            if (_serializer == null)
                _serializer = new XmlSerializer(typeof(MarketingConfiguration));

            using (var stringWriter = new StringWriter())
            {
                _serializer.Serialize(stringWriter, this);

                return stringWriter.ToString();
            }
        }
        public string[] Aktivierungswege
        {
            get;
            set;
        } = { };

        public string[] Empfehlungskanaele
        {
            get;
            set;
        } = { };
    }
}
