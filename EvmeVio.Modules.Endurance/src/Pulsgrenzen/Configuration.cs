/*
 * Maps the module's XML configuration into two arrays of heart-rate zone definitions. Each zone
 * carries an id, a display name, visibility flags and an upper and lower percentage. FromXml
 * deserializes a whole configuration from a node, and GetPulsBereich looks up a zone by id in
 * either array.
 */
using System.Linq;

using System.Xml;
using System.Xml.Serialization;


namespace EvmeVio.Modules.Endurance.Pulsgrenzen {
    [XmlRoot("module")]
    public class Configuration {
        [XmlArray("pulsbereiche"), XmlArrayItem("pulsbereich")]
        public Pulsbereich[] Pulsbereiche = new Pulsbereich[0];

        [XmlArray("karvonenformelbereiche"), XmlArrayItem("pulsbereich")]
        public Pulsbereich[] Karvonenformelbereiche = new Pulsbereich[0];

        /// <summary>
        /// Linear search that returns the first zone whose Id equals id by ordinal string
        /// comparison, so with duplicate ids the earlier entry wins; returns null when nothing
        /// matches, and a null array throws.
        /// </summary>
        public static Pulsbereich GetPulsBereich(Pulsbereich[] pulsbereiche, string id) {
            foreach(Pulsbereich area in pulsbereiche) {
                if(area.Id == id) {
                    return area;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates a configuration instance from the provided xml node.
        /// </summary>
        /// <param name="node">the xml node to use</param>
        /// <returns>a new instance or null, if the node could not be deserialized</returns>
        public static Configuration FromXml(XmlNode node) {
            XmlSerializer xs = new XmlSerializer(typeof(Configuration));
            // The as cast yields null when the result is not a Configuration, while malformed XML
            // makes Deserialize throw instead.
            return xs.Deserialize(new XmlNodeReader(node)) as Configuration;
        }
    }

    public class Pulsbereich {
        [XmlAttribute("id")]
        public string Id;

        [XmlAttribute("name")]
        public string Name;

        [XmlAttribute("visible")]
        public bool Visible;

        [XmlAttribute("fromIAS")]
        public bool fromIAS;

        [XmlAttribute("fromIANS")]
        public bool fromIANS;

        [XmlAttribute("upperPercentage")]
        public double upperPercentage;

        [XmlAttribute("lowerPercentage")]
        public double lowerPercentage;
    }
}
