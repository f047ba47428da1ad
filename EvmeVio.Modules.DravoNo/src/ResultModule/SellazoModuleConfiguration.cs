/*
 * Describes the XML layout of the module configuration: a module root with an input section for
 * the body-view layer, a measure name and four alpha-map resource names split by gender and side,
 * and a print section. Elements missing from the XML keep their field initializers, so an absent
 * alpha-map name stays empty and no map is shown for it.
 */
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.DravoNo.ResultModule
{
    [XmlRoot("module")]
    public class SellazoModuleConfiguration
    {
        #region Fields
        private static readonly XmlSerializer _xs = new XmlSerializer(typeof(SellazoModuleConfiguration));
        #endregion Fields

        #region Functions
        internal static SellazoModuleConfiguration FromXmlNode(XmlNode node)
        {
            // Reads the node with the one shared serializer; XML that does not fit this layout
            // makes Deserialize throw.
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

    public class SellazoModuleInputConfiguration
    {
        #region Properties
        [XmlElement("layer")]
        public int Layer;
        [XmlElement("measureName")]
        public string MeasureName;
        [XmlElement("alphaMapFemaleLeft")]
        public string AlphaMapFemaleLeft = "";
        [XmlElement("alphaMapFemaleRight")]
        public string AlphaMapFemaleRight = "";
        [XmlElement("alphaMapMaleLeft")]
        public string AlphaMapMaleLeft = "";
        [XmlElement("alphaMapMaleRight")]
        public string AlphaMapMaleRight = "";
        #endregion Properties
    }
}
