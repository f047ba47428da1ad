/*
 * Exposes the user-interface settings to the user configuration system under a fixed id, with a
 * localized title and a new UserInterfaceConfigurationControl for each editor request.
 * Configuration refreshes are ignored, and local configuration is never preferred.
 */
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.Configuration;

namespace EvmeVio.GUI.Controls
{
    public class UserInterfaceProperties : IUserConfigurable
    {
        public const string ID = "UserInterfaceProperties";

        public UserConfigurationControl CreateControl()
        {
            return new UserInterfaceConfigurationControl();
        }

        public void RefreshConfiguration(string config)
        {
            /* Nothing to do */
        }

        public string DisplayName
        {
            get { return Localization.Application.UserInterface_Title; }
        }

        public string Id
        {
            get { return ID; }
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }
    }
}
