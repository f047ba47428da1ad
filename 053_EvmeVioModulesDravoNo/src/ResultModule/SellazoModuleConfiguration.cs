using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.Modules.MuscleChecks.Summary;

namespace EvmeVio.Modules.DravoNo.ResultModule
{
    /// <summary>
    /// Deserialized from the module's XML node; missing elements keep the field defaults below.
    /// </summary>
    [XmlRoot("module")]
    public class SellazoModuleConfiguration
    {
        #region Fields
        /// <summary>
        /// Built once and shared, since constructing an XmlSerializer is costly.
        /// </summary>
        private static readonly XmlSerializer _xs = new XmlSerializer(typeof(SellazoModuleConfiguration));
        #endregion Fields

        #region Functions
        internal static SellazoModuleConfiguration FromXmlNode(XmlNode node)
        {
            return (SellazoModuleConfiguration)_xs.Deserialize(new XmlNodeReader(node));
        }
        #endregion Functions

        #region Properties
        [XmlElement("input")]
        public SellazoModuleInputConfiguration Input = new SellazoModuleInputConfiguration();
        [XmlElement("print")]
        public MCPrintConfiguration Print = new MCPrintConfiguration();
        #endregion Properties
    }

    public class SellazoModuleInputConfiguration : DeviceResultInputConfiguration
    {
        #region Properties
        [XmlElement("measureName")]
        public string MeasureName;
        #endregion Properties
    }
}
