using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using log4net;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Application.Modules {
    /// <summary>
    /// Provides some informations about current modules.
    /// Handles the initialisation of special modules which have gui interaction forms.
    /// </summary>
    class ModuleManager : IModuleManager, IModuleAccess, IDisposable {
        /// <summary>
        /// Error group name reported by ModuleManagerException.
        /// </summary>
        internal const string WARN_GROUP = "modulemanager";
        private readonly EvmeVioApplication          _application;
        private readonly ModuleManagerConfiguration    _config;
        private          ModuleStateManager            _stateManager;
        private          ModuleStructureManager        _structureManager;
        private          ModuleFactory                 _factory;
        private          ModuleTemplateManager         _templateManager;
        private          ModuleGuiAccess               _guiInterface;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ModuleManager));

        /// <summary>
        /// General Constructor <c>ModuleManager</c>
        /// </summary>
        /// <param name="app">the <c>EvmeVioApplication</c> reference</param>
        /// <param name="config">the config <c>ModuleManagerConfiguration</c></param>
        /// <param name="callback">a <c>IInitCallback</c> reference</param>
        public ModuleManager (EvmeVioApplication app, ModuleManagerConfiguration config, IInitCallback callback) {
            _application = app;
            // A null config falls back to the default paths, but the search path block below
            // checks the original argument, so defaults never add assembly search paths.
            _config      = config ?? ModuleManagerConfiguration.CreateDefaultConfiguration ();


            // If there are special configurations regarding the search path for assemblyies so we handle them here
            if (config != null && config.FactoryConfiguration.AssemblySearchPaths != null)
            {
                // get current search path

                string path = AppDomain.CurrentDomain.SetupInformation.PrivateBinPath ?? "";
                // Builds a semicolon separated list from the existing private bin path plus every
                // configured entry, e.g. "" then "a" gives ";a".
                foreach (string searchPath in config.FactoryConfiguration.AssemblySearchPaths)
                {
                    path += ";" + searchPath;

                    // Registers each path with the AppDomain directly as well as adding it to the
                    // combined string.
                    AppDomain.CurrentDomain.AppendPrivatePath (searchPath);

                    if (Logger.IsDebugEnabled)
                        Logger.Debug ("Adding Assembly Search Path " + searchPath);
                }

                // if there is only the assembly for default path, the string looks like ;path
                // so we remove the first character in this special cases.
                if (path.StartsWith (";")) path = path.Substring (1);


                // Update path.
                AppDomain.CurrentDomain.SetupInformation.PrivateBinPath = path;


                if (Logger.IsDebugEnabled)
                    Logger.Debug ("Current Path: " + AppDomain.CurrentDomain.SetupInformation.PrivateBinPath);
            }

            // Runs only after the search paths are set, so module assemblies loaded during
            // initialization can be found there.
            Initialize (callback);
        }

        /// <summary>
        /// internal init function. All module manager related initialisation actions must be somewhere located here.
        /// </summary>
        /// <param name="callback">the initialisation call back</param>
        void Initialize (IInitCallback callback) {
            // The callback is used without a null check, so callers must pass one.
            callback.SetText (GlobalizationManager.Instance.GetString (typeof(ModuleManager), "initLoadConfigs"));

            _guiInterface  = new ModuleGuiAccess (_application);

            string moduleConfigPath = ApplicationHelperTools.ProcessPath (
                "$COMMON_USER_PATH" + Path.DirectorySeparatorChar + "configuration" +
                Path.DirectorySeparatorChar + "Modules"
            );

            // Ensure that the Module config directory exists
            try {
                // Creates the per user module config directory, which is also the cache path
                // handed to the module context.
                if (!Directory.Exists (moduleConfigPath)) Directory.CreateDirectory (moduleConfigPath);
            }
            catch (UnauthorizedAccessException e) {
                // Access denial gets its own error code; every other failure maps to 300101 with
                // the message attached.
                throw new ModuleManagerException (300102, e, moduleConfigPath);
            }
            catch (Exception e) {
                throw new ModuleManagerException (300101, e, moduleConfigPath, e.Message);
            }

            // Created for its side effects only; the instance is not kept here.
            new ModuleApplicationContext (
                moduleAccess:       this,
                dataAccess:         new ModuleDatalayerBridge (_application.Datalayer),
                ressourceAccess:    null,
                printAccess:        null,
                workoutAccess:      null,
                inputprocessAccess: _guiInterface,
                studio:             null,
                configPath:         moduleConfigPath,
                reminder:           null);

            // Order matters: modules are loaded and reset before the template, structure and state
            // managers, which take the factory as input.
            _factory = new ModuleFactory (_application, _config.FactoryConfiguration);

            _factory.LoadModules (callback);

            callback.SetText (GlobalizationManager.Instance.GetString (typeof (ModuleManager), "initStatus"));

            // Resets all loaded modules once before any dataset exists.
            _factory.ResetModules ();

            _templateManager = new ModuleTemplateManager (_config.TemplatingConfiguration, _factory);
            _structureManager = new ModuleStructureManager (_config.StructureConfiguration);
            _stateManager = new ModuleStateManager (_structureManager, _factory, _application.Datalayer);

            if (Logger.IsInfoEnabled)
                Logger.Info ("Modulemanager has been created ");
        }

        /// <summary>
        /// Return all available module activation templates
        /// </summary>
        /// <returns>a <c>ModuleActivationTemplate</c> array</returns>
        public ModuleActivationTemplate[] ModuleActivationTemplates
            => _templateManager.Templates;

        /// <summary>
        /// Save the state for given checks (this will write the results into the datalayer)
        /// </summary>
        /// <param name="checks">a created dataset</param>
        /// <param name="callback">a <c>IEvmeVioProgressCallback</c>, can be null</param>
        /// <param name="remarks"></param>
        /// <param name="documentHolder"></param>
        /// <returns>true, if it was possible to save all modules states, otherwise false</returns>
        public bool SaveModuleStates(Dictionary<Customer, Check> checks, IEvmeVioProgressCallback callback, Remarks remarks, IDocumentHolder documentHolder) {
            // Writes results for every customer and check pair through the state manager.
            return _stateManager.SaveModuleStates (checks, callback, remarks, documentHolder);
        }

        /// <summary>
        /// Load the state for given checks
        /// </summary>
        /// <param name="checks">the checks to load the module results for</param>
        /// <param name="callback"></param>
        /// <param name="remarks"></param>
        /// <param name="documentHolder"></param>
        /// <returns></returns>
        public bool LoadModuleStates(Dictionary<Customer,Check> checks, IEvmeVioProgressCallback callback, Remarks remarks, IDocumentHolder documentHolder)
        {
            return _stateManager.LoadModuleStates(checks, callback, remarks, documentHolder);
        }

        /// <summary>
        /// Removes stored module results of a single check in the given session.
        /// </summary>
        public bool DeleteModuleStatesForCheck (int session, Check check)
            => _stateManager.DeleteModuleStatesForCheck (session, check);

        /// <summary>
        /// Reset the state management for a new dataset (needed if there are results and one wants to create a new dataset)
        /// </summary>
        /// <returns>true, if successfully resetted, otherwise false</returns>
        public bool ResetModuleStates() {
            // Needed before starting a new dataset while results are still held.
            return _stateManager.ResetModuleStates();
        }

        /// <summary>
        /// get the module results for a given template
        /// </summary>
        /// <param name="customer">a customer</param>
        /// <param name="printTemplate">the given template</param>
        /// <param name="doc">the XmlNode (document)</param>
        /// <param name="images">a special images collection for module results</param>
        /// <param name="customDefinitions"></param>
        /// <returns>a special xml node for report printing</returns>
        /// <see cref="XmlDocument"/>
        /// <see cref="Image"/>
        public XmlNode GetModuleStateAsXml (
            Customer customer,
            string printTemplate,
            XmlDocument doc,
            Dictionary<string, Image> images,
            Dictionary<string, ICustomPrintDefinition> customDefinitions
        ) => _stateManager.GetModuleStateAsXml (customer, printTemplate, doc, images, customDefinitions);

        /// <summary>
        /// Same as GetModuleStateAsXml but driven by an activation template.
        /// </summary>
        public XmlNode GetAnamnesisModuleStateAsXml (
            Customer customer,
            ModuleActivationTemplate template,
            XmlDocument doc,
            Dictionary<string, Image> images,
            Dictionary<string, ICustomPrintDefinition> customDefinitions
        ) => _stateManager.GetAnamnesisModuleStateAsXml (customer, template, doc, images, customDefinitions);

        /// <summary>
        /// Imports external XML data for one customer and check, tagged by interface id.
        /// </summary>
        public bool ImportDataFromXml (
            IEvmeVioProgressCallback callback,
            int session,
            string interfaceId,
            Customer customer,
            Check check,
            XmlNode data
        ) => _stateManager.ImportDataFromXml (callback, session, interfaceId, customer, check, data);

        /// <summary>
        /// Return a printable description for a given activation template and the module list.
        /// </summary>
        /// <param name="template">the activation template</param>
        /// <param name="showhHelp">should the help text be added to the template?</param>
        /// <returns>containing a printable structure</returns>
        public string PrintTemplate (ModuleActivationTemplate template, bool showhHelp)
            => _structureManager.PrintEmptyTemplate (template, showhHelp);

        
        /// <summary>
        /// return the requested module
        /// </summary>
        /// <param name="id">the module id</param>
        /// <returns>an existing module or null</returns>
        public IModule GetModule (string id)
            => _factory.GetModule (id);

        /// <summary>
        /// Return a listing of all valid modules.
        /// </summary>
        /// <returns>an array of <c>IModule</c></returns>
        public IModule[] GetActiveModules () => _factory.GetActiveModules ();

        /// <summary>
        /// Return a listing of all used modules.
        /// </summary>
        /// <returns>an array of <c>IModule</c></returns>
        public IModule[] GetUsedModules ()
            => _factory.GetUsedModules ();

        /// <summary>
        /// Checks whether the module with the given id is in use
        /// </summary>
        /// <returns>true, if the module is in use, otherwise false</returns>
        public bool IsModuleInUse (string id)
            => _factory.IsModuleInUse (id);
        
        /// <summary>
        /// return the requested module
        /// </summary>
        /// <param name="id">the module id</param>
        /// <returns>an existing module or null</returns>
        public IModule GetActiveModule (string id) => _factory.GetActiveModule (id);

        /// <summary>
        /// Reenbedled a disabled module instance.
        /// </summary>
        /// <param name="moduleId">the specified moduleId</param>
        public void EnableModule(string moduleId)
        {
            // Re-enables a module previously disabled by id.
            _factory.EnableModule(moduleId);
        }

        /// <summary>
        /// Disable a module module instance.
        /// </summary>
        /// <param name="moduleId">the specified moduleId</param>
        public void DisableModule(string moduleId)
        {
            _factory.DisableModule(moduleId);
        }

        /// <summary>
        /// Validates if a module valid and active.
        /// </summary>
        /// <param name="id">the specified module id.</param>
        /// <returns>true, if the module is valid and active, otherwise false</returns>
        public bool IsModuleActive (string id) {
            // Goes through GetActiveModule and also tests IsActive, so both must hold.
            IModule module = _factory.GetActiveModule (id);

            return module != null && module.IsActive;
        }

        /// <summary>
        /// Returns the module version, active or not active.
        /// </summary>
        /// <param name="id">the module id.</param>
        /// <returns></returns>
        public double GetModuleVersion (string id)
	    {
	        // Looks up active and inactive modules alike.
	        IModule module = _factory.GetModule (id);
	        // An unknown id yields version 0.0 instead of an exception.
	        return (module == null) ? 0.0 : module.Info.Version;
	    }

	    /// <summary>
        /// Returns all lockable modules
        /// </summary>
        /// <returns>an array of lockable modules</returns>
        public ILockableModule[] GetLockableModules () =>
            _factory.GetLockableModules ();

        /// <summary>
        /// Get a lockable module by id
        /// </summary>
        /// <param name="id">the module id</param>
        /// <returns>a <c>ILockableModule</c>, otherwise null</returns>
        public ILockableModule GetLockableModule (string id) =>
            _factory.GetActiveModule (id) as ILockableModule;

        /// <summary>
        /// Disposed the <c>ModuleManager</c>
        /// </summary>
        public void Dispose () {
            // Releases the factory and its modules; the other managers are not disposed here.
            _factory.Dispose();

            if (Logger.IsInfoEnabled)
                Logger.Info ("Modulemanager has been disposed");
        }

        /// <summary>
        /// Creates the module dataset for all checks, must be done to ensure that all needed datacontainer are loaded
        /// </summary>
        /// <param name="checks">the checks for which the dataset should be created</param>
        /// <param name="template">the activation template</param>
        /// <returns>a <c>IModule[]</c></returns>
        public IModule[] CreateModuleDataset(Dictionary<Customer,Check> checks, ModuleActivationTemplate template)
        {
            // Without a template every active module is used, otherwise only the template's
            // modules.
            IModule[] modules = template == null ? _factory.GetActiveModules () : _templateManager.GetModulesForTemplate (template);

            // Modules without a DataController are skipped; the rest get every customer from the
            // checks.
            foreach (IModule module in modules.Where (m => m.DataController != null))
                module.DataController.Initialize (new List<Customer> (checks.Keys).ToArray ());

            if (Logger.IsDebugEnabled)
            {
                // Throws if a customer key maps to a null check, since Title is read directly.
                foreach (Customer customer in checks.Keys)
                    Logger.Debug ("Dataset created: " + checks[customer].Title);
            }

            // Returns the same module set that was initialized, for the caller to work on.
            return modules;
        }

        public ModuleGroup[] GetDisplayGroups (string id)
            => _structureManager.GetDisplayGroups (id);

        /// <summary>
        /// Without a template, display modules are drawn from all active modules.
        /// </summary>
        public IModule[] GetDisplayModulesForGroup (string id, ModuleGroup group)
            => _structureManager.GetDisplayModulesForGroup (id, group, _factory.GetActiveModules ());

        public ModuleStructureEntry[] GetStructureInfoForGroup (string id, ModuleGroup group)
            => _structureManager.GetStructureInfoForGroup (id, @group);

        public IModule[] GetDisplayModulesForGroup (string id, ModuleGroup group, ModuleActivationTemplate template)
            => _structureManager.GetDisplayModulesForGroup (id, group, _templateManager.GetModulesForTemplate (template));

        public IModule[] GetDisplayModulesForGroup (string id, ModuleGroup group, string activationString)
            => _structureManager.GetDisplayModulesForGroup (id, group, _templateManager.GetModulesForActivationString (activationString));

        public ModuleStructure[] GetAvailableDisplayStructures ()
            => _structureManager.GetAvailableDisplayStructures();

        /// <summary>
        /// Saves the given templates through the template manager.
        /// </summary>
        public void RefreshTemplates (ModuleActivationTemplate[] templates)
            => _templateManager.SaveTemplates(templates);

        /// <summary>
        /// Exposes summary entries straight from configuration; empty when none are configured.
        /// </summary>
        public SummaryStructureConfigutation[] SummaryStructureConfig
            => _config.StructureConfiguration.SummaryStructure ?? new SummaryStructureConfigutation[0]; // XmlSerializer leaves an absent <summary> list null
    }
}
