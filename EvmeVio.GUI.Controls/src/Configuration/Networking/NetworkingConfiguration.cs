/*
 * Registers the networking settings page under the id "Networking" with a localized title and
 * builds a new NetworkingConfigControl on request. On refresh it resets the application layer's
 * shared NetworkingConfiguration instance and passes the instance read afterwards to the customer
 * image cache. That application class has the same name as this one, so it is always written fully
 * qualified.
 */
using System.ComponentModel;

using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.Configuration.Networking;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;

#pragma warning disable 1591
namespace EvmeVio.GUI.Controls.Configuration.Networking
{
    public class NetworkingConfiguration : IUserConfigurable
    {
        #region IUserConfigurable Members

        public string DisplayName
        {
            get { return Localization.Application.UserConfig_NetworkingHeadline; }
        }

        public string Id
        {
            get { return "Networking"; }
        }

        public UserConfigurationControl CreateControl()
        {
            return new NetworkingConfigControl();
        }

        public void RefreshConfiguration(string config)
        {
            //Remove last instance of the networking configuration
            EvmeVio.Application.Configuration.NetworkingConfiguration.Instance = null;
            // Instance is cleared first, so the value read here is whatever its getter gives after
            // the reset, not the previously held instance.
            EvmeVio.Application.CustomerRelationManagement.CustomerImageCache.Instance.RefreshConfiguration(EvmeVio.Application.Configuration.NetworkingConfiguration.Instance);

        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }

        #endregion IUserConfigurable Members
    }
}
#pragma warning restore 1591
