/*
 * Maps a "module" XML element onto a configuration holding scale entries, each pairing a min-max
 * range with an integer value.
 */
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Modules.OptionalModules.BalanceTest
{
    [XmlRoot("module")]
    public class Configuration
    {
        public static Configuration FromXml(XmlNode node)
        {
            return new XmlSerializer(typeof(Configuration)).Deserialize(new XmlNodeReader(node)) as Configuration;
        }

        /// <summary>
        /// Starts as an empty array rather than null; each entry's fields start at -1.
        /// </summary>
        [XmlArray("scaleValues"), XmlArrayItem("scaleValue")]
        public ScaleValueConfiguration[] ScaleValues = new ScaleValueConfiguration[0];


        public class ScaleValueConfiguration
        {
            [XmlAttribute("min")]
            public double Min = -1.0;
            [XmlAttribute("max")]
            public double Max = -1.0;
            [XmlAttribute("value")]
            public int Value = -1;
        }
    }
}
