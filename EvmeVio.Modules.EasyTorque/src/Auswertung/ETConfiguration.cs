/*
 * Defines the XML shape of the module's configuration and reads it with XmlSerializer: the root
 * module element holds the two sensor ids and the input, print and import settings. Field
 * initialisers act as defaults for any element missing from the XML.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using EvmeVio.Application.Interfaces.EasyTorque;
using EvmeVio.Application.Interfaces.EasyTorque.Configuration;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.GUI.Controls.BodyView;
using PrideVo.EvmeVio.Vorerkrankungen.Data;

namespace EvmeVio.Modules.EasyTorque.Auswertung
{
    [XmlRoot("module")]
    public class ETConfiguration
    {

        #region Static
        /// <summary>
        /// Deserialises the given node with the shared serializer; the as-cast yields null instead
        /// of throwing when the result is not an ETConfiguration.
        /// </summary>
        public static ETConfiguration FromXml(XmlNode node)
        {
            return _xs.Deserialize(new XmlNodeReader(node)) as ETConfiguration;
        }
        /// <summary>
        /// Built once when the type initialises and reused by every FromXml call.
        /// </summary>
        private static XmlSerializer _xs = new XmlSerializer(typeof(ETConfiguration));

        #endregion

        [XmlElement("easyTorqueIdLeft")]
        public string EasyTorqueIdLeft = "";
        [XmlElement("easyTorqueIdRight")]
        public string EasyTorqueIdRight = "";

        [XmlElement("input")]
        public ETInputConfiguration Input = new ETInputConfiguration();

        [XmlElement("print")]
        public MCPrintConfiguration Print = new MCPrintConfiguration();

        [XmlElement("import")]
        public ETImportConfiguration Import = new ETImportConfiguration();
    }

    public class MuscleDefinition
    {
        [XmlAttribute("name")]
        public string Name;
        [XmlAttribute("image")]
        public string Image;
    }

    public class ETInputConfiguration
    {
        [XmlElement("singleSided")]
        public bool SingleSided = false;
        [XmlElement("singleMeasure")]
        public bool SingleSMeasure = false;
		/// <summary>
		/// Has no initialiser, so a missing element leaves the enum's default value; Module treats
		/// EasyCheckSensorConfig.L as counting every measurement as left.
		/// </summary>
		[XmlElement("easyCheckSensor")]
		public EasyCheckSensorConfig EasyChecKSensor;
		
		[XmlElement("layer")]
        public int Layer = 0;
        [XmlElement("layerType")]
        public BodyViewData.OverlayType Type;

        /// <summary>
        /// Compared with the MeasurementId of incoming data events; Module records only events that
        /// match.
        /// </summary>
        [XmlElement("id")]
        public string MeasureId = "";
        /// <summary>
        /// Stays null when the element is absent; Module substitutes an empty string.
        /// </summary>
        [XmlElement("measureDataTitle")]
        public string MeasureDataTitle;


        [XmlElement("name")]
        public string DisplayName = "";
        [XmlElement("image")]
        public string Image = "";
        [XmlElement("propertyPreset")]
        public PropertyConfiguration PropertyPreset = new PropertyConfiguration();

        /// <summary>
        /// Names of image resources; Module uses the male maps when the customer's gender is 0 and
        /// the female maps otherwise, and an empty name means no map for that side.
        /// </summary>
        [XmlElement("alphaMapMaleLeft")]
        public string AlphaMapMaleLeft = "";
        [XmlElement("alphaMapFemaleLeft")]
        public string AlphaMapFemaleLeft = "";
        [XmlElement("alphaMapMaleRight")]
        public string AlphaMapMaleRight = "";
        [XmlElement("alphaMapFemaleRight")]
        public string AlphaMapFemaleRight = "";

        [XmlArray("contraindications")]
        [XmlArrayItem("contraindication")]
        public Contraindication[] Contraindications = new Contraindication[0];

    }

    public class ETImportConfiguration
    {
        [XmlElement("oldEvmeVioId")]
        public string OldEvmeVioId = "";
    }

}
