/*
 * Holds the minimum and maximum limits for one input field, identified by Id and read from XML
 * attributes; both limits default to -1.
 */
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    public class ValidationConfiguration
    {
        #region Fields

        [XmlAttribute("id")]
        public string Id = "";

        [XmlAttribute("min")]
        public double Min = -1;

        [XmlAttribute("max")]
        public double Max = -1;



        #endregion
    }
}
