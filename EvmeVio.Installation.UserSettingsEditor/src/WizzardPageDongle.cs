/*
 * Wizard page that asks whether the licence is held on a USB stick dongle or bound to the system,
 * and records the answer. Each time the page is shown it reads the stored "Dongle" setting from
 * Program.UserSettings to preselect a choice. Next stays disabled until a choice is made.
 * GetNextPage writes the choice back under "Dongle", then looks for a license.lic file. If it
 * finds one, it derives licence type, logo name and database defaults from it before choosing
 * among NextPages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Installation.UserSettingsEditor.Wizzard;
using System.IO;

namespace EvmeVio.Installation.UserSettingsEditor
{
	public partial class WizzardPageDongle : WizardPage
	{
		public WizzardPageDongle()
		{
			InitPage();
		}
		private void InitPage()
		{
			InitializeComponent();
			Title = "evmevio Installation";
			Subtitle = "Autorisierungshardware";
			// Only the radio-button CheckedChanged handlers and the HardwareLocked branch on
			// activation turn Next back on.
			ButtonStateNext &= ~WizardButtonState.Enabled;
			WizardPageActivated += new WizardPageActivateHandler(WizzardPageDongle_WizardPageActivated);
		}
		private void WizzardPageDongle_WizardPageActivated(object sender, WizardPageActivateArgs e)
		{
			// With no "Dongle" key nothing is preselected, so Next stays disabled until the user
			// clicks a choice.
			if (Program.UserSettings.ContainsKey("Dongle"))
			{
				if (Program.UserSettings["Dongle"].ToString() == "HardwareLocked")
				{
					// _rbSystemBound has no CheckedChanged handler, so checking it enables nothing
					// by itself; Next is enabled explicitly below.
					_rbSystemBound.Visible = _pbSystemBound.Visible = _rbSystemBound.Checked = true;
					_rbSCardDongle.Visible = _rbStickDongle.Visible = _picDongle.Visible = _pbCard.Visible = false;
					ButtonStateNext |= WizardButtonState.Enabled;
					this.ParentWizardForm.UpdateWizardForm(this);
				}
				else
				{
					if (Program.UserSettings["Dongle"].ToString() == "MatrixDongle")
					{
						// Checking the stick button raises _rbStickDongle_CheckedChanged when its
						// state changes, which enables Next.
						_rbStickDongle.Checked = true;
						_rbSystemBound.Visible = _pbSystemBound.Visible = _rbSystemBound.Checked = false;
					}
					else
					{
						// Any stored value other than HardwareLocked and MatrixDongle, for example
						// "SmartCard" or "SCard", preselects the card-reader option.
						_rbSCardDongle.Checked = true;
						_rbSystemBound.Visible = _pbSystemBound.Visible = _rbSystemBound.Checked = false;
					}
				}
			}
        }//WizzardPageDongle_WizardPageActivated
		public WizzardPageDongle(WizardFormBase parent) :
			base(parent)
		{
			InitPage();
		}

		public WizzardPageDongle(WizardFormBase parent, WizardPageType pageType) :
			base(parent, pageType)
		{
			InitPage();
		}

		/// <summary>
		/// Raised on both check and uncheck; either way a choice exists, so Next is enabled and the
		/// form refreshed.
		/// </summary>
		private void _rbStickDongle_CheckedChanged(object sender, EventArgs e)
		{
			ButtonStateNext |= WizardButtonState.Enabled;
			this.ParentWizardForm.UpdateWizardForm(this);
		}

		private void _rbSCardDongle_CheckedChanged(object sender, EventArgs e)
		{
			ButtonStateNext |= WizardButtonState.Enabled;
			this.ParentWizardForm.UpdateWizardForm(this);
		}

		/// <summary>
		/// Clicking a picture checks the radio button beneath it, whose CheckedChanged handler then
		/// enables Next.
		/// </summary>
		private void _picDongle_Click(object sender, EventArgs e)
		{
			_rbStickDongle.Checked = true;
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
			_rbSCardDongle.Checked = true;
		}

		public override WizardPage GetNextPage()
		{
            if (_rbSystemBound.Checked)
            {
                // System binding is saved as "SystemBound", a different value from the
                // "HardwareLocked" checked on activation.
                Program.AddSetting("Dongle", "SystemBound");
            }
            else if (_rbSCardDongle.Checked && Program.UserSettings.ContainsKey("Dongle") && 
                Program.UserSettings["Dongle"].ToString() == "SCard")
			{
				// "SCard" is kept only when it was already stored and the card reader is still
				// chosen; a new card-reader choice is saved as "SmartCard" by the next branch.
				Program.AddSetting("Dongle", "SCard");
			}
			else
			{
				// When neither the system-bound nor the card-reader option is checked,
				// "MatrixDongle" is stored, even if no button was checked at all.
				Program.AddSetting("Dongle", _rbSCardDongle.Checked ? "SmartCard" : "MatrixDongle");
			}

			// A licence in UserDataPath takes precedence over one in InstallPath.
			if (File.Exists(Path.Combine(Program.UserSettings["UserDataPath"].ToString(), "license.lic")) ||
				File.Exists(Path.Combine(Program.UserSettings["InstallPath"].ToString(), "license.lic")))
			{
				Dictionary<string, string> keyvals = null;
				if (File.Exists(Path.Combine(Program.UserSettings["UserDataPath"].ToString(), "license.lic")))
				{
					keyvals = LicenseDecoder.ReadLicense(Path.Combine(Program.UserSettings["UserDataPath"].ToString(), "license.lic"));
				}
				else if (File.Exists(Path.Combine(Program.UserSettings["InstallPath"].ToString(), "license.lic")))
				{
					keyvals = LicenseDecoder.ReadLicense(Path.Combine(Program.UserSettings["InstallPath"].ToString(), "license.lic"));
				}

				if (keyvals != null)
				{
					// keyvals is a Dictionary, so a licence without "type" or "imageFilename"
					// throws KeyNotFoundException here.
					Program.AddSetting("licenseType", keyvals["type"]);
					Program.AddSetting("imageFilename", keyvals["imageFilename"]);
					if (!Program.UserSettings.ContainsKey("database"))
					{
						if (keyvals["type"] == "single")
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
					// When the licence cannot be read, the MySQL defaults are written even if a
					// database was already set.
					Program.AddSetting("database", "MySQL");
					Program.AddSetting("database_connection", "Database=evmevio;Data Source=127.0.0.1;User Id=root;");
					Program.AddSetting("StartInternalServer", true);
				}

				// ExpertMode must be stored as a bool or the cast throws; expert mode goes to
				// NextPages[1], others to NextPages[2], and a missing licence file to
				// NextPages[0].
				if ((bool)Program.UserSettings["ExpertMode"])
				{
					return NextPages[1];
				}
				else
				{
					return NextPages[2];
				}
			}
			else
			{
				return NextPages[0];
			}
		}//GetNextPage
	}//WizzardPageDongle
}//EvmeVio.Installation.UserSettingsEditor
