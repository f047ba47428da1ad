/*
 * XmlSerializer mapping for an interface description file: the controller type name, a raw
 * configuration node, identity and icon paths, and an optional user configuration manager section.
 * Elements absent from the file leave their fields null, or false in the case of localConfig.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using log4net;

namespace EvmeVio.Application.Interfaces
{
    [XmlRoot("interface")]
    public class InterfaceDescription
    {
        [XmlElement("interfaceController")]
        public string InterfaceControllerType;

        /// <summary>
        /// Kept as an untyped node and passed unchanged to the controller's
        /// ProcessInternalConfiguration.
        /// </summary>
        [XmlElement("configuration")]
        public XmlNode Configuration;

        [XmlElement("info")]
        public InterfaceInformation Info;

        [XmlElement("userConfigurationManager")]
        public InterfaceConfigurationmanagerStructure ConfigurationManager;

        /// <summary>
        /// Built once per process and reused by every FromFile call.
        /// </summary>
        static XmlSerializer _serializer = new XmlSerializer(typeof(InterfaceDescription));

        /// <summary>
        /// Opens the file read-only; a missing file or malformed XML throws to the caller, and
        /// InterfaceFactory logs it.
        /// </summary>
        internal static InterfaceDescription FromFile(string filename)
        {
            using (var str = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                return (InterfaceDescription)_serializer.Deserialize(str);
            }
        }
    }

    public class InterfaceConfigurationmanagerStructure
    {
        [XmlElement("category")]
        public string Category;

        [XmlElement("displayName")]
        public string DisplayName;

        [XmlElement("localConfig")]
        public bool UseLocalConfig;

        /// <summary>
        /// Type name that InterfaceConfigurationManager resolves with Type.GetType.
        /// </summary>
        [XmlElement("configurationControlType")]
        public string GuiControllType;

        /// <summary>
        /// Name of an application value that, when present, must be a bool; a value of false keeps
        /// the manager from being registered.
        /// </summary>
        [XmlElement("visibleSwitch")]
        public string VisibleSwitch;
    }

    public class InterfaceInformation
    {
        [XmlElement("id")]
        public string Id;

        [XmlElement("displayName")]
        public string DisplayName;

        [XmlElement("description")]
        public string Description;

        [XmlElement("icons")]
        public InterfaceIcons Icons;
    }

    public class InterfaceIcons
    {
        [XmlElement("iconActive")]
        public string IconActive;

        [XmlElement("iconError")]
        public string IconError;

        [XmlElement("iconInactive")]
        public string IconInactive;

        [XmlElement("iconWarning")]


        public string IconWarning;
    }
}
