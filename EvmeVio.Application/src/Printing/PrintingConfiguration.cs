using System.IO;
using System.Xml.Serialization;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Application.Printing
{
    /// <summary>
    /// Printing configuration.
    /// </summary>
    public class PrintingConfiguration
    {
        /// <summary>
        /// Template to print.
        /// </summary>
        [XmlElement("templatePath")]
        public string TemplatePath = Path.Combine("$INTERNAL_CONFIG_PATH", "templates" + Path.DirectorySeparatorChar + "$LANGUAGE");

        /// <summary>
        /// Image quality to draw.
        /// </summary>
        [XmlElement("imageQuality")]
        public long ImageQuality = 100L;
        
        /// <summary>
        /// Destination to print file.
        /// </summary>
        [XmlElement("destination")]
        public UserFileDestination Destination = UserFileDestination.File;

        /// <summary>
        /// Destination path to print file (file/directory).
        /// </summary>
        [XmlElement("destinationPath")]
        public string DesitnationPath = string.Empty;

        /// <summary>
        /// Default template.
        /// </summary>
        [XmlElement("defautlTemplate")]
        public string DefaultTemplate = "evmevioCI";

        /// <summary>
        /// Print anamnesis.
        /// </summary>
        [XmlAttribute("printAnamnesis")]
        public bool PrintAnamnesis = true;

        /// <summary>
        /// Print default report.
        /// </summary>
        [XmlAttribute("printDefault")]
        public bool PrintDefault = true;

        /// <summary>
        /// Print muscle details.
        /// </summary>
        [XmlAttribute("printMuscleDetails")]
        public bool PrintMuscleDetails = true;

        /// <summary>
        /// Print data block.
        /// </summary>
        [XmlAttribute("printDataBlock")]
        public bool PrintDataBlock = true;

        /// <summary>
        /// Print title page.
        /// </summary>
        [XmlAttribute("printTitlePage")]
        public bool PrintTitlePage = true;

        /// <summary>
        /// Print summary.
        /// </summary>
        [XmlAttribute("printSummary")]
        public bool PrintSummary = true;

        /// <summary>
        /// Fonts.
        /// </summary>
        [XmlArray("fonts")]
        [XmlArrayItem("fontfamily")]
        public FontFamilyDefinition[] Fonts = new FontFamilyDefinition[0];
    }
}
