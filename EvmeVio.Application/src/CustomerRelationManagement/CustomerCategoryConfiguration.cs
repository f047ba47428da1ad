/*
 * Converts a list of customer categories to and from XML, with customerCategories as the root
 * element and one category element per entry. CRMManager reads the default category file through
 * the Stream overload and the saved user configuration through the string overload, and it saves
 * the user configuration with ToXml.
 */
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.CustomerRelationManagement
{
    [XmlRoot("customerCategories")]
    public class CustomerCategoryConfiguration
    {
        /// <summary>
        /// Created once and shared by every method here, so the serializer is built a single time
        /// per process.
        /// </summary>
        private static XmlSerializer _serializer = new XmlSerializer(typeof(CustomerCategoryConfiguration));

        /// <summary>
        /// Defaults to an empty array, so a new, empty configuration serializes with no category
        /// elements.
        /// </summary>
        [XmlElement("category")]
        public CustomerCategory[] Categories = new CustomerCategory[0];

        public static CustomerCategoryConfiguration FromXml(Stream stream)
        {
            return (CustomerCategoryConfiguration)_serializer.Deserialize(stream);
        }

        public static CustomerCategoryConfiguration FromXml(string xml)
        {
            using (StringReader textReader = new StringReader(xml))
            {
                return (CustomerCategoryConfiguration)_serializer.Deserialize(textReader);
            }
        }

        public void WriteToStream(Stream stream)
        {
            _serializer.Serialize(stream, this);
        }

        public string ToXml()
        {
            using (StringWriter stringWriter = new StringWriter())
            {
                _serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }
        }
    }
}
