/*
 * XmlSerializer mapping of the device table: a "devices" root holds "device" entries, and each
 * entry describes one device type with a name, a status-bar id, and icon and image paths.
 * HMController looks entries up by type.
 */
#region

using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using HMSDK;

#endregion

namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    [XmlRoot("devices")]
    public class HMInternalConfig
    {
        private static XmlSerializer _serializer = new XmlSerializer(typeof(HMInternalConfig));
        [XmlElement("device")]
        public HMDeviceConfiguration[] Devices = new HMDeviceConfiguration[0];

        public HMInternalConfig()
        {
        }

        public static HMInternalConfig FromXmlNode(XmlNode node)
        {
            return (HMInternalConfig)_serializer.Deserialize(new XmlNodeReader(node));
        }

        public HMDeviceConfiguration GetDevice(DeviceType type)
        {
            // Returns the first entry of the given type, or null; further entries of the same type
            // are ignored.
            return Devices.FirstOrDefault(info => info.Type == type);
        }
    }

    public class HMDeviceConfiguration
    {
        [XmlElement("description")]
        public string Description;
        [XmlElement("icon")]
        public string Icon;
        [XmlElement("image")]
        public string Image;
        [XmlAttribute("name")]
        public string Name;
        [XmlAttribute("statusBarId")]
        public string StatusBarId;
        [XmlAttribute("type")]
        public DeviceType Type;
    }
}
