/*
 * Edits email settings (SMTP server, sender address, salutations, flags) and the subject and body
 * of email templates grouped by category, moving data between an XML UserConfiguration and the
 * controls. SetConfiguration parses the XML into _config and fills the controls. GetConfiguration
 * writes the controls back into _config and returns it as XML. For templates, one tab is built per
 * group, its templates are listed, and choosing a list item first stores the text of the template
 * shown before, then loads the new one. The test button builds the config from the controls and
 * sends through MailMessenger, whose completion events may arrive off the UI thread and are
 * marshalled back before any label is touched.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Tools.Email;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.GUI.Controls.Configuration.Email
{
    using MailGroup = EvmeVio.Application.Tools.Email.TemplateGroup;
    using UserConfiguration = EvmeVio.Application.Tools.Email.UserConfiguration;
    public partial class EmailUserConfigurationControl : UserConfigurationControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (EmailUserConfiguration));

        /// <summary>
        /// Placeholders from PlaceholderManager, added to the combo box in the same order; the
        /// combo shows their Title and inserts their PlaceholderCode.
        /// </summary>
        private readonly List<Placeholder> _placeholder;

        /// <summary>
        /// Maps a group title to its group; the key is also the text of the group's tab, which is
        /// how LoadSelectedGroup finds the group of the selected tab.
        /// </summary>
        private readonly Dictionary<string, MailGroup> _tabPageGroups = new Dictionary<string, MailGroup>();
        /// <summary>
        /// Set by SetConfiguration; GetConfiguration, the template handlers and the test button all
        /// read it, so SetConfiguration must have run first.
        /// </summary>
        private UserConfiguration _config;
        /// <summary>
        /// Template whose subject and body are in the text boxes; null means there is nothing to
        /// write back in UpdateSelectedTemplate.
        /// </summary>
        private EmailTemplate _selectedTemplate;
        private ToolTip _toolTip = new ToolTip();
        private MailMessenger _mailMessenger;
        /// <summary>
        /// Kept from the test send so the completion handlers can name the address in their result
        /// text.
        /// </summary>
        private String _recipient;

        public EmailUserConfigurationControl ()
        {
            // Initialize sets properties on controls that InitializeComponent creates, so it must
            // run second.
            InitializeComponent();
            Initialize();

            _placeholder = PlaceholderManager.GetPlaceholders();

            foreach (var placeholder in _placeholder)
            {
                _comboBoxPlaceholder.Items.Add(placeholder);
            }
        }

        private void Initialize()
        {
            // Colors, localized texts, tooltips and the messenger's event handlers are set up
            // here, once per control.
            _toolTip = new ToolTip();
            // Colors
            var colorBackground = GUITools.GetColor(EvmeVioColors.Background);
            var colorFont = GUITools.GetColor(EvmeVioColors.DefaultText);
            BackColor = colorBackground;

            _textBoxServerAddress.BackColor = colorBackground;
            _textBoxUserName.BackColor = colorBackground;
            _textBoxPassword.BackColor = colorBackground;
            _textBoxManuallyEnteredSenderAddress.BackColor = colorBackground;
            _textBoxSubject.BackColor = colorBackground;
            _textBoxBody.BackColor = colorBackground;
            _textBoxTimeout.BackColor = colorBackground;
            _listTemplates.BackColor = EvmeVioStyle.Background;

            _labelBody.ForeColor = colorFont;
            _labelPassword.ForeColor = colorFont;
            _labelPlaceholder.ForeColor = colorFont;
            _labelSenderAddress.ForeColor = colorFont;
            _labelServerAddress.ForeColor = colorFont;
            _labelServerPort.ForeColor = colorFont;
            _checkBoxSsl.ForeColor = colorFont;
            _labelSubject.ForeColor = colorFont;
            _labelUsername.ForeColor = colorFont;
            _checkBoxUseMailAddressFromLicense.ForeColor = colorFont;
            _labelDefaultSenderAddress.ForeColor = GUITools.GetColor(EvmeVioColors.LightText);

            // Labels
            _labelServerAddress.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Email.smtpServer");
            _labelServerPort.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Email.port");
            _labelUsername.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Email.userName");
            _labelPassword.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Email.password");
            _labelSenderAddress.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Email.alternateSenderAddress");
            _labelSalutationMale.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Email.salutationMale");
            _labelSalutationFemale.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Email.salutationFemale");
            _labelSalutationDiverse.Text = Localization.Application.EmailUserConfigurationControl_LabelSalutationDiverse;
            _labelSalutationEmpty.Text = Localization.Application.EmailUserConfigurationControl_LabelSalutationEmpty;
            _labelSubject.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Email.subject");
            _labelBody.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Email.message");
            _labelPlaceholder.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Email.template");
            // Setting Checked fires CheckBoxDefaultMailAddressCheckedChanged when the value
            // changes, so with a license address the manual sender box is disabled at once;
            // without one the box stays checked off and the label shows NotAvailable.
            var email = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().Email;

            _labelDefaultSenderAddress.Text = String.IsNullOrEmpty(email) ? Localization.Common.NotAvailable : email;
            _checkBoxUseMailAddressFromLicense.Checked = !String.IsNullOrEmpty(email);

            _checkBoxUseMailAddressFromLicense.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Email.defaultSenderAddress");

            tabPage1.Text = Localization.Application.UserConfig_EmailHeadline;
            _checkBoxSsl.Text = Localization.Application.UserConfig_EmailUseSSL;
            _cbLogInCustomerHistory.Text = Localization.Application.UserConfig_EmailLogInCustomerHistory;
            tabPage2.Text = Localization.Application.UserConfig_EmailTemplates;

            label1.Text = Localization.Application.UserConfig_EmailTimeout;

            // EmailSending:
            _mailMessenger = new MailMessenger();
            // Both handlers set the result label and re-enable the test button; they are the only
            // place a test send reports back.
            _mailMessenger.SendCompleted += _mailMessenger_SendCompleted;
            _mailMessenger.SendError += _mailMessenger_SendError;

            _labelEmailTestResult.Text = "";





            _toolTip.SetToolTip(_cbLogInCustomerHistory, Localization.Application.UserConfig_EmailLoggingTooltip);
            _toolTip.SetToolTip(_checkBoxSsl, Localization.Application.UserConfig_EmailSSLTooltip);
            _toolTip.SetToolTip(_textBoxPort, Localization.Application.UserConfig_EmailPortTooltip);
            _toolTip.SetToolTip(_textBoxServerAddress, Localization.Application.UserConfig_EmailTooltipServer);
            _toolTip.SetToolTip(_checkBoxUseMailAddressFromLicense, Localization.Application.UserConfig_EmailTooltipSender);
            _toolTip.SetToolTip(_labelDefaultSenderAddress, Localization.Application.UserConfig_EmailTooltipSender);
            _toolTip.SetToolTip(_labelSenderAddress, Localization.Application.UserConfig_EmailTooltipSender);
            _toolTip.SetToolTip(_textBoxManuallyEnteredSenderAddress, Localization.Application.UserConfig_EmailTooltipSender);
            _toolTip.SetToolTip(_cbSendHtml, Localization.Application.UserConfig_EmailTooltipHtml);
            _toolTip.SetToolTip(_textBoxTimeout, Localization.Application.UserConfig_EmailTooltipTimeOut);
            _toolTip.SetToolTip(_buttonSendTestEmail, Localization.Application.UserConfig_EmailTooltipTestEmail);



        }

        private void _mailMessenger_SendError(object sender, AsyncCompletedEventArgs e)
        {
            // The messenger may raise this on another thread; the call is re-run through
            // InvokeSafe and this invocation returns so controls are only touched on the UI
            // thread.
            if (InvokeRequired)
            {
                this.InvokeSafe(() => _mailMessenger_SendError(sender, e));
                return;
            }

            // Exception.ToString adds the exception type and stack trace below the localized
            // failure line.
            _labelEmailTestResult.Text = string.Format(Localization.Common.TestEmailFailed, _recipient) + "\r\n" + e.Error.ToString();
            _buttonSendTestEmail.Enabled = true;
        }

        private void _mailMessenger_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                this.InvokeSafe(() => _mailMessenger_SendCompleted(sender, e));
                return;
            }


            // A completed send that carries an error is shown as a failure, so SendError's text
            // covers both paths.
            if (e.Error != null)
            {
                _mailMessenger_SendError(sender, e);
                return;
            }

            _labelEmailTestResult.Text = string.Format(Localization.Common.TestEmailSent, _recipient);
            _buttonSendTestEmail.Enabled = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            _infoBrowser.ShowUrl("config_Email.htm");
            base.OnLoad(e);
        }

        public override string GetConfiguration()
        {
            // When called off the UI thread, the method runs itself again through InvokeSafe and
            // returns the value that call stored in result.
            if(InvokeRequired)
            {
                string result = string.Empty;
                this.InvokeSafe(() => result = GetConfiguration());
                return result;
            }

            // Controls are written into _config before RefreshConfig is called and before the XML
            // is produced.
            CreateConfigFromGUI();
            MailMessenger.RefreshConfig();

            return _config.ToXml();
        }

        public override void SetConfiguration(string xml)
        {
            // Unparsable or empty XML falls back to a new default configuration rather than null.
            _config = UserConfiguration.FromXml(xml) ?? new UserConfiguration();
            // Cleared before the controls are refilled so the list selection made in FillGUI does
            // not write the previous template's text into the new configuration.
            _selectedTemplate = null;

            _labelEmailTestResult.Text = "";
            TryFillGUI();
            base.SetConfiguration(xml);
        }

        private void TryFillGUI()
        {
            try
            {
                // Any failure while filling, such as a duplicate group title rejected by the
                // dictionary, is logged and the remaining fill steps are skipped.
                FillGUI();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void FillGUI()
        {
            _textBoxServerAddress.Text = _config.ServerConfiguration.SmtpServer;
            _textBoxPort.Text = _config.ServerConfiguration.ServerPort.ToString();
            _textBoxUserName.Text = _config.ServerConfiguration.Username;
            _textBoxPassword.Text = _config.ServerConfiguration.Password;
            _textBoxManuallyEnteredSenderAddress.Text = _config.ServerConfiguration.SenderAddress;
            _textBoxSalutationMale.Text = _config.SalutationMale;
            _textBoxSalutationFemale.Text = _config.SalutationFemale;
            _textBoxSalutationDiverse.Text = _config.SalutationDiverse;
            _textBoxSalutationEmpty.Text = _config.SalutationEmpty;
            _checkBoxUseMailAddressFromLicense.Checked = _config.ServerConfiguration.UseSenderAddressFromLicense;
            _checkBoxSsl.Checked = _config.ServerConfiguration.UseSsl;
            _textBoxManuallyEnteredSenderAddress.Enabled = !_config.ServerConfiguration.UseSenderAddressFromLicense;
            // SendTimeout is in milliseconds and the box in seconds, using integer division: 60000
            // shows as 60, 1500 shows as 1.
            _textBoxTimeout.Text = (_config.ServerConfiguration.SendTimeout / 1000).ToString();
            _cbSendHtml.Checked = _config.ServerConfiguration.SendAsHtml;
            _cbLogInCustomerHistory.Checked = _config.LogMailInCustomerHistory;

            var email = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().Email;
            _labelDefaultSenderAddress.Text = String.IsNullOrEmpty(email) ? Localization.Common.NotAvailable : email;

            // Detached while tabs are cleared and rebuilt so tab changes do not load a group from
            // a half-built dictionary; LoadSelectedGroup is called once explicitly afterwards.
            _radioButtonPanelTemplates.SelectedIndexChanged -= RadioButtonPanelTemplatesSelectedIndexChanged;
            _radioButtonPanelTemplates.TabPages.Clear();
            _tabPageGroups.Clear();
            foreach (var group in _config.Configuration.Groups)
            {
                _tabPageGroups.Add(group.Title,group);
                _radioButtonPanelTemplates.TabPages.Add(group.Title, group.Title);
            }
            _radioButtonPanelTemplates.SelectedIndexChanged += RadioButtonPanelTemplatesSelectedIndexChanged;

            LoadSelectedGroup();
        }

        private void RadioButtonPanelTemplatesSelectedIndexChanged(object sender, System.EventArgs e)
        {
            LoadSelectedGroup();
        }

        private void LoadSelectedGroup()
        {
            _listTemplates.Items.Clear();
            // A tab whose text is not a known group title leaves the list empty.
            if (!_tabPageGroups.ContainsKey(_radioButtonPanelTemplates.SelectedTab.Text))
                return;
            foreach(var template in _tabPageGroups[_radioButtonPanelTemplates.SelectedTab.Text].Templates)
            {
                var listItem = new GUI.Style.Controls.ListBox.SimpleTextListItem(template.Title, template);
                _listTemplates.Items.Add(listItem);
            }

            // Selecting the first item fires ListTemplatesSelectedIndexChanged, which loads that
            // template into the subject and body boxes.
            _listTemplates.SelectedIndex = 0;
        }
        private void ListTemplatesSelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedItem = (GUI.Style.Controls.ListBox.SimpleTextListItem)_listTemplates.SelectedItem;
            // Each list item carries its Template as DataObject, set in LoadSelectedGroup.
            var template = (Template) selectedItem.DataObject;

            // Must run before the body is cleared and before _selectedTemplate is replaced,
            // otherwise the edits to the template shown until now are lost.
            UpdateSelectedTemplate();

            // Cleared because UpdateTemplateControls only appends.
            _textBoxBody.Clear();

            // A user template with the same CategoryId takes precedence over the group's template;
            // when none exists, the group's template is added to UserTemplates so
            // UpdateSelectedTemplate can later find it by CategoryId.
            _selectedTemplate = _config.UserTemplates.FirstOrDefault(t => t.CategoryId == template.EmailTemplate.CategoryId);
            if (_selectedTemplate == null)
            {
                _selectedTemplate = template.EmailTemplate;
                _config.AddTemplateToUserTemplates(_selectedTemplate);
            }


            UpdateTemplateControls();
        }

        private void UpdateTemplateControls()
        {
            _textBoxSubject.Text = _selectedTemplate.Subject;
            // Lines are joined with newlines but none after the last: body lines "Hi" and "Bye"
            // give "Hi" + NewLine + "Bye", which UpdateSelectedTemplate splits back into the same
            // two lines.
            var lineCount = _selectedTemplate.Body.Count();
            var lineIndex = 0;
            foreach (var line in _selectedTemplate.Body)
            {
                _textBoxBody.AppendText(line);
                if (++lineIndex < lineCount)
                    _textBoxBody.AppendText(Environment.NewLine);
            }
        }

        private void UpdateSelectedTemplate()
        {
            if (_selectedTemplate != null)
            {
                _selectedTemplate.Subject = _textBoxSubject.Text;
                // StringSplitOptions.None keeps empty lines, so blank lines in the body survive
                // the round trip.
                _selectedTemplate.Body = _textBoxBody.Text.Split(new[] {Environment.NewLine}, StringSplitOptions.None);
                // The entry with the same CategoryId in UserTemplates is replaced by the edited
                // template.
                int replaceIndex = _config.UserTemplates.ToList().IndexOf(
                    _config.UserTemplates.FirstOrDefault(t => t.CategoryId == _selectedTemplate.CategoryId));
                _config.UserTemplates[replaceIndex] = _selectedTemplate;
            }
        }

        private void CreateConfigFromGUI()
        {
            // The template currently shown is stored first so its edits are part of the
            // configuration.
            UpdateSelectedTemplate();

            int port;
            // Text that is not an integer, such as "abc" or empty, becomes port 25.
            if (!int.TryParse(_textBoxPort.Text, out port))
                port = 25;

            _config.ServerConfiguration.SendAsHtml = _cbSendHtml.Checked;
            _config.ServerConfiguration.SmtpServer = _textBoxServerAddress.Text;
            _config.ServerConfiguration.ServerPort = port;
            _config.ServerConfiguration.Username = _textBoxUserName.Text;
            _config.ServerConfiguration.Password = _textBoxPassword.Text;
            // With the license option on, the license email is stored as sender even if the manual
            // box holds another address.
            _config.ServerConfiguration.SenderAddress = _checkBoxUseMailAddressFromLicense.Checked ? EvmeVioApplication.Instance.UserManager.GetCurrentLicense().Email : _textBoxManuallyEnteredSenderAddress.Text;
            _config.ServerConfiguration.UseSsl = _checkBoxSsl.Checked;
            _config.SalutationMale = _textBoxSalutationMale.Text;

            _config.SalutationFemale = _textBoxSalutationFemale.Text;

            _config.SalutationDiverse = _textBoxSalutationDiverse.Text;

            _config.SalutationEmpty = _textBoxSalutationEmpty.Text;

            _config.ServerConfiguration.UseSenderAddressFromLicense = _checkBoxUseMailAddressFromLicense.Checked;
            

            _config.LogMailInCustomerHistory = _cbLogInCustomerHistory.Checked;

            

            int timeout;
            // A non-integer timeout shows an error and returns; every field above is already
            // written, and SendTimeout keeps its earlier value.
            if (!int.TryParse(_textBoxTimeout.Text, out timeout))
            {
                EvmeVioUI.Instance.ShowError(
                    Localization.Application.EmailUserConfigurationControl_InvalidTimeout,
                    Localization.Application.EmailUserConfigurationControl_InvalidTimeoutDescription,
                    null, true);
                return;
            }
                
            // Seconds in the box become milliseconds: 60 is stored as 60000.
            _config.ServerConfiguration.SendTimeout = timeout * 1000;
        }

        private void ComboBoxPlaceholderSelectedIndexChanged(object sender, EventArgs e)
        {
            // Resetting SelectedIndex to -1 below raises this event again; this guard ends that
            // second call.
            if (_comboBoxPlaceholder.SelectedIndex == -1)
                return;
            var placeholder = (Placeholder) _comboBoxPlaceholder.SelectedItem;
            // Paste inserts the code at the caret, replacing any selected text in the body.
            _textBoxBody.Paste(placeholder.PlaceholderCode);
            // Reset so the same placeholder can be chosen again and still raise the event.
            _comboBoxPlaceholder.SelectedIndex = -1;
            _textBoxBody.Focus();
        }

        private void CheckBoxDefaultMailAddressCheckedChanged(object sender, EventArgs e)
        {
            _textBoxManuallyEnteredSenderAddress.Enabled = !_checkBoxUseMailAddressFromLicense.Checked;
            _buttonSendTestEmail.Enabled = true;
            // The license address label turns black when it is the one in use and gray when the
            // manual address is used.
            _labelDefaultSenderAddress.ForeColor = _textBoxManuallyEnteredSenderAddress.Enabled ? SystemColors.GrayText : Color.Black;
        }

        private void _buttonSendTestEmail_Click(object sender, EventArgs e)
        {
            // Disabled while the configuration is built and checked; every early return below
            // enables it again.
            _buttonSendTestEmail.Enabled = false;
            _labelEmailTestResult.Text = Localization.Common.SentTestEmailInitiated;

            CreateConfigFromGUI();
            // RefreshConfig is called only after the controls have been written into _config.
            MailMessenger.RefreshConfig();

            // SenderAddress is either the license email or the manual text, depending on the
            // checkbox, so both sources are checked here.
            if (string.IsNullOrWhiteSpace(_config.ServerConfiguration.SenderAddress))
            {
                EvmeVioUI.Instance.ShowWarning(Localization.Common.TestEmailMissingSenderAdressHeadline, Localization.Common.TestEmailMissingSenderAdressDescription, false);
                _labelEmailTestResult.Text = Localization.Common.TestEmailMissingSenderAdressHeadline;
                _buttonSendTestEmail.Enabled = true;
                return;
            }

            if (!_config.ServerConfiguration.SenderAddress.IsValidEmail())
            {
                EvmeVioUI.Instance.ShowWarning(Localization.Common.TestEmailInvalidEmailHeadline, Localization.Common.TestEmailInvalidEmailDescription, false);
                _labelEmailTestResult.Text = Localization.Common.TestEmailInvalidEmailHeadline;
                _buttonSendTestEmail.Enabled = true;
                return;
            }

            // The test mail goes to the current user's reply-to address for this configuration,
            // kept in _recipient for the result text.
            _recipient=EvmeVioApplication.Instance.UserManager.GetCurrentUser().GetReplyToEmail(_config);
            _mailMessenger.SendMessage(_config.ServerConfiguration, _recipient, Localization.Common.TestEmailSubject, Localization.Common.TestEmailBody, null);
            // The button is enabled again as soon as SendMessage returns; the outcome text is set
            // later by the SendCompleted or SendError handler.
            _buttonSendTestEmail.Enabled = true;
        }

        /// <summary>
        /// Wired to changes of the server fields and the SSL box so a new test can be started after
        /// editing.
        /// </summary>
        private void EnableTestButton(object sender, EventArgs e)
        {
            _buttonSendTestEmail.Enabled = true;
        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
           
        }

        private void _buttonLoadHTML_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the body unchanged.
            if (_openFileDialogLoadHtml.ShowDialog(this) != DialogResult.OK)
                return;
            try
            {
                using (StreamReader sr = new StreamReader(_openFileDialogLoadHtml.FileName))
                {
                    // The whole file replaces the body text; the using block closes the reader
                    // even if reading fails.
                    _textBoxBody.Text = sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Read failures are shown with the exception message appended below the localized
                // description.
                EvmeVioUI.Instance.ShowError(Localization.Application.HTMLFileUnreadable, Localization.Application.HTMLFileUnreadableDescription + "\r\n" + ex.Message, ex, false);
            }
            
        }
    }
}
