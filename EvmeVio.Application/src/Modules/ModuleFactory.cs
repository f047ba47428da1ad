using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.Database;
using EvmeVio.Application.Globalization;
using log4net;

namespace EvmeVio.Application.Modules
{
	/// <summary>
	/// Factory for Modules.
	/// </summary>
	internal class ModuleFactory : IDisposable
	{
		private EvmeVioApplication _application;
		private ModuleFactoryConfiguration _config;
		private XmlSerializer _serializer = null;
		/// <summary>
		/// Active modules are a subset of the loaded modules; both are null until LoadModules and
		/// after UnloadModules.
		/// </summary>
		private Dictionary<String, IModule> _activeModules = null;
		private Dictionary<String, IModule> _loadedModules = null;

		private static readonly ILog Logger = LogManager.GetLogger(typeof(ModuleFactory));

		/// <summary>
		/// Creates a new factory instance.
		/// </summary>
		/// <param name="app">Application instance.</param>
		/// <param name="config">Configuration.</param>
		internal ModuleFactory(EvmeVioApplication app, ModuleFactoryConfiguration config)
		{
			_application = app;
			_config = config;
			_serializer = new XmlSerializer(typeof(ModuleDescriptionFile));
		}

		public void Dispose()
		{
			UnloadModules();
		}

		/// <summary>
		/// Disposes all loaded modules.
		/// </summary>
		internal void UnloadModules()
		{
			// Modules are disposed before the dictionaries are dropped, so each loaded module is
			// disposed once.
			if (_loadedModules != null)
			{
				foreach (String id in _loadedModules.Keys)
				{
					_loadedModules[id].Dispose();
				}
			}
			_activeModules?.Clear();
			_activeModules = null;
			_loadedModules?.Clear();
			_loadedModules = null;
			if (Logger.IsInfoEnabled)
			{
				Logger.Info("Modules have been unloaded");
			}
		}

        /// <summary>
        /// Enables a Module
        /// </summary>
        /// <param name="moduleId">Id of the module to enable.</param>
        public void EnableModule(string moduleId)
        {
            // Only a loaded module can be enabled; calling this twice adds it once.
            if (!_activeModules.ContainsKey(moduleId) && _loadedModules.ContainsKey(moduleId))
            {
                _activeModules.Add(moduleId, _loadedModules[moduleId]);
            }
        }

        /// <summary>
        /// Disables a Module
        /// </summary>
        /// <param name="moduleId">Id of the module to disable.</param>
        public void DisableModule(string moduleId)
        {
            if (_activeModules.ContainsKey(moduleId))
            {
                _activeModules.Remove(moduleId);
            }
        }

        private void DoLoadModules()
        {
        }

		/// <summary>
		/// Initializes the modules.
		/// </summary>
		/// <param name="callback">Callback for progress information.</param>
		internal void LoadModules(IInitCallback callback)
		{
			_loadedModules = new Dictionary<String, IModule>();
			_activeModules = new Dictionary<String, IModule>();

			int moduleCount = 0;
			int loadedCount = 0;
			String[] fileNames = GetModuleFiles();

			using (DatabaseSession session = new DatabaseSession())
			{
				if (fileNames != null)
				{
					int count = fileNames.Length;
					// File loading takes 30 percent of the progress bar, split evenly: e.g. 3
					// files add 10 percent each. With no files the share is never used, since the
					// loop does not run.
					double percentPerModule = 30.0 / (double)count;
					try
					{
						foreach (String file in fileNames)
						{
							bool loaded = false;
							new Action(() => { loaded = LoadSingleModule(file, moduleCount + 1, count, callback); }).Invoke();
							if (loaded)
							{
								loadedCount++;
							}
							moduleCount++;
							callback.SetProgress(callback.CurrentProgress + percentPerModule);
						}
					}
					catch (Exception ex)
					{
						Logger.Error(ex);
						// Any failing file aborts the whole start, because LoadSingleModule
						// rethrows as ModuleManagerException.
						throw ex;
					}
				}
				// Modules defined in the user configuration are loaded after the module files;
				// unlike those, a failing user module is only logged and skipped.
				var userDefinedConfig = UserDefinedModulesConfiguration.FromXml(_application.Configuration.LoadUserConfiguration(UserDefinedModulesConfiguration.UserDefinedModuleId));
				if (userDefinedConfig?.ModuleFiles != null)
				{
					foreach (var module in userDefinedConfig.ModuleFiles)
					{
						try
						{
							CreateModuleInstanceAndConfigure(module);
						}
						catch (Exception e)
						{
							Logger.Error(e);
						}
					}
				}

				// Register Modules for ModuleBroker:
				foreach (IModule module in _loadedModules.Values)
				{
					// Registration runs after all modules are loaded, so user-defined modules are
					// registered too.
					module.RegisterToWatchers(ModuleBroker.Instance);
				}

				if (Logger.IsInfoEnabled)
				{
					Logger.Info(loadedCount.ToString() + " / " + moduleCount.ToString() + " modules have been loaded");
				}
			}
		}

