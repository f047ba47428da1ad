/*
 * Defines a key/value pair read from and written to XML attributes.
 */
using System.Xml.Serialization;

namespace EvmeVio.Modules.FunctionalMovementScreen
{
    [XmlRoot("DocuOption")]
    public struct DocuOption
    {
        [XmlAttribute("key")]
        public string Key;

        [XmlAttribute("value")]
        public string Value;
    }
}
