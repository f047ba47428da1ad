using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.DravoNo {

    /// <summary>
    /// class represents data of a caller configuration
    /// </summary>
    [XmlRoot("SellazoConfiguration")]
    public class SellazoConfiguration {
        /// <summary>
        /// is it active
        /// </summary>
        [XmlAttribute("isActive")]
        public bool IsActive;

        /// <summary>
        /// is dravono active
        /// </summary>
        [XmlElement("mobeFitActvice")]
        public bool MobeFitActvice;


        /// <summary>
        /// is sellazo backCheck active
        /// </summary>
        [XmlElement("backCheckActive")]
        public bool BackCheckActive;


        /// <summary>
        /// is sellazo backscan active
        /// </summary>
        [XmlElement("backScanActive")]
        public bool BackScanActive;


        /// <summary>
        /// the path of the external caller
        /// </summary>
        [XmlElement("SellazoCaller")]
        public string SellazoCallerExe;      


        /// <summary>
        /// seconds to wait when pdf path is delayed
        /// </summary>
        [XmlElement("WaitForPdfFile")]
        public int WaitForPdfFile = 10;

        /// <summary>
        /// xml documents should also be marshaled
        /// </summary>
        [XmlElement("ProcessDocuments")]
        public bool ProcessDocuments;

        /// <summary>
        /// parse from xml string
        /// </summary>
        /// <param name="xml">string eventual serialized</param>
        /// <returns>deserialisized item or default object</returns>
        public static SellazoConfiguration FromXml(string xml)
        {
            // Missing or malformed configuration falls back to the defaults, which have everything
            // inactive and WaitForPdfFile set to 10. No exception reaches the caller.
            if (string.IsNullOrEmpty(xml)) {
                return new SellazoConfiguration();
            }

            try {
                var serializer = new XmlSerializer(typeof(SellazoConfiguration));
                return (SellazoConfiguration)serializer.Deserialize(new StringReader(xml));
            }
            catch (System.Exception) {
                return new SellazoConfiguration();
            }
        }

        /// <summary>
        /// convert instance to string
        /// </summary>
        /// <returns>a string representation</returns>
        public string ToXml()
        {
            // This round-trips with FromXml: the element names follow the field attributes,
            // including the spelling of mobeFitActvice.
            var serializer = new XmlSerializer(typeof(SellazoConfiguration));
            using (var sw = new StringWriter()) {
                serializer.Serialize(sw, this);
                return sw.ToString();
            }
        }
    }
}
