/*
 * Hosts the back-office settings page: three yes/no toggles, two buttons that open back-office
 * pages, and an embedded help browser. SetConfiguration loads a BackOfficeConfiguration into
 * _config and the toggles, and GetConfiguration writes them back out as XML. The ValueChanged
 * handlers keep the invoice toggle and the two buttons in step with the back-office toggle.
 * SetConfiguration must run before GetConfiguration or the quick-buy handler, since only
 * SetConfiguration assigns _config.
 */
using EvmeVio.Application;
using EvmeVio.Application.BackOffice;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Extensions;
using EvmeVio.Localization;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

#pragma warning disable 1591

namespace EvmeVio.GUI.Controls.Configuration.BackOffice {
    using Application = EvmeVio.Localization.Application;

    public partial class BackOfficeConfigurationControl : UserConfigurationControl, IUserConfigurable {
        /// <summary>
        /// Null until SetConfiguration; holds the loaded settings that GetConfiguration serializes.
        /// </summary>
        private BackOfficeConfiguration _config;

        public BackOfficeConfigurationControl() {
            // Must come first, because Init writes to controls created here.
            InitializeComponent();
            Init();
        }

        public string DisplayName {
            get {
                return Application.Config_BackOfficeHeadline;
            }
        }

        public string Id {
            get {
                return "BackOfficeConfig";
            }
        }

        public bool PrefereLocalConfig {
            get {
                return true;
            }
        }

        public void RefreshConfiguration(string config) {
            // Ignores the passed string and only drops the cached instance.
            BackOfficeConfiguration.InvalidateInstance();
        }

        #region IUserConfigurable Members

        UserConfigurationControl IUserConfigurable.CreateControl() {
            // Returns this same instance on every call.
            return this;
        }

        #endregion IUserConfigurable Members

        private void Init() {
            _buttonConfigureInvoice.Text = Application.BackOfficeConfiguration_ButtonConfigure;
            _buttonConfigureInvoiceItems.Text = Application.BackOfficeConfiguration_ButtonConfigureInvoiceItems;

            _yesNoShowBackoffice.Label = Application.BackOfficeConfiguration_ShowBackoffice;
            yesNoEnableQuickBuyButtons.Label = Application.BackOfficeConfiguration_EnableQuickBuyButtons;

            // Puts the placeholder path together from its parts and lets ProcessURLPath resolve it
            // before navigating.
            var url = ApplicationHelperTools.ProcessURLPath(Path.Combine(Path.Combine("$APPLICATION_URL", "help"), "Backoffice.htm"));
            _help.Navigate(url);

            _yesNoEnableInvoices.Enabled = !ContentConfiguration.IsSingleUser;
            // The buttons stay disabled until SetConfiguration reads whether invoices are on.
            _buttonConfigureInvoice.Enabled = _buttonConfigureInvoiceItems.Enabled = false;
        }

        private void BackOfficeConfigurationControl_Load(object sender, EventArgs e) {

        }

        public override void SetConfiguration(string xml) {
            // Falls back to default settings when FromXml yields null.
            _config = BackOfficeConfiguration.FromXml(xml) ?? new BackOfficeConfiguration();
            _yesNoShowBackoffice.Value = _config.Enabled;

            // Invoices only show as on when the back office is also on; for example, Enabled=false
            // with InvoicesEnabled=true shows the toggle off.
            _yesNoEnableInvoices.Value = _config.Enabled && _config.InvoicesEnabled;
            _yesNoEnableInvoices.Enabled = !ContentConfiguration.IsSingleUser && _yesNoShowBackoffice.Value;
            _buttonConfigureInvoice.Enabled = _buttonConfigureInvoiceItems.Enabled = _yesNoEnableInvoices.Value;
            yesNoEnableQuickBuyButtons.Value = _config.EnableQuickBuyButtons;
            base.SetConfiguration(xml);
        }

        public override string GetConfiguration() {
            // Re-runs this method through InvokeSafe and returns the value the lambda stored in
            // result; result stays empty if the lambda has not run.
            if (InvokeRequired) {
                string result = string.Empty;

                this.InvokeSafe(() => { result = GetConfiguration(); });

                return result;
            }

            _config.Enabled = _yesNoShowBackoffice.Value;
            // Saves invoices as off whenever the back office is off, matching the rule used on
            // load.
            _config.InvoicesEnabled = _yesNoEnableInvoices.Value && _yesNoShowBackoffice.Value;
            return _config.ToXml();
        }

        private void _buttonConfigureInvoiceItem_Click(object sender, EventArgs e) {
            Action action = null;
            InvoiceService.StartBackOffice("/backoffice/settings/invoice", ParentForm, action);
        }

        private void _buttonConfigureInvoiceItems_Click(object sender, EventArgs e) {
            Action action = null;
            InvoiceService.StartBackOffice("/backoffice/settings/articles", ParentForm, action);
        }

        /// <summary>
        /// Turning the back office off clears invoices and disables both buttons. Turning it on
        /// re-enables the invoice toggle, forces invoices on in single-user mode, and sets the
        /// buttons to match.
        /// </summary>
        private void _yesNoShowBackoffice_ValueChanged(object sender, EventArgs e) {
            _yesNoEnableInvoices.Enabled = _yesNoShowBackoffice.Value;
            if (!_yesNoShowBackoffice.Value) {
                _yesNoEnableInvoices.Value = false;
                _buttonConfigureInvoice.Enabled = _buttonConfigureInvoiceItems.Enabled = _yesNoEnableInvoices.Value;
            } else {
                if (ContentConfiguration.IsSingleUser) {
                    _yesNoEnableInvoices.Value = true;
                }
                _buttonConfigureInvoice.Enabled = _buttonConfigureInvoiceItems.Enabled = _yesNoEnableInvoices.Value;
            }
        }

        private void _yesNoEnableInvoices_ValueChanged(object sender, EventArgs e) {
            _buttonConfigureInvoice.Enabled = _buttonConfigureInvoiceItems.Enabled = _yesNoEnableInvoices.Value;
        }

        private void yesNoEnableQuickBuyButtons_ValueChanged(object sender, EventArgs e) {
            // Writes straight into _config, unlike the other toggles, which GetConfiguration
            // copies.
            _config.EnableQuickBuyButtons = yesNoEnableQuickBuyButtons.Value;
        }
    }
}