		/// <summary>
		/// Holt die Namen aller in Frage kommenden Module.
		/// </summary>
		/// <returns>String-Array mit Filenamen.</returns>
		private String[] GetModuleFiles()
		{
			String path = ApplicationHelperTools.ProcessPath(_config.ModulePath);

			if (!Directory.Exists(path))
            {
				throw new ModuleManagerException(300301, path);
			}

			// Only files matching the configured filter in the module directory are treated as
			// module descriptions.
			return Directory.GetFiles(path, _config.Filter);
		}

		private XmlReader CreateModuleFileReader(FileStream fs)
		{
			XmlReaderSettings settings = new XmlReaderSettings();

			// Every description file is checked against the Module.xsd schema embedded in the
			// assembly; schema errors are reported through the handler below instead of being
			// thrown.
			using (Stream s = Assembly.GetAssembly(typeof(ModuleManager))
									.GetManifestResourceStream(typeof(ModuleManager), "Module.xsd"))
			{
				settings.Schemas.Add(null, new XmlTextReader(s));
				settings.ValidationType = ValidationType.Schema;
				settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(settings_ValidationEventHandler);
			}

			return XmlReader.Create(new StreamReader(fs), settings);
		}

		private static void settings_ValidationEventHandler(object sender, ValidationEventArgs e)
		{
			if (Logger.IsWarnEnabled)
			{
				Logger.Warn("Could not Parse ModuleFile File: " + e.Message);
			}
            Logger.Error(e.Exception);
            // Schema errors only produce a warning; deserialization of the file continues.
            EvmeVioApplication.Warn(300301, "modulemanager", e.Message);
		}

		/// <summary>
		/// Loads a Single Module.
		/// </summary>
		/// <param name="filename">Path to Dll.</param>
		/// <param name="nr">Number of loaded module.</param>
		/// <param name="count">Number of modules to load.</param>
		/// <param name="callback">Callback for progress information.</param>
		/// <returns><b>true</b>, if module has been loaded successfully.</returns>
		private bool LoadSingleModule(String filename, int nr, int count, IInitCallback callback)
		{
			try
			{
                callback.SetText(GlobalizationManager.Instance.GetString(typeof(ModuleFactory),
										  "initLoadModule", nr, count));
				ModuleDescriptionFile desc = null;
				using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
				{
					XmlReader reader = CreateModuleFileReader(fs);
					desc = _serializer.Deserialize(reader) as ModuleDescriptionFile;
				}

                // desc is null if the file does not deserialize to a ModuleDescriptionFile, and
                // the resulting exception is rethrown like any other load error.
                callback.SetText(GlobalizationManager.Instance.GetString(typeof(ModuleFactory), "initLoadModuleName", nr, count, desc.Info.DisplayName));

                CreateModuleInstanceAndConfigure(desc);
			}
			catch (Exception ex)
			{
                if (Logger.IsWarnEnabled)
                {
                    Logger.Warn("Cannot load Module " + filename);
                    Logger.Error(ex.ToString());
                }
                throw new ModuleManagerException(300302, ex, filename, ex.Message);		
			}
			// Returns true also when CreateModuleInstanceAndConfigure skipped the module without
			// throwing.
			return true;
		}

