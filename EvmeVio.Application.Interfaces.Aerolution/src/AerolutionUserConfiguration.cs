/*
 * Holds per-user Aerolution settings and converts them to and from XML with one shared
 * XmlSerializer, so FromXml and GetXml round-trip. The three send and process flags start true,
 * and XmlSerializer only overwrites members present in the XML, so a missing attribute keeps true.
 * IsActive and UseProMode default to false.
 */
#region

using System.IO;
using System.Xml.Serialization;

#endregion

namespace EvmeVio.Application.Interfaces.Aerolution
{
    [XmlRoot("aerolutionUserConfig")]
    public class AerolutionUserConfiguration
    {
        #region Properties

        [XmlAttribute("sendBaseMetabolicRate")]
        public bool SendBaseMetabolicRate = true;

        [XmlAttribute("sendHeartRate")]
        public bool SendHeartRate = true;

        [XmlAttribute("processDocuments")]
        public bool ProcessDocuments = true;

        [XmlElement("aerolutionExePath")]
        public string AerolutionExePath;

        [XmlAttribute("isActive")]
        public bool IsActive;

        [XmlAttribute("proMode")]
        public bool UseProMode;
        #endregion

        #region Serializer
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(AerolutionUserConfiguration));

        /// <summary>
        /// Malformed XML throws InvalidOperationException; AerolutionInterface catches it and falls
        /// back to defaults.
        /// </summary>
        public static AerolutionUserConfiguration FromXml(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return ((AerolutionUserConfiguration)(_serializer.Deserialize(reader)));
            }
        }

        public string GetXml()
        {
            using (var writer = new StringWriter())
            {
                _serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }
        #endregion
    }
}
