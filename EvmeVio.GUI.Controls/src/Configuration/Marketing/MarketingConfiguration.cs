/*
 * Registers the marketing settings with the fixed id and display name "Marketing". Each
 * CreateControl call returns a new MarketingConfigurationControl and RefreshConfiguration does
 * nothing. Unlike the cockpit entry, PrefereLocalConfig reports false.
 */
using EvmeVio.Application.Configuration;

namespace EvmeVio.GUI.Controls.Configuration.Marketing
{
    public class MarketingConfiguration : IUserConfigurable
    {
        #region IUserConfigurable Members

        public string DisplayName
        {
            get { return "Marketing"; }
        }

        public string Id
        {
            get { return "Marketing"; }
        }

        public UserConfigurationControl CreateControl()
        {
            return new MarketingConfigurationControl();
        }

        public void RefreshConfiguration(string config)
        {
            // Noting to do
        }

        public bool PrefereLocalConfig
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
}
