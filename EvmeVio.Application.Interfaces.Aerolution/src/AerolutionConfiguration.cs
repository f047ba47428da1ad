/*
 * Maps an <aerolution> XML element onto three settings through one static XmlSerializer shared by
 * all calls. AerolutionInterface calls FromXml from ProcessInternalConfiguration, and absent
 * elements leave the path null and both flags false.
 */
#region

using System.Xml;
using System.Xml.Serialization;

#endregion

namespace EvmeVio.Application.Interfaces.Aerolution
{
    [XmlRoot("aerolution")]
    public class AerolutionConfiguration
    {
        [XmlElement("overrideWorkingDirectory")]
        public string OverrideWorkingDirectory;

        [XmlElement("proMode")]
        public bool ProMode;

        [XmlElement("processDocuments")]
        public bool ProcessDocuments;

        #region FromXml

        internal static AerolutionConfiguration FromXml(XmlNode xmlNode)
        {
            var reader = new XmlNodeReader(xmlNode);
            return (AerolutionConfiguration)_serializer.Deserialize(reader);
        }

        private static readonly XmlSerializer _serializer = new XmlSerializer(
            typeof(AerolutionConfiguration));

        #endregion
    }
}
