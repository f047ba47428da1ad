/*
 * Event handlers for the customer data form: saving the customer, post-save CRM and import
 * follow-up, location-dependent combo boxes, contract and profile selection, add-on booking
 * through browser links, card-reader tokens and small field checks. Saving runs on a
 * BackgroundWorker: SaveCustomerWorkerDoWork writes customer, image and tokens in one database
 * session and reports each step, which _saveCustomerWorker_ProgressChanged forwards to the status
 * bar. The worker's Result is the only success signal: it holds CurrentCustomer on success and
 * stays null on failure. _saveCustomerWorker_RunWorkerCompleted then either warns, or resets the
 * CRM program, refreshes reminders and, directly or after an import action, calls FinishAction to
 * close the form with Ok.
 */
#region --- imports ---

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Dialogs;
using EvmeVio.GUI.Controls.Modules;
using static EvmeVio.Localization.Tools;

using log4net;

using EvmeVio.Localization;
using System.Collections;
using System.Linq;
using EvmeVio.Application.Interfaces.EvmeVioImport;

#endregion

namespace EvmeVio.GUI.Controls.Customer
{
	using ActionFinishedEventHandler = EvmeVio.Application.Actions.ActionFinishedEventHandler;
	public partial class CustomerDataForm : ActionForm, ICustomerIdentificationHandler
	{
		#region members
		#endregion

		#region backgroundworker events

		private void SaveCustomerWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			// -1 marks "no open session"; the finally block closes the session only while it holds
			// a real id.
			int sessionId = -1;
			string preOperationText = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.progress.default");
			string successText = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.progress.success");
			string errorText = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.progress.error");

			// Exceptions are caught here and not rethrown, so RunWorkerCompleted sees no error and
			// relies on a null Result to detect failure.
			try
			{
				EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(
																				 StatusInfoType.All,
																				 preOperationText,
																				 0, 0, 100
																				 ));

