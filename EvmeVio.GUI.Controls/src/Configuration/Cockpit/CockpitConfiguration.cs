/*
 * Registers the cockpit settings as a user-configurable entry with the fixed id and display name
 * "Cockpit". CreateControl returns a new CockpitConfigControl on each call, RefreshConfiguration
 * does nothing, and PrefereLocalConfig is true.
 */
using EvmeVio.Application.Configuration;

namespace EvmeVio.GUI.Controls.Configuration.Cockpit
{
    public class CockpitConfiguration : IUserConfigurable
    {
        #region IUserConfigurable Members

        public string DisplayName
        {
          get { return "Cockpit"; }
        }

        public string Id
        {
          get { return "Cockpit"; }
        }

        public UserConfigurationControl CreateControl()
        {
          return new CockpitConfigControl();
        }

        public void RefreshConfiguration(string config)
        {
          // Noting to do
        }

        public bool PrefereLocalConfig
        {
            get
            {
                return true;
            }
        }

        #endregion
    }
}
