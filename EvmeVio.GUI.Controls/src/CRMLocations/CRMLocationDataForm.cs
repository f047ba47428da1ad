/*
 * Lets a user edit one CRM location's address, contact, profile, colour, sync credentials and
 * structure lists, and then saves it to the database in a background worker. The CRMLocation
 * setter copies a location into the controls. The getter copies the controls back into that same
 * object, which ButtonOkClick reads on the UI thread before DoWork saves it in its own data-layer
 * session. Progress and completion events update the status bar, and then either end the action
 * with Ok or show a warning and keep the form open. The authorize button tests the application id
 * and token against the sync API and shows the result below the token box. Two flags keep the
 * masked token from being taken as a new token.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net;

using log4net;

using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.SyncServices.ApiConnector;

using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using EvmeVio.Application.Database;

namespace EvmeVio.GUI.Controls.CRMLocations
{
	public partial class CRMLocationDataForm: ActionForm
	{
		#region Fields

		private static readonly ILog Logger = LogManager.GetLogger(typeof(CRMLocationDataForm));
		/// <summary>
		/// The location being edited. The getter writes into this same instance, and the worker
		/// saves it. It stays null until a location is set or the getter first runs.
		/// </summary>
		private CRMLocation _editLocation;
		/// <summary>
		/// Colour shown in the swatch and written to Color by the getter. It is White when the
		/// location has none.
		/// </summary>
		private Color _color = Color.White;

		/// <summary>
		/// True once the user has edited the token box. The getter and the authorize click encode
		/// the text into SyncToken only while this is set.
		/// </summary>
		private bool _tokenChanged = false;
		/// <summary>
		/// Set while code writes the mask into the token box, so _tbToken_TextChanged records that
		/// write as false instead of as a user edit.
		/// </summary>
		private bool _initializing = false;

		#endregion

		#region Constructors 

		/// <summary>
		/// Without an application instance, the styles, categories and localized texts are skipped.
		/// No location is passed here, so an empty one is created and the swatch is drawn in the
		/// default White.
		/// </summary>
		public CRMLocationDataForm()
        {
			InitializeComponent();

            if (EvmeVioApplication.Instance != null)
            {
                SetStyles();
                Init();
                Globalize();
            }

			if (_editLocation == null)
				_editLocation = new CRMLocation();

			RefreshColor();
		}

		/// <summary>
		/// Init runs before the location is assigned, so it selects the first category, and the
		/// setter then reselects the one matching DefaultProfile. A null location leaves the boxes
		/// empty and the swatch undrawn until the getter creates a new location.
		/// </summary>
		public CRMLocationDataForm(CRMLocation location)
		{
			InitializeComponent();

            if (EvmeVioApplication.Instance != null)
            {
                SetStyles();
                Init();
                Globalize();
            }

            this.CRMLocation = location;
        }

		#endregion

		#region Properties 
		public CRMLocation CRMLocation
		{
			// Copies every box back into _editLocation and returns that same object, creating it
			// first when null. Repeated reads give the same instance with the current values.
			get
			{
				if (_editLocation == null)
					_editLocation = new CRMLocation();
				_editLocation.City = _textCity.Text;
				_editLocation.Description = _textOther.Text;
				_editLocation.DisplayName = _textName.Text;
				_editLocation.Internet = _textInternet.Text;
				_editLocation.PersonEmail = _textEmail.Text;
				_editLocation.PersonName = _textPersonName.Text;
				_editLocation.PersonPhone = _textPhone.Text;
				_editLocation.Street = _textAddress1.Text;
				_editLocation.Zip = _textZip.Text;
				_editLocation.Mapping = _textMapping.Text;
				_editLocation.PNumber = _textPNumber.Text;
				_editLocation.ApplicationId = _tbApplicationId.Text;
				// A token typed in the box is encoded as the authorize click does; the mask leaves
				// the stored token as it is.
				if (_tokenChanged)
					_editLocation.SyncToken = ApplicationHelperTools.EncodeConnectionString(_tbToken.Text);

				// Init selects the first category whenever the list is not empty. Without any
				// category the location keeps the default profile it has.
				if (_cbCategories.SelectedItem != null)
					_editLocation.DefaultProfile = ((CustomerCategory)_cbCategories.SelectedItem).CategoryId;
				_editLocation.Color = ColorTranslator.ToHtml(_color);

				_editLocation.Taetigkeiten = _listTaetigkeiten.Values;
				_editLocation.Positionen = _listPositionen.Values;

				return _editLocation;
			}
			// Keeps the given object and fills the boxes from it. Null clears the reference and
			// leaves the boxes as they were.
			set
			{
				_editLocation = value;

				if (_editLocation == null)
					return;

				_textCity.Text = _editLocation.City;
				_textOther.Text = _editLocation.Description;
				_textName.Text = _editLocation.DisplayName;
				_textInternet.Text = _editLocation.Internet;
				_textEmail.Text = _editLocation.PersonEmail;
				_textPersonName.Text = _editLocation.PersonName;
				_textPhone.Text = _editLocation.PersonPhone;
				_textAddress1.Text = _editLocation.Street;
				_textZip.Text = _editLocation.Zip;
				_textMapping.Text = _editLocation.Mapping;
				_textPNumber.Text = _editLocation.PNumber;

				_listPositionen.Values = _editLocation.Positionen;
				_listTaetigkeiten.Values = _editLocation.Taetigkeiten;

				_tbApplicationId.Text = _editLocation.ApplicationId;
				// The real token is never put into the box. A non-empty token is shown as a mask,
				// an empty one as an empty box. As in Authorize, the mask is not taken as a new token.
				_initializing = true;
				_tbToken.Text = string.IsNullOrEmpty(_editLocation.SyncToken) ? "" : "*****";
				_initializing = false;

				// A null colour gives White. Otherwise the stored text is parsed with
				// ColorTranslator.FromHtml, the counterpart of the getter's ToHtml.
				_color = _editLocation.Color == null ? Color.White : ColorTranslator.FromHtml(_editLocation.Color);

				// Selects only the first category whose id equals DefaultProfile. With no match,
				// the earlier selection made by Init stays.
				foreach (var category in _cbCategories.Items.Cast<CustomerCategory>().Where(profile => profile.CategoryId == _editLocation.DefaultProfile))
				{
					_cbCategories.SelectedItem = category;
					break;
				}

				RefreshColor();
			}
		}

		/// <summary>
		/// Write-only. True disables Ok and Cancel and shows the wait cursor while the save worker
		/// runs; false restores both.
		/// </summary>
		private bool Busy
		{
			set
			{
				_buttonCancel.Enabled = !value;
				_buttonOk.Enabled = !value;

				if (value == true)
					Cursor = Cursors.WaitCursor;
				else
					Cursor = Cursors.Default;
			}
        }

		#endregion

		#region Methods 

        /// <summary>
        /// Repeats the constructor's setup once the control loads. Init clears the category list
        /// first, so items are not added twice, and by now it can select the location's
        /// DefaultProfile directly.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (EvmeVioApplication.Instance != null)
            {
                SetStyles();
                Init();
                Globalize();
				// The structure tab's Visible is true only for a content level of 3 or more.
				_tabStruktur.Visible = EvmeVioApplication.Instance.UserManager.ContentLevel >= 3;
			}

			base.OnLoad(e);
        }

		/// <summary>
		/// Replaces the designer texts with localized ones and clears the authorization message,
		/// whose colour starts as red for failures.
		/// </summary>
		private void Globalize()
		{
            this._labelAddress.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.labelAddress");
            this._labelCity.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.labelCity");
            this._labelOther.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.labelOther");
            this._labelZip.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.labelZip");
            this._labelName.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.labelName");
            this._labelPersonName.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.labelPersonName");
            this._labelEmail.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.labelEmail");
            this._labelInternet.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.labelInternet");
            this._labelPhone.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.labelPhone");
            this._labelStandardProfile.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.labelStandardProfile");

            this._groupAddress.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.groupAddress");
            this._groupInfo.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.groupInfo");
            this._groupContact.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.groupContact");

            this._buttonOk.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.buttonOK");
            this._buttonCancel.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationDataForm.buttonCancel");
            this._labelMapping.Text = Localization.Application.CRMLocationData_LabelMapping;
            this._labelPNumber.Text = Localization.Application.CRMLocationData_LabelPNumber;

			labelApplicationId.Text = Localization.Application.SyncService_LabelApplicationId;
			labelToken.Text = Localization.Application.SyncService_LabelToken;
			evmeVioToolbarButtonAuthorize.Text = Localization.Application.SyncService_ButtonAuthorize;

			_gbOnlineServiceLocationOverride.Text = Localization.Application.CRMLocationData_OnlineServiceLocationOverride;
			labelOnlineOverrideHint.Text = Localization.Application.CRMLocationData_OnlineServiceLocationOverrideHint;

			labelAuthorizationFailMessage.Text = string.Empty;
			labelAuthorizationFailMessage.ForeColor = EvmeVioStyle.Red;
		}

		/// <summary>
		/// Fills the category combo from the CRM. A null result leaves it empty, and then no
		/// category is selected.
		/// </summary>
		private void Init()
		{
			_cbCategories.Items.Clear();
			var categories = EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories();
			if (categories != null)
			{
				foreach (var category in categories)
				{
					_cbCategories.Items.Add(category);
					// Matching DefaultProfile here only works when a location is already set, as
					// it is on load.
					if (_editLocation != null && _editLocation.DefaultProfile == category.CategoryId)
						_cbCategories.SelectedItem = category;
				}
			}

			if (_cbCategories.Items.Count > 0 && _cbCategories.SelectedItem == null)
				_cbCategories.SelectedIndex = 0;
		}


		/// <summary>
		/// Only labels get the default text colour here. Check later switches the name label
		/// between the error and default colours.
		/// </summary>
		private void SetStyles()
        {
            this._labelZip.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            this._labelOther.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            this._labelCity.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            this._labelAddress.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            this._labelPhone.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            this._labelEmail.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            this._labelPersonName.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            this._labelName.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            this._labelInternet.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            this._labelMapping.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
        }

        /// <summary>
        /// Only the name is required. Exactly an empty string turns the name label red and shows
        /// the error icon; any other text restores both and passes.
        /// </summary>
        private bool Check()
        {
            bool retVal = true;
            if (this._textName.Text == String.Empty)
            {
                retVal = false;
                this._labelName.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                this._pictureErrorName.Visible = true;
            }
            else
            {
                this._labelName.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                this._pictureErrorName.Visible = false;
            }
            return retVal;
        }

		/// <summary>
		/// Reading the property on the UI thread copies all box values into _editLocation before
		/// the worker saves it. The worker reads no input box.
		/// </summary>
		private void ButtonOkClick(object sender, EventArgs e)
		{
            if (Check() == false)
                return;

			this._editLocation = this.CRMLocation;

            // RunWorkerAsync throws while the worker is still busy. Disabling Ok keeps a second
            // click from reaching it until Completed sets Busy to false.
            this.Busy = true;
            this._saveDataWorker.RunWorkerAsync();
		}

		private void ButtonCancelClick(object sender, EventArgs e)
		{
			// Only a Yes answer ends the action with Cancel. Any other answer leaves the form open
			// with its edits.
			if (EvmeVioUI.Instance.ShowQuestion(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI,"locations.messages.cancel")) == DialogResult.Yes)
			{
				OnActionFinished(ActionFormResult.Cancel);
			}
		}

		/// <summary>
		/// Runs on a worker thread and reports progress at 0, 25, 75 and 100, each with a localized
		/// text as UserState. e.Result is set to the location only as the last step, so any failure
		/// leaves it null and Completed shows a warning.
		/// </summary>
		private void SaveDataWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// -1 marks that no session is open. It is reset to -1 after the normal close so that
			// the finally block does not close the session a second time.
			int dbSessionId = -1;
			string defaultMessage = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "locations.progress.default");
			string successMessage = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "locations.progress.success");
			string errorMessage = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "locations.progress.error");

			try
			{
				EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.All, defaultMessage, 0, 0, 100));
				_saveDataWorker.ReportProgress(0, defaultMessage + GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "locations.progress.openDatabase"));
				dbSessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();


				// save location
				_saveDataWorker.ReportProgress(25, defaultMessage + GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "locations.progress.customerData"));
                try
                {
                    // A save failure is only logged. Returning here skips the 75 and 100 steps and
                    // leaves the session to the finally block.
                    _editLocation.SaveToDb(dbSessionId);
				}
                catch (Exception ex)
                {
                    Logger.Error(ex.Message, ex);
                    e.Result = null;
                    return;
                }

				_saveDataWorker.ReportProgress(75, successMessage + GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "locations.progress.closeDatabase"));
				EvmeVioApplication.Instance.Datalayer.CloseSession(dbSessionId);
				_saveDataWorker.ReportProgress(100, successMessage);

				dbSessionId = -1;
				e.Result = _editLocation;
			}
			catch (Exception ex)
			{
				// Any other failure, including one while opening the session, is logged, reported
				// at 100 with the error text, and shown in an error dialog.
				Logger.Error(ex.Message, ex);

				_saveDataWorker.ReportProgress(100, errorMessage);
				EvmeVioUI.Instance.ShowError(
					GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "locations.messages.errorWhileSaving"),
					ex.Message, ex, true);
			}
			finally
			{
				// Closes the session only when saving failed or an exception was thrown after it
				// was opened and before the normal close.
				if (dbSessionId != -1)
					EvmeVioApplication.Instance.Datalayer.CloseSession(dbSessionId);
			}
		}

        private void SaveDataWorkerProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			// BackgroundWorker raises this on the thread that started it. UserState is always one
			// of the strings passed to ReportProgress above.
			EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, e.UserState.ToString(), e.ProgressPercentage));
		}

		private void SaveDataWorkerRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
            // Busy is cleared first in both outcomes, and the status bar is reset last either way.
            Busy = false;
            if (e.Result != null)
                FinishAction();
			else
				EvmeVioUI.Instance.ShowWarning(
					GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "locations.messages.couldNotSaveWarning"),
					GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "locations.messages.couldNotSaveDescription")
					, true);

			EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));
		}

		private void FinishAction()
		{
			OnActionFinished(ActionFormResult.Ok);
		}

		private void _pictureColor_Click(object sender, EventArgs e)
		{
            // The dialog opens on the current colour. Only OK changes the colour and redraws the
            // swatch, and the new value reaches the location the next time the getter runs.
            _colorDialog.Color = _color;
			if (_colorDialog.ShowDialog(this) == DialogResult.OK)
			{
				_color = _colorDialog.Color;
				RefreshColor();
			}
		}

		private void RefreshColor()
		{
			// Draws a new bitmap the size of the box: a grey one-pixel border around a fill of
			// _color. For the 72 by 70 box, the fill is the rectangle at (1,1) sized 70 by 68.
			Bitmap b = new Bitmap(_pictureColor.Width, _pictureColor.Height);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.Clear(ColorTranslator.FromHtml("#999999"));
				Rectangle rect = new Rectangle(1, 1, b.Width - 2, b.Height - 2);
				using (SolidBrush br = new SolidBrush(_color))
				{
					g.FillRectangle(br, rect);
				}
			}
			_pictureColor.Image = b;
		}

		private void _linkSyntaxHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the help panel in an 800 by 600 window and then loads the text formatting
			// topic into it.
			HelpPanel hp = new HelpPanel();
			EvmeVioUI.Instance.ShowForm(this, hp, "Textformatierung", 800, 600);
			hp.ShowHelp("markdown_formatierung");
		}

		private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
		{

		}
		#endregion

		private void evmeVioToolbarButtonAuthorize_Click(object sender, EventArgs e)
		{
			// The application id is always taken from its box. The token box shows only a mask,
			// never the stored token. So the typed text is encoded into SyncToken only after the
			// user edited it. Otherwise the stored token is tested unchanged.
			_editLocation.ApplicationId = _tbApplicationId.Text;
			if (_tokenChanged)
			{
				_tokenChanged = false;
				_editLocation.SyncToken = ApplicationHelperTools.EncodeConnectionString(_tbToken.Text);
			}
			this.Authorize();
		}

		private void Authorize()
		{
			// Marshals itself to the UI thread when called from another thread. It masks the token
			// box and clears the message. It then tests the credentials stored in _editLocation
			// using a database session that is disposed afterwards, and colours the boxes and the
			// message by the returned status code.
			if (InvokeRequired)
			{
				Invoke(new Action(this.Authorize));
				return;
			}

			// Guards the mask write so that it does not count as a user edit. When the text
			// changes, the resulting TextChanged also resets _tokenChanged to false.
			_initializing = true;

			_tbToken.Text = "**************************";

			labelAuthorizationFailMessage.Visible = true;
			labelAuthorizationFailMessage.Text = string.Empty;

			_initializing = false;

			using (var session = new DatabaseSession())
			{
				// call token check
				var res = SyncApiService.Instance.TestApiConnectionWithExplicitCredentials(session.SessionId, _editLocation.ApplicationId, _editLocation.SyncToken);
				// A server error colours the token orange and shows the unauthorized text together
				// with the checked sync URL.
				if (res == HttpStatusCode.InternalServerError)
				{
					_tbToken.ForeColor = Color.Orange;
					labelAuthorizationFailMessage.Text = Localization.Application.SyncService_Unauthorized + "\r\n" + MCSyncServiceConfiguration.CheckSyncURL(MCSyncServiceConfiguration.InternalApiSyncUrl);
					return;
				}
				if (res == HttpStatusCode.Unauthorized)
				{
					_tbToken.ForeColor = EvmeVioStyle.Red;
					labelAuthorizationFailMessage.Text = Localization.Application.SyncService_Unauthorized + "\r\n" + MCSyncServiceConfiguration.CheckSyncURL(MCSyncServiceConfiguration.InternalApiSyncUrl);
					return;
				}
				else if (_tbApplicationId != null && res == HttpStatusCode.BadRequest)
				{
					// A bad request marks the application id instead of the token.
					_tbApplicationId.ForeColor = EvmeVioStyle.Red;
					labelAuthorizationFailMessage.Text = Localization.Application.SyncService_Unauthorized;
					return;
				}
				else
					_tbApplicationId.ForeColor = EvmeVioStyle.DefaultTextColor;

				// Any code that gets past the 400 check has already reset the application id
				// colour. A zero code is treated as no response, and the message asks the user to
				// check the URL.
				if ((int)res == 0)
				{
					labelAuthorizationFailMessage.Text = Localization.Application.SyncService_Unauthorized + "\r\n" + Localization.Application.SyncService_CheckURL;
					return;
				}
				else if (res == HttpStatusCode.RequestTimeout || res == HttpStatusCode.GatewayTimeout)
				{
					labelAuthorizationFailMessage.Text = Localization.Application.SyncService_TimeOut;
					return;
				}
				else if (res == HttpStatusCode.NotFound || res == HttpStatusCode.GatewayTimeout)
				{
					_tbApplicationId.ForeColor = EvmeVioStyle.Red;
					labelAuthorizationFailMessage.Text = Localization.Application.SyncService_AccountNotFound;
					return;
				}
				else if (res == HttpStatusCode.OK)
				{
					// Only the OK code turns the message green. Every code not listed marks the
					// application id red and shows the unauthorized text.
					labelAuthorizationFailMessage.ForeColor = EvmeVioStyle.Okay;
					labelAuthorizationFailMessage.Text = Localization.Application.SyncService_Authorized;
				}
				else
				{
					_tbApplicationId.ForeColor = EvmeVioStyle.Red;
					labelAuthorizationFailMessage.Text = Localization.Application.SyncService_Unauthorized;
				}
			}
		}

		private void _tbToken_TextChanged(object sender, EventArgs e)
		{
			// Records a user edit of the token box. Writes made while _initializing is set record
			// false instead.
			_tokenChanged = !_initializing;
		}
	}
}
