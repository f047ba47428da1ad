/*
 * Root of the appointment type XML, holding the category list, plus a static parser that turns an
 * XML string into an instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Dtos.Evaluation
{
    [XmlRoot("EvmeVioAppointmentTypeConfig")]
    public class AppointmentTypeConfiguration
    {
        static readonly XmlSerializer _xs = new XmlSerializer(typeof(AppointmentTypeConfiguration));

        [XmlArray("Categories")]
        [XmlArrayItem("Category")]
        public List<AppointmentType> UserCategories { get; set; }

        public static AppointmentTypeConfiguration FromXml(string xml)
        {
            // Null or empty input gives an empty configuration whose UserCategories is null, not
            // an empty list.
            if (string.IsNullOrEmpty(xml))
            {
                return new AppointmentTypeConfiguration();
            }

            // Malformed XML throws from Deserialize.
            return (_xs.Deserialize(new StringReader(xml)) as AppointmentTypeConfiguration);
        }
    }
}
