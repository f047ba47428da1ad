/*
 * Holds named sets of default inputs for the step test, with every field stored as an XML
 * attribute. PropertiesTemplateManager loads the list once when it is constructed. It reads the
 * user-configuration entry named by the module ID plus ".templates" if that entry exists, and
 * otherwise reads the XML file at the processed config path. Each add or replace writes the whole
 * list back to the user configuration, not to the file, so later managers read from there.
 * PropertyTemplateConfiguration is the XML root that wraps the array and serves both loading and
 * saving.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Xml.Serialization;

using EvmeVio.Application;

namespace EvmeVio.Modules.Endurance.Stufentest
{
    /// <summary>
    /// The Templates are for easy access of default Input Values
    /// </summary>
    public class PropertiesTemplate
    {
        /// <summary>
        /// The attribute names form the stored format. For example, the field ShowEnerty is written
        /// as ShowEnergy, so renaming an attribute stops older templates from reading that value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Locked")]
        public bool Locked;
        [System.Xml.Serialization.XmlAttribute("Name")]
        public String Name;

        [System.Xml.Serialization.XmlAttribute("TemplateID")]
        public int TemplateID;
        [System.Xml.Serialization.XmlAttribute("AnalysisType")]
        public int AnalysisType;
        [System.Xml.Serialization.XmlAttribute("Device")]
        public int Device;
        [System.Xml.Serialization.XmlAttribute("PowerUnit")]
        public int PowerUnit;

        [System.Xml.Serialization.XmlAttribute("PowerAtStartup")]
        public double PowerAtStartup;
        [System.Xml.Serialization.XmlAttribute("PowerIncrement")]
        public double PowerIncrement;
        [System.Xml.Serialization.XmlAttribute("Stufendauer")]
        public int Stufendauer;

        [System.Xml.Serialization.XmlAttribute("PWCType")]
        public int PWCType;
        [System.Xml.Serialization.XmlAttribute("ShowPWC")]
        public bool ShowPWC;
        [System.Xml.Serialization.XmlAttribute("ShowLaktat")]
        public bool ShowLaktat;
        [System.Xml.Serialization.XmlAttribute("ShowBloodpressure")]
        public bool ShowBloodpressure;
        [System.Xml.Serialization.XmlAttribute("ShowBorg")]
        public bool ShowBorg;
        [System.Xml.Serialization.XmlAttribute("BorgType")]
        public int BorgType;
        [System.Xml.Serialization.XmlAttribute("ShowSpiro")]
        public bool ShowSpiro;

        [System.Xml.Serialization.XmlAttribute("ShowAsPulseTime")]
        public bool ShowAsPulseTime;
        [System.Xml.Serialization.XmlAttribute("StartWithZero")]
        public bool StartWithZero;
        [System.Xml.Serialization.XmlAttribute("ShowEnergy")]
        public bool ShowEnerty;
      

        /// <summary>
        /// Returns Name, so any text display of a template shows its name. The result is null if no
        /// name was set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    class PropertiesTemplateManager
    {
        /// <summary>
        /// This is set only when templates come from the file. It stays null when the user
        /// configuration supplied them.
        /// </summary>
        private string _configPath;
        private List<PropertiesTemplate> _templates; 
        private Module _module;

        internal PropertiesTemplateManager(string configPath, Module module)
        {
            _module = module;
            // A stored user configuration takes precedence over the file, and null means nothing
            // has been stored yet.
            string s = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(module.ID + ".templates");
            if (s == null)
            {
                _configPath = ApplicationHelperTools.ProcessPath(configPath);
                FileInfo fi = new FileInfo(_configPath);
                // Creates the containing folder if it is missing before the file is checked.
                if (!fi.Directory.Exists)
                {
                    fi.Directory.Create();
                }
                LoadTemplatesFromFile(_configPath);
            }
            else
            {
                LoadTemplatesFromString(s);
            }
        }

        /// <summary>
        ///	Load the User configuration from xml-string
        /// </summary>
        /// <param name="xml"></param>
        private void LoadTemplatesFromString(string xml)
        {
            // Unlike the file path, malformed XML here is not caught, so the exception leaves the
            // constructor.
            PropertyTemplateConfiguration ptc = PropertyTemplateConfiguration.FromXmlString(xml);
            _templates = new List<PropertiesTemplate>(ptc.Templates);
        }

        /// <summary>
        /// Compares by Name only, case-sensitively, and ignores every other field.
        /// </summary>
        public bool TemplateExists(PropertiesTemplate template)
        {
            foreach (PropertiesTemplate t in _templates)
            {
                if (t.Name == template.Name)
                {
                    return true;
                }
            }
            return false;
        }

        private void LoadTemplatesFromFile(string file)
        {
            // An empty array serves as the fallback, so _templates is never null after loading
            // from the file.
            PropertiesTemplate[] t = new PropertiesTemplate[]{};
            
            if (File.Exists(_configPath))
            {
                try
                {
                    using (FileStream fsTemplates = new FileStream(_configPath, FileMode.Open, FileAccess.Read))
                    {
                        PropertyTemplateConfiguration ptc = PropertyTemplateConfiguration.FromXml(fsTemplates);
                        _templates = new List<PropertiesTemplate>(ptc.Templates);
                    }
                }
                catch (Exception)
                {
                    // A read or parse failure leaves an empty list and reports no error.
                    _templates = new List<PropertiesTemplate>(t);
                }

            }
            else
            {
                _templates = new List<PropertiesTemplate>(t);
            }

        }

        /// <summary>
        /// Replaces every template that has the same name. If none matches, nothing is added, but
        /// the list is still saved.
        /// </summary>
        public void ReplaceTemplate(PropertiesTemplate template)
        {
            for (int i = 0; i < _templates.Count; ++i)
            {
                if (_templates[i].Name == template.Name)
                    _templates[i] = template;
            }
            SaveCurrentConfig();
        }

        public void AddTemplate(PropertiesTemplate template)
        {
            // Duplicates are not checked here; TemplateExists can be called first.
            _templates.Add(template);
            SaveCurrentConfig();
        }

        public PropertiesTemplate[] GetTemplates()
        {
            // Returns a new array, so resizing it does not affect the list. The template objects
            // are still shared with the list.
            return _templates.ToArray();
        }

        private void SaveCurrentConfig()
        {
            PropertyTemplateConfiguration ptc = new PropertyTemplateConfiguration();
            ptc.Templates = _templates.ToArray();

            string xml = ptc.ToXmlString();
            // Uses the same key the constructor reads, so the next manager loads this string
            // instead of the file.
            EvmeVioApplication.Instance.Configuration.SaveUserConfiguration(_module.ID+".templates", xml);
        }

    }

    [XmlRoot("enduranceStufentestTemplate")]
    public class PropertyTemplateConfiguration
    {
        /// <summary>
        /// Created once for the type and shared by all three conversion methods.
        /// </summary>
        static private XmlSerializer xs = new XmlSerializer(typeof(PropertyTemplateConfiguration));

        static public PropertyTemplateConfiguration FromXml(Stream stream)
        {
            StreamReader sr = new StreamReader(stream);
            return xs.Deserialize(sr) as  PropertyTemplateConfiguration;
        }


        static public PropertyTemplateConfiguration FromXmlString(string xml)
        {
            StringReader sr = new StringReader(xml);
            return xs.Deserialize(sr) as  PropertyTemplateConfiguration;
        }

        public string ToXmlString()
        {
            // The XML declaration says utf-16 because StringWriter reports that encoding.
            // FromXmlString reads the result back from a string, so the declared encoding causes
            // no conflict.
            using (StringWriter sw = new StringWriter())
            {
                xs.Serialize(sw, this);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Each template is written as a repeated template element directly under the root, with no
        /// wrapping element.
        /// </summary>
        [XmlElement("template")]
        public PropertiesTemplate[] Templates = new PropertiesTemplate[]{};
    }
}
