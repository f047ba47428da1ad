/*
 * Maps the module's XML configuration onto a list of validation fields, each with an id and a min
 * and max bound.
 */
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Modules.OptionalModules.SitAndReach
{
    [ XmlRoot("module")]
    public class SARConfig
    {
        public static SARConfig FromXml(XmlNode node)
        {
            // serialize from xml
            XmlSerializer xs = new XmlSerializer(typeof(SARConfig));
            // Because of XmlRoot, the node must be a module element. A missing validations element
            // leaves the empty default array.
            return xs.Deserialize(new XmlNodeReader(node)) as SARConfig;
        }


        [XmlArray("validations")]
        [XmlArrayItem("field")]
        public ValidationConfiguration[] Validations = new ValidationConfiguration[0];

    }

    #region

    public class ValidationConfiguration
    {
        [XmlAttribute("id")]
        public string Id = "";
        [XmlAttribute("min")]
        public double Min = -1;
        [XmlAttribute("max")]
        public double Max = -1;
    }

    #endregion

}
