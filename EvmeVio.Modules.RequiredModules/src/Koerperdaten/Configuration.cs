/*
 * Holds the module settings read from a module XML element: per-field validation limits, BMI scale
 * ranges and an optional external calculator type name. FromXml runs XmlSerializer over the given
 * node.
 */
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application;

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    [XmlRoot("module")]
    public class Configuration
    {

        #region Fields

        [XmlArray("validations")]
        [XmlArrayItem("field")]
        public ValidationConfiguration[] Validations = new ValidationConfiguration[0];

        [XmlArray("scaleValues")]
        [XmlArrayItem("scaleValue")]
        public ScaleValueConfiguration[] ScaleValues = new ScaleValueConfiguration[0];

        /// <summary>
        /// When this is non-empty, GetBMIValue resolves it with Type.GetType and uses that
        /// calculator instead of ScaleValues.
        /// </summary>
        [XmlElement("externalValueCalculation")]
        public string ExternalCalculation;

        #endregion

        #region Methods

        public static Configuration FromXml(XmlNode node)
        {
            var serializer = new XmlSerializer(typeof(Configuration));
            return serializer.Deserialize(new XmlNodeReader(node)) as Configuration;
        }

        #endregion Methods


    }
}
