/*
 * Exposes calendar resource settings as a user-configurable item: a localized display name, a
 * fixed id, a new editing control on each call, and a refresh step that has the calendar manager
 * reload its configuration.
 */
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    public class ResourcesConfiguration : IUserConfigurable
    {

        #region IUserConfigurable Members

        public string DisplayName
        {
            get { return EvmeVio.Localization.Application.UserConfig_ResourcesDisplayName; }
        }

        public string Id
        {
            get { return "Resources"; }
        }

        public UserConfigurationControl CreateControl()
        {
            return new ResourcesConfigurationControl();
        }

        public void RefreshConfiguration(string config)
        {
            // Reloading goes through the application-wide singleton's calendar manager.
            EvmeVioApplication.Instance.CalendarManager.LoadConfiguration();            
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }

        #endregion
    }
}
