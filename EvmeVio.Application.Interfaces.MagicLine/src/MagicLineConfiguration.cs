/*
 * Holds the user settings for the member-data sync and converts them to and from XML with
 * XmlSerializer. The strings in the XmlElement, XmlAttribute and XmlArray attributes fix the XML
 * layout, so renaming one stops stored settings from being read. FromXml never throws: empty or
 * unreadable input gives a default, inactive instance.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.MagicLine
{
    [XmlRoot("MagicLineConfiguration")]
    public class MagicLineConfiguration
    {
        [XmlElement("customerCode")]
        public string CustomerCode;

        [XmlAttribute("isActive")]
        public bool IsActive;

        [XmlAttribute("allowLocalChanges")]
        public bool AllowLocalChanges;

        /// <summary>
        /// Maps a remote studio id to the CRM location and customer profile given to newly created
        /// customers. It starts empty, so a missing studios element still leaves a usable array.
        /// </summary>
        [XmlArray("studios")]
        [XmlArrayItem("studio")]
        public MagicLineStudioConfiguration[] Studios = new MagicLineStudioConfiguration[0];

        /// <summary>
        /// Poll period in seconds. The timer multiplies it by 1000, so the default 300 means one
        /// tick every 300000 ms.
        /// </summary>
        [XmlElement("syncIntervall")]
        public int SyncIntervall = 300;

        public static MagicLineConfiguration FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return new MagicLineConfiguration();
            }

            try
            {
                var serializer = new XmlSerializer(typeof (MagicLineConfiguration));
                return (MagicLineConfiguration)serializer.Deserialize(new StringReader(xml));
            }
            catch (System.Exception)
            {
                // Any parse error falls back to defaults, so IsActive is false and StartUpService
                // will not start polling.
                return new MagicLineConfiguration();
            }
            
        }

        public string ToXml()
        {
            var serializer = new XmlSerializer(typeof(MagicLineConfiguration));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }
    }

    public class MagicLineStudioConfiguration
    {
        [XmlAttribute("id")]
        public string Id;

        [XmlAttribute("cRMLocation")]
        public string CRMLocationId;

        [XmlAttribute("customerProfile")]
        public string CustomerProfileId;
    }
}
