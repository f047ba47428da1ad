/*
 * Holds auto-update settings read from XML attributes: enabled by default, a preset service
 * address and a timeout of 2500.
 */
using System.Xml.Serialization;

namespace EvmeVio.Application.AutoUpdate
{
    public class UpdateConfiguration
    {
        [XmlAttribute("enabled")]
        public bool Enabled = true;

        [XmlAttribute("service")]
        public string Service = "https://updates.example/update.php";

        [XmlAttribute("timeout")]
        public int TimeOut = 2500;
    }
}
