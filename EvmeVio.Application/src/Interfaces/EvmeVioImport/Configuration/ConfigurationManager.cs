/*
 * Exposes the import settings to the configuration system under the same id that EvmeVioInterface
 * uses to load them. The settings editor comes from a GUI assembly that is found by name at
 * runtime, so this project needs no compile-time reference to it.
 */
using System;
using EvmeVio.Application.Configuration;

namespace EvmeVio.Application.Interfaces.EvmeVioImport.Configuration
{
	public class ConfigurationManager : IUserConfigurable
	{
        private readonly Type _guiType;

		public ConfigurationManager()
		{
            _guiType = Type.GetType("EvmeVio.GUI.Controls.Configuration.EvmeVioImportInterfaceConfigControl,EvmeVio.GUI.Controls");
		}

        public UserConfigurationControl CreateControl()
		{
            // Type.GetType returns null when the GUI assembly or type cannot be found, and the
            // method then returns null instead of a control.
            if (_guiType != null)
            {
                return (UserConfigurationControl)_guiType.TryCreateInstance();
            }
			return null;
		}

		public void RefreshConfiguration(string config)
		{            
		}

		public string DisplayName
		{
            get { return EvmeVio.Localization.Tools.GetLocalizedSystemString("evmevio Datenimport","DisplayName_" );}
		}

		public string Id
		{
            get { return EvmeVioInterface.ID; }
		}

        public bool PrefereLocalConfig
        {
            get { return false; }
        }
	}
}
