/*
 * One module-specific value, with the module id as an attribute and the content as element text.
 */
using System.Xml.Serialization;

namespace EvmeVio.Application.CustomerRelationManagement {
    public class ModuleProperty {
        [XmlText]
        public string Content;

        [XmlAttribute("moduleId")]
        public string ModuleId;
    }
}
