using System.Windows.Forms;

namespace EvmeVio.Application.Configuration
{
    /// <summary>
    /// A component that shows its own settings page in the configuration dialog.
    /// </summary>
    public interface IUserConfigurable
    {
        /// <summary>
        /// Gets the name that is  displayed in the config dialog
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Gets the unique Id.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Creates the control for configuration
        /// </summary>
        UserConfigurationControl CreateControl();

        /// <summary>
        /// Refreshes the configuration.
        /// </summary>
        /// <param name="config">The configuration.</param>
        void RefreshConfiguration(string config);

        /// <summary>
        /// Indicates if the UserConfigurable wants to save his config as a local file (config will always be loaded locally)
        /// </summary>
        bool PrefereLocalConfig { get; }
    }
}
