using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.BackCheck.MeasureModule
{
    /// <summary>
    /// A back check measure module's configuration, read from its description file: which area,
    /// measurement group and two tests of the device result it shows, the optimal A:B force ratio
    /// for manual input, the body view maps and the print name.
    /// </summary>
    [XmlRoot("module")]
    public class BackCheckModuleConfiguration
    {
        private static readonly XmlSerializer _xs = new XmlSerializer(typeof(BackCheckModuleConfiguration));

        internal static BackCheckModuleConfiguration FromXmlNode(XmlNode node)
        {
            return (BackCheckModuleConfiguration)_xs.Deserialize(new XmlNodeReader(node));
        }

        [XmlElement("input")]
        public BackCheckModuleInputConfiguration Input = new BackCheckModuleInputConfiguration();

        [XmlElement("print")]
        public MCPrintConfiguration Print = new MCPrintConfiguration();
    }

    public class BackCheckModuleInputConfiguration
    {
        /// <summary>
        /// The RegionName of the result's area (e.g. "HWS").
        /// </summary>
        [XmlElement("testGroupAreaName")]
        public string TestGroupAreaName = "";

        /// <summary>
        /// The Name of the measurement group inside that area.
        /// </summary>
        [XmlElement("testGroupName")]
        public string TestGroupName = "";

        [XmlElement("testA")]
        public BackCheckTestConfiguration TestA = new BackCheckTestConfiguration();

        [XmlElement("testB")]
        public BackCheckTestConfiguration TestB = new BackCheckTestConfiguration();

        /// <summary>
        /// The optimal ratio of force A to force B.
        /// </summary>
        [XmlElement("optimalAbRatio")]
        public double OptimalAbRatio = 1.0;

        [XmlElement("layer")]
        public int Layer;

        [XmlElement("alphaMapFemaleLeft")]
        public string AlphaMapFemaleLeft = "";
        [XmlElement("alphaMapFemaleRight")]
        public string AlphaMapFemaleRight = "";
        [XmlElement("alphaMapMaleLeft")]
        public string AlphaMapMaleLeft = "";
        [XmlElement("alphaMapMaleRight")]
        public string AlphaMapMaleRight = "";
    }

    public class BackCheckTestConfiguration
    {
        /// <summary>
        /// The Name of the measurement in the result's group.
        /// </summary>
        [XmlAttribute("id")]
        public string Id = "";

        [XmlAttribute("displayName")]
        public string DisplayName = "";
    }
}
