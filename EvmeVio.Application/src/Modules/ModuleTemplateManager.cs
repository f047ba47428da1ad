/*
 * Keeps the list of module activation templates and turns a template or an activation string into
 * the modules to use. The constructor resolves the system and user template folders, makes sure
 * both exist, and calls Refresh. Refresh loads system templates from files. It loads user
 * templates from files or, when user configuration goes to the database, from the
 * "moduleActivationTemplates" setting. It then sorts by display name and applies the Enabled flags
 * stored under "TemplateEnableTemplate". SaveTemplates writes the flags, stores non-default
 * templates, removes user files of dropped templates and refreshes. GetFromTemplateModuleEntries
 * marks factory modules InUse and sets their sort from template entries or from active
 * dependencies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using EvmeVio.Application.Configuration;

namespace EvmeVio.Application.Modules
{
    internal class ModuleTemplateManager
    {
        private readonly ModuleTemplatingConfiguration _config;
        private readonly ModuleFactory _factory;
        private readonly XmlSerializer _templateListSerializer;
        private readonly string _templatePath;
        private readonly XmlSerializer _templateSerializer;
        private readonly string _userTemplatePath;
        /// <summary>
        /// Replaced by a new list on each Refresh. Outside this class it is seen only through the
        /// filtered Templates property.
        /// </summary>
        private List<ModuleActivationTemplate> _templates = new List<ModuleActivationTemplate>();
        /// <summary>
        /// Loaded from user configuration the first time it is needed, then replaced only by
        /// SaveTemplateEnableTemplate. Later Refresh calls therefore reuse the cached flags and do
        /// not read the setting again.
        /// </summary>
        private TemplateEnableTemplate _templateEnableTemplate;

        internal ModuleTemplateManager(ModuleTemplatingConfiguration config, ModuleFactory factory)
        {
            _templateSerializer = new XmlSerializer(typeof(ModuleActivationTemplate));
            _templateListSerializer = new XmlSerializer(typeof(ModuleActivationTemplateList));
            _factory = factory;
            _config = config;
            _templatePath = ApplicationHelperTools.ProcessPath(config.TemplatePath);
            _userTemplatePath = ApplicationHelperTools.ProcessPath(config.UserTemplatePath);
            // CheckTemplateDirs must run before Refresh, because Refresh lists files in both
            // folders. A missing system folder throws, while a missing user folder is created.
            CheckTemplateDirs();
            Refresh();
        }

        /// <summary>
        /// Builds a new array on every get. A template is kept when it has no requirements or no
        /// interface names, or when every named interface is both available and active. The first
        /// failing interface excludes it, e.g. a template that needs A and B is dropped if B is
        /// available but inactive. Availability is checked first, so GetInterface is only called
        /// for available names.
        /// </summary>
        public ModuleActivationTemplate[] Templates
        {
            get
            {
                var retVal = new List<ModuleActivationTemplate>();

                foreach (var template in _templates)
                {
                    if (template.Requirements == null)
                    {
                        retVal.Add(template);
                    }
                    else if (template.Requirements.Interfaces == null || template.Requirements.Interfaces.Length == 0)
                    {
                        retVal.Add(template);
                    }
                    else
                    {
                        var addTemplate = true;

                        foreach (var iName in template.Requirements.Interfaces)
                        {
                            if (!EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable(iName))
                            {
                                addTemplate = false;
                                break;
                            }

                            if (!EvmeVioApplication.Instance.Interfaces.GetInterface(iName).IsActive)
                            {
                                addTemplate = false;
                                break;
                            }
                        }

                        if (addTemplate)
                        {
                            retVal.Add(template);
                        }
                    }
                }

                return retVal.ToArray();
            }
        }

        public void DeleteUserTemplate(ModuleActivationTemplate template)
        {
            // Uses the same "<Id>.template.xml" name in the user folder that SaveUserTemplate
            // writes. File.Delete does not throw when the file is absent.
            File.Delete(Path.Combine(_userTemplatePath, template.Id + ".template.xml"));
        }

        /// <summary>
        /// Database mode only, called from Refresh after the system templates are loaded. If
        /// nothing is stored yet, the user template files passed in are loaded, flags are applied
        /// and, when any templates exist, SaveTemplates copies them into the setting. If a list is
        /// stored, its templates are appended instead.
        /// </summary>
        public void GetTemplatesFromUserConfig(string[] userTemplates)
        {
            var userConfigSerialized = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("moduleActivationTemplates");
            if (string.IsNullOrEmpty(userConfigSerialized))
            {
                LoadTemplates(userTemplates);
                ApplyTemplateEnableTemplate();
                if (_templates.Count > 0)
                {
                    // The count includes the system templates loaded before this call.
                    // SaveTemplates ends with Refresh, which re-enters this method after
                    // SaveTemplatesToUserConfig has just written the setting.
                    SaveTemplates(_templates.ToArray());
                }
            }
            else
            {
                var stringReader = new StringReader(userConfigSerialized);
                var templateListObject = _templateListSerializer.Deserialize(stringReader);
                stringReader.Close();
                // A result of any other type adds nothing, leaving _templates as it was before
                // this call.
                if (templateListObject is ModuleActivationTemplateList deserializedTemplateList)
                {
                    _templates.AddRange(deserializedTemplateList.UserDefinedModuleActivationTemplates);
                }
            }
        }

        /// <summary>
        /// Default templates are left out, so only user-defined ones are stored. They are written
        /// as XML under "moduleActivationTemplates", the key GetTemplatesFromUserConfig reads back.
        /// </summary>
        public void SaveTemplatesToUserConfig(IEnumerable<ModuleActivationTemplate> templates)
        {
            var deserializationList = new ModuleActivationTemplateList()
            {
                UserDefinedModuleActivationTemplates = new List<ModuleActivationTemplate>()
            };
            foreach (var template in templates.Where(template => !template.Default))
            {
                deserializationList.UserDefinedModuleActivationTemplates.Add(template);
            }
            var stringWriter = new StringWriter();
            _templateListSerializer.Serialize(stringWriter, deserializationList);
            EvmeVioApplication.Instance.Configuration.SaveUserConfiguration("moduleActivationTemplates", stringWriter.ToString(), false);
            stringWriter.Close();
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file for the same Id.
        /// </summary>
        public void SaveUserTemplate(ModuleActivationTemplate template)
        {
            using (var streem = new FileStream(Path.Combine(_userTemplatePath, template.Id + ".template.xml"), FileMode.Create, FileAccess.Write))
            {
                _templateSerializer.Serialize(streem, template);
            }
        }

        internal IModule[] GetModulesForActivationString(string moduleActivationString)
        {
            // The string is parsed into a temporary template, and only its Modules are used,
            // through the same path as GetModulesForTemplate.
            return GetFromTemplateModuleEntries(ModuleActivationTemplate.FromActivationString(moduleActivationString).Modules);
        }

        internal IModule[] GetModulesForTemplate(ModuleActivationTemplate template)
        {
            return GetFromTemplateModuleEntries(template.Modules);
        }

        internal void Refresh()
        {
            _templates = new List<ModuleActivationTemplate>();

            // _config.Filter is the search pattern for both folders.
            var systemTemplates = Directory.GetFiles(_templatePath, _config.Filter);
            var userTemplates = Directory.GetFiles(_userTemplatePath, _config.Filter);

            // System templates go in before user ones. The sort below runs after both, so the
            // final order depends only on DisplayName.
            LoadTemplates(systemTemplates);

            if (EvmeVioApplication.Instance.Configuration.CommonConfig.UserConfigurationConfig.Destination == UserFileDestination.Database)
            {
                GetTemplatesFromUserConfig(userTemplates);
            }
            else
            {
                LoadTemplates(userTemplates);
            }
            _templates.Sort(SortByName);

            // Runs last so that the flags reach every template in the new list.
            ApplyTemplateEnableTemplate();
        }

        /// <summary>
        /// A template with no entry for its Id keeps the Enabled value it was loaded with, which
        /// defaults to true. When several entries share an Id, the first one wins.
        /// </summary>
        private void ApplyTemplateEnableTemplate()
        {
            if (this._templateEnableTemplate == null)
            {
                var xml = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("TemplateEnableTemplate");
                if (string.IsNullOrEmpty(xml))
                {
                    _templateEnableTemplate = new TemplateEnableTemplate();
                }
                else
                {
                    _templateEnableTemplate = TemplateEnableTemplate.FromXml(xml);
                }
            }

            if (_templates != null && _templateEnableTemplate != null)
            {
                foreach (var template in _templates)
                {
                    var te = _templateEnableTemplate.Template.FirstOrDefault(t => t.TemplateId == template.Id);
                    if (te != null)
                    {
                        template.Enabled = te.Enabled;
                    }
                }
            }
        }

        /// <summary>
        /// Treats the array as the full new set of templates. The flags are saved first, which also
        /// updates the cache that Refresh will apply. The final Refresh reloads from storage, so
        /// _templates then reflects what was written.
        /// </summary>
        internal void SaveTemplates(ModuleActivationTemplate[] templates)
        {
            SaveTemplateEnableTemplate(templates);

            if (EvmeVioApplication.Instance.Configuration.CommonConfig.UserConfigurationConfig.Destination == UserFileDestination.Database)
            {
                SaveTemplatesToUserConfig(templates);
            }
            else
            {
                foreach (ModuleActivationTemplate template in templates.Where(template => !template.Default))
                {
                    SaveUserTemplate(template);
                }

                // Any template in the current list whose Id is missing from the array is selected
                // for removal of its user file. The query is lazy and is enumerated in the loop
                // below, before Refresh replaces _templates.
                var delTemps = _templates.Select(temp => new { temp, found = templates.Any(template => template.Id == temp.Id) }).Where(a => !a.found).Select(a => a.temp);

                foreach (var template in delTemps)
                {
                    DeleteUserTemplate(template);
                }
            }

            Refresh();
        }

        /// <summary>
        /// Records Enabled for every template passed in, default ones included. It replaces the
        /// cached flags and stores the XML under "TemplateEnableTemplate".
        /// </summary>
        private void SaveTemplateEnableTemplate(ModuleActivationTemplate[] templates)
        {
            var setTemplate = new TemplateEnableTemplate();
            foreach (var template in templates)
            {
                setTemplate.Template.Add(new TemplateActivation(template.Id, template.Enabled));
            }
            _templateEnableTemplate = setTemplate;
            EvmeVioApplication.Instance.Configuration.SaveUserConfiguration("TemplateEnableTemplate", setTemplate.ToXml());
        }

        private static int SortByName(ModuleActivationTemplate templateA, ModuleActivationTemplate templateB)
        {
            // string.CompareTo compares using the current culture.
            return templateA.DisplayName.CompareTo(templateB.DisplayName);
        }

        /// <summary>
        /// A missing system folder is an error. For the user folder, access denial and other
        /// creation failures are wrapped in ModuleManagerExceptions with different codes.
        /// </summary>
        private void CheckTemplateDirs()
        {
            if (!Directory.Exists(_templatePath))
            {
                throw new ModuleManagerException(300205, _templatePath);
            }

            if (!Directory.Exists(_userTemplatePath))
            {
                try
                {
                    Directory.CreateDirectory(_userTemplatePath);
                }
                catch (UnauthorizedAccessException ex)
                {
                    throw new ModuleManagerException(300202, ex, _userTemplatePath);
                }
                catch (Exception ex)
                {
                    throw new ModuleManagerException(300201, ex, _userTemplatePath, ex.Message);
                }
            }
        }

        /// <summary>
        /// Walks every active module from the factory rather than the entries, so entries for
        /// modules the factory does not return have no effect. A module with an active entry is
        /// used at that entry's sort. A module with an inactive entry or no entry is used only if
        /// CheckModuleDependency finds an active entry for one of its DependenciesFrom and
        /// AutoActivate is set. Example: M has no entry, depends on D whose entry is active with
        /// sort 3, and is AutoActivate, so M is returned with sort 3.
        /// </summary>
        private IModule[] GetFromTemplateModuleEntries(IEnumerable<TemplateModuleEntry> entries)
        {
            var retVal = new List<IModule>();
            foreach (var module in _factory.GetActiveModules())
            {
                var entryFound = false;
                foreach (var entry in entries)
                {
                    // Null entries, which FromActivationString leaves for blank tokens, are
                    // skipped. Only the first entry matching the module's ID counts, because of
                    // the break below.
                    if (entry != null && module.ID == entry.Id)
                    {
                        if (entry.Active)
                        {
                            // These assignments change the module objects returned by the factory,
                            // not copies made here.
                            module.InUse = true;
                            module.Controller.Sort = entry.Sort;
                            retVal.Add(module);
                        }
                        else
                        {
                            module.InUse = false;
                            CheckModuleDependency(entries, module);
                            if (module.InUse)
                            {
                                retVal.Add(module);
                            }
                        }
                        entryFound = true;
                        break;
                    }
                }

                if (!entryFound)
                {
                    CheckModuleDependency(entries, module);
                    if (module.InUse)
                    {
                        retVal.Add(module);
                    }
                }
            }
            return retVal.ToArray();
        }

        private void CheckModuleDependency(IEnumerable<TemplateModuleEntry> entries, IModule module)
        {
            // Every path sets both InUse and Controller.Sort, and -1 is the sort for a module that
            // is not in use.
            module.InUse = false;
            //Module hat Abhängigkeiten
            if (module.DependenciesFrom.Count > 0)
            {
                module.InUse = ActivateToSolveDependencies(module, entries, out var sort) && module.AutoActivate;
                if (module.InUse)
                {
                    module.Controller.Sort = sort;
                }
                else
                {
                    module.Controller.Sort = -1;
                }
            }
            else
            {
                module.Controller.Sort = -1;
            }
        }

        //Gibt zurück, ob ein Modul aktiviert wurde oder schon aktiv ist.
        private bool ActivateToSolveDependencies(IModule module, IEnumerable<TemplateModuleEntry> entries, out int sort)
        {
            // Dependencies are checked in DependenciesFrom order. The first one with an active
            // entry decides the result and supplies its sort; dependencies with no entry or an
            // inactive entry are passed over.
            foreach (var dependantModule in module.DependenciesFrom)
            {
                //Das benötigte Modul in der Importierten ModuleList finden.
                var depEntry = entries.FirstOrDefault(entry => entry != null && entry.Id == dependantModule.ID);

                if (depEntry != null)
                {
                    if (depEntry.Active)
                    {
                        sort = depEntry.Sort;
                        return true;
                    }
                }
            }
            // With no active dependency the sort is -1, and CheckModuleDependency leaves the
            // module unused.
            sort = -1;
            return false;
        }

        /// <summary>
        /// Appends to _templates without clearing it. A file whose root is not a
        /// ModuleActivationTemplate gives null through "as" and is skipped. Any read or XML error
        /// is rethrown with the file path, so one bad file aborts the whole Refresh.
        /// </summary>
        private void LoadTemplates(IEnumerable<string> files)
        {
            foreach (var file in files)
            {
                try
                {
                    using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        var template = _templateSerializer.Deserialize(stream) as ModuleActivationTemplate;
                        if (template != null)
                        {
                            _templates.Add(template);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("TEMPLATE LADEFEHLER in " + file, ex);
                }
            }
        }
    }
}
