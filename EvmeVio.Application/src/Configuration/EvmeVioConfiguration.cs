/*
 * Resolves the application's settings by reading named sections from the application config file
 * on first use and layering values from the optional user settings file over them. The common,
 * database and module sections are cached after their first read. The common and database getters
 * reapply the overrides on every call, writing into the cached objects themselves. The dongle and
 * user configuration getters return the override object when one exists. Otherwise they read from
 * the cached common section, which only the CommonConfiguration getter fills, so that getter must
 * run first.
 */
using System.Configuration;

namespace EvmeVio.Application.Configuration
{
	internal class EvmeVioConfiguration
	{
		/// <summary>
		/// Null when no user settings file was found or loading it failed; every override check
		/// tests for this.
		/// </summary>
		private readonly InternalUserConfiguration _userSettings;
		private CommonConfiguration _commonConfig;
		private Database.DataLayerConfiguration _databaseConfig;
		private Modules.ModuleManagerConfiguration _moduleConfig;

		/// <summary> Initializes a new instance of the <see cref="EvmeVioConfiguration"/> class. </summary>
		/// <param name="userSettings">User settings.</param>
		internal EvmeVioConfiguration(InternalUserConfiguration userSettings)
		{
			_userSettings = userSettings;
		}

		/// <summary> Gets the dongle config.</summary>
		/// <value>The dongle config.</value>
		internal Dongle.DongleConfiguration DongleConfig
		{
			get
			{
				if (_userSettings != null && _userSettings.Dongle != null)
				{
					return _userSettings.Dongle;
				}

				return _commonConfig.DongleConfig;
			}
		}

		/// <summary> Gets the user configuration config.</summary>
		/// <value>The user configuration config.</value>
		internal UserConfigurationConfig UserConfigurationConfig
		{
			get
			{
				if (_userSettings != null && _userSettings.UserConfiguration != null)
				{
					return _userSettings.UserConfiguration;
				}

				return _commonConfig.UserConfigurationConfig;
			}
		}

		/// <summary>Gets the database config.</summary>
		/// <value>The database config.</value>
		internal Database.DataLayerConfiguration DatabaseConfig
		{
			get
			{
				if (_databaseConfig == null)
				{
					_databaseConfig = System.Configuration.ConfigurationManager.GetSection("database") as Database.DataLayerConfiguration;
				}

				if (_userSettings != null && _userSettings.Datalayer != null)
				{
					// Only the connector part of the cached section is replaced with the user's
					// datalayerSettings; the rest stays as read from the section.
					_databaseConfig.DataConnector = _userSettings.Datalayer;
				}

				return _databaseConfig;
			}
		}

		/// <summary>Gets the common config.</summary>
		/// <value>The common config.</value>
		internal CommonConfiguration CommonConfiguration
		{
			get
			{
				if (_commonConfig == null)
				{
					_commonConfig = System.Configuration.ConfigurationManager.GetSection("common") as CommonConfiguration;
				}

				if (_userSettings != null && _userSettings.Printing != null)
				{
					_commonConfig.PrintingConfig.DesitnationPath = _userSettings.Printing.DesitnationPath;
					_commonConfig.PrintingConfig.Destination = _userSettings.Printing.Destination;
					_commonConfig.PrintingConfig.ImageQuality = _userSettings.Printing.ImageQuality;
				}

				if (_userSettings != null && _userSettings.UserConfiguration != null)
				{
					_commonConfig.UserConfigurationConfig.Destination = _userSettings.UserConfiguration.Destination;
					_commonConfig.UserConfigurationConfig.DesitnationPath = _userSettings.UserConfiguration.DesitnationPath;
				}

				// A loaded file always supplies GlobalRole, even without a globalRole attribute,
				// in which case the enum's default value is applied.
				if (_userSettings != null)
				{
					_commonConfig.GlobalRole = _userSettings.GlobalRole;
				}

				return _commonConfig;
			}
		}

		/// <summary>Gets the module config.</summary>
		/// <value>The module config.</value>
		internal Modules.ModuleManagerConfiguration ModuleManagerConfiguration
		{
			get
			{
				if (_moduleConfig == null)
				{
					_moduleConfig = System.Configuration.ConfigurationManager.GetSection("modules") as Modules.ModuleManagerConfiguration;
				}
				return _moduleConfig;
			}
		}

	}
}
