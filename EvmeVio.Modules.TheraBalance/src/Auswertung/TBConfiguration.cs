/*
 * Settings for one exercise view bound to XML: a root element named module with level, displayName
 * and thumbnail children, read by FromXml.
 */
using System.Xml.Serialization;
using System.Xml;

namespace EvmeVio.Modules.TheraBalance.Auswertung
{
    [XmlRoot("module")]
    public class TBConfiguration
    {
        [XmlElement("level")]
        public int Exercise;
        [XmlElement("displayName")]
        public string DisplayName;
        [XmlElement("thumbnail")]
        public string ThumbnailImage;

        /// <summary>
        /// A single serializer is built once and shared by every FromXml call.
        /// </summary>
        static XmlSerializer _xs = new XmlSerializer(typeof(TBConfiguration));

        public static TBConfiguration FromXml(XmlNode node)
        {
            return _xs.Deserialize(new XmlNodeReader(node)) as TBConfiguration;
        }
    }
}