		private void CreateModuleInstanceAndConfigure(ModuleDescriptionFile file)
		{
			// Get the module type
            Type moduleType = Type.GetType(file.Factory.Type);
			if (moduleType == null)
			{
				throw new ArgumentNullException("ModuleType", "ModuleType not found: " + file.Factory.Type);
			}

			// Create a new instance
            IModule module = (IModule)moduleType.Assembly.CreateInstance(moduleType.FullName, false);

			if (module == null)
			{
                if (Logger.IsWarnEnabled)
                {
                    Logger.Warn("Could not instanciate module: " + moduleType.FullName);
                }
                return;
			}
			else
			{
				// Initialize module instance
				if (!module.Initialize(file.Id, file.Info,
									   file.Configuration, file.Factory.DataTypes))
				{
                    if (Logger.IsWarnEnabled)
                    {
                        Logger.Warn("Initialize of module " + module.ID + " has failed");
                    }
                    return;
				}
			}

			// add module configuration to configuration
			IUserConfigurable uc = module.Controller.GetUserConfigurationElement();
			if (uc != null)
			{
				_application.Configuration.RegisterConfigurableElement(
					EvmeVioApplication.Instance.Configuration.CommonConfig.ModuleConfigurationCategory, uc);
			}

			try
			{
				// check for generic report statistics
				if (module is IUserDefinedModule)
				{
					UserModuleContentConfiguration config = ((IUserDefinedModule)module).Configuration;

					List<ModuleDescriptionStatisticsConfig> statsList = new List<ModuleDescriptionStatisticsConfig>();
                    // The statistics declared in the file are kept, and a generated provider is
                    // appended to them.
                    statsList.AddRange(file.StatisticsProvider ?? new ModuleDescriptionStatisticsConfig[0]);

					// Add Generic Report Statistic if any configuration present!
					if (config != null)
					{						
						ModuleDescriptionStatisticsConfig stats = new ModuleDescriptionStatisticsConfig();
                        
                        stats.DisplayName = config.UIConfiguration.Name;
						stats.Description = config.UIConfiguration.Description;
						stats.Id = "UserDefinedModules_" + module.ID;
						stats.IsProgressProvider = true;
						stats.ShowDetails = true;
						// The generated axis spans the configured min and max value, with both
						// casts truncating fractions: e.g. 0.0 to 100.0 gives 10 divisions of 10
						// units.
						stats.Axes = new Axis[]{
							new Axis()
							{
								Parameter = ".",
								From = (int)config.UIConfiguration.MinValue,
								To = (int)config.UIConfiguration.MaxValue,
								Divisions = 10,
								UnitSteps=10
							}
						};
						stats.Type = "EvmeVio.Modules.OptionalModules.SimpleTest.ModuleData, EvmeVio.Modules.OptionalModules";

                        statsList.Add(stats);
						file.StatisticsProvider = statsList.ToArray();
					}
				}

				// Providers are registered only for report provider modules with at least one
				// statistic.
				if ((module is IReportProviderModule) && (file.StatisticsProvider != null) && (file.StatisticsProvider.Length != 0))
				{
					module.Statistics = file.StatisticsProvider;
					foreach (ModuleDescriptionStatisticsConfig stats in file.StatisticsProvider)
					{
						IReportParameterStyle style = CreateReportStyle(stats.Style);
						Type data = Type.GetType(stats.Type);
                        if (data == null)
                        {
							if (Logger.IsWarnEnabled)
							{
								Logger.Warn("Type " + stats.Type + " is not valid. Skipping statistic provider " + stats.DisplayName);
							}
							continue;
                        }

						// A provider is skipped with a warning unless its type derives from
						// AbstractReportModuleData.
						if (!data.IsSubclassOf(typeof(AbstractReportModuleData)))
						{
							if (Logger.IsWarnEnabled)
							{
								Logger.Warn("DataType is not type of AbstractReportModuleData. Skipping statistic provider " + stats.DisplayName);
							}
							continue;
						}

						AbstractReportModuleData reportCreateModule = (AbstractReportModuleData)data.TryCreateInstance();
						IScale scale = reportCreateModule.CreateReportScale();

						ModuleReportProvider provider = new ModuleReportProvider(module, data, stats.Id, stats.DisplayName, stats.Description, style, stats.Unit, scale);
                        provider.ShowDetails = stats.ShowDetails;
						provider.IsProgressProvider = stats.IsProgressProvider;

						if (stats.Axes.Length > 0)
						{
							// InitializeAxisData
							provider.InitializeAxisData(stats.Axes);
						}

						_application.Statistics.AddReportProvider(stats.Id, provider);
					}
				}
			}
			catch (Exception ex)
			{
				// A failure while registering statistics is only logged; the module is still added
				// below.
				Logger.Error(ex);
			}

			// Add module to collection
			_loadedModules.Add(module.ID, module);

			if (Logger.IsInfoEnabled)
			{
				Logger.Info("Module \"" + file.Id + "\" has been loaded successfully.");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.Debug("Active: " + module.IsActive);
				Logger.Debug("Version: " + module.Info.Version.ToString());
				Logger.Debug("Author: " + module.Info.Author);
				Logger.Debug("Description: " + module.Info.Description);
			}
		}

