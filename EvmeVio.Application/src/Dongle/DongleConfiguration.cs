/*
 * Holds dongle settings bound from XML attributes, and dongleSecurityEnabled stays true when its
 * attribute is absent.
 */
using System.Xml.Serialization;

namespace EvmeVio.Application.Dongle
{
    public class DongleConfiguration
    {
        [XmlAttribute("type")]
        public DongleType Type;

        [XmlAttribute("passwordRequired")]
        public bool PasswordRequired;

        [XmlAttribute("dongleSecurityEnabled")]
        public bool DongleSecurityEnabled = true;
    }
}
