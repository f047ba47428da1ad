/*
 * Holds the reader settings and converts them to and from XML with XmlSerializer, which writes the
 * public fields by name.
 */
using System.IO;
using System.Xml.Serialization;
using EvmeVio.Application.Configuration;

namespace EvmeVio.Application.Interfaces.GATReader
{
    public enum GatDeviceTypes
    {
        GAT_Writer_6000F,
        GAT_Writer_6000_ISO,
        GAT_Writer_5200,
        GAT_Writer_5250,
        GAT_Writer_5300
    }

    public class UserConfiguration
    {
        public GatDeviceTypes DeviceType;
        public bool IsActive;
        /// <summary>
        /// Starts empty rather than null, so a default configuration has an empty authcode.
        /// </summary>
        public string AuthCode = "";
        public bool Beep;

        public static UserConfiguration FromXml(string xml)
        {
            // A null string yields the defaults: inactive, GAT_Writer_6000F as the first enum
            // value, an empty authcode and no beep.
            if (xml == null) return new UserConfiguration();
            var serializer = new XmlSerializer(typeof(UserConfiguration));

            using (var reader = new StringReader(xml))
                return (UserConfiguration)serializer.Deserialize(reader);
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
