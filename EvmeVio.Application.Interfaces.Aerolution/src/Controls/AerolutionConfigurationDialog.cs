/*
 * Builds the settings page for the aerolution interface on top of the designer layout. The
 * constructor swaps the designer texts for localized strings and sets colors. OnLoad looks up the
 * aerolution executable in the registry and enables or disables the page from the result.
 * SetConfiguration and GetConfiguration map an AerolutionUserConfiguration XML string to and from
 * the checkbox, the path box and four Yes/No radio pairs. The checkbox and pro-mode handlers keep
 * the settings controls enabled in step with the active flag, and enforce a license rule for pro
 * mode.
 */
#region

using System;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style.Controls;
using Microsoft.Win32;
using Localization = EvmeVio.Localization;

#endregion

namespace EvmeVio.Application.Interfaces.Aerolution.Controls
{
    public partial class AerolutionConfigurationDialog : UserConfigurationControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AerolutionConfigurationDialog));

        #region constructor

        /// <summary>
        /// Init must come after InitializeComponent, because it writes to controls that
        /// InitializeComponent creates. Colors are applied only when an application instance
        /// exists, so without one the designer colors stay.
        /// </summary>
        public AerolutionConfigurationDialog()
        {
            InitializeComponent();
            Init();
            if (EvmeVioApplication.Instance != null)
            {
                _labelError.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioRed);
                _groupSignature.ForeColor = GUITools.GetColor(EvmeVioColors.LightText);
                _labelDocuments.ForeColor = _labelPath.ForeColor = _labelProMode.ForeColor = _cbActive.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }
        }

        #endregion constructor

        #region private methods

        /// <summary>
        /// Replaces every designer text, such as the German defaults, with localized resources, so
        /// the designer strings never reach the user.
        /// </summary>
        private void Init()
        {
            _cbActive.Text = Localization.Application.UserConfig_AerolutionRBActive;
            _groupSignature.Text = Localization.Application.UserConfig_AerolutionGroupSignature;
            _labelPath.Text = Localization.Application.UserConfig_AerolutionPath;
            _buttonSearch.Text = Localization.Common.Search;
            _labelError.Text = Localization.Application.UserConfig_AerolutionEXENotFound;
            _rbProcessDocumentsYes.Text = Localization.Common.Yes;
            _rbProcessDocumentsNo.Text = Localization.Common.No;
            _labelDocuments.Text = Localization.Application.UserConfig_AerolutionAttachPDF;
            _rbProModeEnabled.Text = Localization.Common.Yes;
            _rbProModeDisabled.Text = Localization.Common.No;
            _labelProMode.Text = Localization.Application.UserConfig_AerolutionProMode;
            _lUseMetabolicRate.Text = Localization.Application.UserConfig_AerolutionUseBMR;
            _rbUseMetabolicRateYes.Text = Localization.Common.Yes;
            _rbUseMetabolicRateNo.Text = Localization.Common.No;
            _lUseHeartrate.Text = Localization.Application.UserConfig_AerolutionUseHeartRate;
            _rbUseHeartrateYes.Text = Localization.Common.Yes;
            _rbUseHeartrateNo.Text = Localization.Common.No;
        }

        #region overrides

        protected override void OnLoad(EventArgs e)
        {
            // EvmeVioApplication.Instance is null when the control is hosted outside the running
            // application, such as in the designer, so registry and license lookups are skipped
            // there.
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }
            // A null path means "not installed", whether the key is missing, the value is missing
            // or the lookup threw.
            string exePath = GetAerolutionExe();
            if (exePath == null)
            {
                // With no executable the whole page is locked: the checkbox is disabled and
                // unchecked, the path is blank and the error label is shown.
                _cbActive.Enabled = false;
                _labelProMode.Enabled = _labelDocuments.Enabled = _lUseHeartrate.Enabled = _lUseMetabolicRate.Enabled = radioButtonPanel1.Enabled = radioButtonPanel2.Enabled = radioButtonPanel3.Enabled = radioButtonPanel4.Enabled = _groupSignature.Enabled = false;
                _cbActive.Checked = false;
                _tbPath.Text = string.Empty;
                _labelError.Visible = true;
            }
            else
            {
                _tbPath.Text = exePath;
                _cbActive.Enabled = true;
                // Here the settings controls follow _cbActive.Checked, the same rule
                // CbActiveCheckedChanged applies when the box is toggled.
                _groupSignature.Enabled = _cbActive.Checked;
                _labelError.Visible = false;
                _labelProMode.Enabled = _labelDocuments.Enabled = _lUseHeartrate.Enabled = _lUseMetabolicRate.Enabled = radioButtonPanel1.Enabled = radioButtonPanel2.Enabled = radioButtonPanel3.Enabled = radioButtonPanel4.Enabled = _cbActive.Checked;
            }
            // The teaser page is shown on every load whatever the active state; only
            // CbActiveCheckedChanged switches to the full page.
            _infoBrowser.ShowUrl("Aerolution_Teaser.htm");
            base.OnLoad(e);
        }

        private string GetAerolutionExe()
        {
            try
            {
                // Adds "Wow6432Node\" only when GetBits is 64. Example: 64 gives
                // "Software\Wow6432Node\aerolution\aeroscan", any other value gives
                // "Software\aerolution\aeroscan".
                string regKeyPath = string.Format("Software\\{0}aerolution\\aeroscan", (ApplicationHelperTools.GetBits == 64 ? "Wow6432Node\\" : string.Empty));
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(regKeyPath);
                if (regKey == null)
                {
                    return null;
                }
                object exeObject = regKey.GetValue("Launch");
                return exeObject == null ? null : exeObject.ToString();
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        public override void SetConfiguration(string xml)
        {
            try
            {
                // A null or empty string yields a default configuration, and a parse failure is
                // logged before falling back to the same default.
                var config = string.IsNullOrEmpty(xml)
                    ? new AerolutionUserConfiguration()
                    : AerolutionUserConfiguration.FromXml(xml);
                SetConfiguration(config);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // catch uninitialized config
                SetConfiguration(new AerolutionUserConfiguration());
            }
        }

        /// <summary>
        /// _cbActive.Enabled is true from the designer until OnLoad disables it for a missing
        /// executable, so which branch runs depends on whether OnLoad has already run.
        /// </summary>
        private void SetConfiguration(AerolutionUserConfiguration config)
        {
            if (_cbActive.Enabled)
            {
                // Setting Checked raises CbActiveCheckedChanged only when the value actually
                // changes.
                _cbActive.Checked = config.IsActive;
                _labelProMode.Enabled = _labelDocuments.Enabled = _lUseHeartrate.Enabled = _lUseMetabolicRate.Enabled = radioButtonPanel1.Enabled = radioButtonPanel2.Enabled = radioButtonPanel3.Enabled = radioButtonPanel4.Enabled = true;
                // Each pair is set to complementary values so that one button of each is checked.
                // Checking _rbProModeEnabled fires the license check in
                // _rbProModeEnabled_CheckedChanged.
                _rbProModeEnabled.Checked = config.UseProMode;
                _rbProModeDisabled.Checked = !config.UseProMode;
                _rbProcessDocumentsYes.Checked = config.ProcessDocuments;
                _rbProcessDocumentsNo.Checked = !config.ProcessDocuments;
                _rbUseHeartrateYes.Checked = config.SendHeartRate;
                _rbUseHeartrateNo.Checked = !config.SendHeartRate;
                _rbUseMetabolicRateYes.Checked = config.SendBaseMetabolicRate;
                _rbUseMetabolicRateNo.Checked = !config.SendBaseMetabolicRate;
            }
            else
            {
                // This branch forces inactive, pro mode off, documents off and an empty path. The
                // heart rate and metabolic rate pairs are left as they are.
                _labelProMode.Enabled = _labelDocuments.Enabled = _lUseHeartrate.Enabled = _lUseMetabolicRate.Enabled = radioButtonPanel1.Enabled = radioButtonPanel2.Enabled = radioButtonPanel3.Enabled = radioButtonPanel4.Enabled = false;
                _rbProModeDisabled.Checked = true;
                _cbActive.Checked = false;
                _rbProcessDocumentsNo.Checked = true;
                _tbPath.Text = string.Empty;
            }
        }

        /// <summary>
        /// Only the Yes/Enabled button of each pair is read. A pair left with neither button
        /// checked, as the designer's SelectedIndex of -1 allows, serializes as false.
        /// </summary>
        public override string GetConfiguration()
        {
            var config = new AerolutionUserConfiguration
            {
                IsActive = _cbActive.Checked,
                UseProMode = _rbProModeEnabled.Checked,
                ProcessDocuments = _rbProcessDocumentsYes.Checked,
                SendBaseMetabolicRate = _rbUseMetabolicRateYes.Checked,
                SendHeartRate = _rbUseHeartrateYes.Checked,
                AerolutionExePath = _tbPath.Text
            };
            return config.GetXml();
        }

        #endregion overrides

        #region eventhandlers

        /// <summary>
        /// Toggling enables or disables the settings controls together and switches the info page
        /// between the full page and the teaser.
        /// </summary>
        private void CbActiveCheckedChanged(object sender, EventArgs e)
        {
            _groupSignature.Enabled = _cbActive.Checked;
            _labelProMode.Enabled = _labelDocuments.Enabled = _lUseHeartrate.Enabled = _lUseMetabolicRate.Enabled = radioButtonPanel1.Enabled = radioButtonPanel2.Enabled = radioButtonPanel3.Enabled = radioButtonPanel4.Enabled = _cbActive.Checked;
            _infoBrowser.ShowUrl(_cbActive.Checked ? "Aerolution.htm" : "Aerolution_Teaser.htm");
        }

        /// <summary>
        /// Pro mode is allowed only when the current license's ProductIdentifier is "reha".
        /// Otherwise the user sees the localized message and the selection snaps back to disabled.
        /// </summary>
        private void _rbProModeEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbProModeEnabled.Checked && EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier != "reha")
            {
                EvmeVioUI.Instance.ShowConfirm(this, Globalization.GlobalizationManager.Instance.GetString(typeof(AerolutionConfigurationDialog), "aerolutionWrongVersion"));
                _rbProModeDisabled.Checked = true;
            }
        }

        #endregion eventhandlers

        #endregion private methods
    }
}
