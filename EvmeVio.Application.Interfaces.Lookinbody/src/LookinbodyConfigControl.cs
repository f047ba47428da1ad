/*
 * Edits an interface configuration made of an active flag, a service address and a path to an
 * external executable chosen through a file dialog. SetConfiguration fills the controls from XML,
 * or from defaults when the XML is empty, and GetConfiguration reads them back into a
 * LookinbodyConfig and serializes it. The label showing the state of the Windows service
 * "MCInbodyService" is refreshed on load, after a configuration is set, when the checkbox changes
 * and when a launched setup process exits.
 */
using System;
using System.Windows.Forms;

using EvmeVio.Application.Configuration;

using System.IO;



namespace EvmeVio.Application.Interfaces.Lookinbody
{
    /// <summary>
    /// Description of LookinbodyConfigControl.
    /// </summary>
    public partial class LookinBodyConfigControl : UserConfigurationControl
    {
        private bool processData = true;

        public LookinBodyConfigControl()
        {
            InitializeComponent();

            Initialize();
        }

		/// <summary>
		/// The status is refreshed before base.OnLoad raises Load, so Load handlers already see the
		/// current text.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
            _infoBrowser.ShowUrl("interface_LookinBody.htm");
            UpdateServiceStatus();
			base.OnLoad(e);
		}

        void UpdateServiceStatus()
        {
			var status = ApplicationHelperTools.CheckWindowsService("MCInbodyService");
			// Any status other than Inactive or Active, including NotFound, shows the not-found
			// text.
			switch (status)
			{
				case EvmeVio.Application.ApplicationHelperTools.ServiceStatus.Inactive:
                    _labelServiceStatus.Text = Localization.Application.LookinBodyService_ServiceInactive;
					break;
				case EvmeVio.Application.ApplicationHelperTools.ServiceStatus.Active:
                    _labelServiceStatus.Text = Localization.Application.LookinBodyService_ServiceActive;
					break;
				case EvmeVio.Application.ApplicationHelperTools.ServiceStatus.NotFound:
				default:
                    _labelServiceStatus.Text = Localization.Application.LookinBodyService_ServiceNotFound;
					break;
			}
        }

        /// <summary>
        /// Skipped in design mode or without an application instance, leaving the designer's white
        /// background.
        /// </summary>
        private void Initialize()
        {
            // do not connect to EvmeVioCore in design mode!
            if (DesignMode || EvmeVioApplication.Instance == null)
                return;

            SuspendLayout();

			// Global:
			this.BackColor = EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVio.GUI.Controls.EvmeVioColors.Background);

			ResumeLayout(true);
        }

        public override string GetConfiguration()
        {
            var cfg = new LookinbodyConfig();
            
            cfg.IsActive = checkBoxActivate.Checked;
            cfg.ServiceHost = _textHost.Text;
			cfg.LookinbodyPathName = _tbPath.Text;

            return cfg.ToXml();
        }

        public override void SetConfiguration(string xml)
        {
            try
            {
                processData = false;
                // Null or empty XML yields a default LookinbodyConfig.
                LookinbodyConfig cfg = string.IsNullOrEmpty(xml) ? new LookinbodyConfig() : LookinbodyConfig.FromXml(xml);

                checkBoxActivate.Checked = cfg.IsActive;
				// The group's enabled state is set only here; the checkbox handler does not change
				// it.
				_groupConfig.Enabled = cfg.IsActive;
                _textHost.Text = cfg.ServiceHost;
				_tbPath.Text = cfg.LookinbodyPathName;
                UpdateServiceStatus();
            }
            finally
            {
                processData = true;
            }
        }

        void ButtonSearchClick(object sender, EventArgs e)
        {
            SelectInbodyPath();
        }

		private void SelectInbodyPath()
		{
			// The current path is preselected; cancelling the dialog keeps the old value.
			_openDlg.FileName = _tbPath.Text;

			if (_openDlg.ShowDialog(this) == DialogResult.OK)
			{
				_tbPath.Text = _openDlg.FileName;
			}
		}

        private void checkBoxActivate_CheckedChanged(object sender, EventArgs e)
        {
            UpdateServiceStatus(); // config changed may have resolved issues
        }

		private void _buttonInstallService_Click(object sender, EventArgs e)
		{
			// The setup path is $APPLICATION_PATH\thirdparty\evmevio Inbody Service Setup.exe,
			// passed through ProcessPath.
			var path = ApplicationHelperTools.ProcessPath(Path.Combine("$APPLICATION_PATH",
				                           Path.Combine("thirdparty", "evmevio Inbody Service Setup.exe")));
			var p = System.Diagnostics.Process.Start(path);
			// Exited is raised only when EnableRaisingEvents is true.
			p.EnableRaisingEvents = true;
			p.Exited += InstallProcess_Exited;
		}

		/// <summary>
		/// Exited fires on a non-UI thread, and any exception from the refresh is swallowed there.
		/// </summary>
		private void InstallProcess_Exited(object sender, EventArgs e)
		{
			try
			{
				UpdateServiceStatus();
			}
			catch 
			{
			}
		}
    }
}
