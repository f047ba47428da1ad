/*
 * Describes print templates and font families as XML-serializable classes and loads the templates
 * from disk. PrintTemplateHolder reads every *.printing.xml file in the configured template folder
 * once, in its constructor. It keeps the templates in a dictionary keyed by their id attribute,
 * from which single templates are looked up and sorted lists are built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using log4net;
using log4net.Repository.Hierarchy;
using EvmeVio.Application.Configuration;

namespace EvmeVio.Application.Printing
{
    [XmlRoot("printTemplate")]
    public class PrintTemplate
    {
        [XmlAttribute("id")]
        public String Id;

        //The path to the anamnesis template to use
        [XmlElement("anamnesisTemplate")]
        public string AnamnesisTemplate;

        /// <summary>
        /// Default Font for this template
        /// </summary>
        [XmlAttribute("font")]
        public String DefaultFont = "Helvetica";

        /// <summary>
        /// The path containing all used images
        /// </summary>
        [XmlElement("defaultImagePath")]
        public String DefaultImagePath;

        /// <summary>
        /// The path containing all used images
        /// </summary>
        [XmlElement("defaultLocalizedImagePath")]
        public String DefaultLocalizedImagePath;

        /// <summary>
        /// The xsl template to use
        /// </summary>
        [XmlElement("defaultTemplate")]
        public String DefaultTemplate;

        /// <summary>
        /// The name to display in the GUI
        /// </summary>
        [XmlAttribute("displayName")]
        public String DisplayName;

        [XmlElement("exerciseTemplatesBasePath")]
        public String ExerciseTemplatesBasePath;

        /// <summary>
        /// Where the modules search for their templates
        /// </summary>
        [XmlElement("moduleBasePath")]
        public String ModuleBasePath;

        [XmlElement("statisticsTemplate")]
        public String StatisticsTemplate;

        // Summary template
        [XmlElement("summaryTemplate")]
        public String SummaryTemplate;

        /// <summary>
        /// Returns DisplayName, so anything that formats a template with ToString shows its display
        /// name.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }

    [XmlRoot("fontFamily")]
    public class FontFamilyDefinition
    {
        [XmlAttribute("name")]
        public string Name;

        /// <summary>
        /// Starts as an empty array, so a family without font children has no definitions rather
        /// than null.
        /// </summary>
        [XmlElement("font")]
        public FontDefinition[] Definitions = new FontDefinition[0];
    }

    public class FontDefinition
    {
        [XmlAttribute("name")]
        public string Name;

        [XmlAttribute("style")]
        public string Style;

        [XmlAttribute("weight")]
        public string Weight;

        [XmlAttribute("kerning")]
        public Boolean Kerning;
    }

    public class PrintTemplateHolder
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (PrintTemplateHolder));

        private readonly PrintingConfiguration _printingConfiguration;
        private readonly Dictionary<String, PrintTemplate> _templates;

        public PrintTemplateHolder(PrintingConfiguration printingConfiguration)
        {
            _printingConfiguration = printingConfiguration;
            _templates = new Dictionary<string, PrintTemplate>();
            LoadTemplates();
        }

        /// <summary>
        /// A missing folder leaves the dictionary empty. A file that fails to deserialize, a
        /// template without id, or an id that is already taken makes Deserialize or Add throw
        /// inside the try; the error is logged and the file skipped, so the first file read with a
        /// given id wins.
        /// </summary>
        private void LoadTemplates()
        {
            var path = ApplicationHelperTools.ProcessPath(_printingConfiguration.TemplatePath);
            if (!Directory.Exists(path))
            {
                return;
            }

            var serializer = new XmlSerializer(typeof(PrintTemplate));

            foreach (String file in Directory.GetFiles(path, "*.printing.xml"))
            {
                using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    try
                    {
                        var template = (PrintTemplate)serializer.Deserialize(fs);

                        if (template != null)
                        {
                            _templates.Add(template.Id, template);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for an id that was not loaded.
        /// </summary>
        internal PrintTemplate GetTemplate(string templateId)
        {
            return _templates.ContainsKey(templateId) ? _templates[templateId] : null;
        }

        /// <summary>
        /// Returns a new list of the loaded templates sorted by DisplayName with String.CompareTo,
        /// which compares using the current culture.
        /// </summary>
        internal PrintTemplate[] GetAvailableTemplates()
        {
            var list = new List<PrintTemplate>(_templates.Values);
            list.Sort(SortTemplates);
            return list.ToArray();
        }

        private static int SortTemplates(PrintTemplate a, PrintTemplate b)
        {
            return a.DisplayName.CompareTo(b.DisplayName);
        }
    }
}
