/*
 * Holds the user's InBody settings and converts them to and from XML with one shared
 * XmlSerializer; IsActive is written as the element isActive, Portname under its field name.
 */
using System.Xml.Serialization;
using System.IO;

namespace EvmeVio.Application.Interfaces.InBody2017
{
    public class InBodyUserConfig
    {
        [XmlElement("isActive")]
        public bool IsActive;
        public string Portname;

        static XmlSerializer _serializer = new XmlSerializer(typeof(InBodyUserConfig));

        public static InBodyUserConfig FromXml(string xml)
        {
            if (!string.IsNullOrEmpty(xml))
            {
                using (StringReader reader = new StringReader(xml))
                {
                return (InBodyUserConfig)_serializer.Deserialize(reader);
                }
            }
            // Null or empty XML gives a default config that is inactive and has no port name.
            return new InBodyUserConfig();
        }

        public string ToXml()
        {
            using (StringWriter writer = new StringWriter())
            {
                _serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }
    }
}
