/*
 * Lets the user compose one message and send it to a set of customers by email, in-app chat or
 * both, once a legal confirmation box is ticked. The constructor builds the controls, then Init
 * localizes them, fills the delivery-mode and placeholder combo boxes and loads the mail settings
 * into MailConfig. Ticking the confirmation box or changing the delivery mode reruns
 * ValidateMessagingJob, which turns the two send buttons on or off. Sending splits the recipients
 * by mode in PrepareRecipientLists, posts an email DTO to the messaging service and starts a chat
 * job. ShowProtocolDialog then shows the collected response text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Messaging;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Tools.Email;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using EvmeVio.GUI.Style.Controls.ListBox;
using UserConfiguration = EvmeVio.Application.Tools.Email.UserConfiguration;

namespace EvmeVio.GUI.Controls.Email
{
	using Tools = EvmeVio.Localization.Tools;
	using Application = EvmeVio.Localization.Application;
	using Common = EvmeVio.Localization.Common;
	using Customer = EvmeVio.Application.DataObjects.Customer;

	public partial class GroupMailDialog : Form
    {
		/// <summary>
		/// Mail settings parsed in GetEmailInfo. SMTP validation, the email body template and both
		/// job types read them.
		/// </summary>
		private UserConfiguration MailConfig;
		/// <summary>
		/// Response text from the email endpoint, plus notes appended when a channel has no
		/// recipients. ShowProtocolDialog shows it, and an empty value with no job result
		/// suppresses the dialog.
		/// </summary>
		private string _emailJobResponse;
		/// <summary>
		/// PDF picked in buttonAddPDF_Click. It is null when nothing is picked, the dialog is
		/// cancelled or the file exceeds the size limit. It is attached to email jobs and uploaded
		/// once per chat recipient.
		/// </summary>
		private FileInfo _selectedFile;

		public GroupMailDialog()
        {
            InitializeComponent();
			
			// Must follow InitializeComponent, because Init sets texts and colors on controls
			// created there.
			Init();
		}

	    /// <summary>
	    /// The setter copies the sequence into an array with ToArray, so a null value throws before
	    /// the list view is touched.
	    /// </summary>
	    public IEnumerable<Customer> Recipients
		{
			get { return _customerListViewRecipients.Customers; }
			set { _customerListViewRecipients.Customers = value.ToArray(); }
		}

		public string MessagingJob
		{
			get { return "{}"; }
		}

		/// <summary>
		/// Backed directly by the sender text box. Setting it can raise TextChanged, which recolors
		/// the box through oskTextBoxSender_TextChanged.
		/// </summary>
		public string Sender
		{
			get { return oskTextBoxSender.Text; }
			set
			{
				oskTextBoxSender.Text = value;
				string.Format(Application.GroupMailDialog_PreviewButtonText, Sender);
			}
		}

		public string ReplyTo
		{
			get { return oskTextBoxReplyTo.Text; }
			set { oskTextBoxReplyTo.Text = value; }
		}

		/// <summary>
		/// Set in GetEmailInfo as a localized subject prefix followed by the current contract
		/// number.
		/// </summary>
		public string ResponsibleContract { get; private set; }

		private void Init()
		{
            BackColor = EvmeVioStyle.Background;

            // Both send buttons start disabled. ValidateMessagingJob enables them, and it runs
            // only when the confirmation box or the delivery mode changes.
            _buttonSendMessage.Enabled = false;
			buttonSendPreview.Enabled = false;
			// GetDeliveryMode later casts the selected item to Tools.ComboBoxItem, so this combo
			// must be filled by this helper.
			Tools.FillComboBox<MessageDeliveryModes>(_comboBoxDeliveryMethod);
			// Loads MailConfig and fills the sender, reply-to, report address and SMTP info fields
			// before the labels are localized.
			GetEmailInfo();

			labelLegalNotice.Text = Application.GroupMailDialog_LegalNotice;
			checkBoxLegalCheck.Text = Application.GroupMailDialog_LegalNoticeCheckbox;
			checkBoxOnlyMarketing.Text = Application.GroupMailDialog_OnlyIfMarketingAllowed;


            labelMessageHeadline.Text = Application.GroupMailDialog_LabelHeadline;
            labelReplyAdress.Text = Application.GroupMailDialog_LabelReplyAdress;
            labelReportTo.Text = Application.GroupMailDialog_LabelReportTo;
            labelSender.Text = Application.GroupMailDialog_LabelSender;
            labelSMTPInfo.Text = Application.GroupMailDialog_LabelSmtpInfo;

            _labelComboBoxPlaceholder.Text = Application.GroupMailDialog_LabelPlaceHolder;
			_labelContentPlaceholder.Text = Application.GroupMailDialog_LabelContentPlaceholder;
            _labelDeliveryMethod.Text = Application.GroupMailDialog_LabelDeliveryMethod;
			
			contentGroupBoxMessage.Text = Application.GroupMailDialog_GroupBoxMessage;
			contentGroupBoxDeliveryOptions.Text = Application.GroupMailDialog_DeliveryOptions;
			contentGroupBoxRecipients.Text = Application.GroupMailDialog_RecipientList;

			_buttonSendMessage.Text = Application.GroupMailDialog_SendNow;
			// Shows "-" as the target address until ValidateMessagingJob puts in the real test
			// address.
			buttonSendPreview.Text = string.Format(Application.GroupMailDialog_SendTest, "-");
			_buttonClose.Text = Common.Close;

			progressBarChatJobProgress.ForeColor = EvmeVioStyle.EvmeVio_Product;

			Text = Application.GroupMailDialog_Headline;

			FillComboBoxPlaceholder();
		}

		/// <summary>
		/// Each item pairs localized display text with the literal token that
		/// _comboBoxPlaceHolder_SelectedIndexChanged pastes into the content box.
		/// </summary>
		private void FillComboBoxPlaceholder()
		{
			_comboBoxPlaceHolder.Items.Add(new SimpleTextListItem(Application.Messaging_PlaceholderAddress, "[$Anrede$]"));
			_comboBoxPlaceHolder.Items.Add(new SimpleTextListItem(Application.Messaging_PlaceholderCustomerId, "[$Kundennummer$]"));
			_comboBoxPlaceHolder.Items.Add(new SimpleTextListItem(Application.Messaging_PlaceholderBDay, "[$Geburtstag$]"));
			_comboBoxPlaceHolder.Items.Add(new SimpleTextListItem(Application.Messaging_PlaceholderTrainer, "[$Trainer Name$]"));
			_comboBoxPlaceHolder.Items.Add(new SimpleTextListItem(Application.Messaging_PlaceholderDate, "[$Datum$]"));
			_comboBoxPlaceHolder.Items.Add(new SimpleTextListItem(Application.Messaging_PlaceholderTrainerMail, "[$Trainer Mailadresse$]"));
			_comboBoxPlaceHolder.Items.Add(new SimpleTextListItem(Application.Messaging_PlaceholderLineFeed, "[$Zeilenwechsel$]"));
			_comboBoxPlaceHolder.Items.Add(new SimpleTextListItem(Application.Messaging_PlaceholderGivenName, "[$Vorname$]"));
			_comboBoxPlaceHolder.Items.Add(new SimpleTextListItem(Application.Messaging_PlaceholderFamilyName, "[$Nachname$]"));
		}



        /// <summary>
        /// The report address defaults to the sender address derived from the server configuration.
        /// ReplyTo comes from the current user combined with the mail settings.
        /// </summary>
        private void GetEmailInfo()
		{
			var xml = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("EmailProperties");
			MailConfig = UserConfiguration.FromXml(xml);
			Sender = ApplicationHelperTools.GetSenderEmail(MailConfig.ServerConfiguration);
			ReplyTo = ApplicationHelperTools.GetReplyToEmail(EvmeVioApplication.Instance.UserManager.GetCurrentUser(), MailConfig);

			oskTextBoxReportAdress.Text = Sender;

			ResponsibleContract = Application.CustomerLimitInfo_UpgradeInfoEmailSubject + EvmeVioApplication.Instance.UserManager.GetContractNumber();
			textBoxSMTPInfo.Text = MailConfig.ServerConfiguration.DisplayConfigString();
		}
		private void checkBoxLegalCheck_CheckedChanged(object sender, EventArgs e)
		{
			ValidateMessagingJob();
		}
		/// <summary>
		/// Validates in two stages. If the box is unticked, or SMTP is unusable and the mode is not
		/// AppOnly, both buttons are disabled and the method returns early. In that case the
		/// address boxes are not recolored and the preview text is left as it is. For example, with
		/// the box ticked, no SMTP account and mode AppOnly, the first stage passes and the sender
		/// and report addresses decide.
		/// </summary>
		private void ValidateMessagingJob()
		{
			bool valid = true;
			valid &= checkBoxLegalCheck.Checked;
			// ValidateSMTP is called before the mode check, so it recolors the SMTP info box in
			// every mode. AppOnly waives the SMTP requirement because no email is sent in that
			// mode.
			valid &= (ValidateSMTP() || (GetDeliveryMode() == MessageDeliveryModes.AppOnly));

			if (!valid)
			{
				_buttonSendMessage.Enabled = valid;
				buttonSendPreview.Enabled = valid;
				return;
			}

			// The &= operator always evaluates its right side, so both address boxes get recolored
			// even when the first one fails.
			valid &= IsFilledWithValidEmail(oskTextBoxSender);
			valid &= IsFilledWithValidEmail(oskTextBoxReportAdress);

			_buttonSendMessage.Enabled = valid;
			buttonSendPreview.Enabled = valid;
			buttonSendPreview.Text = string.Format(Application.GroupMailDialog_SendTest, GetTestEmailAddress());
		}

		/// <summary>
		/// Returns true only when the server is flagged as configured, the server name and sender
		/// address are non-empty and the port is positive. A null MailConfig or server
		/// configuration counts as not configured.
		/// </summary>
		private bool ValidateSMTP()
		{
			bool result = (MailConfig?.ServerConfiguration?.IsConfigured == true);
			if (!result)
			{
				textBoxSMTPInfo.ForeColor = EvmeVioStyle.Red;
				return false;
			}
			textBoxSMTPInfo.ForeColor = EvmeVioStyle.DefaultTextColor;
			result &= !string.IsNullOrEmpty(MailConfig.ServerConfiguration.SmtpServer);
			result &= !string.IsNullOrEmpty(MailConfig.ServerConfiguration.SenderAddress);
			result &= MailConfig.ServerConfiguration.ServerPort > 0;

			if (result)
			{
				textBoxSMTPInfo.ForeColor = EvmeVioStyle.Background;
			}
			else
			{
				textBoxSMTPInfo.ForeColor = EvmeVioStyle.Red;
			}
			return result;
		}
		    
		/// <summary>
		/// Sends the real email job to a single synthetic customer built from the current user's
		/// name, at the address from GetTestEmailAddress. An invalid address is reported through
		/// the protocol dialog, with the message as Result, before the buttons are disabled.
		/// </summary>
		private void buttonSendPreview_Click(object sender, EventArgs e)
		{
			string testEmozilla = GetTestEmailAddress();
			if (!ApplicationHelperTools.IsValidEmail(testEmozilla))
			{
				ShowProtocolDialog(
					this,
					new RunWorkerCompletedEventArgs(Application.Messaging_TestEmailInvalid, null, false));
			    return;
			}
			buttonSendPreview.Enabled = _buttonSendMessage.Enabled = false;

			List<Customer> emailRecipients = new List<Customer>();
		    string testGivenName, testFamilyName;
			GetCurrentUserName(out testGivenName, out testFamilyName);

			emailRecipients.Add(new Customer
			{
				Name = testFamilyName,
				GivenName = testGivenName,
				Gender = 0, // male (Customer.Gender: 0 male, 1 female)
				Birthday = DateTime.Now.Date,
				AllowMails = true,
				AllowMarketingMails = true,
				Contact = new Contact { Email = testEmozilla }
			});

			var dto = new MessagingJob(MailConfig,
				emailRecipients,
				oskTextBoxHeadline.Text,
				CreateEmailBody(oskTextBoxMessageContent.Text), _selectedFile,
				oskTextBoxSender.Text,
				oskTextBoxReplyTo.Text, 
				oskTextBoxReportAdress.Text)
				.CreateDTO();
			// The call returns the endpoint's response synchronously. The dialog below shows only
			// that response, since Result is null.
			_emailJobResponse = MessagingService.Instance.SendDTOToEndpoint(dto);
			ShowProtocolDialog(this, new RunWorkerCompletedEventArgs(null, null, false));

			buttonSendPreview.Enabled = _buttonSendMessage.Enabled = true;
		}


		/// <summary>
		/// Uses the report address when it is non-blank after trimming; otherwise it uses the
		/// sender. The untrimmed text is returned. For example, a report address of "  " yields the
		/// sender address.
		/// </summary>
		private string GetTestEmailAddress()
		{
			if (!string.IsNullOrEmpty(oskTextBoxReportAdress.Text?.Trim()))
			{
				return oskTextBoxReportAdress.Text;
			}
			return oskTextBoxSender.Text;
		}

		/// <summary>
		/// Accepts only a name with exactly one space. "First Last" gives the given name "First"
		/// and the family name "Last". Any other count of parts, such as three words, falls back to
		/// localized default names.
		/// </summary>
		private static void GetCurrentUserName(out string testGivenName, out string testFamilyName)
		{
			var splittedUsername = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Name.Split(' ');
			if (splittedUsername.Length == 2)
			{
				testGivenName = splittedUsername[0];
				testFamilyName = splittedUsername[1];
			}
			else
			{
				testFamilyName = Common.Name;
				testGivenName = Common.NameGivenName;
			}
		}

		private void oskTextBoxSender_TextChanged(object sender, EventArgs e)
		{
			IsFilledWithValidEmail(oskTextBoxSender);
		}

		/// <summary>
		/// Has a side effect: it colors the box red or the default color to match the result.
		/// </summary>
		private bool IsFilledWithValidEmail(TouchControls.OskTextBox theTextBox)
		{
			if (ApplicationHelperTools.IsValidEmail(theTextBox.Text))
			{
				theTextBox.ForeColor = EvmeVioStyle.DefaultTextColor;
				return true;
			}
			else
			{
				theTextBox.ForeColor = EvmeVioStyle.Red;
				return false;
			}
		}

		/// <summary>
		/// The email part runs synchronously. The chat part is started as a job that reports
		/// progress and completion through the two callbacks, which may run off the UI thread.
		/// </summary>
		private void evmeVioToolbarButtonSendMessage_Click(object sender, EventArgs e)
		{
            buttonSendPreview.Enabled = _buttonSendMessage.Enabled = false;
			var deliveryMode = GetDeliveryMode();
			List<Customer> emailRecipients = new List<Customer>();
			List<Customer> lanvaRioRecipients = new List<Customer>();
			PrepareRecipientLists(deliveryMode, ref emailRecipients, ref lanvaRioRecipients);
			if (emailRecipients.Count() > 0)
			{
				var dto = new MessagingJob(MailConfig, 
					emailRecipients,
					oskTextBoxHeadline.Text, 
					CreateEmailBody(oskTextBoxMessageContent.Text),
					_selectedFile, 
					oskTextBoxSender.Text, 
					oskTextBoxReplyTo.Text,
					oskTextBoxReportAdress.Text)
					.CreateDTO();
				
				_emailJobResponse = MessagingService.Instance.SendDTOToEndpoint(dto);
			}
			else
			{
				// Appends rather than replaces, so any response text already stored is kept ahead
				// of this note.
				_emailJobResponse += "\r\n" + Application.Messaging_NoEmailRecipientsEntry;
			}
			if (lanvaRioRecipients.Count() > 0)
			{
				// The PDF goes to chat recipients as an uploaded document, before the chat job
				// starts.
				if (_selectedFile != null)
				{
					FileTransferToMC3Job(lanvaRioRecipients, _selectedFile);
				}

				// Chat gets the raw content, not the template-wrapped body used for email. Note
				// that content comes before the headline here.
				var medoChatJob = new ChatJob(MailConfig, lanvaRioRecipients, 
					oskTextBoxMessageContent.Text, 
					oskTextBoxHeadline.Text, 
					oskTextBoxReportAdress.Text);
				medoChatJob.StartJob(ReceiveProgressInfo, ShowProtocolDialog);
			}
			else
			{
				_emailJobResponse += "\r\n" + Application.Messaging_NoChatRecipientsEntry;
				// With no chat job there is no completion callback, so the protocol dialog is
				// shown directly.
				ShowProtocolDialog(this, new RunWorkerCompletedEventArgs(null, null, false));
			}

			buttonSendPreview.Enabled = _buttonSendMessage.Enabled = true;
		}

		/// <summary>
		/// Requires a selected item; with nothing selected, the call on the cast result fails.
		/// </summary>
		private MessageDeliveryModes GetDeliveryMode()
		{
			return ((Tools.ComboBoxItem)_comboBoxDeliveryMethod.SelectedItem).GetObject<MessageDeliveryModes>();
		}

		/// <summary>
		/// Makes one pass over the listed customers. When "only marketing" is ticked, a customer
		/// without marketing permission is skipped completely. A customer is email-capable when
		/// Contact.Email is non-empty and AllowMails is set. Take a customer who is capable of
		/// both: ChatOREmail puts them in chat only, EmailORChat puts them in email only,
		/// EmailANDChat puts them in both, AppOnly gives chat and EmailOnly gives email. Any other
		/// mode behaves like EmailOnly.
		/// </summary>
		private void PrepareRecipientLists(MessageDeliveryModes deliveryMode, ref List<Customer> emailRecipients, ref List<Customer> lanvaRioRecipients)
		{
			foreach (var c in _customerListViewRecipients.Customers)
			{
				if (!c.AllowMarketingMails && checkBoxOnlyMarketing.Checked)
				{
					continue;
				}
				switch (deliveryMode)
				{
					case MessageDeliveryModes.AppOnly:
						if (c.CanSendChatMessages)
						{
							lanvaRioRecipients.Add(c);
						}
						continue;

					case MessageDeliveryModes.ChatOREmail:
						if (c.CanSendChatMessages)
						{
							lanvaRioRecipients.Add(c);
						}
						else if (!string.IsNullOrEmpty(c.Contact.Email) && c.AllowMails)
						{
							emailRecipients.Add(c);
						}
						continue;

					case MessageDeliveryModes.EmailORChat:
						if (!string.IsNullOrEmpty(c.Contact.Email) && c.AllowMails)
						{
							emailRecipients.Add(c);
						}
						else if (c.CanSendChatMessages)
						{
							lanvaRioRecipients.Add(c);
						}
						continue;

					case MessageDeliveryModes.EmailANDChat:
						if (!string.IsNullOrEmpty(c.Contact.Email) && c.AllowMails)
						{
							emailRecipients.Add(c);
						}
						if (c.CanSendChatMessages)
						{
							lanvaRioRecipients.Add(c);
						}
						continue;

					case MessageDeliveryModes.EmailOnly:
						if (!string.IsNullOrEmpty(c.Contact.Email) && c.AllowMails)
						{
							emailRecipients.Add(c);
						}
						continue;

					default:
						if (!string.IsNullOrEmpty(c.Contact.Email) && c.AllowMails)
						{
							emailRecipients.Add(c);
						}
						continue;
				}
			}
		}

		/// <summary>
		/// Re-invokes itself on the UI thread, because the chat job may call it from a worker
		/// thread. The dialog is skipped when there is neither a job Result nor email response
		/// text. Result must be a string, and the form is disposed after it closes.
		/// </summary>
		private void ShowProtocolDialog(object sender, RunWorkerCompletedEventArgs runWorkerEventArgs)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<object, RunWorkerCompletedEventArgs>(ShowProtocolDialog),
					sender, runWorkerEventArgs);
				return;
			}
			if (runWorkerEventArgs?.Result == null && string.IsNullOrEmpty(_emailJobResponse))
			{
				return;
			}

			using (var protocol = new ShowMessagingProtocolForm(runWorkerEventArgs?.Result == null ? "" : (string)runWorkerEventArgs.Result, _emailJobResponse, oskTextBoxReportAdress.Text))
			{
				protocol.ShowDialog();
			}
		}

		/// <summary>
		/// Marshals to the UI thread. The percentage must lie within the bar's Minimum to Maximum
		/// range, 0 to 100 by default, or the assignment throws.
		/// </summary>
		private void ReceiveProgressInfo(object sender, ProgressChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<object, ProgressChangedEventArgs>(ReceiveProgressInfo),
					sender, e);
				return;
			}
			progressBarChatJobProgress.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// Needs a template whose CategoryId matches the messaging template ID; otherwise template
		/// is null and the loop fails. Each body line is prefixed with the line-feed token, and the
		/// message-body placeholder is replaced by the content. For example, the lines "Hello" and
		/// the placeholder with content "Hi" give "[$Zeilenwechsel$]Hello[$Zeilenwechsel$]Hi".
		/// </summary>
		private string CreateEmailBody(string content)
		{
			var template = MailConfig.Templates.FirstOrDefault(t => t.CategoryId == SystemStrings.IDs_EmailTemplateMessagingTemplate);
			var message = "";
			foreach (var line in template.Body)
			{
				message += "[$Zeilenwechsel$]" + line.Replace("[$" + SystemStrings.EmailPlaceholder_MessageBody + "$]", content);
			}
			return message;
		}

		private void evmeVioToolbarButtonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Pastes the token at the caret, then resets the selection to -1 so the same placeholder
		/// can be picked again. The reset re-enters this handler, and the null check above ends
		/// that call.
		/// </summary>
		private void _comboBoxPlaceHolder_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_comboBoxPlaceHolder.SelectedItem == null)
				return;
			try
			{
				var selectedPlaceholder = (SimpleTextListItem)_comboBoxPlaceHolder.SelectedItem;
				if (selectedPlaceholder != null)
				{
					var text = selectedPlaceholder.GetObject<string>();
					oskTextBoxMessageContent.Paste(text);
					_comboBoxPlaceHolder.SelectedIndex = -1;
					oskTextBoxMessageContent.Focus();
				}
			}
			catch
			{
			}
		}

		private void _comboBoxDeliveryMethod_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidateMessagingJob();
		}

		/// <summary>
		/// The limit is 15 × 1024 × 1024 = 15,728,640 bytes. A 20,971,520-byte file is rejected and
		/// shown as "20" MB. The "#.#" format drops the leading zero, so 0.5 MB shows as ".5".
		/// Cancelling the dialog clears any earlier selection.
		/// </summary>
		private void buttonAddPDF_Click(object sender, EventArgs e)
		{
			var fileDialog = new OpenFileDialog
			{
				CheckFileExists = true,
				CheckPathExists = true,
				DefaultExt = "pdf",
				Multiselect = false,
				Filter = "(*.pdf)|*.pdf",
				Title = "PDF-Datei anhängen"
			};
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				FileInfo fi = new FileInfo(fileDialog.FileName);
				if (fi.Length > 15 * 1024 * 1024)
				{
					ApplicationHelperTools.ShowConfirm(
						string.Format(Application.GroupMailDialog_FileSizeWarning, 
						(fi.Length / (1024.0 * 1024.0)).ToString("#.#")));
					_selectedFile = null;
					oskTextBoxPDFDokument.Text = string.Empty;
					return;
				}

				_selectedFile = fi;
				oskTextBoxPDFDokument.Text = fi.Name + 
					" (" + (fi.Length / (1024.0 * 1024.0)).ToString("#.#") + "M)";
				return;
			}
			_selectedFile = null;
			oskTextBoxPDFDokument.Text = string.Empty;
		}

		/// <summary>
		/// Hands the selected file to each chat recipient's online account (as an uploaded document,
		/// not stored in the local history).
		/// </summary>
		private void FileTransferToMC3Job(IEnumerable<Customer> recipients, FileInfo file)
		{
			// The creator name is null when there is no current team member. Each upload gets a
			// fresh GUID string.
			string createdBy = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false)?.DisplayName;
			foreach (var recipient in recipients)
			{
				EvmeVio.Application.SyncServices.TrainingFeedback.TrainingFeedbackService.UploadDocument(file.FullName, recipient,
					EvmeVio.Application.SyncServices.TrainingFeedback.DocumentType.sonstiges, file.Name, createdBy, Guid.NewGuid().ToString(), true, true, false);
			}
		}
	}
}
