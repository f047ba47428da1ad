/*
 * Expert wizard page that lets the user choose whether program settings are stored as a file or in
 * the database, preselecting the choice from the existing UserConfigStore setting and saving it
 * when the user moves on.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Installation.UserSettingsEditor.Wizzard;

namespace EvmeVio.Installation.UserSettingsEditor
{
    public partial class WizzardPageUserConfig : WizardPage
    {
        public WizzardPageUserConfig()
            : base()
        {
            this.InitPage();
        }

        private void InitPage()
        {
            InitializeComponent();
            Title = "evmevio Installation (Experte)";
            Subtitle = "Konfigurationseinstellungen";
            this.ButtonStateNext = ButtonStateNext & ~WizardButtonState.Enabled;

            WizardPageActivated += new WizardPageActivateHandler(WizzardPageUserConfig_WizardPageActivated);
        }

        private void WizzardPageUserConfig_WizardPageActivated(object sender, WizardPageActivateArgs e)
        {
            String ucs = "";
            if (Program.UserSettings.ContainsKey("UserConfigStore"))
                ucs = Program.UserSettings["UserConfigStore"].ToString();
            // Only the exact value "Database" selects the database option; a missing key or any
            // other value falls back to the file option. Checking a radio button here raises its
            // CheckedChanged handler, which enables Next.
            if (ucs == "Database")
                _rbSaveInDatabase.Checked = true;
            else
                _rbConfigAsFile.Checked = true;
        }

        public WizzardPageUserConfig(WizardFormBase parent)
            : base(parent)
        {
            this.InitPage();
        }

        public WizzardPageUserConfig(WizardFormBase parent, WizardPageType pageType)
            : base(parent, pageType)
        {
            this.InitPage();
        }

        public override WizardPage GetNextPage()
        {
            // Written before handing over to the base class's choice of successor.
            Program.AddSetting("UserConfigStore", _rbConfigAsFile.Checked ? "File" : "Database");
            return base.GetNextPage();
        }

        private void _rbConfigAsFile_CheckedChanged(object sender, EventArgs e)
        {
            // Both handlers only enable Next, since either selection is a valid answer; which one
            // is checked is read later in GetNextPage.
            this.ButtonStateNext = this.ButtonStateNext | WizardButtonState.Enabled;
            this.ParentWizardForm.UpdateWizardForm(this);
        }

        private void _rbSaveInDatabase_CheckedChanged(object sender, EventArgs e)
        {
            this.ButtonStateNext = this.ButtonStateNext | WizardButtonState.Enabled;
            this.ParentWizardForm.UpdateWizardForm(this);
        }
    }
}
