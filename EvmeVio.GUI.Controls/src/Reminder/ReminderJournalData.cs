/*
 * Shows the journal of one reminder item for one customer and records how the customer was
 * contacted. OnLoad localizes the texts through Init, sets which buttons fit the reminder type,
 * and starts _loadDataWorker. Its DoWork finds or builds the journaled reminder record and loads
 * the customer, whose contact details are then put on the buttons on the UI thread. When the
 * worker completes, the embedded browser loads the item's journal page from the local HTTP
 * service. The button handlers write entries through AddEntry, which saves them and reloads that
 * page, and they move the item to finished, follow-up, appointment or discard; _reminderItem and
 * CustomerData, which the worker sets, are what these handlers read.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Reminder;
using System.Drawing.Printing;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Email;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Common.ToolBar;
using EvmeVio.GUI.Controls.MainFrame;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Localization;
using EvmeVio.Application.Database;
using System.Configuration;
using System.Net.Mail;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Application.Extensions;
using static EvmeVio.Localization.Application;
using Configuration = EvmeVio.Application.Reminder.Configuration;


namespace EvmeVio.GUI.Controls.Reminder
{
	using Customer = EvmeVio.Application.DataObjects.Customer;
	public partial class ReminderJournalData : UserControl
	{
		/// <summary>
		/// One logger is shared by all instances; AddEntry and the mail error paths write to it.
		/// </summary>
		private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(ReminderJournalData));

		#region Events

		/// <summary>
		/// Wired to the worker's ProgressChanged in InitializeComponent; it has no body, and DoWork
		/// reports no progress.
		/// </summary>
		private void LoadDataWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
		{

		}

		/// <summary>
		/// Runs on the worker thread. It looks up the journaled record by ReminderItemId; if there
		/// is none, it builds one in memory with status 0 from CurrentUser, CurrentCustomer and
		/// HeadlineText. The customer is loaded in the same session.
		/// </summary>
		private void LoadDataWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			// Zero means no session was opened, so finally closes only a session that OpenSession
			// returned.
			int session = 0;

			try
			{
				session = EvmeVioApplication.Instance.Datalayer.OpenSession();

				JournaledReminderItemDBObject reminderItemObject;

				var reminderItemObjects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(JournaledReminderItemDBObject), "ItemId='" + ReminderItemId + "'", null);

				// A null result and an empty result both lead to a new record.
				if (reminderItemObjects == null || reminderItemObjects.Length == 0)
				{
					reminderItemObject = new JournaledReminderItemDBObject
					{
						UserId = CurrentUser.Id,
						ItemId = ReminderItemId,
						Status = 0,
						CustomerId = CurrentCustomer,
						Text = HeadlineText
					};
				}
				else
				{
					// If several rows share the ItemId, only the first is used.
					reminderItemObject = (JournaledReminderItemDBObject)reminderItemObjects[0];
				}

				// Stored in the field before the customer is loaded, because the UI handlers work
				// on this object; e.Result is not read by the completed handler.
				_reminderItem = reminderItemObject;

				// Must run inside the try so that it uses the session before finally closes it.
				LoadCustomerData(session);

				e.Result = reminderItemObject;
			}
			finally
			{
				if (session != 0)
					EvmeVioApplication.Instance.Datalayer.CloseSession(session);
			}
		}

		/// <summary>
		/// Called from DoWork, so InvokeRequired is normally true there and SetCustomerData is sent
		/// to the UI thread through InvokeSafe.
		/// </summary>
		private void LoadCustomerData(int session)
		{
			CustomerData = Customer.GetCustomerById(session, CurrentCustomer);

			if (InvokeRequired)
			{
				this.InvokeSafe(new Action(SetCustomerData));
				return;
			}
			SetCustomerData();
		}

		/// <summary>
		/// Puts phone, mobile and email on the three contact buttons. An empty value disables its
		/// button and shows the localized not-available text. For example, an empty Phone and a set
		/// Cellular give a disabled phone button and a mobile button showing the number.
		/// HideProgress also calls this, to restore these buttons after ShowProgress disabled them.
		/// </summary>
		private void SetCustomerData()
		{
			_btnFon.Text = CustomerData.Contact.Phone;
			_btnMobile.Text = CustomerData.Contact.Cellular;
			_btnEmail.Text = CustomerData.Contact.Email;

			if (_btnFon.Text == string.Empty)
			{
				_btnFon.Enabled = false;
				_btnFon.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.notAvailable");
			}

			if (_btnMobile.Text == string.Empty)
			{
				_btnMobile.Enabled = false;
				_btnMobile.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.notAvailable");
			}

			if (_btnEmail.Text == string.Empty)
			{
				_btnEmail.Enabled = false;
				_btnEmail.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.notAvailable");
			}

			// Runs after the empty checks, so an email button that shows an address is still
			// disabled when the customer allows no mails or the mail server is not configured.
			if (!CustomerData.AllowMails || !MailMessenger.MailConfiguration.ServerConfiguration.IsConfigured)
			{
				_btnEmail.Enabled = false;
			}
		}

		/// <summary>
		/// Runs on the UI thread after DoWork ends. The page address is built from the HTTP
		/// service's port and the item id; AddEntry later refreshes this page so new entries
		/// appear.
		/// </summary>
		private void LoadDataWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			string url = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;

			url += "/showReminderItemEntries:" + ReminderItemId;

			_browser.Navigate(url);
		}

		/// <summary>
		/// Opens a contact-documentation popup anchored on the clicked phone button and keeps the
		/// button highlighted meanwhile. When a status is chosen, the ParentType picks which number
		/// goes into the entry text; a birthday reminder where the customer was spoken to
		/// personally is finished, and any other case is hidden for HideDays; then the popup
		/// closes.
		/// </summary>
		private void SetContactState(EvmeVioToolbarButton button, string parentType)
		{
			button.IsSelected = true;

			var journalContactDocumentation = new JournalContactDocumentation { ParentType = parentType };
			var popup = new Popup(journalContactDocumentation);

			journalContactDocumentation.StatusChanged += (sender, args) =>
			{
				var doc = (JournalContactDocumentation)sender;

				// The callers in this class pass only "FON" or "MOBILE"; any other tag writes no
				// entry but still updates the item.
				switch (doc.ParentType)
				{
					case "FON":
						// Passing no follow-up date makes AddEntry log a warning and use the
						// current time. The status makes it append the localized status text.
						AddEntry(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.phonecall", _btnFon.Text), followUp: null, status: (int)doc.Status);
						break;

					case "MOBILE":
						AddEntry(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.phonecall", _btnMobile.Text), followUp: null, status: (int)doc.Status);
						break;
				}

				var config = global::EvmeVio.Application.Reminder.Configuration.GetConfiguration(false);

				// Wurde ein Geburtstag gelöscht, wenn man einen persönlichen Kontakt eingetragen hat?
				if (doc.Status == JournalContactDocumentation.ContactDocumentationStatus.SpokenPersonally && _reminderItemType == "birthday")
				{
					_reminderItem.SetItemFinished();
				}
				else
				{
					// Example: HideDays 7 at 10:30 on a Monday gives a follow-up at 10:30 the
					// following Monday.
					_reminderItem.SetItemToFollowUp(DateTime.Now.AddDays(config.HideDays));
				}

				popup.Close();
			};

			// Clears the highlight whenever the popup reports Closed, which includes the
			// popup.Close call above.
			popup.Closed += (sender, args) =>
			{
				button.IsSelected = false;
			};

			popup.Show(button);
		}

		private void BtnFonClick(object sender, EventArgs e)
		{
			SetContactState(_btnFon, "FON");
		}

		private void BtnMobileClick(object sender, EventArgs e)
		{
			SetContactState(_btnMobile, "MOBILE");
		}

		/// <summary>
		/// Writes the entry without a status. A birthday reminder is finished and the host popup
		/// closed; any other type is hidden for HideDays and the control stays open.
		/// </summary>
		private void ButtonPersonalContactClick(object sender, EventArgs e)
		{
			AddEntry(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.personalContact"));
			var config = global::EvmeVio.Application.Reminder.Configuration.GetConfiguration(false);

			if (_reminderItemType == "birthday")
			{
				_reminderItem.SetItemFinished();
				ClosePopup();
			}
			else
			{
				_reminderItem.SetItemToFollowUp(DateTime.Now.AddDays(config.HideDays));
			}
		}

		/// <summary>
		/// Sends on a separate thread so the UI does not wait. The host popup closes at once,
		/// without waiting for the result. On success, the item is finished and the entry is
		/// written from that thread.
		/// </summary>
		private void BtnEmailClick(object sender, EventArgs e)
		{
			var t = new System.Threading.Thread(() => {
				if (SendMail())
				{
					_reminderItem.SetItemFinished();
					AddEntry(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.sendMail"));
				}
			});
			t.Start();
			ClosePopup();
		}

		/// <summary>
		/// Shows progress, picks the template and history-log texts for the reminder type, and
		/// sends. Each listed failure shows a warning and returns false. The SendCompleted and
		/// SendError handlers also call HideProgress, so progress can be hidden more than once,
		/// which only sets the same state again.
		/// </summary>
		private bool SendMail()
		{
			ShowProgress();

			var mailMessenger = new MailMessenger(CurrentUser.Name);
			if (MailMessenger.IsConfigured)
			{
				mailMessenger.SendCompleted += (s, e) => HideProgress();
				mailMessenger.SendError += (s, e) => HideProgress();

				var headline = "";
				var history_log_body = "";

				string templateId;
				// Each type gives a template id, a history body built from the customer's email,
				// and a headline. Contract adds the validity end date in the local short date
				// pattern, and appointment_request adds the item's text. Unknown types use the
				// default template.
				switch (_reminderItemType)
				{
					case "birthday":
						templateId = SystemStrings.IDs_EmailTemplateBirthdayReminder;
						history_log_body = string.Format(Email_HistoryLogBodyBirthday, CustomerData.Contact.Email);
						headline = Email_HistoryLogHeadlineBirthday;
						break;

					case "workout":
						templateId = SystemStrings.IDs_EmailTemplateWorkoutAppointment;
						history_log_body = string.Format(Email_HistoryLogBodyWorkout, CustomerData.Contact.Email);
						headline = Email_HistoryLogHeadlineWorkout;
						break;

					case "checkin":
						templateId = SystemStrings.IDs_EmailTemplateCheckInReminder;
						history_log_body = string.Format(Email_HistoryLogBodyCheckIn, CustomerData.Contact.Email);
						headline = Email_HistoryLogHeadlineCheckIn;
						break;

					case "contract":
						templateId = SystemStrings.IDs_EmailTemplateContractReminder;
						history_log_body = string.Format(Email_HistoryLogBodyContract, CustomerData.Contact.Email, CustomerData.CRMInformation.GetValidTill.ToString(LocalizationProperties.LocalizedShortDatePattern));
						headline = Email_HistoryLogHeadlineContract;
						break;

					case "appointment_request":
						templateId = SystemStrings.IDs_EmailTemplateAppointmentReminder;
						history_log_body = string.Format(Email_HistoryLogBodyReminder, CustomerData.Contact.Email, _reminderItem.Text);
						headline = Email_HistoryLogHeadlineReminder;
						break;

					case "checkup":
						templateId = SystemStrings.IDs_EmailTemplateCheckUpReminder;
						history_log_body = string.Format(Email_HistoryLogBodyCheckUp, CustomerData.Contact.Email);
						headline = Email_HistoryLogHeadlineCheckUp;
						break;

					default:
						templateId = SystemStrings.IDs_EmailTemplateDefaultReminder;
						history_log_body = string.Format(Email_HistoryLogBodyDefault, CustomerData.Contact.Email);
						headline = Email_HistoryLogHeadlineDefault;
						break;
				}

				try
				{
					mailMessenger.SendMessage(templateId, CustomerData, headline, history_log_body);
				}
				catch (MailConfigurationException)
				{
					EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.invalidConfiguration"), GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.invalidConfigurationDescription"), true);
					HideProgress();
					return false;
				}
				catch (UnknownMailTemplateException)
				{
					EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.invalidConfiguration"), GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.invalidConfigurationDescription"), true);
					HideProgress();
					return false;
				}
				catch (SmtpException exception)
				{
					HandleSmtpError(exception);
					return false;
				}
				catch (Exception ex)
				{
					var extext = (ex.InnerException != null) ? ex.InnerException.Message : ex.Message;
					Logger.Error(extext, ex);
					EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.mailboxError"), extext, true);
					HideProgress();
					return false;
				}
			}
			HideProgress();
			return true;
		}

		private delegate void SetCustomerDataDelegate();

		/// <summary>
		/// May be called from the mail thread, so it calls itself again on the UI thread. It
		/// disables the action buttons and hides the date panel while sending.
		/// </summary>
		private void ShowProgress()
		{
			if (InvokeRequired)
			{
				this.InvokeSafe(new Action(ShowProgress));
				return;
			}
			_smallProgressControl.Visible = true;
			_btnFon.Enabled = false;
			_btnContactAgain.Enabled = false;
			_btnDateArranged.Enabled = false;
			_btnEmail.Enabled = false;
			_btnExecute.Enabled = false;
			_btnMobile.Enabled = false;
			_buttonFinished.Enabled = false;
			_buttonPrint.Enabled = false;

			_panelDatePicker.Visible = false;
		}

		/// <summary>
		/// Re-enables four buttons directly. Phone, mobile and email go through SetCustomerData, so
		/// their empty-value and mail-permission rules apply again.
		/// </summary>
		private void HideProgress()
		{
			if (InvokeRequired)
			{
				this.InvokeSafe(new Action(HideProgress));
				return;
			}
			_smallProgressControl.Visible = false;
			_btnContactAgain.Enabled = true;
			_btnExecute.Enabled = true;
			_buttonFinished.Enabled = true;
			_buttonPrint.Enabled = true;
			SetCustomerData();
		}

		/// <summary>
		/// Turns the SMTP status code into a message for the user. A refused client, and an
		/// unavailable service or mailbox, get a localized heading plus a localized hint; other
		/// codes keep the exception message. The full exception text is shown as the detail.
		/// </summary>
		private static void HandleSmtpError(SmtpException exception)
		{
			var exceptionMessage = exception.Message;
			switch (exception.StatusCode)
			{
				case SmtpStatusCode.ClientNotPermitted:
					exceptionMessage = AppointmentEditor_SmtpAuthenticationError + 
					                   "\r\n" + 
					                   GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.authenticationError");
					break;
				case SmtpStatusCode.ServiceNotAvailable:
				case SmtpStatusCode.MailboxUnavailable:
					exceptionMessage = AppointmentEditor_SmtpServiceNotAvailable +
					                   "\r\n" +
					                   GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.mailboxError");
					break;
			}

			Logger.Error(exceptionMessage, exception);
			EvmeVioUI.Instance.ShowWarning(exceptionMessage, exception.ToString(), true);
		}

		/// <summary>
		/// Takes the calendar category whose ReminderItemType equals this reminder's type; the
		/// category stays null when the "calendar" section is missing or nothing matches. It then
		/// runs CreateAppointment and keeps the button highlighted until the callback. Both
		/// branches of the callback close the popup; the first one also switches to the
		/// organization menu.
		/// </summary>
		private void ButtonDateArrangedClick(object sender, EventArgs e)
		{
			CalendarDefaultConfiguration section = ConfigurationManager.GetSection("calendar") as CalendarDefaultConfiguration;
			Category category = null;
			
			if (section != null)
			{
				category = section.Categories.FirstOrDefault(c => c.ReminderItemType == _reminderItemType);
			}

			_btnDateArranged.IsSelected = true;

			EvmeVioUI.Instance.RunAction("CreateAppointment",
			                               (action, result) =>
									 	{
											_btnDateArranged.IsSelected = false;
											var argument = result as CreateAppointmentEventArgs;
											if (argument != null && argument.SwitchToCalendar)
											{
												ClosePopup();
												EvmeVioUI.Instance.GoToMainMenu("organization", null);
												
											}
											else
											{
												ClosePopup();
											}										 
										}, category, CustomerData, _reminderItem, _btnDateArranged);
		}

		/// <summary>
		/// Toggles the shared date panel in contact-again mode. Tag records which mode opened the
		/// panel, so a click while it is open in another mode refills and keeps it instead of
		/// hiding it.
		/// </summary>
		private void ButtonContactAgainClick(object sender, EventArgs e)
		{
			_labelContactAgain.Visible = true;
			_labelDateArranged.Visible = false;

			if (!_panelDatePicker.Visible || (string)_panelDatePicker.Tag != "contactAgain")
			{
				var config = global::EvmeVio.Application.Reminder.Configuration.GetConfiguration(false);
				// Noon today plus FollowUpDays; for example 14 March with FollowUpDays 3 gives 17
				// March 12:00. The time box gets the culture's short time text.
				var preSelected = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 12, 0, 0).AddDays(config.FollowUpDays);

				_dateTimePicker.Value = preSelected;
				_maskedTextBoxTime.Text = preSelected.ToShortTimeString();
				_panelDatePicker.Tag = "contactAgain";
				// Places the panel one pixel right of the button, with its bottom edge level with
				// the button's bottom.
				_panelDatePicker.Left = _btnContactAgain.Right + 1;
				_panelDatePicker.Top = _btnContactAgain.Bottom - _panelDatePicker.Height;
				_panelDatePicker.Visible = true;
			}
			else if (_panelDatePicker.Visible && (string)_panelDatePicker.Tag == "contactAgain")
			{
				_panelDatePicker.Visible = false;
			}
		}

		/// <summary>
		/// The entry text contains today's short date; then the item is finished and the popup
		/// closed.
		/// </summary>
		private void ButtonFinishedClick(object sender, EventArgs e)
		{
			var datestr = DateTime.Now;
			AddEntry(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.finished", datestr.ToShortDateString()));

			_reminderItem.SetItemFinished();
			ClosePopup();
		}

		/// <summary>
		/// Only checkup and workout start anything, and ProcessTypeChange hides the button for
		/// other types. Checkup starts before the parent form closes; workout closes the parent
		/// form first and starts afterwards.
		/// </summary>
		private void BtnExecuteClick(object sender, EventArgs e)
		{
			if (_reminderItemType == "checkup")
			{
                EvmeVioUI.Instance.StartCheckUp(CustomerData, _btnExecute, _reminderItem);

				if (ParentForm != null)
				{
					ParentForm.DialogResult = DialogResult.OK;
					ParentForm.Close();
				}
			}

			if (_reminderItemType == "workout")
			{
				if (ParentForm != null)
				{
					ParentForm.DialogResult = DialogResult.OK;
					ParentForm.Close();
				}

				EvmeVioUI.Instance.StartWorkout(CustomerData, _btnExecute, _reminderItem);
			}
		}

		private void ButtonNoInterestClick(object sender, EventArgs e)
		{
			AddEntry(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.noInterest"));
			// The null-conditional skips the discard while the worker has not yet set the item;
			// the entry is still written.
			_reminderItem?.MarkItemForDiscard();
		}

		/// <summary>
		/// Joins the picker's date with the typed time. Tag "contactAgain" sets a follow-up; any
		/// other Tag, null included, sets an appointment. The date is also given to AddEntry as the
		/// follow-up date, so no warning is logged.
		/// </summary>
		private void ButtonSaveDateClick(object sender, EventArgs e)
		{
			DateTime selectedDate = GetDateFromInputs();

			if ((string)_panelDatePicker.Tag == "contactAgain")
			{
				_reminderItem.SetItemToFollowUp(selectedDate);
				AddEntry(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.contactAgainText", selectedDate.ToLongDateString(), selectedDate.ToShortTimeString()), selectedDate);
			}
			else
			{
				_reminderItem.SetItemToAppointment(selectedDate);
				AddEntry(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.dateArrangedText", selectedDate.ToLongDateString(), selectedDate.ToShortTimeString()), selectedDate);
			}

			_panelDatePicker.Visible = false;
		}

		/// <summary>
		/// Parses the masked box as hours and minutes. Text that does not split into two parts
		/// gives 12:00; otherwise each part falls back on its own, so "ab:45" gives 12:45 and
		/// "09:45" gives 9:45.
		/// </summary>
		private DateTime GetDateFromInputs()
		{
			int hours;
			int minutes;

			var timeSplit = _maskedTextBoxTime.Text.Split(':');

			if (timeSplit.Length == 2)
			{
				if (!int.TryParse(timeSplit[0], out hours))
				{
					hours = 12;
				}

				if (!int.TryParse(timeSplit[1], out minutes))
				{
					minutes = 0;
				}
			}
			else
			{
				hours = 12;
				minutes = 0;
			}

			// Only the picker's year, month and day are used; its time of day is dropped.
			return new DateTime(_dateTimePicker.Value.Year, _dateTimePicker.Value.Month, _dateTimePicker.Value.Day, hours, minutes, 0);
		}

		/// <summary>
		/// Writes all journal entries. A null text or a missing customer is logged and only
		/// refreshes the browser. A status of 0 or more appends the localized text whose key ends
		/// with "status_" and the number, for example status_2. A save failure is shown as a
		/// warning, and the browser is refreshed anyway; any other exception is logged instead of
		/// being passed on to the click handler.
		/// </summary>
		private void AddEntry(string text, DateTime? followUp = null, int status = -1)
		{
			try
			{
				if (followUp == null)
				{
					Logger.Warn("ReminderJournal.AddEntry was called without a followUp-Date!" + (text == null ? "" : " Text:" + text));
					followUp = DateTime.Now;
				}

				if (text == null)
				{
					Logger.Error(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.SaveError=> text was null!"));
					_browser.Refresh(WebBrowserRefreshOption.Completely);
					return;
				}

				if (CustomerData == null)
				{
					Logger.Error(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.SaveError=> CustomerData was null!"));
					_browser.Refresh(WebBrowserRefreshOption.Completely);
					return;
				}

				var entryText = text;
				if (status >= 0)
				{
					entryText = text + " - " + GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.status_" + status);
				}

				try
				{
					// The entry stores the customer's given name, a space and the name, plus the
					// customer's internal id.
					EvmeVioApplication.Instance.Reminder.AddJournalEntry(ReminderItemId, CustomerData.GivenName + " " + CustomerData.Name, entryText, followUp, status, CustomerData.Internal.InternalId);
				}
				catch (Exception exception)
				{
					EvmeVioUI.Instance.ShowWarning(this, GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.SaveError"), exception.ToString(), true);
				}
	
				_browser.Refresh(WebBrowserRefreshOption.Completely);
			}
			catch(Exception ex)
			{
				Logger.Error(ex);
			}
		}

		/// <summary>
		/// Fires when the masked text is checked as a DateTime. On invalid input it warns and
		/// resets the box to 12:00, which GetDateFromInputs reads as noon.
		/// </summary>
		private void MaskedTextBoxTimeTypeValidationCompleted(object sender, TypeValidationEventArgs e)
		{
			if (!e.IsValidInput)
			{
				MessageBox.Show(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.timeWarning"), 
				                GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "HomeControl.Reminder.timeWarningHeadline"), 
				                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				_maskedTextBoxTime.Text = "12:00";
			}
		}

		private void ButtonPrintClick(object sender, EventArgs e)
		{
			// Previews the journal page as currently loaded in the browser.
			_browser.ShowPrintPreviewDialog();
		}

		/// <summary>
		/// Wired to the done button in InitializeComponent, whatever its name suggests.
		/// </summary>
		private void _buttonStartCheck_Click(object sender, EventArgs e)
		{
			ClosePopup();
		}

		/// <summary>
		/// Popup is set by the host. When it is null, handlers that call this keep the control open
		/// and nothing else changes.
		/// </summary>
		private void ClosePopup()
		{
			if (Popup != null)
			{
				Popup.Close();
			}
		}
		#endregion 

		#region Members

		/// <summary>
		/// Set by DoWork, so it stays null until the worker has run.
		/// </summary>
		private JournaledReminderItemDBObject _reminderItem;

		/// <summary>
		/// Holds the type key that the switches compare, such as "birthday", "workout", "checkup"
		/// or "contract".
		/// </summary>
		private string _reminderItemType;

		#endregion

		/// <summary>
		/// Init runs here and again in OnLoad once an application instance exists.
		/// </summary>
		public ReminderJournalData()
		{
			InitializeComponent();
			Init();
		}

		#region Properties

		/// <summary>
		/// DoWork reads this, ReminderItemId, CurrentUser and HeadlineText, so they must be set
		/// before the control loads.
		/// </summary>
		public string CurrentCustomer { get; set; }

		public string ReminderItemId { get; set; }

		public User CurrentUser { get; set; }

		public string HeadlineText { get; set; }

		/// <summary>
		/// Written from the worker thread by LoadCustomerData; AddEntry checks it for null.
		/// </summary>
		protected Customer CustomerData { get; private set; }


		public string ReminderType
		{
			get
			{
				return _reminderItemType;
			}
			// A non-null value applies the type's button visibility at once; null only clears the
			// field and leaves the buttons as they were.
			set
			{
				_reminderItemType = value;
				if (value != null)
					ProcessTypeChange();
			}
		}

		/// <summary>
		/// Excluded from data-contract serialization.
		/// </summary>
		[IgnoreDataMember]
		public Popup Popup { get; set; }

		#endregion

		#region Methods
		/// <summary>
		/// Replaces the designer's fixed texts with localized strings, then applies the visibility
		/// for the current type.
		/// </summary>
		private void Init()
		{
			_labelUhr.Text = ReminderJournalData_Clock;
			_labelUm.Text = ReminderJournalData_At;
			_labelAm.Text = ReminderJournalData_On;
			_labelContactAgain.Text = ReminderJournalData_Resubmission;
			_labelDateArranged.Text = ReminderJournalData_AppointmentArranged;
			buttonSaveDate.Text = ReminderJournalData_Save;
			_labelHeadline.Text = ReminderJournalData_Headline;
			_buttonClosePopup.Text = ReminderJournalData_Done;
			_btnContactAgain.Text = ReminderJournalData_Resubmission;
			buttonNoInterest.Text = ReminderJournalData_NoInterest;
			buttonPersonalContact.Text = ReminderJournalData_Personal;
			_buttonPrint.Text = ReminderJournalData_Print;
			label2.Text = ReminderJournalData_Journal;
			_buttonFinished.Text = ReminderJournalData_Finished;
			_btnDateArranged.Text = ReminderJournalData_AppointmentArranged;
			label1.Text = ReminderJournalData_Documentation;

			ProcessTypeChange();
		}

		public event EventHandler<ReminderAppointmentArrangedEventArgs> AppointmentArranged;

		/// <summary>
		/// Sets the outcome buttons for the type. Birthday keeps only Finished. Workout and checkup
		/// show Execute according to user rights, and Finished is hidden. The default shows
		/// Finished and hides Execute. Last, the date button is hidden when the calendar is
		/// switched off.
		/// </summary>
		private void ProcessTypeChange()
		{
			switch (_reminderItemType)
			{
				case "birthday":
					_btnDateArranged.Visible = _btnExecute.Visible
						= _btnContactAgain.Visible = buttonNoInterest.Visible = false;
					_buttonFinished.Visible = true;
					break;

				case "workout":
					_btnDateArranged.Visible = _btnContactAgain.Visible = buttonNoInterest.Visible = true;
					_buttonFinished.Visible = false;
					// A missing setting casts to null, and null != false, so workouts stay on
					// unless the setting is exactly false.
					_btnExecute.Visible = UserRights.Current.CanEditWorkouts && (bool?) EvmeVioApplication.Instance["enableWorkout"] != false;
					_btnExecute.Text = ReminderJournalData_DoWorkout;
					break;

				case "checkup":
					_btnDateArranged.Visible = _btnContactAgain.Visible = buttonNoInterest.Visible = true;
					_buttonFinished.Visible = false;
					_btnExecute.Visible = UserRights.Current.CanEditCheckUps;
					_btnExecute.Text = ReminderJournalData_DoCheckUp;
					break;

				default:
					_btnDateArranged.Visible = _btnContactAgain.Visible = buttonNoInterest.Visible = true;
					_btnExecute.Visible = false;
					_buttonFinished.Visible = true;
					break;
			}

			_btnDateArranged.Visible = _btnDateArranged.Visible && (bool?) EvmeVioApplication.Instance["enableCalendar"] != false;
		}

		/// <summary>
		/// Sets up layout and colors, runs Init once an application instance exists, and then
		/// starts the background load.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Both mode labels use one spot, and ButtonContactAgainClick shows only one of them.
			_labelContactAgain.Location = _labelDateArranged.Location;
			_labelDateArranged.Visible = false;
			_smallProgressControl.Visible = false;

			_panelTop.BackColor =
				_labelHeader2.BackColor =
				EvmeVioStyle.GetProductColor(ColorGraduations.P100);

			// In the designer there is no application instance, so the styling and the
			// localization that need it are skipped.
			if (EvmeVioApplication.Instance != null)
			{
				_panelDatePicker.BackColor = EvmeVioStyle.Background;

				Init();

				_smallProgressControl.LabelText = ReminderJournalData_EmailProgress;
			}

			_loadDataWorker.RunWorkerAsync();
		}
		#endregion
	}
}
