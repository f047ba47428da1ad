/*
 * Maps the module manager settings onto XML under a <modules> root with factory, structure and
 * templating sections. They are filled either by XmlSerializer through the configuration section
 * handler or in code by CreateDefaultConfiguration. The factory part names where module files are
 * found, their file filter and extra assembly search paths, and the templating part names template
 * folders and their filter. Each structure entry pairs an id attribute with the element's text.
 */
using System.Configuration;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Modules {
    /// <summary>
    /// A file based configuration structure for the <c>ModuleManager</c>
    /// </summary>
    [XmlRoot ("modules")]
    public class ModuleManagerConfiguration {
        [XmlElement ("factory")]
        public ModuleFactoryConfiguration FactoryConfiguration;

        [XmlElement ("structure")]
        public ModuleStructureConfiguration StructureConfiguration;

        [XmlElement ("templating")]
        public ModuleTemplatingConfiguration TemplatingConfiguration;

        /// <summary>
        /// Builds the fallback settings in code; StructureConfiguration is not set and stays null
        /// here. Paths keep their $ placeholders unexpanded, e.g. with '/' as separator ModulePath
        /// is "$APPLICATION_PATH/modules".
        /// </summary>
        public static ModuleManagerConfiguration CreateDefaultConfiguration () {
            ModuleManagerConfiguration config = new ModuleManagerConfiguration ();

            config.FactoryConfiguration = new ModuleFactoryConfiguration () {
                ModulePath = "" +
                    "$APPLICATION_PATH" + System.IO.Path.DirectorySeparatorChar + "modules",
                Filter = "*.module.xml",
                AssemblySearchPaths = new string[] { 
                    "$APPLICATION_PATH" + System.IO.Path.DirectorySeparatorChar + 
                    "modules" + System.IO.Path.DirectorySeparatorChar + 
                    "assemblies"
                }
            };

            config.TemplatingConfiguration = new ModuleTemplatingConfiguration () {
                TemplatePath = "" +
                    "$INTERNAL_CONFIG_PATH" + System.IO.Path.DirectorySeparatorChar + "templates",
                UserTemplatePath = "" +
                    "$USER_CONFIG_PATH" + System.IO.Path.DirectorySeparatorChar + "templates",
                Filter = "*.template.xml"
            };

            return config;
        }
    }

    public class ModuleFactoryConfiguration {
        [XmlElement ("modulePath")]
        public string ModulePath;

        [XmlElement ("filter")]
        public string Filter;

        /// <summary>
        /// Each repeated &lt;assemblySearchPath&gt; element becomes one array entry, in document
        /// order.
        /// </summary>
        [XmlElement ("assemblySearchPath")]
        public string[] AssemblySearchPaths;
    }

    public class ModuleTemplatingConfiguration {
        [XmlElement ("templatePath")]
        public string TemplatePath;

        [XmlElement ("userTemplatePath")]
        public string UserTemplatePath;

        [XmlElement ("filter")]
        public string Filter;
    }

    public class ModuleStructureConfiguration {
        /// <summary>
        /// Display, printing and summary entries each come from repeated child elements; a
        /// constructed instance starts with empty arrays.
        /// </summary>
        [XmlElement ("display")]
        public DisplayStructureConfigutation[] DisplayStructure = new DisplayStructureConfigutation[0];

        [XmlElement ("printing")]
        public PrintStructureConfiguration[] PrintStructure = new PrintStructureConfiguration[0];

        [XmlElement ("summary")]
        public SummaryStructureConfigutation[] SummaryStructure = new SummaryStructureConfigutation[0];

    }

    public class DisplayStructureConfigutation
    {
        [XmlAttribute ("id")]
        public string Id;

        /// <summary>
        /// [XmlText] takes the element's inner text as the structure string, and Id comes from the
        /// attribute.
        /// </summary>
        [XmlText]
        public string DisplayStructure = "";
    }

    public class SummaryStructureConfigutation
    {
        [XmlAttribute ("id")]
        public string Id;

        [XmlText]
        public string SummaryStructure = "";
    }

    public class PrintStructureConfiguration
    {
        [XmlAttribute ("id")]
        public string Id;

        [XmlText]
        public string PrintStructure = "";
    }

    public class ModuleManagerConfigurationSectionHandler : IConfigurationSectionHandler {
        /// <summary>
        /// Deserializes the section node itself as the configuration and ignores parent and
        /// configContext; XmlSerializer throws InvalidOperationException if the node is not a
        /// &lt;modules&gt; element or does not fit the mapping.
        /// </summary>
        public object Create (object parent, object configContext, XmlNode section) {
            XmlSerializer serializer = new XmlSerializer (typeof (ModuleManagerConfiguration));

            return serializer.Deserialize (new XmlNodeReader (section));
        }
    }
}