				// open db session
				_saveCustomerWorker.ReportProgress(0, preOperationText + GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.progress.openDatabase"));
				sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();

				// save customer data
				_saveCustomerWorker.ReportProgress(25, preOperationText + GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.progress.customerData"));
				// The steps report 25, 50 and 75 percent; closing the session reports 75 again
				// before the final 100.
				try
				{
					switch (_actionType)
					{
						// Create inserts the customer row first, then its image and its tokens,
						// all within the session opened above.
						case CustomerDataFormType.Create:

							CurrentCustomer.CreateDbEntry(sessionId);

							// save image data
							_saveCustomerWorker.ReportProgress(50, preOperationText + GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.progress.imageData"));
							CurrentCustomer.CreateDBImageEntry(sessionId, CustomerImage, false);

							// save token data
							_saveCustomerWorker.ReportProgress(75, preOperationText + GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.progress.tokenData"));
							CurrentCustomer.CreateTokenDbEntries(sessionId, IdentifierTokens);
							break;

						// Edit updates the existing row without requesting a sync, then updates
						// the image and writes the token list.
						case CustomerDataFormType.Edit:

							CurrentCustomer.UpdateDbEntry(sessionId, EvmeVio.Application.DataObjects.Customer.SyncDirective.NoSyncNeeded);

							// save image data
							_saveCustomerWorker.ReportProgress(50, preOperationText + GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.progress.imageData"));
							CurrentCustomer.UpdateDbImageEntry(sessionId, CustomerImage);

							// save token data
							_saveCustomerWorker.ReportProgress(75, preOperationText + GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.progress.tokenData"));
							CurrentCustomer.CreateTokenDbEntries(sessionId, IdentifierTokens);
							break;
					}
				}
				catch (Exception)
				{
					// When a create fails partway, the customer row just inserted is deleted so no
					// customer is left without its image or tokens. A failing delete is only
					// logged, so the original exception still reaches the outer catch.
					if (_actionType == CustomerDataFormType.Create)
					{
						_saveCustomerWorker.ReportProgress(50, errorText + GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.progress.customerDelete"));
						try
						{
							CurrentCustomer.DeleteFromDb(sessionId);
						}
						catch (Exception subEx)
						{
							Logger.Error(subEx.Message, subEx);
						}
					}

					e.Result = null;
					// Rethrowing hands logging, the error progress and the error dialog to the
					// outer catch.
					throw;
				}

				// close db session
				_saveCustomerWorker.ReportProgress(75, successText + GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.progress.closeDatabase"));
				EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);

				// finish
				_saveCustomerWorker.ReportProgress(100, successText);
				// Reset after a successful close so the finally block does not close the same
				// session a second time.
				sessionId = -1;
				e.Result = CurrentCustomer;
				return;
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message, ex);

				_saveCustomerWorker.ReportProgress(100, errorText);
				EvmeVioUI.Instance.ShowError(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.messages.errorWhileSaving"), ex.Message, ex, true);
			}
			finally
			{
				// Reached after any failure once the session was opened; a failure in OpenSession
				// leaves -1 and skips the close.
				if (sessionId != -1)
				{
					EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
				}
			}
		}

		private void _saveCustomerWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// BackgroundWorker raises this on the thread that started the worker, so the status
			// bar can be updated directly. Every ReportProgress call in DoWork passes a string as
			// UserState.
			EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(
																			 StatusInfoType.TextAndProgressValue,
																			 e.UserState.ToString(),
																			 e.ProgressPercentage
																			 ));
		}

		private void _saveCustomerWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Cleared first so the form is usable again even when the save failed.
			Busy = false;

			if (e.Result != null)
			{
				// The CRM program is reset only when the category chosen in the form differs from
				// the one it held when loaded.
				if (_previousCRMCategory != Customer.CRMInformation.CRMCategoryId)
				{
					ResetCRMProgram();
				}

				EvmeVioApplication.Instance.Reminder.RefreshReminderItems(Customer);

				// handle old import data
				if (CurrentCustomer.Internal.IsImported && _currentImportId != null && _currentImportId == "OldEvmeVioImport")
				{
					IAction importCheckDataAction = EvmeVioApplication.Instance.Actions.GetAction("ImportEvmeVioData");
					if (importCheckDataAction != null)
					{
						importCheckDataAction.ActionFinished += new ActionFinishedEventHandler(ImportCheckDataActionActionFinished);
						importCheckDataAction.Execute(new object[] { CurrentCustomer, EvmeVioInterface.GetLoadedDocumentAfterImport() });
					}
					else
					{
						FinishAction();
					}
				}
				else
				{
					FinishAction();
				}
			}
			else
			{
				EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.messages.couldNotSaveWarning"), GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.messages.couldNotSaveDescription"), true);
			}

			// Reset runs on both the success and the failure path.
			EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));
		}

		private void ResetCRMProgram()
		{
			// A stored previous category id whose category no longer exists is logged and treated
			// as having no program.
			CustomerCategory previousCategory = _previousCRMCategory != null ? EvmeVioApplication.Instance.CRM.GetCustomerCategory(_previousCRMCategory) : null;
			if (_previousCRMCategory != null && previousCategory == null)
			{
				Logger.Error("Trying to access an null reference customer profile with id=" + _previousCRMCategory + ". The profile was either accidently or deliberately deleted.");
			}

			// Categories without a program compare as an empty string. Example: previous program
			// "A", new category null gives "A" against "" and the program state is reset.
			string lastCRMProgram = previousCategory != null ? previousCategory.CRMProgramID : string.Empty;
			string newCRMProgram = Customer.CRMInformation.CRMCategoryId != null ? EvmeVioApplication.Instance.CRM.GetCustomerCategory(Customer.CRMInformation.CRMCategoryId).CRMProgramID : string.Empty;
			if (lastCRMProgram != newCRMProgram)
			{
				// The fresh state is written at once in its own session, with a sync request
				// unlike the save in DoWork.
				Customer.CRMInformation.CRMProgramState = new CRMProgramState();
				using (DatabaseSession session = new DatabaseSession())
				{
					Customer.UpdateDbEntry(session.SessionId, EvmeVio.Application.DataObjects.Customer.SyncDirective.RequestSync);
				}
			}
		}

		private void ImportCheckDataActionActionFinished(IAction sender, ActionEventArgs args)
		{
			// CurrentCustomer is replaced only when the action reports success with import
			// arguments; in every case the import resources are released and the form finishes.
			CustomerEvmeVioImportActionEventArgs evmeVioImportArgs = args as CustomerEvmeVioImportActionEventArgs;
			if (evmeVioImportArgs != null && evmeVioImportArgs.Success)
			{
				CurrentCustomer = evmeVioImportArgs.Customer;
			}

			EvmeVioInterface.FreeRessources();
			FinishAction();
		}
		#endregion

		#region finishing form

		private void FinishAction()
		{
			// Raises ActionFinished with Ok; every successful save path ends here.
			OnActionFinished(ActionFormResult.Ok);
		}
		#endregion

		#region button and field events

		private void _buttonGrab_Click(object sender, EventArgs e)
		{
			// Versuche zunächst die Gesichtserkennung...
			IFaceDetect fd = EvmeVio.Application.Tools.Imaging.FaceDetection.GetFaceDetection();
			// When face detection is available it is the only source: a null capture keeps the
			// current image and the snapshot dialog is not offered.
			if (fd != null)
			{
				Image grabbedImage = fd.CaptureFaceImage();
				if (grabbedImage != null)
				{
					CustomerImage = grabbedImage;
				}
				return;
			}
			else
			{
				// ... ansonsten verwende den Snapshotdialog
				ImageGrabber ig = new ImageGrabber();
				// The photo is taken only when the dialog closes with OK; the dialog is disposed
				// in both cases.
				if (ig.ShowDialog(this) == DialogResult.OK)
				{
					CustomerImage = ig.Photo;
				}
				ig.Dispose();
			}
		}
		#endregion

		#region - CRM -

		private void RefreshLocations()
		{
			_comboLocation.Items.Clear();
			// Index 0 is a placeholder string, so location i sits at combo index i + 1.
			_comboLocation.Items.Add(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "location.noSelection"));

			CRMLocation[] loc = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();
			int index = 0;
			for (int i = 0; i < loc.Length; i++)
			{
				CRMLocation location = loc[i];

				_comboLocation.Items.Add(location);
				if (
					EvmeVioApplication.Instance.CRM.CurrentLocation != null &&
					location.Id == EvmeVioApplication.Instance.CRM.CurrentLocation.Id
					)
				{
					// Example: if the current location is loc[2], index becomes 3. Without a match
					// the placeholder stays selected.
					index = i + 1;
				}
			}

			_comboLocation.SelectedIndex = index;
			// The combo and its label are shown only when at least one real location was added.
			_labelLocation.Visible = _comboLocation.Visible = (_comboLocation.Items.Count > 1);
		}

		/// <summary>
		/// This function is called as the user changes to location comboBox to another index.
		/// Set the location dependent entities of the customer form accordingly.
		/// </summary>
		private void ComboLocationSelectedIndexChanged(object sender, EventArgs e)
		{
			// Set for every change, including a switch back to the placeholder.
			_locationChanged = true;
			// Index 0 is the placeholder string, so only higher indexes can be cast to
			// CRMLocation.
			if (_comboLocation.SelectedIndex > 0)
			{
				CRMLocation loc = (CRMLocation)_comboLocation.SelectedItem;
				RefreshCompanyLocationData(loc);

				// A category is chosen automatically only while the first entry is selected, so a
				// category picked by the user is kept. The first category whose CategoryId equals
				// the location's DefaultProfile is selected; with no match index 0 is set again.
				if (_cbCategories.SelectedIndex == 0)
				{
					int index = 0;
					for (int i = 0; i < _cbCategories.Items.Count; ++i)
					{
						CustomerCategory cat = (CustomerCategory)_cbCategories.Items[i];
						if (loc.DefaultProfile == cat.CategoryId)
						{
							index = i;
							break;
						}
					}
					_cbCategories.SelectedIndex = index;
				}
			}
			else
			{
				// With no location the position and activity lists are emptied.
				ClearCompanyLocationData();
			}
		}

		/// <summary>
		/// This method resets the combo boxes with the location dependent data 
		/// located in the customer data form.
		/// When there is no location selected both comboBoxes should be cleared.
		/// </summary>
		private void ClearCompanyLocationData()
		{
			_cbPosition.Items.Clear();
			_cbTaetigkeit.Items.Clear();
		}

		/// <summary>
		/// Invokes the RefreshComboBox method of the comboboxes located in the customer data form with the items of the chosen location.
		/// </summary>
		/// <param name="location"> The location whichs items are displayed in the comboboxes.</param>
		private void RefreshCompanyLocationData(CRMLocation location)
		{
			// ToArray runs the lazy iterator so both combos receive fully built item arrays.
			RefreshComboBoxItems(_cbPosition, CreateComboBoxItems(location.Positionen).ToArray());
			RefreshComboBoxItems(_cbTaetigkeit, CreateComboBoxItems(location.Taetigkeiten).ToArray());
		}

		/// <summary>
		/// This method returns combobox items created from the entries 
		/// of the chosen location.
		/// </summary>
		/// <param name="entries"> The items belonging to the combobox.</param>
		private IEnumerable<ComboBoxItem> CreateComboBoxItems(string[] entries)
		{
			foreach (String entry in entries)
			{
				// Each entry becomes its own title with an empty second value.
				yield return new ComboBoxItem(entry, string.Empty);
			}
		}

		/// <summary>
		/// This method updates the comboboxes in the customer data form according to the chosen location.
		/// The combobox is refreshed when clicking on a location.
		/// </summary>
		private void RefreshComboBoxItems(ComboBox cb, ComboBoxItem[] items)
		{
			// The current text is saved because Items.Clear can wipe it.
			string aktVal = cb.Text;

			cb.Items.Clear();
			cb.Items.AddRange(items);

			foreach (ComboBoxItem entry in cb.Items)
			{
				// If the old text equals an item title, that item is selected. Example: "Manager"
				// stays selected when the new location also lists "Manager"; otherwise it is
				// restored below as free text.
				if (entry.Title == aktVal)
				{
					cb.SelectedItem = entry;
					return;
				}
			}

			cb.Text = aktVal;
		}

		private void GroupMainDataEnter(object sender, EventArgs e)
		{

		}

		private void ListBoxTokensSelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, which disables deleting.
			_buttonDeleteToken.Enabled = _listBoxTokens.SelectedIndex > -1;
		}

		private void ButtonDeleteTokenClick(object sender, EventArgs e)
		{
			// Any answer other than No removes the selected token from the list.
			if (EvmeVioUI.Instance.ShowQuestion(
				 this, GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.identification.deleteToken")
				) == DialogResult.No)
			{
				return;
			}
			_listBoxTokens.Items.RemoveAt(_listBoxTokens.SelectedIndex);
		}

		private void LinkSyntaxHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			HelpPanel help = new HelpPanel();
			// The form is opened first and the help topic loaded into its panel after.
			EvmeVioUI.Instance.ShowForm(this, help, Localization.Application.BookAddon_FormatText, 800, 600);
			help.ShowHelp("markdown_formatierung");
		}

		/// <summary>
		/// Enables the contract date pickers when the contract is active, sets their default values 
		/// in case the current customer is null or has no valid dates, and selects the matching standard profile.
		/// </summary>
		private void CbValidTillCheckedChanged(object sender, EventArgs e)
		{
			// Both date pickers follow the contract checkbox.
			_dateTimeValidTill.Enabled = _dateTimeValidFrom.Enabled = _cbContractActive.Checked;
			// A year before 1800 counts as an unset date. Defaults run from now to one year minus
			// one day later, for example from the 10th of a month to the 9th of the same month
			// next year.
			if (_cbContractActive.Checked && (CurrentCustomer == null || CurrentCustomer.CRMInformation.GetValidTill.Year < 1800))
			{
				_dateTimeValidFrom.Value = DateTime.Now;
				_dateTimeValidTill.Value = DateTime.Now.AddYears(1).AddDays(-1);
			}

			// An unset start date is then replaced by the customer's creation date, or by today at
			// midnight for a new customer, overriding the value set just above.
			if (_cbContractActive.Checked && (CurrentCustomer == null || CurrentCustomer.CRMInformation.GetValidFrom.Year < 1800))
			{
				if (CurrentCustomer != null)
				{
					_dateTimeValidFrom.Value = CurrentCustomer.Internal.Created.Date;
				}
				else
				{
					_dateTimeValidFrom.Value = DateTime.Now.Date;
				}
			}
			// A checked contract selects the standard profile, an unchecked one the trial profile.
			SelectCustomerProfile(_cbContractActive.Checked ? StandardProfileType.Standard : StandardProfileType.Trial);
		}

		private void SelectCustomerProfile(StandardProfileType profileType)
		{
			if (profileType == StandardProfileType.Unknown)
			{
				return;
			}

			// The combo is searched only when Categories holds a category of the requested type.
			CustomerCategory category = Categories.FirstOrDefault(c => c.StandardProfileType == profileType);
			if (category != null)
			{
				for (int i = 0; i < _cbCategories.Items.Count; ++i)
				{
					// The exact type check skips any combo entry that is not a CustomerCategory;
					// with no matching entry the selection is unchanged.
					if (_cbCategories.Items[i].GetType() == typeof(CustomerCategory) &&
						((CustomerCategory)_cbCategories.Items[i]).StandardProfileType == profileType)
					{
						_cbCategories.SelectedIndex = i;
						return;
					}
				}
			}
		}

		private void BookinDataBrowserNavigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			// Only links with the "action:" scheme are handled; all other navigation proceeds
			// normally.
			if (e.Url.AbsoluteUri.StartsWith("action:"))
			{
				try
				{
					// For "action:book:42" the path is "book:42", giving parts "book" and "42".
					string[] parts = e.Url.AbsolutePath.Split(":".ToCharArray());
					if (parts[0] == "book")
					{
						BookAddonUnit(CRMAddon.GetAddon(parts[1]));
					}
					if (parts[0] == "storno")
					{
						StornoUnit(CRMAddon.GetAddon(parts[1]));
					}
					// Action links are always cancelled, including when parsing or booking throws,
					// so the browser never tries to open them.
					e.Cancel = true;
				}
				catch (Exception)
				{
					e.Cancel = true;
				}
			}
		}

		private void StornoUnit(CRMAddon addon)
		{
			// Unknown add-on ids resolve to null and are ignored.
			if (addon == null) return;

			if (EvmeVioUI.Instance.ShowQuestion(this,
				 addon.Name + " " + EvmeVio.Localization.Application.BookAddon_Cancel) == DialogResult.Yes)
			{
				addon.Storno();
				// A full refresh reloads the booking view so it shows the cancellation.
				_bookinDataBrowser.Refresh(WebBrowserRefreshOption.Completely);
			}
		}
		private void BookAddonUnit(CRMAddon addon)
		{
			if (addon == null) return;

			if (EvmeVioUI.Instance.ShowQuestion(this,
				 string.Format(Localization.Application.BookAddon_BookNow, addon.Name)) == DialogResult.Yes)
			{
				// The unit is booked with the current time once the user confirms.
				addon.BookUnit(DateTime.Now);
				_bookinDataBrowser.Refresh(WebBrowserRefreshOption.Completely);
			}
		}

		private void AddonBookingControlBookingFinished(object sender, EventArgs e)
		{
			// Reloads the booking view after a booking made through the booking control.
			_bookinDataBrowser.Refresh(WebBrowserRefreshOption.Completely);
		}
		#endregion

		#region - check-in checkbox -

		private void _cbCheckInDenied_CheckedChanged(object sender, EventArgs e)
		{
			// The deny reason can be edited only while check-in is denied.
			_textCheckInDenyReason.Enabled = _cbCheckInDenied.Checked;
			_textCheckInDenyReason.ReadOnly = !_cbCheckInDenied.Checked;
		}
		#endregion

		#region - Konto -

		private void _bAutoID_Click(object sender, EventArgs e)
		{
			// Existing text is replaced only after the user answers Yes.
			if (!string.IsNullOrEmpty(_textCustomerCode.Text))
			{
				if (EvmeVioUI.Instance.ShowQuestion(Localization.Application.CustomerData_ReplaceCustomerID)
					!= DialogResult.Yes)
				{
					return;
				}
			}       // content already existing and not to overwrite, return

			// A saved customer reuses its database id as the code.
			if (CurrentCustomer != null && CurrentCustomer.Internal.DbId > 0)
			{
				// if customer exists already just set shortid to dbid
				_textCustomerCode.Text = CurrentCustomer.Internal.DbId.ToString();
			}
			else
			{
				// if customer has no id yet get db entry of last id in customer table, create new one from it
				using (DatabaseSession session = new DatabaseSession())
				{
					CustomerDB lastCustomer = CustomerDB.GetLastDBCustomer(session.SessionId);
					if (lastCustomer != null)
					{
						// An unsaved customer gets the last customer id plus one, for example 41
						// gives "42"; an empty table gives "1". The value is only suggested and is
						// not reserved in the database.
						_textCustomerCode.Text = (lastCustomer.DBId + 1).ToString();
					}
					else
					{
						_textCustomerCode.Text = "1";
					}
				}
			}
		}

		private void _textCustomerCode_TextChanged(object sender, EventArgs e)
		{
			int i;
			// Non-empty text that is not a valid int shows error colour, e.g. "12a", or a number
			// beyond int range. Empty text counts as valid.
			if (!string.IsNullOrEmpty(_textCustomerCode.Text) && !int.TryParse(_textCustomerCode.Text, out i))
			{
				_textCustomerCode.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
			}
			else
			{
				_textCustomerCode.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
			}
		}
		#endregion

		#region - general data -

		/// <summary>
		/// cut family doctor text after 45 chars
		/// </summary>
		private void _textFamilyDoctor_TextChanged(object sender, EventArgs e)
		{
			if (_textFamilyDoctor.Text.Length > 45)
			{
				// Setting Text raises this handler again, but then the length is 45 and nothing
				// changes. The caret moves to the end so typing continues there.
				_textFamilyDoctor.Text = _textFamilyDoctor.Text.Substring(0, 45);
				_textFamilyDoctor.SelectionStart = _textFamilyDoctor.Text.Length;
				_textFamilyDoctor.SelectionLength = 0;
			}
		}
		#endregion

		#region - customer identification fox nfc 
		/// <summary>
		/// Performs the appending of the identification tokens after they are indentificated 
		/// by one of the respective card readers.
		/// <para> A message box informs the user that he may be overwriting an already existing customer. </para>
		/// </summary>
		/// <param name="args">The event argument structure containing the customer id and the card reader names.</param>
		/// <param name="customer">The customer object.</param>
		public void CustomerIdentificated(CustomerIdentificationEventArgs args, EvmeVio.Application.DataObjects.Customer customer)
		{
			// Card readers can call in from other threads; Invoke runs this method again on the UI
			// thread and waits for it.
			if (this.InvokeRequired)
			{
				this.Invoke(
					new CustomerIdentificatedDelegate(CustomerIdentificated), new object[] { args, customer });
			}
			else
			{
				// check whether the token is already in the list
				if (_listBoxTokens.Items.Cast<TokenListViewItem>().Any(tokenItem =>
					tokenItem.Token.TokenType == args.DeviceName && tokenItem.Token.TokenValue == args.IdentificationToken))
				{
					return;
				}

				if (EvmeVioUI.Instance.ShowQuestion(this,
					GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.identification.cardIdentified")) == DialogResult.No)
				{
					return;
				}

				// if there exists a customer with the given customer id ask the user whether he wants to continue with the assignment
				if (customer != null)
				{
					// Another customer holding this token is named in the question, and on Yes the
					// token is removed from that customer's object before it is added here.
					if (CurrentCustomer == null || customer.Internal.InternalId != CurrentCustomer.Internal.InternalId)
					{
						if (EvmeVioUI.Instance.ShowQuestion(this,
							GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.identification.identificationOverwrite", new object[] { customer.GivenName, customer.Name })) == DialogResult.No)
						{
							return;
						}
						customer.RemoveToken(new CustomerToken(args.DeviceName, args.IdentificationToken));
					}
				}

				TokenListViewItem newItem = new TokenListViewItem(new CustomerToken(args.DeviceName, args.IdentificationToken));

				_listBoxTokens.Items.Add(newItem);
			}
		}
		#endregion

		private void checkBoxAltSVVorhanden_CheckedChanged(object sender, EventArgs e)
		{
			EnableAlternativerSVNehmerFields();
		}

		private void EnableAlternativerSVNehmerFields()
		{
			// All five alternative-person fields follow the checkbox together.
			oskTextBoxAltSVName.Enabled = oskTextBoxoskTextBoxAltSVCity.Enabled = oskTextBoxoskTextBoxAltSVCountry.Enabled = oskTextBoxoskTextBoxAltSVStreet.Enabled = dateTimePickerAltSVBirthday.Enabled = checkBoxAltSVVorhanden.Checked;
		}

		/// <summary>
		/// Called when the checkbox option for mails changed.
		/// </summary>
		private void CheckBoxAllowMails_CheckedChanged(object sender, EventArgs e)
		{
			// Addresses containing "@MC.local" (case-sensitive) are online placeholders, so mails
			// are switched off and a warning is shown. Unchecking raises this handler again, but
			// the condition is then false.
			if (_textEmail.Text.Contains("@MC.local") && _checkBoxAllowMails.Checked)
			{
				_checkBoxAllowMails.Checked = false;
				ApplicationHelperTools.ShowWarning(Localization.Application.NoEmailToOnlinePlaceholderHeadline, Localization.Application.NoEmailToOnlinePlaceholderInfo, false, false);
			}
		}

		/// <summary>
		/// Called when the text of the email field in the customer data form changed. This method shows an error icon
		/// in case the text is not a valid email address.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">Empty event arguments.</param>
		private void TextBoxEmailTextChanged(object sender, EventArgs e)
		{
			// Blank or whitespace-only text shows no warning; otherwise the untrimmed text is
			// validated.
			pictureBoxEmailWarning.Visible = !string.IsNullOrEmpty(_textEmail.Text?.Trim()) && !ApplicationHelperTools.IsValidEmail(_textEmail.Text);
		}

		/// <summary>
		/// Called when the checkbox option for marketing mails changed.
		/// </summary>
		private void _checkBoxAllowMarketingMails_CheckedChanged(object sender, EventArgs e)
		{
			// Same placeholder rule as for ordinary mails, applied to marketing mails.
			if (_textEmail.Text.Contains("@MC.local") && _checkBoxAllowMarketingMails.Checked)
			{
				_checkBoxAllowMarketingMails.Checked = false;
				ApplicationHelperTools.ShowWarning(Localization.Application.NoEmailToOnlinePlaceholderHeadline, Localization.Application.NoEmailToOnlinePlaceholderInfo, false, false);
			}
		}

		#region IDisposable

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, before the base class
			// releases the form.
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
