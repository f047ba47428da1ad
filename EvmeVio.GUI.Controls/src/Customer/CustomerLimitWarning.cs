/*
 * Shows a dialog saying the license's customer limit is reached and, for some limits, offers an
 * upgrade on the spot. The constructor sorts the current limit and customer count into a
 * LicenseUpgradeMode. SetMode then fills the labels, shows or hides the accept button and contact
 * controls, and sets both the starting UpgradeStatus and the limit that applies if an upgrade
 * succeeds. Clicking the accept button runs CallLicenseAPI, which calls the upgrade service and
 * updates the result label and that limit. UpgradeStatus and MaxCustomers expose the outcome, and
 * the contact link opens a mail draft built from the stored email configuration.
 */
using EvmeVio.Application;
using EvmeVio.Application.Activation;
using EvmeVio.Application.Tools.Email;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Customer
{
    using Application = EvmeVio.Localization.Application;

    public class CustomerLimitWarning : Form
    {
        /// <summary>
        /// Dialog states chosen once in the constructor; only StartupToBusiness50 and
        /// Business150ToBusiness600 show the accept button and start as LicenseUpgradePossible, the
        /// others only inform.
        /// </summary>
        private enum LicenseUpgradeMode
        {
            StartupToBusiness50,
            Business50Info,
            DemoInfo,
            Business150ToBusiness600,
            Business600Info,
        }

        /// <summary>
        /// Limit that MaxCustomers returns once UpgradeStatus is LicenseUpgradeSuccessful; SetMode
        /// seeds it and CallLicenseAPI overwrites it with the service outcome.
        /// </summary>
        private int _maxCustomersIfSuccessful;

        private IContainer components;
        private ContentGroupBox _contentGroupBoxCustomerLimit;
        private EvmeVioToolbarButton _buttonOk;
        private Label _labelUpgradeInfo;
        private Label _labelGeneralMessage;
        private Label labelUpgradeResultMessage;
        private EvmeVioToolbarButton _buttonAcceptUpgrade;
        private Label _labelContactMCPhone;
        private LinkLabel _linkLabel_ContactMCEmail;

        /// <summary>
        /// No mode is chosen and SetMode does not run, so the controls keep their designer texts
        /// and UpgradeStatus keeps its default enum value.
        /// </summary>
        public CustomerLimitWarning()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The limit is classified by the first branch that matches. Examples: limit 5 gives
        /// DemoInfo; limit 30 with 20 customers gives StartupToBusiness50; limit 30 with 50
        /// customers, or limit 50, gives Business50Info; limit 100 gives Business150ToBusiness600;
        /// limit 600, or a limit of 0 or below, falls through to Business600Info.
        /// </summary>
        public CustomerLimitWarning(int currentCustomerLimit, int currentNumberOfCustomers)
        {
            InitializeComponent();
            CurrentCustomerLimit = currentCustomerLimit;
            CurrentNumberOfCustomers = currentNumberOfCustomers;

            if (CurrentCustomerLimit > 0 && CurrentCustomerLimit <= 5)
            {
                Mode = LicenseUpgradeMode.DemoInfo;
            }
            else if (CurrentCustomerLimit > 5 && CurrentCustomerLimit < 50 && currentNumberOfCustomers < 50)
            {
                Mode = LicenseUpgradeMode.StartupToBusiness50;
            }
            else if (CurrentCustomerLimit == 50 || CurrentCustomerLimit > 5 && CurrentCustomerLimit < 50 && currentNumberOfCustomers >=50)
            {
                Mode = LicenseUpgradeMode.Business50Info;
            }
            else if (CurrentCustomerLimit > 50 && CurrentCustomerLimit <= 150)
            {
                Mode = LicenseUpgradeMode.Business150ToBusiness600;
            }
            else
            {
                Mode = LicenseUpgradeMode.Business600Info;
            }

            // Runs after Mode is assigned, because SetMode switches on it.
            SetMode(currentCustomerLimit);
        }

        private LicenseUpgradeMode Mode { get; }
        public int CurrentCustomerLimit { get; }
        public int CurrentNumberOfCustomers { get; }

        /// <summary>
        /// The upgraded value counts only after a successful upgrade call; otherwise the current
        /// limit is returned, so a failed or skipped upgrade never raises it.
        /// </summary>
        public int MaxCustomers
        {
            get
            {
                if (UpgradeStatus == UpgradeStatus.LicenseUpgradeSuccessful)
                {
                    return _maxCustomersIfSuccessful;
                }
                else
                {
                    return CurrentCustomerLimit;
                }
            }
        }

        /// <summary>
        /// Set first by SetMode and replaced by the service result on each accept-button click.
        /// </summary>
        public UpgradeStatus UpgradeStatus { get; private set; }

        /// <summary>
        /// Sets the window and headline texts, then for each mode sets the message formatted with
        /// the current limit, the upgrade prompt, the button and contact visibility, the upgraded
        /// limit and the starting UpgradeStatus.
        /// </summary>
        private void SetMode(int currentCustomerLimit)
        {
            Text = Application.CustomerLimitInfo_WindowText;
            _contentGroupBoxCustomerLimit.Text = Application.CustomerLimitInfo_Headline;

            switch (Mode)
            {
                case LicenseUpgradeMode.StartupToBusiness50:
                    _labelGeneralMessage.Text = string.Format(Application.CustomerLimitInfo_LimitInfoStartup, currentCustomerLimit);
                    _labelUpgradeInfo.Text = Application.CustomerLimit_ApproveBusiness50;
                    _labelUpgradeInfo.Visible = true;
                    _buttonAcceptUpgrade.Visible = true;
                    _buttonAcceptUpgrade.Enabled = true;
                    _labelContactMCPhone.Visible = false;
                    _linkLabel_ContactMCEmail.Visible = false;
                    // This mode only covers limits from 6 to 49, so the Max yields 50; e.g. limit
                    // 30 gives 50.
                    _maxCustomersIfSuccessful = Math.Max(50, CurrentCustomerLimit);
                    UpgradeStatus = UpgradeStatus.LicenseUpgradePossible;
                    break;

                case LicenseUpgradeMode.Business150ToBusiness600:
                    _labelGeneralMessage.Text = string.Format(Application.CustomerLimitInfo_LimitInfoBusiness150, currentCustomerLimit);
                    _labelUpgradeInfo.Text = Application.CustomerLimit_ApproveBusiness600;
                    _labelUpgradeInfo.Visible = true;
                    _buttonAcceptUpgrade.Visible = true;
                    _buttonAcceptUpgrade.Enabled = true;
                    _labelContactMCPhone.Text = Application.CustomerLimitInfo_MCContactInfo;
                    _linkLabel_ContactMCEmail.Text = Application.CustomerLimitInfo_MCContactInfoEmail;
                    _labelContactMCPhone.Visible = false;
                    _linkLabel_ContactMCEmail.Visible = false;
                    // This mode covers limits from 51 to 150, so the Max yields 600.
                    _maxCustomersIfSuccessful = Math.Max(600, CurrentCustomerLimit);
                    UpgradeStatus = UpgradeStatus.LicenseUpgradePossible;
                    break;

                case LicenseUpgradeMode.Business50Info:
                    _labelGeneralMessage.Text = string.Format(Application.CustomerLimitInfo_LimitInfoNoUpgrade, currentCustomerLimit);
                    _labelUpgradeInfo.Text = string.Empty;
                    _labelUpgradeInfo.Visible = false;
                    _buttonAcceptUpgrade.Visible = false;
                    _buttonAcceptUpgrade.Enabled = false;
                    // Business50Info shows the contact controls, while Business600Info below hides
                    // them.
                    _labelContactMCPhone.Visible = true;
                    _linkLabel_ContactMCEmail.Visible = true;
                    _maxCustomersIfSuccessful = CurrentCustomerLimit;
                    UpgradeStatus = UpgradeStatus.NoLicenseUpgradePossible;
                    break;

                case LicenseUpgradeMode.Business600Info:
                    _labelGeneralMessage.Text = string.Format(Application.CustomerLimitInfo_LimitInfoNoUpgrade, currentCustomerLimit);
                    _labelUpgradeInfo.Text = string.Empty;
                    _labelUpgradeInfo.Visible = false;
                    _buttonAcceptUpgrade.Visible = false;
                    _buttonAcceptUpgrade.Enabled = false;
                    _labelContactMCPhone.Visible = false;
                    _linkLabel_ContactMCEmail.Visible = false;
                    _maxCustomersIfSuccessful = CurrentCustomerLimit;
                    UpgradeStatus = UpgradeStatus.NoLicenseUpgradePossible;
                    break;

                case LicenseUpgradeMode.DemoInfo:
                    _labelGeneralMessage.Text = string.Format(Application.CustomerLimitInfo_LimitInfoDemo, currentCustomerLimit);
                    _labelUpgradeInfo.Text = Application.CustomerLimitInfo_LimitInfoDemo;
                    _labelUpgradeInfo.Text = string.Empty;
                    _labelUpgradeInfo.Visible = false;
                    _labelContactMCPhone.Visible = true;
                    _linkLabel_ContactMCEmail.Visible = true;
                    _buttonAcceptUpgrade.Visible = false;
                    _buttonAcceptUpgrade.Enabled = false;
                    _maxCustomersIfSuccessful = CurrentCustomerLimit;
                    UpgradeStatus = UpgradeStatus.NoLicenseUpgradePossible;
                    break;

                default:
                    _labelGeneralMessage.Text = string.Format(Application.CustomerLimitInfo_LimitInfoNoUpgrade, currentCustomerLimit);
                    _labelUpgradeInfo.Text = string.Empty;
                    _labelUpgradeInfo.Visible = false;
                    _buttonAcceptUpgrade.Visible = false;
                    _buttonAcceptUpgrade.Enabled = false;
                    _labelContactMCPhone.Visible = true;
                    _linkLabel_ContactMCEmail.Visible = true;
                    _maxCustomersIfSuccessful = CurrentCustomerLimit;
                    UpgradeStatus = UpgradeStatus.NoLicenseUpgradePossible;
                    break;
            }
        }

        private void _buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Each click calls the service again and replaces UpgradeStatus; the button stays shown,
        /// and only OK closes the dialog.
        /// </summary>
        private void _buttonAcceptUpgrade_Click(object sender, EventArgs e)
        {
            UpgradeStatus = CallLicenseAPI();
        }

        /// <summary>
        /// Sets a connecting message, then calls the upgrade service directly from the click
        /// handler; the out parameter carries error text. LicenseUpgradePossible is handled as a
        /// failed call and shows that text, success sets the upgraded limit to 50 or 600 depending
        /// on Mode, and any other result asks the user to call service. The result is returned
        /// unchanged.
        /// </summary>
        private UpgradeStatus CallLicenseAPI()
        {
            labelUpgradeResultMessage.Text = Application.CustomerLimitInfo_Connecting;

            string ex;
            var result = UpgradeService.Instance.UpgradeLicense(out ex);
            switch (result)
            {
                case UpgradeStatus.LicenseUpgradePossible:
                    labelUpgradeResultMessage.Text = string.Format(Application.CustomerLimitInfo_ApiFail, ex);
                    _maxCustomersIfSuccessful = CurrentCustomerLimit;
                    break;

                case UpgradeStatus.LicenseUpgradeSuccessful:
                    labelUpgradeResultMessage.Text = string.Format(Application.CustomerLimitInfo_ApiSuccess, CurrentCustomerLimit);
                    if (Mode == LicenseUpgradeMode.StartupToBusiness50)
                    {
                        _maxCustomersIfSuccessful = 50;
                    }
                    if (Mode == LicenseUpgradeMode.Business150ToBusiness600)
                    {
                        _maxCustomersIfSuccessful = 600;
                    }
                    break;

                default:
                    labelUpgradeResultMessage.Text = string.Format(Application.CustomerLimitInfo_ApiPleaseCallService, CurrentCustomerLimit);
                    _maxCustomersIfSuccessful = CurrentCustomerLimit;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Builds a mailto URI. The reply-to address comes from the current user and the stored
        /// EmailProperties configuration, a bcc to the sender is added only when the trimmed sender
        /// and reply-to differ, and the subject ends with the contract number. Process.Start hands
        /// the URI to the default mail handler.
        /// </summary>
        private void _linkLabel_ContactMCEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserConfiguration uconf = UserConfiguration.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("EmailProperties"));
            string SenderEmail = ApplicationHelperTools.GetSenderEmail(uconf.ServerConfiguration);
            string replyToMail = ApplicationHelperTools.GetReplyToEmail(EvmeVioApplication.Instance.UserManager.GetCurrentUser(), uconf);
            string emailBcc = SenderEmail.Trim() != replyToMail.Trim() ? "&bcc=" + SenderEmail : "";
            Process.Start("mailto:info@vendor.example" + "?reply-to=" + replyToMail + emailBcc + "&subject=" + Application.CustomerLimitInfo_UpgradeInfoEmailSubject + EvmeVioApplication.Instance.UserManager.GetContractNumber());
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout; SetMode overwrites its texts when the two-argument
        /// constructor is used.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomerLimitWarning));
            _contentGroupBoxCustomerLimit = new ContentGroupBox();
            _labelContactMCPhone = new Label();
            _linkLabel_ContactMCEmail = new LinkLabel();
            labelUpgradeResultMessage = new Label();
            _buttonAcceptUpgrade = new EvmeVioToolbarButton();
            _buttonOk = new EvmeVioToolbarButton();
            _labelUpgradeInfo = new Label();
            _labelGeneralMessage = new Label();
            _contentGroupBoxCustomerLimit.SuspendLayout();
            SuspendLayout();
            //
            // _contentGroupBoxCustomerLimit
            //
            _contentGroupBoxCustomerLimit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _contentGroupBoxCustomerLimit.Clickable = true;
            _contentGroupBoxCustomerLimit.Controls.Add(_labelContactMCPhone);
            _contentGroupBoxCustomerLimit.Controls.Add(_linkLabel_ContactMCEmail);
            _contentGroupBoxCustomerLimit.Controls.Add(labelUpgradeResultMessage);
            _contentGroupBoxCustomerLimit.Controls.Add(_buttonAcceptUpgrade);
            _contentGroupBoxCustomerLimit.Controls.Add(_buttonOk);
            _contentGroupBoxCustomerLimit.Controls.Add(_labelUpgradeInfo);
            _contentGroupBoxCustomerLimit.Controls.Add(_labelGeneralMessage);
            _contentGroupBoxCustomerLimit.DrawLine = true;
            _contentGroupBoxCustomerLimit.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _contentGroupBoxCustomerLimit.HeadlineFont = new Font("Tahoma", 9F, FontStyle.Bold);
            _contentGroupBoxCustomerLimit.Location = new Point(12, 12);
            _contentGroupBoxCustomerLimit.Name = "_contentGroupBoxCustomerLimit";
            _contentGroupBoxCustomerLimit.Size = new Size(776, 337);
            _contentGroupBoxCustomerLimit.TabIndex = 3;
            _contentGroupBoxCustomerLimit.TabStop = false;
            _contentGroupBoxCustomerLimit.Text = "Aktivierungsfehler";
            //
            // _labelContactMCPhone
            //
            _labelContactMCPhone.Location = new Point(16, 107);
            _labelContactMCPhone.Name = "_labelContactMCPhone";
            _labelContactMCPhone.Size = new Size(744, 125);
            _labelContactMCPhone.TabIndex = 37;
            _labelContactMCPhone.Text = "Bitte rufen Sie uns an oder kontaktieren Sie uns per Email. \r\nSie erreichen uns unter:\r\n\r\n+49 (0) 1234 56 78 900\r\n\r\noder\r\n";
            _labelContactMCPhone.TextAlign = ContentAlignment.TopCenter;
            _labelContactMCPhone.Visible = false;
            //
            // _linkLabel_ContactMCEmail
            //
            _linkLabel_ContactMCEmail.ForeColor = SystemColors.ControlText;
            _linkLabel_ContactMCEmail.Location = new Point(16, 232);
            _linkLabel_ContactMCEmail.Name = "_linkLabel_ContactMCEmail";
            _linkLabel_ContactMCEmail.Size = new Size(744, 44);
            _linkLabel_ContactMCEmail.TabIndex = 36;
            _linkLabel_ContactMCEmail.TabStop = true;
            _linkLabel_ContactMCEmail.Text = "info@vendor.example\r\n";
            _linkLabel_ContactMCEmail.TextAlign = ContentAlignment.MiddleCenter;
            _linkLabel_ContactMCEmail.Visible = false;
            _linkLabel_ContactMCEmail.LinkClicked += new LinkLabelLinkClickedEventHandler(_linkLabel_ContactMCEmail_LinkClicked);
            //
            // labelUpgradeResultMessage
            //
            labelUpgradeResultMessage.ForeColor = Color.Firebrick;
            labelUpgradeResultMessage.Location = new Point(23, 232);
            labelUpgradeResultMessage.Name = "labelUpgradeResultMessage";
            labelUpgradeResultMessage.Size = new Size(737, 60);
            labelUpgradeResultMessage.TabIndex = 35;
            labelUpgradeResultMessage.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _buttonAcceptUpgrade
            //
            _buttonAcceptUpgrade.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _buttonAcceptUpgrade.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonAcceptUpgrade.BackColor = Color.White;
            _buttonAcceptUpgrade.ButtonStyle = EvmeVioButtonStyle.Light;
            _buttonAcceptUpgrade.CenterText = false;
            _buttonAcceptUpgrade.Font = new Font("Tahoma", 8.25F);
            _buttonAcceptUpgrade.GlobalShortCut = Keys.None;
            _buttonAcceptUpgrade.Image = (Image)resources.GetObject("_buttonAcceptUpgrade.Image");
            _buttonAcceptUpgrade.ImageId = "icon_okay";
            _buttonAcceptUpgrade.IsSelected = false;
            _buttonAcceptUpgrade.Location = new Point(259, 186);
            _buttonAcceptUpgrade.Name = "_buttonAcceptUpgrade";
            _buttonAcceptUpgrade.ProcessGlobalKeyEvents = true;
            _buttonAcceptUpgrade.Size = new Size(245, 30);
            _buttonAcceptUpgrade.TabIndex = 34;
            _buttonAcceptUpgrade.Text = "Ich stimme der Aktivierung zu.";
            _buttonAcceptUpgrade.UseVisualStyleBackColor = false;
            _buttonAcceptUpgrade.Visible = false;
            _buttonAcceptUpgrade.Click += new EventHandler(_buttonAcceptUpgrade_Click);
            //
            // _buttonOk
            //
            _buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _buttonOk.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonOk.BackColor = Color.White;
            _buttonOk.ButtonStyle = EvmeVioButtonStyle.Light;
            _buttonOk.CenterText = false;
            _buttonOk.Font = new Font("Tahoma", 8.25F);
            _buttonOk.GlobalShortCut = Keys.None;
            _buttonOk.Image = (Image)resources.GetObject("_buttonOk.Image");
            _buttonOk.ImageId = "icon_okay";
            _buttonOk.IsSelected = false;
            _buttonOk.Location = new Point(668, 301);
            _buttonOk.Name = "_buttonOk";
            _buttonOk.ProcessGlobalKeyEvents = true;
            _buttonOk.Size = new Size(102, 30);
            _buttonOk.TabIndex = 33;
            _buttonOk.Text = "Ok";
            _buttonOk.UseVisualStyleBackColor = false;
            _buttonOk.Click += new EventHandler(_buttonOk_Click);
            //
            // _labelUpgradeInfo
            //
            _labelUpgradeInfo.ForeColor = Color.Firebrick;
            _labelUpgradeInfo.Location = new Point(13, 101);
            _labelUpgradeInfo.Name = "_labelUpgradeInfo";
            _labelUpgradeInfo.Size = new Size(747, 68);
            _labelUpgradeInfo.TabIndex = 31;
            _labelUpgradeInfo.Text = "Die Aktivierung wurde abgelehnt.";
            _labelUpgradeInfo.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _labelGeneralMessage
            //
            _labelGeneralMessage.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _labelGeneralMessage.Location = new Point(13, 30);
            _labelGeneralMessage.Name = "_labelGeneralMessage";
            _labelGeneralMessage.Size = new Size(747, 77);
            _labelGeneralMessage.TabIndex = 30;
            _labelGeneralMessage.Text = "Mit Ihrer Startup-Lizenz können Sie maximal {0} Kunden betreuen. Sie haben diese Grenze bereits ausgeschöpft, können Ihre Lizenz aber erweitern";
            //
            // CustomerLimitWarning
            //
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            ClientSize = new Size(800, 361);
            ControlBox = false;
            Controls.Add(_contentGroupBoxCustomerLimit);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "CustomerLimitWarning";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CustomerLimitWarning";
            _contentGroupBoxCustomerLimit.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
