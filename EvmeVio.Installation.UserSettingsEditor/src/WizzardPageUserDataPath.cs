/*
 * Expert wizard page for choosing the folder where user data is kept. On Next it stores that
 * folder and looks for a license file there or in the install folder. A readable license supplies
 * the license settings and database defaults, and whether any license file exists decides which of
 * three successor pages follows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using EvmeVio.Installation.UserSettingsEditor.Wizzard;

namespace EvmeVio.Installation.UserSettingsEditor
{
    public partial class WizzardPageUserDataPath : WizardPage
    {
        public WizzardPageUserDataPath()
            : base()
        {
            this.InitPage();
        }

        private void InitPage()
        {
            InitializeComponent();
            Title = "evmevio Installation (Experte)";
            Subtitle = "Speicherort für Benutzerdaten";

            // Unlike the other pages, Next is not disabled here, so the page keeps the base
            // class's button state.
            WizardPageActivated += new WizardPageActivateHandler(WizzardPageUserDataPath_WizardPageActivated);
        }

        private void WizzardPageUserDataPath_WizardPageActivated(object sender, WizardPageActivateArgs e)
        {
            // The text box is read-only, so the folder browser below is the only way to change
            // this value.
            _tbPath.Text = Program.UserSettings["UserDataPath"].ToString();
        }

        public WizzardPageUserDataPath(WizardFormBase parent)
            : base(parent)
        {
            this.InitPage();
        }

        public WizzardPageUserDataPath(WizardFormBase parent, WizardPageType pageType)
            : base(parent, pageType)
        {
            this.InitPage();
        }

        public override WizardPage GetNextPage()
        {
            Program.AddSetting("UserDataPath", _tbPath.Text);
            // The user data folder is checked first; the install folder copy is read only when the
            // first file does not exist.
            String path = Path.Combine(Program.UserSettings["UserDataPath"].ToString(), "license.lic");
            String installPath = Path.Combine(Program.UserSettings["InstallPath"].ToString(), "license.lic");
            if (File.Exists(path) || File.Exists(installPath))
            {
                Dictionary<string, string> licenseData = null;
                if (File.Exists(path))
                    licenseData = LicenseDecoder.ReadLicense(path);
                else if (File.Exists(installPath))
                    licenseData = LicenseDecoder.ReadLicense(installPath);
                // A readable license sets the same values as the serial page, with database
                // defaults only when none exist yet. A file that exists but fails to decode
                // instead sets the MySQL defaults even when a database setting is already present.
                if (licenseData != null)
                {
                    Program.AddSetting("licenseType", licenseData["type"]);
                    Program.AddSetting("imageFilename", licenseData["imageFilename"]);
                    Program.AddSetting("Dongle", licenseData["dongle"]);
                    if (Program.UserSettings.ContainsKey("database") == false)
                    {
                        if (licenseData["type"] == "single")
                        {
                            Program.AddSetting("database", "SQLite");
                            Program.AddSetting("database_connection", "Data Source=$COMMON_USER_PATH\\data\\evmevio.db;");
                            Program.AddSetting("StartInternalServer", false);
                        }
                        else
                        {
                            Program.AddSetting("database", "MySQL");
                            Program.AddSetting("database_connection", "Database=evmevio;Data Source=127.0.0.1;User Id=root;");
                            Program.AddSetting("StartInternalServer", true);
                        }
                    }
                }
                else
                {
                    // Invalid licence
                    // Set to default value: medo.server on the local computer
                    Program.AddSetting("database", "MySQL");
                    Program.AddSetting("database_connection", "Database=evmevio;Data Source=127.0.0.1;User Id=root;");
                    Program.AddSetting("StartInternalServer", true);
                }
                // Expertenmodus?
                if ((bool)Program.UserSettings["ExpertMode"] == true)
                    return NextPages[1];

                // With a license file present, expert mode goes to index 1 and normal mode to
                // index 2, so at least three successors must be configured; without a license file
                // the page goes to index 0.
                return NextPages[2];
            }

            return NextPages[0];
        }

        private void _buttonSelectPath_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current folder, and the text box changes only when the user
            // confirms with OK.
            _folderBrowser.SelectedPath = _tbPath.Text;
            if (_folderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                _tbPath.Text = _folderBrowser.SelectedPath;
            }
        }
    }
}