		private IReportParameterStyle CreateReportStyle(ModuleDescriptionStatisticStyleConfig moduleDescriptionStatisticStyleConfig)
		{
			return EvmeVio.Application.Statistics.ReportStyles.Default;
		}

		/// <summary>
		/// Resets all Modules.
		/// </summary>
		/// <remarks>
		///		- init
		///		- resets module modules
		///		- activates them
		///		- checks their dependencies
		///	</remarks>
		internal void ResetModules()
		{
			// Every loaded module is reset first, then activation and dependency checks rebuild
			// the active set.
			foreach (String id in _loadedModules.Keys)
			{
				InitModule(_loadedModules[id]);
			}
			ActivateModules();
			if (Logger.IsInfoEnabled)
			{
				Logger.Info("Modules have been resetted");
			}
		}

		/// <summary>
		/// Initializes the dependencies of module and resets it.
		/// </summary>
		/// <param name="module">Module to initialize.</param>
		private void InitModule(IModule module)
		{
			module.Controller.Reset();
		}

		/// <summary>
		/// Retrieves a list of all active modules.
		/// </summary>
		/// <returns>Array with all active modules.</returns>
		internal IModule[] GetActiveModules()
		{
			return new List<IModule>(_activeModules.Values).ToArray();
		}

        public bool IsModuleInUse(string Id) => _activeModules.ContainsKey(Id) && _activeModules[Id].InUse;

