/*
 * Shows a fixed dialog without a control box that explains a license activation failure, or warns
 * that the license will expire soon. The reason constructor stores Reason and ExpireDate, builds
 * the controls and replaces the designer texts with localized strings. It then logs the verbose
 * reason as an error and picks texts for the specific reason. The OK button closes the dialog with
 * DialogResult.OK. The email link opens a support mail in the default mail handler, with a
 * reply-to address, an optional bcc and a subject that contains the contract number.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Activation;
using EvmeVio.Application.Tools.Email;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.TeamMember
{
    using Application = EvmeVio.Localization.Application;

    public class ActivationFailMessage : Form
    {

        private readonly IContainer components;

        private ContentGroupBox _contentGroupBoxPassword;
        private Label _labelReason;
        private Label _labelGeneralMessage;
        private Label _labelReasonInfo;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
        private Label _labelContactMCPhone;
        private LinkLabel _linkLabel_ContactMCEmail;

        /// <summary>
        /// Keeps the designer default texts; Reason and ExpireDate stay at their default values.
        /// </summary>
        public ActivationFailMessage()
        {
            InitializeComponent();
        }
     
        /// <summary>
        /// InitializeComponent creates the labels, so it has to run before any label text is set.
        /// The two properties are assigned first, but nothing reads them until the switch.
        /// </summary>
        public ActivationFailMessage(ActivationFailReason reason, string failReasonVerbose, DateTime expireDate)
        {
            ExpireDate = expireDate;
            Reason = reason;
            InitializeComponent();
            _labelGeneralMessage.Text = Application.ActivationFailMessage_General;
            _labelContactMCPhone.Text = Application.ActivationFailMessage_ContactInfo;
            Text = Application.ActivationNotification_ActivationFailHeadline;
            _contentGroupBoxPassword.Text = Application.ActivationNotification_ActivationFailHeadline;
            // failReasonVerbose only goes to the log and is never shown in the dialog.
            LogManager.GetLogger(typeof(ActivationFailMessage)).Error("Activation denied: " + failReasonVerbose);
            // A reason value without a case leaves both reason labels with their designer texts.
            switch (Reason)
            {
                case ActivationFailReason.LicenseDenied:
                    _labelReason.Text = Application.ActivationFailMessage_Denied;
                    _labelReasonInfo.Text = Application.ActivationFailMessage_DeniedInfo;
                    break;
                case ActivationFailReason.LicenseExpired:
                    _labelReason.Text = Application.ActivationFailMessage_Expired;
                    _labelReasonInfo.Text = Application.ActivationFailMessage_ExpiredInfo;
                    break;
                case ActivationFailReason.DatabaseUnavailable:
                    _labelReason.Text = Application.ActivationFailMessage_Offline;
                    _labelReasonInfo.Text = Application.ActivationFailMessage_OfflineInfo;
                    break;
                case ActivationFailReason.Unknown:
                    _labelReason.Text = Application.ActivationFailMessage_Unknown;
                    _labelReasonInfo.Text = Application.ActivationFailMessage_UnknownInfo;
                    break;
                // This case is a warning rather than a failure, so it also replaces the general
                // message and both headlines set above. The expiry date is formatted with the
                // localized short date pattern.
                case ActivationFailReason.LicenseAboutToExpire:
                    _labelReason.Text = string.Format(Application.ActivationFailMessage_AboutToExpire, ExpireDate.ToString(LocalizationProperties.LocalizedShortDatePattern));
                    _labelReasonInfo.Text = Application.ActivationFailMessage_AboutToExpireInfo;
                    _labelGeneralMessage.Text = Application.ActivationNotification_AboutToExpire;
                    Text = Application.ActivationNotification_AboutToExpireHeadline;
                    _contentGroupBoxPassword.Text = Application.ActivationNotification_AboutToExpireHeadline;
                    break;
            }
        }

        #region Private Event Handler
        private void _buttonOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to OK means a ShowDialog caller receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }
		
        private void _linkLabel_ContactMCEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
			// Reads the EmailProperties user configuration to work out the sender address and the
			// current user's reply-to address.
			UserConfiguration userConfiguration = UserConfiguration.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("EmailProperties"));
			string senderEmail = ApplicationHelperTools.GetSenderEmail(userConfiguration.ServerConfiguration);
			string replyToEmail = ApplicationHelperTools.GetReplyToEmail(EvmeVioApplication.Instance.UserManager.GetCurrentUser(), userConfiguration);
			// A bcc to the sender is added only when the trimmed sender and reply-to addresses
			// differ.
			string bcc = (senderEmail.Trim() != replyToEmail.Trim() ? "&bcc=" + senderEmail : "");
            // Process.Start passes the mailto URI to the shell's default handler. The subject is
            // the localized format string filled with the contract number.
            System.Diagnostics.Process.Start("mailto:info@support.example?replyto:" + replyToEmail + bcc + "&subject=" + string.Format(Application.ActivationFailMessage_ActivationFailSupportEmailSubject, EvmeVioApplication.Instance.UserManager.GetContractNumber()));
        }

        

        #endregion

        #region ApplicationCode
        /// <summary>
        /// Gets or sets reason for activation failure.
        /// </summary>
        public ActivationFailReason Reason { get; set; }

        /// <summary>
        /// Read only in the LicenseAboutToExpire case, where it fills the date into the reason
        /// text.
        /// </summary>
        public DateTime ExpireDate { get; set; }

        #endregion


        #region Required Designer generated code
        /// <summary>
        /// Standard form disposal: disposes the component container when there is one, then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the controls and lays them out inside the group box, sets designer default texts
        /// that the reason constructor overwrites, and wires the OK click and link click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationFailMessage));
            this._contentGroupBoxPassword = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._labelContactMCPhone = new System.Windows.Forms.Label();
            this._linkLabel_ContactMCEmail = new System.Windows.Forms.LinkLabel();
            this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._labelReasonInfo = new System.Windows.Forms.Label();
            this._labelReason = new System.Windows.Forms.Label();
            this._labelGeneralMessage = new System.Windows.Forms.Label();
            this._contentGroupBoxPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // _contentGroupBoxPassword
            // 
            this._contentGroupBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._contentGroupBoxPassword.Clickable = true;
            this._contentGroupBoxPassword.Controls.Add(this._buttonOk);
            this._contentGroupBoxPassword.Controls.Add(this._labelContactMCPhone);
            this._contentGroupBoxPassword.Controls.Add(this._linkLabel_ContactMCEmail);
            this._contentGroupBoxPassword.Controls.Add(this._labelReasonInfo);
            this._contentGroupBoxPassword.Controls.Add(this._labelReason);
            this._contentGroupBoxPassword.Controls.Add(this._labelGeneralMessage);
            this._contentGroupBoxPassword.DrawLine = true;
            this._contentGroupBoxPassword.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._contentGroupBoxPassword.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._contentGroupBoxPassword.Location = new System.Drawing.Point(12, 12);
            this._contentGroupBoxPassword.Name = "_contentGroupBoxPassword";
            this._contentGroupBoxPassword.Size = new System.Drawing.Size(776, 492);
            this._contentGroupBoxPassword.TabIndex = 2;
            this._contentGroupBoxPassword.TabStop = false;
            this._contentGroupBoxPassword.Text = "Aktivierungsfehler";
            // 
            // _labelContactMCPhone
            // 
            this._labelContactMCPhone.Location = new System.Drawing.Point(13, 282);
            this._labelContactMCPhone.Name = "_labelContactMCPhone";
            this._labelContactMCPhone.Size = new System.Drawing.Size(744, 125);
            this._labelContactMCPhone.TabIndex = 39;
            this._labelContactMCPhone.Text = "Bitte rufen Sie uns an oder kontaktieren Sie uns per Email. \r\nSie erreichen uns u" +
    "nter:\r\n\r\n+49 (0) 1234 56 78 900\r\n\r\noder\r\n";
            this._labelContactMCPhone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _linkLabel_ContactMCEmail
            // 
            this._linkLabel_ContactMCEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this._linkLabel_ContactMCEmail.Location = new System.Drawing.Point(13, 407);
            this._linkLabel_ContactMCEmail.Name = "_linkLabel_ContactMCEmail";
            this._linkLabel_ContactMCEmail.Size = new System.Drawing.Size(744, 44);
            this._linkLabel_ContactMCEmail.TabIndex = 38;
            this._linkLabel_ContactMCEmail.TabStop = true;
            this._linkLabel_ContactMCEmail.Text = "info@support.example\r\n";
            this._linkLabel_ContactMCEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._linkLabel_ContactMCEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkLabel_ContactMCEmail_LinkClicked);
            // 
            // _buttonOk
            // 
            this._buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOk.BackColor = System.Drawing.Color.White;
            this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Standard;
            this._buttonOk.CenterText = false;
            this._buttonOk.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(668, 456);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(102, 30);
            this._buttonOk.TabIndex = 33;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = false;
            this._buttonOk.Click += new System.EventHandler(this._buttonOk_Click);
            // 
            // _labelReasonInfo
            // 
            this._labelReasonInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelReasonInfo.Location = new System.Drawing.Point(13, 179);
            this._labelReasonInfo.Name = "_labelReasonInfo";
            this._labelReasonInfo.Size = new System.Drawing.Size(747, 90);
            this._labelReasonInfo.TabIndex = 32;
            this._labelReasonInfo.Text = resources.GetString("_labelReasonInfo.Text");
            // 
            // _labelReason
            // 
            this._labelReason.ForeColor = System.Drawing.Color.Firebrick;
            this._labelReason.Location = new System.Drawing.Point(13, 101);
            this._labelReason.Name = "_labelReason";
            this._labelReason.Size = new System.Drawing.Size(747, 68);
            this._labelReason.TabIndex = 31;
            this._labelReason.Text = "Die Aktivierung wurde abgelehnt.";
            this._labelReason.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _labelGeneralMessage
            // 
            this._labelGeneralMessage.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelGeneralMessage.Location = new System.Drawing.Point(13, 30);
            this._labelGeneralMessage.Name = "_labelGeneralMessage";
            this._labelGeneralMessage.Size = new System.Drawing.Size(747, 77);
            this._labelGeneralMessage.TabIndex = 30;
            this._labelGeneralMessage.Text = "Sehr geehrter evmevio-Kunde,\r\n\r\ndie Aktivierung Ihrer evmevio-Lizenz auf d" +
    "iesem System war leider nicht möglich. Das bedeutet nicht zwangsläufig, dass Sie" +
    " die Software nicht nutzen können.";
            // 
            // ActivationFailMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 516);
            this.ControlBox = false;
            this.Controls.Add(this._contentGroupBoxPassword);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ActivationFailMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ActivationFailMessage";
            this._contentGroupBoxPassword.ResumeLayout(false);
            this.ResumeLayout(false);

        }

      
       
        #endregion
    }
}
