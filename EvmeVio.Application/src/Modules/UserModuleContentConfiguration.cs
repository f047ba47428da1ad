using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Modules
{
    /// <summary>
    /// Content configuration to be deserialized from a XML node within a module manifest.
    /// </summary>
    [XmlRoot("module")]
    public class UserModuleContentConfiguration
    {
        /// <summary>
        /// Creates a new module configuration.
        /// </summary>
        public static UserModuleContentConfiguration CreateConfiguration(XmlNode node)
        {
            // The node must be a <module> element as set by XmlRoot; any other root makes
            // Deserialize throw InvalidOperationException.
            return (UserModuleContentConfiguration)Serializer.Deserialize(new XmlNodeReader(node));
        }

        /// <summary>
        /// Creates a new XML node from the configuration.
        /// </summary>
        public XmlNode ToXml()
        {
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, this);
                // Rewinds the stream so the document loads from the start of the written XML.
                stream.Position = 0;

                var doc = new XmlDocument();
                doc.Load(stream);

                // LastChild skips the XML declaration node, so the root <module> element is
                // returned. That node belongs to the temporary document and must be imported
                // before it is added to another document.
                return doc.LastChild;
            }
        }

        #region Private members

        /// <summary>
        /// One shared serializer, because building an XmlSerializer for a type is costly and its
        /// Serialize and Deserialize calls are thread safe.
        /// </summary>
        private static XmlSerializer Serializer = new XmlSerializer(typeof(UserModuleContentConfiguration));

        #endregion

        [XmlElement("ui")]
        public ModuleUIConfiguration UIConfiguration = new ModuleUIConfiguration();
    }

    /// <summary>
    /// UI configuration.
    /// </summary>
    public class ModuleUIConfiguration
    {
        /// <summary>
        /// Name of the device
        /// </summary>
        [XmlElement("name")]
        public string Name = String.Empty;

        /// <summary>
        /// Description of the device.
        /// </summary>
        [XmlElement("description")]
        public string Description = String.Empty;

        /// <summary>
        /// Value type of this device.
        /// </summary>
        [XmlAttribute("valueType")]
        public UserModuleValueType ValueType;

        /// <summary>
        /// Value unit.
        /// </summary>
        [XmlElement("unit")]
        public string Unit = String.Empty;

        /// <summary>
        /// Prescribed minimum value for measurements.
        /// </summary>
        [XmlAttribute("minValue")]
        public double MinValue = double.MinValue;

        /// <summary>
        /// Prescribed maximum value for measurements.
        /// </summary>
        [XmlAttribute("maxValue")]
        public double MaxValue = double.MaxValue;
    }
}