		/// <summary>
		/// Retrieves a list of all active modules which are in use.
		/// </summary>
		/// <returns>Array with all used modules.</returns>
		internal IModule[] GetUsedModules()
		{
			List<IModule> list = new List<IModule>();
			foreach (IModule module in _activeModules.Values)
			{
				if (module.InUse)
				{
					list.Add(module);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Retrieves the list of all loaded modules.
		/// </summary>
		/// <returns>Array with all loaded modules.</returns>
		internal IModule[] GetInstalledModules()
		{
			return new List<IModule>(_loadedModules.Values).ToArray();
		}

		/// <summary>
		/// Retrieves an array of all modules which implement ILockableModule interface.
		/// </summary>
		/// <returns>Array with all available lockable modules</returns>
		internal ILockableModule[] GetLockableModules()
		{
			List<ILockableModule> l_modules = new List<ILockableModule>();
			foreach (String id in _activeModules.Keys)
			{
				ILockableModule module = _activeModules[id] as ILockableModule;
				if (module != null)
				{
					l_modules.Add(module);
				}
			}
			return l_modules.ToArray();
		}

        /// <summary>
        /// Retrieves an array of all modules which implement IConfigurationModule interface.
        /// </summary>
        /// <returns>Array with all available configurable modules</returns>
        internal IConfigurableModule[] GetConfigurableModules()
		{
			List<IConfigurableModule> l_modules = new List<IConfigurableModule>();
			foreach (String id in _activeModules.Keys)
			{
				IConfigurableModule c_module = _activeModules[id] as IConfigurableModule;
				if (c_module != null)
				{
					l_modules.Add(c_module);
				}
			}
			return l_modules.ToArray();
		}

		/// <summary>
		/// Gets a module by its identifier.
		/// </summary>
		/// <param name="id">Identifier of module to get.</param>
		/// <returns>Instance oft the specified module.</returns>
		internal IModule GetModule(String id)
		{
			if (_loadedModules.ContainsKey(id))
			{
				return _loadedModules[id];
			}
			return null;
		}

		/// <summary>
		/// Gets a module by its identifier.
		/// </summary>
		/// <param name="id">Identifier of module to get.</param>
		/// <returns>Instance oft the specified module. <b>null</b>, if module is not loaded.</returns>
		internal IModule GetActiveModule(String id)
		{
			if (_activeModules.ContainsKey(id))
			{
				return _activeModules[id];
			}
			return null;
		}

        /// <summary>
		/// Checks the dependencies of all loaded modules.
		/// </summary>
		private void CheckModuleDependencies()
		{
			foreach (String id in _loadedModules.Keys)
			{
				CheckDependencies(id);
			}
		}

		private bool CheckSingleDep(String id, ModuleDependency dep, IModule module)
		{
			// A dependency holds only if the target is loaded, at least the required version, and
			// active.
			bool r_val = true; /// Hold the return value.

			if (_loadedModules.ContainsKey(dep.ID))
			{
				IModule m2 = _loadedModules[dep.ID];

				if (m2.Info.Version >= dep.Version)
				{
					if (m2.IsActive)
					{
						if (m2.DependenciesFrom != null)
						{
							// Records the reverse link so KillDependentModules can deactivate this
							// module if the target goes inactive.
							m2.DependenciesFrom.Add(new ModuleDependency(module.ID, module.Info.Version));
						}
					}
					else
					{
						r_val = false;

						if (Logger.IsWarnEnabled)
						{
							Logger.Warn("DependencyCheck for " + id + " - Modul " + m2.ID + " => set to active by module depencency rule!");
						}
					}
				}
				else
				{
					r_val = false;

					if (Logger.IsWarnEnabled)
					{
						Logger.Warn("DependencyCheck for " + id + " - Modul " + m2.ID + " has invalid Version");
					}
				}
			}
			else
			{
				r_val = false; /// Missing module dependency kill right target module.

				if (Logger.IsWarnEnabled)
                {
                    Logger.Warn("DependencyCheck for " + id + " - Modul " + dep.ID + " is not available");
                }
			}

			return r_val;
		}

		private void CheckDependencies(String id)
		{
			if (Logger.IsDebugEnabled)
			{
                Logger.Debug("Check dependency for module " + id);
            }

			IModule m1 = _loadedModules[id];

			// Inactive modules are not checked, so they never deactivate their dependents from
			// here.
			if (m1.IsActive)
			{
				bool r_val = true; /// Represents the result of dependency check and is a boolean combination of all @r_val parts.

				if (m1.DependenciesTo != null)
				{
					foreach (ModuleDependency dep in m1.DependenciesTo)
					{
						if (dep is CombinedModuleDependency)
						{
							CombinedModuleDependency conDep = dep as CombinedModuleDependency;

							if (conDep.CombineType == CombinedModuleDependency.CombineTypes.OR)
							{
								bool orVal = false;
								foreach (ModuleDependency sdep in conDep.ModuleDependencies)
								{
									orVal |= CheckSingleDep(id, sdep, m1);
								}
								r_val &= orVal;
							}
							else if (conDep.CombineType == CombinedModuleDependency.CombineTypes.AND)
							{
								foreach (ModuleDependency sdep in conDep.ModuleDependencies)
								{
									r_val &= CheckSingleDep(id, sdep, m1);
								}
							}
						}
						else
						{
							// A plain dependency is combined with the running result, so any
							// failing dependency decides; an OR group is evaluated on its own and
							// then combined with the running result.
							r_val &= CheckSingleDep(id, dep, m1);
						}
					}
				}

				if (!r_val)
				{
					// The module is removed from the active set and every module that recorded a
					// dependency on it is deactivated as well.
					m1.IsActive = false;
					if (_activeModules.ContainsKey(m1.ID))
					{
						_activeModules.Remove(m1.ID);
					}
					KillDependentModules(m1);
				}
			}
			else
			{
				if (Logger.IsDebugEnabled)
				{
                    Logger.Debug("Module " + id + " not active, skipping check!");
                }
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.Debug("Module " + id + " is active: " + m1.IsActive);
			}
		}

		/// <summary>
		/// Sets a module inactive.
		/// </summary>
		/// <param name="module">Module, which should be set inactive.</param>
		/// <remarks>
		///		This method iterates recursive from the specified module over all dependencies <b>from</b> to other modules and
		///		set them also inactive.
		/// </remarks>
		private void KillDependentModules(IModule module)
		{
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Module " + module.ID + " set inactive!");
            }
            if (module.DependenciesFrom == null)
            {
                return;
            }
            foreach (ModuleDependency dep in module.DependenciesFrom)
			{
				IModule m2 = _loadedModules[dep.ID];
				// Only active modules are followed, which stops the recursion at modules already
				// set inactive.
				if (m2.IsActive)
				{
					m2.IsActive = false;
					if (_activeModules.ContainsKey(m2.ID))
					{
						_activeModules.Remove(m2.ID);
					}
					KillDependentModules(m2);
				}
			}
		}

		/// <summary>
		/// Enables the available modules based on license.
		/// </summary>
		/// <remarks>
		///		Method checks also the dependencies of the modules.
		/// </remarks>
		private void ActivateModules()
		{
			if (_activeModules == null)
			{
				_activeModules = new Dictionary<String, IModule>();
			}
			else
			{
				_activeModules.Clear();
			}

			foreach (String id in _loadedModules.Keys)
			{
				IModule module = _loadedModules[id];
				if (CheckActivationCode(module))
				{
					module.IsActive = true;
					_activeModules.Add(module.ID, module);
				}
				else
				{
					module.IsActive = false;
				}
			}

			CheckModuleDependencies();
		}

		private bool CheckActivationCode(IModule module)
		{
			try
			{
				// This licence type activates every module without checking codes.
				if (_application.UserManager.GetCurrentLicense().LicenseType == "evmevio Demoversion")
				{
					return true;
				}
				Int64 moduleCode = module.ActivationCode;
				Int64 licenseCode = _application.UserManager.GetCurrentLicense().LicenseCode;

				// A module is activated only if its code contains every bit of the licence code:
				// e.g. licence 0b0101 with module 0b0111 passes, module 0b0011 does not.
				return ((moduleCode & licenseCode) == licenseCode);
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
			}
			// Any error while reading the licence leaves the module inactive.
			return false;
		}
	}
}
