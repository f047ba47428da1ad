/*
 * Settings control for the interface, with a checkbox for whether it is active, a localized
 * restart notice and an HTML product page. GetConfiguration serializes a UserConfiguration that
 * holds only IsActive. SetConfiguration reads one back and falls back to a default when the XML
 * yields null.
 */
#region

using System;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    public partial class HMUserConfiguration : UserConfigurationControl
    {
        public HMUserConfiguration()
        {
            InitializeComponent();
            Init();
        }

        #region private only methods

        private void Init()
        {
            _cbActive.Text = Localization.Application.UserConfig_TallanexStressActive;
            _labelDescription.Text = Localization.Application.UserConfig_TallanexRestartToChangeMessage;
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            _infoBrowser.ShowUrl("TallaNexProducts.htm");
            base.OnLoad(e);
        }

        public override string GetConfiguration()
        {
            // Only IsActive is written, and HMController.Start reads it once at start-up, so a
            // change takes effect at the next start.
            var config = new UserConfiguration {IsActive = _cbActive.Checked};

            return config.ToString();
        }

        public override void SetConfiguration(string xml)
        {
            UserConfiguration config = UserConfiguration.FromXml(xml) ?? new UserConfiguration();
            _cbActive.Checked = config.IsActive;
        }
    }
}
