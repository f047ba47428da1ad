/*
 * Wizard page that loads the license file named in the settings, shows the license holder and
 * enables Next only when the six-part serial typed by the user hashes to the serial stored in that
 * license. On activation it reads the license, copies its type, image file name and dongle into
 * the program settings and unlocks the six text boxes. Each TextChanged handler moves focus to the
 * next box once its part is full and calls CheckSerial. The _noCheck flag lets the first box
 * spread a pasted serial over all six boxes with a single check. GetNextPage fills in database
 * defaults from the license type and picks the normal or expert branch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using EvmeVio.Installation.UserSettingsEditor.Wizzard;

namespace EvmeVio.Installation.UserSettingsEditor
{
    public partial class WizzardPageSerial : WizardPage
    {
        /// <summary>
        /// Key/value pairs returned by LicenseDecoder for the license file; null after activation
        /// when the file was rejected.
        /// </summary>
        private Dictionary<string, string> licenseData;
        /// <summary>
        /// Set while _tb1_TextChanged writes the parts of a pasted serial, so the TextChanged
        /// events raised by those writes skip their own checks.
        /// </summary>
        private bool _noCheck;

        public WizzardPageSerial()
            : base()
        {
            this.InitPage();
        }

        /// <summary>
        /// Shared by all three constructors; InitializeComponent must run first so the controls
        /// exist before the activation handler can touch them.
        /// </summary>
        private void InitPage()
        {
            InitializeComponent();
            Title = "evmevio Installation";
            Subtitle = "Seriennummer";
            // Clears only the Enabled flag and keeps any other button state bits; Next stays
            // locked until CheckSerial finds a match.
            this.ButtonStateNext = ButtonStateNext & ~WizardButtonState.Enabled;

            WizardPageActivated += new WizardPageActivateHandler(WizzardPageSerial_WizardPageActivated);
        }

        private void WizzardPageSerial_WizardPageActivated(object sender, WizardPageActivateArgs e)
        {
            // Read license data and check it

            String filename = Program.UserSettings["licenseFile"].ToString();
            // A null result is treated as an invalid or unreadable license.
            licenseData = LicenseDecoder.ReadLicense(filename);
            if (licenseData == null)
            {
                // Invalid license
                _labelLicData.ForeColor = Color.Red;
                this.ButtonStateNext = ButtonStateNext & ~WizardButtonState.Enabled;
                _labelLicData.Text = "Die angegebene Lizenzdatei ist nicht gültig!";
                // With no license there is nothing to compare a serial against, so all serial
                // boxes are locked.
                _tb1.Enabled = _tb2.Enabled = _tb3.Enabled = _tb4.Enabled = _tb5.Enabled = _tb6.Enabled = false;
            }
            else
            {
                // Valid license
                _labelLicData.ForeColor = SystemColors.ControlText;
                _tb1.Enabled = _tb2.Enabled = _tb3.Enabled = _tb4.Enabled = _tb5.Enabled = _tb6.Enabled = true;
                Program.AddSetting("licenseType", licenseData["type"]);
                Program.AddSetting("imageFilename", licenseData["imageFilename"]);
                Program.AddSetting("Dongle", licenseData["dongle"]);
                ShowLicenseData();
            }

            _tb1.Focus();
        }

        private void ShowLicenseData()
        {
            String txt = "";
            // Name and company are skipped when empty; address, postcode and town are always
            // added. Example: name "A", empty company, address "B", postcode "1", town "C" gives
            // "A, B, 1 C".
            if (licenseData["name"] != string.Empty)
                txt += licenseData["name"] + ", ";
            if (licenseData["firma"] != string.Empty)
                txt += licenseData["firma"] + ", ";
            txt += licenseData["anschrift"] + ", ";
            txt += licenseData["plz"] + " " + licenseData["ort"];

            _labelLicData.Text = txt;
        }

        public WizzardPageSerial( WizardFormBase parent ) : base(parent)
        {
            this.InitPage();
        }

        public WizzardPageSerial( WizardFormBase parent, WizardPageType pageType ) : base( parent, pageType ) 
        {
            this.InitPage();
        }

        private void _tb6_TextChanged(object sender, EventArgs e)
        {
            if (_noCheck == false)
                CheckSerial();
        }

        private void _tb5_TextChanged(object sender, EventArgs e)
        {
            if (_noCheck == false)
            {
                // The fifth part is eight characters long, matching its MaxLength of 8; the other
                // parts advance at four.
                if (_tb5.Text.Length == 8)
                    _tb6.Focus();
                CheckSerial();
            }
        }

        private void _tb4_TextChanged(object sender, EventArgs e)
        {
            if (_noCheck == false)
            {
                if (_tb4.Text.Length == 4)
                    _tb5.Focus();
                CheckSerial();
            }
        }

        private void _tb3_TextChanged(object sender, EventArgs e)
        {
            if (_noCheck == false)
            {
                if (_tb3.Text.Length == 4)
                    _tb4.Focus();
                CheckSerial();
            }
        }

        private void _tb2_TextChanged(object sender, EventArgs e)
        {
            if (_noCheck == false)
            {
                if (_tb2.Text.Length == 4)
                    _tb3.Focus();
                CheckSerial();
            }
        }

        private void _tb1_TextChanged(object sender, EventArgs e)
        {
            if (_noCheck == true)
                return;

            // _tb1 has MaxLength 0 in the designer, which means no limit, so a whole serial
            // including its dashes can be pasted here.
            if (_tb1.Text.Contains('-'))
            {
                // User has pasted a serial, split it and check
                _noCheck = true;
                String[] tb = _tb1.Text.Split('-');
                // Only exactly six dash-separated parts are distributed; otherwise the boxes stay
                // as they are and the check below runs on the unsplit text. Setting _tb1.Text here
                // re-enters this handler, which returns at once because _noCheck is set.
                if (tb.Length == 6)
                {
                    _tb1.Text = tb[0];
                    _tb2.Text = tb[1];
                    _tb3.Text = tb[2];
                    _tb4.Text = tb[3];
                    _tb5.Text = tb[4];
                    _tb6.Text = tb[5];
                }
            }
            else
            {
                if (_tb1.Text.Length == 4)
                    _tb2.Focus();
            }
            CheckSerial();
            // Reset after the single CheckSerial so that later typing is checked again.
            _noCheck = false;
        }

        private void CheckSerial()
        {
            // The joined serial is hashed, not compared as plain text.
            byte[] crc = EncryptWord(CreateSerial());

            String serial = "";
            foreach (byte b in crc)
            {
                // Each of the 16 MD5 bytes becomes its decimal value plus a comma, e.g. bytes 12,
                // 255, 3 give "12,255,3," before the trailing comma is cut off; the result must
                // equal the license's stored serial string exactly. If the license has no serial,
                // the method returns before touching the button state.
                serial += b.ToString() + ",";
            }
            serial = serial.Substring(0, serial.Length - 1);

            // Allow next page only if serial is valid
            if (licenseData["serial"] == null)
                return;

            String validSerial = licenseData["serial"].ToString();

            if (serial == validSerial)
            {
                this.ButtonStateNext = ButtonStateNext | WizardButtonState.Enabled;
            }
            else
            {
                this.ButtonStateNext = ButtonStateNext & ~WizardButtonState.Enabled;
            }

            // Lets the parent wizard refresh its buttons from the new ButtonStateNext.
            ParentWizardForm.UpdateWizardForm(this);
        }


        private string CreateSerial()
        {
            // Empty boxes still contribute their dashes, so a partial entry yields e.g.
            // "ABCD-----" and simply fails to match.
            return _tb1.Text + "-" + _tb2.Text + "-" + _tb3.Text + "-" + _tb4.Text + "-" + _tb5.Text + "-" + _tb6.Text;
        }


        internal static byte[] EncryptWord(string word)
        {
            MD5 md5 = MD5.Create();

            // Hashes the UTF-16 little-endian bytes of the string (Encoding.Unicode), so a stored
            // serial only matches if it was computed over the same encoding.
            byte[] hash = md5.ComputeHash(Encoding.Unicode.GetBytes(word));
            return hash;
        }

        public override WizardPage GetNextPage()
        {
            // The page must be configured with exactly two successors: index 0 for the normal
            // path, index 1 for expert mode.
            if (NextPages.Count != 2)
                throw new WizardFormException("Page 1 expects two \"next\" pages to be specified.");

            // Defaults are written only when no database setting exists yet, so an earlier choice
            // is kept. A "single" license gets a local SQLite file without the internal server;
            // every other type gets MySQL on the local machine with the internal server started.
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
            // Expertenmodus?
            if ((bool)Program.UserSettings["ExpertMode"] == true)
                return NextPages[1];

            return NextPages[0];
        }
    }
}
