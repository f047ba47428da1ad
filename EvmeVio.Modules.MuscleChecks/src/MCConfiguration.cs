/*
 * Maps the module's XML configuration onto plain objects. The "module" root holds an input
 * section, a print section and an import section. Input sets the body-view layer, texts and alpha
 * maps, print sets the printed name, muscles and texts, and import holds the id used to find data
 * in the older XML format. Any element missing from the XML keeps the field's initial value.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Drawing;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.MuscleChecks {
    [XmlRoot("module")]
    public class MCConfiguration {

        /// <summary>
        /// Reads the node through the shared serializer. The `as` cast gives null if the result is
        /// not an MCConfiguration.
        /// </summary>
        public static MCConfiguration FromXml(XmlNode node) {
            return _xs.Deserialize(new XmlNodeReader(node)) as MCConfiguration;
        }

        [XmlElement("input")]
        public MCInputConfiguration Input = new MCInputConfiguration();
        [XmlElement("print")]
        public MCPrintConfiguration Print = new MCPrintConfiguration();
        [XmlElement("import")]
        public MCImportConfiguration Import = new MCImportConfiguration();
        /// <summary>
        /// Built once for the type and reused by every FromXml call.
        /// </summary>
        private static XmlSerializer _xs = new XmlSerializer(typeof(MCConfiguration));
    }

    public class MCPrintConfiguration {
        [XmlElement("name")]
        public string Name = "";
        [XmlElement("muskel")]
        public MuscleDefinition[] Muskeln = new MuscleDefinition[0];
        [XmlElement("funktion")]
        public string Funktion = "";
        [XmlElement("text")]
        public string Text = "";
    }

    public class MuscleDefinition {
        [XmlAttribute("name")]
        public string Name;
        [XmlAttribute("image")]
        public string Image;
    }

    public class MCInputConfiguration {
        [XmlElement("singleSided")]
        public bool SingleSided;
        [XmlElement("layer")]
        public int Layer;
        [XmlElement("layerType")]
        public global::EvmeVio.GUI.Controls.BodyView.BodyViewData.OverlayType Type;
        [XmlElement("text0")]
        public string Text0;
        [XmlElement("text1")]
        public string Text1;
        [XmlElement("text2")]
        public string Text2;
        [XmlElement("text3")]
        public string Text3;
        [XmlElement("text4")]
        public String Text4;
        [XmlElement("text5")]
        public string Text5;
        [XmlElement("alphaMapMaleLeft")]
        public string AlphaMapMaleLeft = "";
        [XmlElement("alphaMapFemaleLeft")]
        public string AlphaMapFemaleLeft = "";
        [XmlElement("alphaMapMaleRight")]
        public string AlphaMapMaleRight = "";
        [XmlElement("alphaMapFemaleRight")]
        public string AlphaMapFemaleRight = "";
        /// <summary>
        /// Stays true unless the XML has a showOtherValue element.
        /// </summary>
        [XmlElement("showOtherValue")]
        public bool ShowOtherValue = true;
    }

    public class MCImportConfiguration {
        /// <summary>
        /// MCModuleData imports old data only when this id is not empty.
        /// </summary>
        [XmlElement("oldEvmeVioId")]
        public string OldEvmeVioId = "";
    }
}
