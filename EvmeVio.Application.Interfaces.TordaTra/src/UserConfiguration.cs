/*
 * Converts a single boolean activation flag to and from XML with XmlSerializer: ToString writes
 * the root element, and FromXml reads it back or returns null.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace EvmeVio.Application.Interfaces.TordaTra
{
    /// <summary>
    /// Serialized form is a single element, e.g. &lt;TORDATRAConfiguration isActive="true" /&gt;.
    /// </summary>
    [XmlRoot("TORDATRAConfiguration")]
    public class UserConfiguration
    {   
        /// <summary>
        /// Written as an attribute on the root element; if the attribute is missing, the field
        /// stays false.
        /// </summary>
        [XmlAttribute("isActive")]
        public bool IsActive; 
        
        public override string ToString()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(UserConfiguration));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public static UserConfiguration FromXml(string userConfig)
        {
            // Any failure, such as malformed XML or a null string rejected by StringReader, is
            // caught here, so the method returns null.
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UserConfiguration));
                using (StringReader reader = new StringReader(userConfig))
                    return (UserConfiguration)serializer.Deserialize(reader);
            }
            catch (Exception)
            {
                // Do nothing
            }

            return null;
        }
    }
}
