/*
 * Loads exercise attribute templates from the XML files in the configured template directory and
 * keeps them in a dictionary keyed by template id. When the reader flag is set, a stored user copy
 * of each template replaces the file version. Before that swap, the user copy is aligned with the
 * file: sets no longer in the file are dropped, listed missing categories are added, the file's
 * layout is taken and extra attributes are filled in. The constructor loads the dictionary, and
 * lookups, sorting, restoring from disk and saving user copies all work on it afterwards. When
 * IsVTC is set, nothing is loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using log4net;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Workout.WorkoutSet;

namespace EvmeVio.Application.Workout.Exercises
{

    /// <summary>
    /// I handle the configuration of the set/exercise attributes.
    /// </summary>
    public class ExerciseAttributeTemplateManager
    {
        /// <summary>
        /// Prefix of the user-configuration key for a template, for example id "default" is stored
        /// under "WorkoutTemplate_default".
        /// </summary>
        private const string _userConfigPrefix = "WorkoutTemplate_";
        /// <summary>
        /// One serializer serves for template files on disk, for stored user strings and for
        /// ToXmlNode.
        /// </summary>
        private static readonly XmlSerializer _xs = new XmlSerializer(typeof(AttributeTemplate));
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ExerciseAttributeTemplateManager));
        private readonly SetAttributesConfigurationHandler _configHandler;
        /// <summary>
        /// Keyed by AttributeTemplate.Id; created in GenerateTemplates, with entries replaced by
        /// RestoreDefaultTemplate and SaveUserTemplateConfiguration.
        /// </summary>
        private Dictionary<string, AttributeTemplate> _templates;

        /// <summary>Creates a new instance of <see cref="ExerciseAttributeTemplateManager" />.</summary>
        internal ExerciseAttributeTemplateManager(WorkoutConfiguration config)
        {
            var templatePath = config.TemplatePath;
            // look up the templates from the template directory in user documents
            templatePath = ApplicationHelperTools.ProcessPath(templatePath);

            // Directory.GetFiles in GenerateTemplates sits outside its try block, so a template
            // directory that cannot be listed throws out of the constructor, while file read
            // errors are only logged.
            GenerateTemplates(templatePath);
            _configHandler = new SetAttributesConfigurationHandler();
        }

        internal SetAttributesConfigurationHandler Configuration
        {
            get { return _configHandler; }
        }

        public XmlNode ToXmlNode(XmlDocument doc, AttributeTemplate template)
        {
            // NewLine is fixed to "\r\n" so that the cut below finds the end of the declaration
            // line whatever the platform default is.
            using (var stringWriter = new StringWriter { NewLine = "\r\n" })
            {
                _xs.Serialize(stringWriter, template);
                var innerXml = stringWriter.ToString();
                //remove our gofa <?xml ..../> declaration
                innerXml = innerXml.Substring(innerXml.IndexOf("\r\n", StringComparison.Ordinal) + 2);
                // ReadNode parses the remaining element, and ImportNode with deep set to true
                // gives a node owned by doc that the caller can append there.
                return doc.ImportNode(doc.ReadNode(new XmlTextReader(new StringReader(innerXml))), true);
            }
        }

        /// <summary>
        /// Re-reads the template files from disk and puts the file version into the dictionary; a
        /// null or empty templateId restores every template, otherwise only the one with that id.
        /// </summary>
        public void RestoreDefaultTemplate(string templateId, WorkoutConfiguration config)
        {
            // look up the templates from the template directory in user documents
            var templatePath = ApplicationHelperTools.ProcessPath(config.TemplatePath);
            var files = Directory.GetFiles(templatePath, "*.xml");
            try
            {
                foreach (var file in files)
                {
                    if (_logger.IsDebugEnabled)
                    {
                        _logger.Debug("Loading template: " + file);
                    }
                    using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        AttributeTemplate template;
                        template = _xs.Deserialize(fs) as AttributeTemplate;
                        if (template != null)
                        {
                        if (!string.IsNullOrEmpty(templateId) && template.Id != templateId)
                            continue;
                        if (WorkoutManager.Configuration.ReaderAttributeSetsConfiguration)
                        {
                            EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(_userConfigPrefix + template.Id);
                        }
                        if (template != null)
                        {
                            // Removing before Add replaces an existing entry instead of throwing
                            // on the duplicate key.
                            if (_templates.ContainsKey(template.Id))
                                _templates.Remove(template.Id);
                            _templates.Add(template.Id, template);
                        }
                    }
                }
            }
            }
            catch (Exception ex)
            {
                // The try wraps the whole loop, so one failing file stops the files after it from
                // being restored; the error is only logged.
                _logger.Error(ex);
            }
        }

        private void GenerateTemplates(string evmevioTemplatePath)
        {
            if (EvmeVioApplication.Instance.IsVTC)
            {
                return;
            }

            // A fresh dictionary is built on each call; nothing from an earlier load is kept.
            _templates = new Dictionary<string, AttributeTemplate>();
            var files = Directory.GetFiles(evmevioTemplatePath, "*.xml");
            try
            {
                foreach (var file in files)
                {
                    if (_logger.IsDebugEnabled)
                    {
                        _logger.Debug("Loading template: " + file);
                    }
                    using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        AttributeTemplate template;
                        template = _xs.Deserialize(fs) as AttributeTemplate;
                        if (template != null)
                        {
                            if (WorkoutManager.Configuration.ReaderAttributeSetsConfiguration)
                            {
                                // see if there is a user configuration
                                var value = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(_userConfigPrefix + template.Id);
                                // Files whose path contains "lanvario" always use the on-disk
                                // version and ignore any stored user configuration.
                                if (value != null && !file.Contains("lanvario"))
                                {
                                    // The stored user string holds the same XML shape as the
                                    // template files, so the shared serializer reads it.
                                    var newUserTemplate = _xs.Deserialize(new StringReader(value)) as AttributeTemplate;
                                    // The user copy is aligned with the file template first, so
                                    // the category checks and set loop below only see sets that
                                    // still exist on disk.
                                    RemoveOldCategories(newUserTemplate, template);
                                    // Notfall-Workaround: Wenn im MedoAdmin der User config resettet wird, dann fehlen die neuen Kategorien, 
                                    // weil die evmevio default überschrieben wird.
                                    ProcessNewTemplateCategory(newUserTemplate, template, "strengthDevice");
                                    ProcessNewTemplateCategory(newUserTemplate, template, "speed");
                                    ProcessNewTemplateCategory(newUserTemplate, template, "functional");
                                    ProcessNewTemplateCategory(newUserTemplate, template, "ems");
                                    ProcessNewTemplateCategory(newUserTemplate, template, "vibration");
                                    ProcessNewTemplateCategory(newUserTemplate, template, "slingtrainer");
                                    ProcessNewTemplateCategory(newUserTemplate, template, "bodyweight");
                                    ProcessNewTemplateCategory(newUserTemplate, template, "empty");
                                    ProcessNewTemplateCategory(newUserTemplate, template, "user1");
                                    ProcessNewTemplateCategory(newUserTemplate, template, "user2");
                                    // Each missing category is appended after the user's own
                                    // definitions in the order of these calls, and the appended
                                    // object is the file template's own instance.
                                    ProcessNewTemplateCategory(newUserTemplate, template, "user3");
                                    // Set definitions are matched by id, so the order and length
                                    // of the user list do not matter.
                                    for (int i = 0; i < template.SetDefinitions.Length; i++)
                                    {
                                        var userSet = newUserTemplate.GetSet(template.SetDefinitions[i].Id);
                                        if (userSet != null)
                                        {
                                            // The file's layout always wins over the stored one;
                                            // each correction is logged at error level.
                                            if (template.SetDefinitions[i].Layout != userSet.Layout)
                                            {
                                                LogManager.GetLogger(typeof(ExerciseAttributeTemplateManager)).Error("Correcting UserExerciseAttributeLayout from " +
                                                    userSet.Layout + " to " + template.SetDefinitions[i].Layout + ".");
                                                userSet.Layout = template.SetDefinitions[i].Layout;
                                            }
                                            // falls neue Attribute hinzugekommen sind, dann ersetzen 
                                            if (template.SetDefinitions[i].Attributes.Length >
                                                userSet.Attributes.Length)
                                            {
                                                // Attributes are matched by position: if the file
                                                // set has 5 attributes and the user set 3, the array
                                                // grows to 5 and slots 3 and 4 take the file's
                                                // attributes 3 and 4. A user set with as many or
                                                // more attributes is left unchanged.
                                                var oldLength = userSet.Attributes.Length;
                                                Array.Resize(ref userSet.Attributes,
                                                    template.SetDefinitions[i].Attributes.Length);
                                                for (int j = oldLength; j < template.SetDefinitions[i].Attributes.Length; j++)
                                                {
                                                    if (userSet.Attributes[j] == null)
                                                        userSet.Attributes[j] =
                                                            template.SetDefinitions[i].Attributes[j];
                                                }
                                            }
                                        }
                                    }
                                    // The adjusted user copy now stands for this id in place of
                                    // the file version.
                                    template = newUserTemplate;
                                }
                            }
                            // Add throws on an id already loaded from an earlier file; the catch
                            // then ends loading of all remaining files.
                            if (template != null)
                                _templates.Add(template.Id, template);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Keeps only the user definitions whose Id also appears in the file template, in their
        /// stored order. For example, user sets [speed, old, ems] against file sets [speed, ems]
        /// give [speed, ems].
        /// </summary>
        private void RemoveOldCategories(AttributeTemplate newUserTemplate, AttributeTemplate evmevioTemplate)
        {
            if (newUserTemplate == null || newUserTemplate.SetDefinitions == null)
                return;
            var setDefs = new List<TemplateSetDefinition>(newUserTemplate.SetDefinitions);
            foreach (var def in newUserTemplate.SetDefinitions)
            {
                if (!evmevioTemplate.SetDefinitions.Any(t => t.Id == def.Id))
                {
                    setDefs.Remove(def);
                }
            }
            newUserTemplate.SetDefinitions = setDefs.ToArray();
        }

        /// <summary>
        /// Appends the file template's definition for categoryId to the user template only when the
        /// user lacks it and the file has it; when the check fails, nothing changes.
        /// </summary>
        private static void ProcessNewTemplateCategory(AttributeTemplate newUserTemplate, AttributeTemplate evmevioTemplate, string categoryId)
        {
            if (newUserTemplate != null 
                && newUserTemplate.SetDefinitions != null
                && newUserTemplate.SetDefinitions.FirstOrDefault(definition => definition.Id == categoryId) == null
                && evmevioTemplate.SetDefinitions != null
                && evmevioTemplate.SetDefinitions.FirstOrDefault(definition => definition.Id == categoryId) != null)
            {
                var categories = new List<TemplateSetDefinition>(newUserTemplate.SetDefinitions)
                                     {evmevioTemplate.SetDefinitions.First(definition => definition.Id == categoryId)};
                newUserTemplate.SetDefinitions = categories.ToArray();
            }
        }

        public AttributeTemplate[] GetTemplates()
        {
            // Sorting works on a copy of the values, so callers get a new array and the dictionary
            // is untouched.
            var resultList = new List<AttributeTemplate>(_templates.Values);
            resultList.Sort(
                delegate (AttributeTemplate x, AttributeTemplate y) { return AttributeTemplateComparer(x, y); });
            return resultList.ToArray();
        }
        /// <summary>
        /// Sort order is "lanvario" first, then the rest by localized display name, compared
        /// ordinally and therefore case sensitive.
        /// </summary>
        private static int AttributeTemplateComparer(AttributeTemplate x, AttributeTemplate y)
        {
            if (x.Id == y.Id)
            {
                return 0;
            }
            // Special case: the base exercise will show up at top of the listing
            if (x.Id == "lanvario")
            {
                return -1;
            }
            // Special case: the base exercise will show up at top of the listing
            if (y.Id == "lanvario")
            {
                return 1;
            }

            // sort regular exercise by id
            return string.CompareOrdinal(x.DisplayName, y.DisplayName);
        }

        public AttributeTemplate GetTemplate(string id)
        {
            // An unknown id falls back to the entry "default"; if that is missing as well, the
            // indexer throws KeyNotFoundException.
            return _templates.ContainsKey(id) ? _templates[id] : _templates["default"];
        }

        public void SaveUserTemplateConfiguration(AttributeTemplate template)
        {
            // Invalid attribute types become Custom before serializing, so both the dictionary and
            // the stored string hold the corrected template.
            AttributeTemplate.ValidateTemplate(ref template);
            using (var stringWriter = new StringWriter())
            {
                _xs.Serialize(stringWriter, template);
                _templates[template.Id] = template;
                // Stored under the same prefixed key that GenerateTemplates reads at the next
                // load.
                EvmeVioApplication.Instance.Configuration.SaveUserConfiguration(_userConfigPrefix + template.Id, stringWriter.ToString());
            }
        }
    }

    /// <summary>
    /// Serialized as an exerciseAttributeTemplate element with id, name, readonly,
    /// exerciseGroupSize and printTemplate attributes and one set element per definition.
    /// </summary>
    [XmlRoot("exerciseAttributeTemplate")]
    public class AttributeTemplate
    {
        [XmlAttribute("name")]
        public string DisplayName_DEPRECATED;

        [XmlAttribute("exerciseGroupSize")]
        public int ExerciseGroupSize;

        [XmlAttribute("id")]
        public string Id;

        [XmlAttribute("readonly")]
        public bool IsReadonlyTemplate;

        [XmlElement("set")]
        public TemplateSetDefinition[] SetDefinitions;

        /// <summary>
        /// used when duplicating/rename existing attribute template 
        /// -> duplicated template uses old print template, unless we use his attribute
        /// </summary>
        [XmlAttribute("printTemplate")]
        public string PrintTemplate;

        /// <summary>
        /// Display text comes from a localized lookup of Id under the "ExerciseTemplateName_"
        /// prefix; the serialized name attribute is not used for it.
        /// </summary>
        [XmlIgnore]
        public string DisplayName
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Changes attribute objects in place; requires SetDefinitions, each Attributes array and
        /// every attribute entry to be non-null.
        /// </summary>
        internal static void ValidateTemplate(ref AttributeTemplate template)
        {
            foreach (var set in template.SetDefinitions)
            {
                for (int i = 0; i < set.Attributes.Length; i++)
                {
                    var attr = set.Attributes[i];
                    if (attr.Type == ExerciseDataType.Invalid)
                        attr.Type = ExerciseDataType.Custom;
                }
            }
        }

        /// <summary>
        /// Linear search returning the first definition with an equal Id, or null when there is no
        /// match or no definitions.
        /// </summary>
        public TemplateSetDefinition GetSet(string id)
        {
            if (SetDefinitions == null)
                return null;

            for (int i = 0; i < SetDefinitions.Length; i++)
            {
                if (SetDefinitions[i].Id == id)
                {
                    return SetDefinitions[i];
                }
            }

            return null;
        }
        public override string ToString()
        {
            return Localization.Tools.GetLocalizedSystemString(Id, "ExerciseTemplateName_");
        }
    }

    /// used to define new category templates
    public class TemplateSetDefinition
    {
        /// <summary>
        /// Serialized as an attributes element that wraps one attribute element per entry.
        /// </summary>
        [XmlArray("attributes"), XmlArrayItem("attribute")]
        public SetAttributeConfiguration[] Attributes;

        [XmlAttribute("id")]
        public string Id;

        [XmlAttribute("layout")]
        public string Layout;

        [XmlIgnore]
        public bool IsPyramidTemplate
        {
            // Case-insensitive substring check, so "LegPyramid" counts; Id must not be null.
            get { return Id.ToLower().Contains("pyramid"); }
        }

        [XmlIgnore]
        public bool IsLanvaRio3Template
        {
            // True only when Id starts with "mc_".
            get { return Id.IndexOf("mc_") == 0; }
        }

        [XmlIgnore]
        public string DisplayName
        {
            get
            {
                // Without an application instance the raw Id is returned; otherwise the "workout"
                // system dictionary is asked for "sets." followed by Id.
                return EvmeVioApplication.Instance == null
                    ? Id
                    : GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "sets." + Id);
            }
        }

        public override string ToString()
        {
            return EvmeVioApplication.Instance == null
                ? base.ToString()
                : GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "sets." + Id);
        }
    }

    public class SetAttributeConfiguration
    {
        [XmlAttribute("BaseIndex")]
        public int BaseIndex = -1;

        [XmlAttribute("id")]
        public string Id;

        [XmlAttribute("name")]
        public string RowName;

        [XmlAttribute("type")]
        public ExerciseDataType Type;

        [XmlAttribute("locked")]
        public bool Locked;

        [XmlAttribute("globalizedName")]
        public string GlobalizedName
        {
            get
            {
                // A leading "$" marks a lookup key: "$reps" looks up "reps" in the "workout"
                // system dictionary, any other name is returned as written.
                return RowName.StartsWith("$") ?
                    GlobalizationManager.Instance.GetString("workout", DictionaryType.System, RowName.Substring(1)) : 
                    RowName;
            }
            // XmlSerializer writes only properties that have a setter, so this empty setter lets
            // the localized name appear in the output; a value read back is discarded.
            set { }
        }
        [XmlAttribute("isPyramidAttribute")]
        public bool IsPyramidAttribute
        {
            // Derived from Id the same way as IsPyramidTemplate; the empty setter below serves
            // only for serialization.
            get { return Id.ToLower().Contains("pyramid"); }
            set { }
        }
        public override string ToString()
        {
            return GlobalizedName;
        }
    }
}
