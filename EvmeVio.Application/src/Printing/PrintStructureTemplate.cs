/*
 * Maps an XML printStructure document onto an ordered list of elements, each with an id and, for
 * user and custom entries, a type name and a raw config node.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Printing
{
    [XmlRoot("printStructure")]
    public class PrintStructureTemplate
    {
        private static XmlSerializer _serializer = new XmlSerializer(typeof(PrintStructureTemplate));

        public static PrintStructureTemplate FromStream(Stream s)
        {
            return _serializer.Deserialize(s) as PrintStructureTemplate;
        }

        /// <summary>
        /// The child element name picks the subclass: module, custom and user become ModuleElement,
        /// CustomElement and UserModuleElement, kept in document order.
        /// </summary>
        [XmlElement("module", typeof(ModuleElement))]
        [XmlElement("custom", typeof(CustomElement))]
        [XmlElement("user", typeof(UserModuleElement))]
        public PrintStructureElement[] Elements;
    }

    public class PrintStructureElement
    {
        [XmlAttribute("id")]
        public string Id;
    }

    public class ModuleElement : PrintStructureElement
    {
    }

    public class UserModuleElement : PrintStructureElement
    {
        [XmlElement("type")]
        public string CustomType;

        [XmlElement("config")]
        public XmlNode Config;
    }

    public class CustomElement : PrintStructureElement
    {
        [XmlElement("type")]
        public string CustomType;

        [XmlElement("config")]
        public XmlNode Config;
    }
}
