/*
 * Maps a "module" XML element onto an array of scale-value entries and one watcher configuration
 * using XmlSerializer. FromXml deserializes a DOM node into this shape. Anything missing from the
 * XML keeps the value set by the field initializers.
 */
using System.Xml.Serialization;
using WarningLevel = EvmeVio.GUI.Controls.BodyView.Warning.WarningLevel;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSBodyViewHandler
{
    [XmlRoot("module")]
    public class Configuration
    {
        [XmlArray("scaleValues")]
        [XmlArrayItem("scaleValue")]
        public ScaleValueConfiguration[] ScaleValues = new ScaleValueConfiguration[0];

        [XmlElement("watcher")]
        public FMSWatcherConfiguration Watcher = new FMSWatcherConfiguration();

        /// <summary>
        /// Each entry takes its settings from attributes and its warning text from the element's
        /// text content. Min, max and value stay -1 when their attribute is absent.
        /// </summary>
        public class ScaleValueConfiguration
        {
            [XmlAttribute("warningLevel")]
            public WarningLevel WarningLevel;
            [XmlAttribute("min")]
            public double Min = -1;
            [XmlAttribute("max")]
            public double Max = -1;
            [XmlAttribute("value")]
            public int Value = -1;
            [XmlText]
            public string Warning = "";
        }
        
        /// <summary>
        /// Reads the node through an XmlNodeReader, so an element that is already loaded can be
        /// deserialized in place. Its root must be named "module", or Deserialize throws.
        /// </summary>
        public static Configuration FromXml(System.Xml.XmlNode node)
        {
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(Configuration));
            return ser.Deserialize(new System.Xml.XmlNodeReader(node)) as Configuration;
        }
    }
}
