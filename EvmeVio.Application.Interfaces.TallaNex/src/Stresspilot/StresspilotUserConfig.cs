/*
 * Stores the Stress Pilot program path as XML, with root element "stresspilot" and child
 * "stresspilotExe". A single shared serializer handles both directions.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.TallaNex.Stresspilot
{
    [XmlRoot("stresspilot")]
    public class StresspilotUserConfig
    {
        [XmlElement("stresspilotExe")]
        public string StresspilotExe = @"C:\StressPilotPlus\StresspilotPlus.exe";

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof (StresspilotUserConfig));

        public static StresspilotUserConfig FromXml(string xml)
        {
            // DTDs are ignored and no resolver is set, so no external entities are loaded while
            // reading. Malformed XML makes Deserialize throw.
            using (var reader = new StringReader(xml))
            using (var xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                return (StresspilotUserConfig) Serializer.Deserialize(xmlReader);
            }
        }

        public string ToXml()
        {
            using (var stringWriter = new StringWriter())
            {
                Serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }
        }
    }
}
