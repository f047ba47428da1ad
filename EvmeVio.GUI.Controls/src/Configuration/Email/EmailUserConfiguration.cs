/*
 * Registers the e-mail settings page with the user configuration system by giving a localized
 * title, the fixed id "EmailProperties" and a factory that builds a new
 * EmailUserConfigurationControl on each call. It does nothing when a configuration is refreshed.
 */
using System.ComponentModel;

using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.Configuration.Email;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;

#pragma warning disable 1591
namespace EvmeVio.GUI.Controls.Configuration.Email
{
    public class EmailUserConfiguration : IUserConfigurable
    {
        #region IUserConfigurable Members

        public string DisplayName
        {
            get { return Localization.Application.UserConfig_EmailHeadline; }
        }

        public string Id
        {
            get { return "EmailProperties"; }
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }

        public UserConfigurationControl CreateControl()
        {
            return new EmailUserConfigurationControl();
        }

        public void RefreshConfiguration(string config)
        {
        }

        #endregion IUserConfigurable Members
    }
}
#pragma warning restore 1591
