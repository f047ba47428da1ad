/*
 * Lets the user edit the networking and customer-search settings. SetConfiguration turns an XML
 * string into a NetworkingConfiguration held in _currentConfig, ConfigurationChanged puts its
 * values onto the designer-built controls, and GetConfiguration writes it back out as XML. The
 * constructor must call InitializeComponent before Init, because Init replaces the designer's
 * fixed German texts with localized ones on controls that exist only after that call.
 * GetConfiguration needs a prior SetConfiguration, since _currentConfig starts out null.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style;
using Localization = EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Configuration.Networking
{
    public partial class NetworkingConfigControl : UserConfigurationControl
    {
        #region Private Fields
        /// <summary>
        /// The configuration shown in the page. SetConfiguration replaces it on each call.
        /// </summary>
        private EvmeVio.Application.Configuration.NetworkingConfiguration _currentConfig;
        #endregion Private Fields

        #region Constructors

        public NetworkingConfigControl()
        {
            InitializeComponent();
            Init();
        }

        #endregion Constructors

        #region Private Methods

        private void Init()
        {
            _headlineCache.Text = Localization.Application.UserConfig_NetworkingHeadlineCache;
            ynActivateCustomerImageCache.Label = Localization.Application.UserConfig_NetworkingActivateCustomerImageCache;            
            _searchLength.Label = Localization.Application.UserConfig_NetworkingMinSearchLength;
            _dueTime.Label = Localization.Application.UserConfig_NetworkingSearchDelay;
            ynLimitVisibleCustomerEntries.Label = Localization.Application.UserConfig_NetworkingLimitVisibleCustomerEntries;
            _numberOfVisibleCustomerEntries.Label = Localization.Application.UserConfig_NetworkingNumberOfVisibleCustomerEntries;
        }
        #endregion Private Methods

        #region Public Methods
        public override void SetConfiguration(string xml)
        {
            // Cleans up the previous configuration before replacing it. On the first call there is
            // nothing to clean up.
            if (_currentConfig != null)
                _currentConfig.CleanUp();

            // A null or empty string gives a new default configuration instead of being parsed.
            _currentConfig = string.IsNullOrEmpty(xml) ? new EvmeVio.Application.Configuration.NetworkingConfiguration() : EvmeVio.Application.Configuration.NetworkingConfiguration.FromXml(xml);
            ConfigurationChanged();
        }

        public override string GetConfiguration()
        {
            return _currentConfig.ToXml().ToString();
        }

        #endregion Public Methods

        #region Private Methods

        private void ConfigurationChanged()
        {
            // Clears the shared static instance before applying the edited values, as the
            // registration class's RefreshConfiguration also does.
            EvmeVio.Application.Configuration.NetworkingConfiguration.Instance = null;
            _currentConfig.ApplyTo(this);

            // The count field can be edited only while limiting is on, which matches the toggle
            // handler below.
            _numberOfVisibleCustomerEntries.Enabled = _currentConfig.LimitVisibleCustomerEntries;
        }
        #endregion Private Methods

        /// <summary>
        /// Keeps the count field in step with the limit switch. Switching it off disables the field
        /// and stores "-1". Switching it on enables the field and turns "-1" into "200", so off
        /// then on yields "200", while any other value, such as "50", stays as it is.
        /// </summary>
        private void ynLimitVisibleCustomerEntries_ValueChanged(object sender, EventArgs e)
        {
            _numberOfVisibleCustomerEntries.Enabled = ynLimitVisibleCustomerEntries.Value;

            if (!ynLimitVisibleCustomerEntries.Value) 
                _numberOfVisibleCustomerEntries.Value = "-1";
            else if (_numberOfVisibleCustomerEntries.Value == "-1")
                _numberOfVisibleCustomerEntries.Value = "200";
        }
    }

}
