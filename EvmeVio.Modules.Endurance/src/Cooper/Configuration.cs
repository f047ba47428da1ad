/*
 * Turns a module XML element into validation settings through XmlSerializer: each field child of
 * validations yields an id plus min and max attributes, and any attribute left out keeps its
 * default of -1 or an empty id.
 */
using System.Xml.Serialization;
using System.Xml;

namespace EvmeVio.Modules.Endurance.Cooper
{
    [XmlRoot("module")]
    public class Configuration
    {
        [XmlArray("validations"), XmlArrayItem("field")]
        public ValidationConfiguration[] Validations = new ValidationConfiguration[] {};
        
        public static Configuration FromXml(XmlNode node)
        {
            XmlSerializer ser = new XmlSerializer(typeof(Configuration));
            return ser.Deserialize(new XmlNodeReader(node)) as Configuration;
        }
    }

    public class ValidationConfiguration
    {
        [XmlAttribute("id")]
        public string Id = "";
        [XmlAttribute("min")]
        public double Min = -1;
        [XmlAttribute("max")]
        public double Max = -1;
    }
}
