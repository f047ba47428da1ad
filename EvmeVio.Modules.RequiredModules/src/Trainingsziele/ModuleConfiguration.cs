using System.Xml.Serialization;
using System.Xml;

namespace EvmeVio.Modules.RequiredModules.Trainingsziele
{
    /// <summary>
    /// Configuration for the "Trainingsziele" module
    /// </summary>
    [XmlRoot("module")]
    public class ModuleConfiguration
    {
        /// <summary>
        /// Path to internal database
        /// </summary>
        [XmlElement("internal")]
        public string InternalTemplatePath;

        /// <summary>
        /// Creates a configuration from XML
        /// </summary>
        /// <param name="node">XML configuration</param>
        /// <returns>module configuration</returns>
        public static ModuleConfiguration FromXml(XmlNode node)
        {
            // Expects a "module" root with an "internal" element; the result is null when the node
            // deserializes to another type.
            var s = new XmlSerializer(typeof (ModuleConfiguration));
            return s.Deserialize(new XmlNodeReader(node)) as ModuleConfiguration;
        }
    }
}
