/*
 * Lets the user choose a password in two masked fields and rates its strength from 0 to 4. Each
 * edit in either field re-rates the first field and compares the two, and OK is enabled only when
 * both match, are not empty and rate at least 2. OK stores the first field in Password and Cancel
 * sets it to null, each setting DialogResult before closing. A link composes a support email from
 * the stored email settings.
 */
using EvmeVio.Application;
using EvmeVio.Application.Tools.Email;
using EvmeVio.Application.DPIAwarenessTools;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.Toolbar;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.TeamMember
{
    public partial class SelectPasswordDialog : Form
    {
        /// <summary>
        /// Written only by the button handlers and read by the caller after the dialog closes.
        /// </summary>
        public string Password { get; private set; }

        public SelectPasswordDialog()
        {
            InitializeComponent();

            // Keeps OK off until CheckPassword approves; the title shows an empty name until
            // Username is set.
            this._buttonOk.Enabled = false;
            this.Text = string.Format(Localization.Application.SelectPasswordDialog_SelectPassword, "");
            this._labelPassword.Text = Localization.Application.SelectPasswordDialog_Password;
            this._labelPasswordCompare.Text = Localization.Application.SelectPasswordDialog_PasswordCompare;
            this._contentGroupBoxPassword.Text = string.Format(Localization.Application.SelectPasswordDialog_SelectPassword, "");
            this._labelPasswordSecurity.Text = string.Format(Localization.Application.SelectPasswordDialog_PasswordSecurity, 0);
            this._buttonOk.Text = Localization.Common.Ok;
            this._buttonCancel.Text = Localization.Common.Close;
            this._labelWarning.ForeColor = EvmeVioStyle.Red;
            this._labelWarning.Text = Localization.Application.SelectPasswordDialog_Warning;
            this._labelHint.Text = Localization.Application.SelectPasswordDialog_Hint;
            this._labelContactMCPhone.Text = Localization.Application.SelectPasswordDialog_ContactInfo;
        }

        /// <summary>
        /// Write-only; fills the value into the same format string the constructor used for the
        /// group box headline.
        /// </summary>
        public string Username
        {
            set
            {
                this._contentGroupBoxPassword.Text = string.Format(Localization.Application.SelectPasswordDialog_SelectPassword, value);
            }
        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            this.Password = null;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void _buttonOk_Click(object sender, EventArgs e)
        {
            this.Password = osktb_password.Text;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void osktb_password_TextChanged(object sender, EventArgs e)
        {
            CheckPassword();
        }

        /// <summary>
        /// Called from both fields' TextChanged, so editing the first field also re-checks the
        /// match. The level is shown as "n/4", black from 2 up and red below.
        /// </summary>
        private void CheckPassword()
        {
            int securityLevel = CheckPasswordSecurityLevel(osktb_password.Text);
            _labelPasswordSecurity.Text = string.Format(Localization.Application.SelectPasswordDialog_PasswordSecurity, securityLevel.ToString() + "/4");
            if (securityLevel >= 2)
            {
                _labelPasswordSecurity.ForeColor = Color.Black;
            }
            else
            {
                _labelPasswordSecurity.ForeColor = EvmeVioStyle.Red;
            }
            if (!string.IsNullOrEmpty(osktb_password.Text) && osktb_password.Text == osktb_passwordCompare.Text && securityLevel >= 2)
            {
                _buttonOk.Enabled = true;
            }
            else
            {
                _buttonOk.Enabled = false;
            }
        }

        /// <summary>
        /// Trimmed length under 6 gives 0, otherwise 1 plus one point each for mixed case, a digit
        /// and a special character. For example "abcDEF1" gives 1+1+1 = 3 and "abcdef" gives 1.
        /// </summary>
        private int CheckPasswordSecurityLevel(string text)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            // Only the length check uses the trimmed text; spaces still count toward the other
            // checks.
            if (text.Trim().Length < 6) return 0;
            // at least 6 chars
            int securityLevel = 1;
            // not only lower case, not only upper case
            if (text.ToUpper() != text && text.ToLower() != text)
            {
                securityLevel += 1;
            }
            // has numbers
            if (text.ToCharArray().Where(c => c >= '0' && c <= '9').Any())
            {
                securityLevel += 1;
            }
            // has special chars
            if (text.ToCharArray().Where(c => c < '0' || (c >= ';' && c <= '@') || (c >= '[' && c <= '`') || c >= '{').Any())
            {
                securityLevel += 1;
            }
            return securityLevel;
        }

        private void osktb_passwordCompare_TextChanged(object sender, EventArgs e)
        {
            CheckPassword();
        }

        private void osktb_passwordCompare_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the repeat field submits through the OK handler, but only when OK is
            // already enabled.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                if (this._buttonOk.Enabled)
                    this._buttonOk_Click(sender, e);
            }

        }

        private void _linkLabel_ContactMCEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var config = UserConfiguration.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("EmailProperties"));
            var senderEmail = ApplicationHelperTools.GetSenderEmail(config.ServerConfiguration);
            var replyToEmail = ApplicationHelperTools.GetReplyToEmail(EvmeVioApplication.Instance.UserManager.GetCurrentUser(), config);
            // The sender goes into bcc only when it differs from the reply-to address after
            // trimming.
            var bccEmail = senderEmail.Trim() == replyToEmail.Trim() ? "" : "&bcc=" + senderEmail;
            // Process.Start hands the mailto URI to the system's default mail handler; the subject
            // carries the contract number.
            Process.Start("mailto:info@vendor.example?replyto:" + replyToEmail + bccEmail + "&subject=" + string.Format(Localization.Application.SelectPasswordDialog_SupportEmailSubject, EvmeVioApplication.Instance.UserManager.GetContractNumber()));
        }
    }
}
