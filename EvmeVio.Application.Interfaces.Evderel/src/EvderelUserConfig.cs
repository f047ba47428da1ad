using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.Evderel
{
    /// <summary>
    /// The user's settings of the Evderel scale link, stored as XML: active or not, the serial
    /// port number (COMn) and the scale model ID (one of EvderelInterface.SupportedScaleTypes).
    /// </summary>
    public class EvderelUserConfig
    {
        public bool IsActive;
        public int ComPort;
        public string ScaleModelID;

        public static EvderelUserConfig FromXml(string xml)
        {
            // No stored configuration gives the defaults: inactive, no port, no model.
            if (string.IsNullOrEmpty(xml)) return new EvderelUserConfig();
            var serializer = new XmlSerializer(typeof(EvderelUserConfig));
            using (var reader = new StringReader(xml))
                return (EvderelUserConfig)serializer.Deserialize(reader);
        }

        public string ToXml()
        {
            var serializer = new XmlSerializer(typeof(EvderelUserConfig));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }
    }
}
