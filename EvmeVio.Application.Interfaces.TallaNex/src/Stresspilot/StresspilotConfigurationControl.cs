using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.TallaNex.Stresspilot
{
    /// <summary>
    /// TallaNex configuration control.
    /// </summary>
    public partial class StresspilotConfigurationControl : UserConfigurationControl
    {
        #region  constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public StresspilotConfigurationControl()
        {
            // Initialize sets text on controls that InitializeComponent creates, so it must run
            // second.
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // The help page is set before base.OnLoad raises Load to subscribers.
            _infoBrowser.ShowUrl("interface_Stresspilot.htm");
            base.OnLoad(e);
        }
        #endregion  constructor

        #region  UserConfigurationControl overrides

        /// <summary>
        /// Gets user config string.
        /// </summary>
        public override string GetConfiguration()
        {
            // Only the executable path is stored in the user configuration.
            var userConfig = new StresspilotUserConfig
                             {
                                 StresspilotExe = _tbPath.Text
                             };

            return userConfig.ToXml();
        }

        /// <summary>
        /// Sets user config string.
        /// </summary>
        public override void SetConfiguration(string xml)
        {
            // Null or empty XML keeps the current path. At run time that is the default set in
            // Initialize.
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }

            var userConfig = StresspilotUserConfig.FromXml(xml);

            _tbPath.Text = userConfig.StresspilotExe;
        }

        #endregion  UserConfigurationControl overrides
        #region  private methods
       
        private void ButtonSearchClick(object sender, EventArgs e)
        {
            // The dialog opens on the current path, and cancelling leaves the text as it was.
            _openDlg.FileName = _tbPath.Text;
            if (_openDlg.ShowDialog(this) == DialogResult.OK)
            {
                _tbPath.Text = _openDlg.FileName;
            }
        }

        private void Initialize()
        {
            _buttonSearch.Text = Common.Search;
            _labelPath.Text = EvmeVio.Localization.Application.UserConfig_HRVStresspilotPathLabel;
            
            // In the designer, or without an application instance, neither the background nor the
            // default path is applied, so the path box starts empty.
            if (!DesignMode && EvmeVioApplication.Instance != null)
            {
                SuspendLayout();
                BackColor = GUITools.GetColor(EvmeVioColors.Background);
                ResumeLayout(true);
                _tbPath.Text = "C:\\StressPilotPlus\\StresspilotPlus.exe";
            }
        }
        #endregion  private methods
    }
}
