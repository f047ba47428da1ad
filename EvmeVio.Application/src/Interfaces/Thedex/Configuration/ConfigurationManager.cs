/*
 * Supplies the Thedex data import settings page: the GUI control type is looked up by name at
 * construction and instantiated on request, with a localized display name and a fixed id.
 */
using System;
using EvmeVio.Application.Configuration;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.Thedex.Configuration
{
    public class ConfigurationManager : IUserConfigurable
    {
        readonly Type _guiType;

        public ConfigurationManager()
        {
            // Type.GetType returns null if the type cannot be found, and CreateControl then
            // returns null.
            _guiType = System.Type.GetType("EvmeVio.GUI.Controls.Configuration.ThedexInterfaceConfigControl,EvmeVio.GUI.Controls");
        }

        public UserConfigurationControl CreateControl()
        {
            if (_guiType != null)
                return (UserConfigurationControl) _guiType.TryCreateInstance();
            return null;
        }

        public void RefreshConfiguration(string config)
        {
        }

        public string DisplayName => Localization.Tools.GetLocalizedSystemString("Thedex Datenimport", "DisplayName_");

        public string Id => "ThedexImport";

        public bool PrefereLocalConfig => true;
    }
}
