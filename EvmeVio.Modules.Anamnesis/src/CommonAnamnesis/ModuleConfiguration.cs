/*
 * Module settings read by XmlSerializer from a module element: an editable attribute, true when
 * absent, and an internal element holding a template path.
 */
#region

using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application;

#endregion

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis
{
    [XmlRoot("module")]
    public class ModuleConfiguration
    {
        #region Public Fields
        [XmlAttribute("editable")]
        public bool Editable = true;

        [XmlElement("internal")]
        public string InternalTemplatePath;
        #endregion

        public static ModuleConfiguration FromXml(XmlNode node)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(ModuleConfiguration));
            // Deserialize throws if the root element is not module.
            return deserializer.Deserialize(new XmlNodeReader(node)) as ModuleConfiguration;
        }
    }
}
