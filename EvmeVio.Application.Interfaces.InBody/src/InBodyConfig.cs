/*
 * Holds InBody settings read from an <inBodyConfig> XML element, including a list that maps type
 * IDs to type descriptor strings.
 */
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.InBody
{
    [XmlRoot("inBodyConfig")]
    public class InBodyConfig
    {
        [XmlElement("debug")]
        public bool Debug;

        [XmlElement("inBodySenderType")]
        public string InBodySenderType;

        /// <summary>
        /// Starts as an empty array rather than null.
        /// </summary>
        [XmlElement("inBodyType")]
        public InBodyTypeConfig[] InBodyTypes = new InBodyTypeConfig[0];

        /// <summary>
        /// Built once and shared by every FromXml call.
        /// </summary>
        static private XmlSerializer _serializer = new XmlSerializer(typeof(InBodyConfig));

        static public InBodyConfig FromXml(XmlNode node)
        {
            return (InBodyConfig) _serializer.Deserialize(new XmlNodeReader(node));
        }
    }

    public class InBodyTypeConfig
    {
        /// <summary>
        /// Fills TypeDescriptor from the element text and TypeId from the id attribute of each
        /// &lt;inBodyType&gt; element.
        /// </summary>
        [XmlText]
        public string TypeDescriptor;

        [XmlAttribute("id")]
        public string TypeId;
    }
}
