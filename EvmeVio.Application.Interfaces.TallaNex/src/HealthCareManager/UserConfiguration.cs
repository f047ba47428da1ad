namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    using log4net;

    /// <summary>
    /// The root element is "HealthCareManager" and IsActive is an attribute, so renaming either
    /// changes the stored XML format.
    /// </summary>
    [XmlRoot("HealthCareManager")]
    public class UserConfiguration
    {
        /// <summary>
        /// Die Checkbox ist aktiv
        /// </summary>
        [XmlAttribute("isActive")]
        public bool IsActive;

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            var ser = new XmlSerializer(typeof(UserConfiguration));
            using (var sw = new StringWriter())
            {
                ser.Serialize(sw,this);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Deserializes a user configuration from XML.
        /// </summary>
        /// <param name="userConfig">The XML text to parse.</param>
        /// <returns>Returns a valid <see cref="UserConfiguration"/> object or null if parsing fails.</returns>
        public static UserConfiguration FromXml(string userConfig)
        {
            // Any parse failure, including a null input, returns null instead of throwing, so
            // callers must handle null.
            try
            {
                var ser = new XmlSerializer(typeof(UserConfiguration));
                using (var sr = new StringReader(userConfig))
                {
                    return (UserConfiguration)ser.Deserialize(sr);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
