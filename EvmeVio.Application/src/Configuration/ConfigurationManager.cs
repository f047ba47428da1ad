using System;
using System.Xml.Serialization;
using System.IO;
using log4net;

namespace EvmeVio.Application.Configuration
{
	/// <summary>
	/// Facade over the shared settings sections and the per-user override file; all reads and
	/// writes of user preferences go through the single UserConfiguration built in the constructor.
	/// </summary>
	public class ConfigurationManager : IConfigurationManager
	{
		private static readonly ILog logger = LogManager.GetLogger(typeof(ConfigurationManager));
		private readonly EvmeVioConfiguration _config;
		private readonly UserConfiguration _userConfig;
		private EvmeVioApplication _app;

		/// <summary> Initializes a new instance of the <see cref="ConfigurationManager"/> class.</summary>
		/// <param name="app">App.</param>
		public ConfigurationManager(EvmeVioApplication app)
		{
			_app = app;

			// The override file must be read before EvmeVioConfiguration is built, because every
			// getter there consults it; null means no overrides.
			var userSettings = LoadInternalConfiguration();
			_config = new EvmeVioConfiguration(userSettings);
			// Reading CommonConfig here already applies the user's destination overrides, so the
			// store is created with the effective location.
			_userConfig = new UserConfiguration(CommonConfig.UserConfigurationConfig);
		}

		/// <summary> Gets the database config.</summary>
		/// <value>The database config.</value>
		internal Database.DataLayerConfiguration DatabaseConfig
		{
			get
			{
				return _config.DatabaseConfig;
			}
		}

		/// <summary> Gets the module config.</summary>
		/// <value>The module config.</value>
		internal Modules.ModuleManagerConfiguration ModuleConfig
		{
			get
			{
				return _config.ModuleManagerConfiguration;
			}
		}

		/// <summary> Gets the dongle configuration.</summary>
		/// <value>The dongle config.</value>
		internal Dongle.DongleConfiguration DongleConfig
		{
			get
			{
				return _config.DongleConfig;
			}
		}

		/// <summary> Gets the common config.</summary>
		/// <value>The common config.</value>
		public CommonConfiguration CommonConfig
		{
			get
			{
				return _config.CommonConfiguration;
			}
		}

		/// <summary> Saves the user configuration.</summary>
		/// <param name="id">Unique identifier of the configuration</param>
		/// <param name="xml">Configuration that will be saved</param>
		public void SaveUserConfiguration(string id, string xml)
		{
			// Uses the configured destination, not the local folder.
			SaveUserConfiguration(id, xml, false);
		}

		/// <summary>Save user configuration to a local or normal location.</summary>
		/// <param name="id">Unique identifier of the configuration.</param>
		/// <param name="xml">Configuration that should be saved.</param>
		/// <param name="localConfig">If true use the local config folder else the normal config setting.</param>
		public void SaveUserConfiguration(string id, string xml, bool localConfig)
		{
			_userConfig.SaveConfiguration(id, xml, localConfig);
		}

		/// <summary> Loads the user configuration.</summary>
		/// <param name="id">Unique identifier of the configuration</param>
		/// <returns>the saved user configuration</returns>
		public string LoadUserConfiguration(string id)
		{
			// Reads from the configured destination; null when nothing was saved.
			return LoadUserConfiguration(id, false);
		}

		/// <summary> Loads local user configuration.</summary>
		/// <param name="id">Identifier.</param>
		/// <param name="localConfig">If true loads local else loads normal userconfig.</param>
		/// <returns>Saved configration else null</returns>
		public string LoadUserConfiguration(string id, bool localConfig)
		{
			return _userConfig.GetConfiguration(id, localConfig);
		}

		/// <summary>returns the specified user configurable elements</summary>
		/// <param name="category">Category for the configurable elements.</param>
		/// <returns>Array of the found configurable elements.</returns>
		public IUserConfigurable[] GetUserConfigurableElements(string category)
		{
			// Returns null, not an empty array, for a category that was never registered.
			return _userConfig.GetUserConfigurableElements(category);
		}

		/// <summary> Registers a new configurable element.</summary>
		/// <param name="category">Category of the element.</param>
		/// <param name="element">Element that should be registered.</param>
		public void RegisterConfigurableElement(string category, IUserConfigurable element)
		{
			// Null arguments and duplicate ids are ignored by the store, so registering twice is
			// harmless.
			_userConfig.RegisterConfigurableElement(category, element);
		}

		/// <summary> Loads the user configuration.</summary>
		private InternalUserConfiguration LoadInternalConfiguration()
		{
			// Any read or parse failure is logged and treated as no overrides, so a broken file
			// never stops start-up.
			try
			{
				// The placeholder is expanded by ProcessPath before the existence check.
				var userSettingsPath = ApplicationHelperTools.ProcessPath(Path.Combine("$COMMON_USER_CONFIG_PATH", "userSettings.config"));

				if (!File.Exists(userSettingsPath))
				{
					return null;
				}

				using (FileStream settingsStream = new FileStream(userSettingsPath, FileMode.Open, FileAccess.Read))
				{
					return InternalUserConfiguration.FromXml(settingsStream);
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex);
			}
			return null;
		}
	}
}
