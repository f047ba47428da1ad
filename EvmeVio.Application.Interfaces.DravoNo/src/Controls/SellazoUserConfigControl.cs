/*
 * Edits the Sellazo interface settings as XML text. The constructor builds the designer layout and
 * then replaces its fixed German texts with localized strings. SetConfiguration parses XML into a
 * SellazoConfiguration and pushes each value into the controls. GetConfiguration reads the
 * controls back into a new configuration and serializes it. The CheckedChanged handlers keep
 * dependent controls enabled only while their controlling checkbox or radio button is checked.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.DravoNo.Controls
{
    public partial class SellazoUserConfigControl : Configuration.UserConfigurationControl
    {
        #region Constructor

        public SellazoUserConfigControl()
        {
            InitializeComponent();
            // Init has to run after InitializeComponent, because it writes texts onto controls the
            // designer creates.
            Init();
        }

        #endregion

        #region Private functions

        private void Init()
        {
            _cbActive.Text = Localization.Application.UserConfig_Sellazo360;
            _cbDravoNoActive.Text = Localization.Application.UserConfig_DravoNoIsActive;
            _cbBackCheckEnabled.Text = Localization.Application.UserConfig_BackcheckIsActive;
            _cbBackscan.Text = Localization.Application.UserConfig_BackScanIsActive;
            _groupSoftware.Text = Localization.Application.UserConfig_DravoNoGroupSignature;
            _labelPath.Text = Localization.Application.UserConfig_DravoNoPath;
            _buttonSearch.Text = Common.Search;
            _labelDocuments.Text = Localization.Application.UserConfig_DravoNoPDFAttchment;
            _rbProcessDocumentsNo.Text = Common.No;
            _rbProcessDocumentsYes.Text = Common.Yes;
            _information.ShowUrl(EvmeVio.Localization.Tools.ConvertUnglobalizedURI("interface_sellazo_teaser.htm"));
            _labelWait.Text = Localization.Application.UserConfig_SellazoReplyTimeout;
        }

        private void _buttonSearch_Click(object sender, EventArgs e)
        {
            // The path changes only when the dialog returns OK, so cancelling keeps the previous
            // value.
            if (_openDlg.ShowDialog(this) == DialogResult.OK)
            {
                _tbPath.Text = _openDlg.FileName;
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Abstract.
        /// </summary>
        public override string GetConfiguration()
        {
            // The decimal spinner value is cast to int, which drops any fraction. ProcessDocuments
            // comes only from the Yes button, so saving with neither button selected stores false.
            SellazoConfiguration configuration = new SellazoConfiguration()
              {
                  IsActive = _cbActive.Checked,
                  SellazoCallerExe = _tbPath.Text,
                  WaitForPdfFile = (int)_waitTime.Value,
                  ProcessDocuments = _rbProcessDocumentsYes.Checked,
                  MobeFitActvice = _cbDravoNoActive.Checked,
                  BackCheckActive = _cbBackCheckEnabled.Checked,
                  BackScanActive = _cbBackscan.Checked
              };
            return configuration.ToXml();
        }

        /// <summary>
        /// Abstract.
        /// </summary>
        public override void SetConfiguration(string xml)
        {
            // If FromXml returns null, a default configuration is used, so every control is still
            // assigned.
            SellazoConfiguration configuration = SellazoConfiguration.FromXml(xml) ?? new SellazoConfiguration();
            
            // Assigning Checked raises CheckedChanged only when the value actually changes, and
            // those handlers update which controls are enabled.
            _cbActive.Checked = configuration.IsActive;
            _cbBackscan.Checked = configuration.BackScanActive;
            _cbBackCheckEnabled.Checked = configuration.BackCheckActive;
            _cbDravoNoActive.Checked = configuration.MobeFitActvice;
            
            // NumericUpDown throws ArgumentOutOfRangeException if the stored value lies outside
            // its Minimum..Maximum range.
            _waitTime.Value = configuration.WaitForPdfFile;
            // A null path falls back to the fixed install location, but an empty string is kept as
            // it is.
            _tbPath.Text = configuration.SellazoCallerExe ?? @"C:\Program Files (x86)\SportMed\sellazo360\TDXcallCore.exe";
            // Both buttons are set so that exactly one of them ends up checked, and checking Yes
            // also enables the wait-time field through its handler.
            _rbProcessDocumentsYes.Checked = configuration.ProcessDocuments;
            _rbProcessDocumentsNo.Checked = !configuration.ProcessDocuments;
        }

        #endregion

        private void _cbActive_CheckedChanged(object sender, EventArgs e)
        {
            _groupSoftware.Enabled = _cbActive.Checked;
            _labelDocuments.Enabled = _radionPanelProcessDocument.Enabled = _cbActive.Checked;

            _cbDravoNoActive.Enabled = _cbBackCheckEnabled.Enabled = _cbBackscan.Enabled = _cbActive.Checked;
        }

        private void _rbProcessDocumentsYes_CheckedChanged(object sender, EventArgs e)
        {
            // The wait time can be edited only while PDF documents are to be attached.
            _labelWait.Enabled = _waitTime.Enabled = _rbProcessDocumentsYes.Checked;
        }

        private void _cbDravoNoActive_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void _cbBackCheckEnabled_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
