/*
 * Lets the user enter a new group or edit an existing one (name, description, image and location)
 * and saves it to the database on a background worker. Both constructors call InitializeComponent
 * and then Initialize, which applies localized texts and colors and fills the location combo. In
 * edit mode, the Group setter then copies the group into the controls. Pressing OK validates the
 * name, copies the control values back into _currentGroup through the Group getter and starts
 * _saveGroupWorker. The worker creates or updates the database entry and the image, reports
 * progress to the status bar, and hands the group to RunWorkerCompleted, which finishes the action
 * or shows a warning.
 */
#region

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.GUI.Controls.Group {
	using Common = EvmeVio.Localization.Common;
	/// <summary>
	/// Control, welches für die Eingabe von Gruppendaten verwendet wird
	/// </summary>
	public partial class GroupDataForm : ActionForm {
		/// <summary>
		/// Typen des Formulars
		/// </summary>
		public enum GroupDataFormType : int {
			/// <summary>
			/// Erstell-angelegte Gruppen
			/// </summary>
			Create = 0,

			/// <summary>
			/// Bearbeitungs-Formular
			/// </summary>
			Edit = 1
		}

		#region Member

		private static readonly ILog _logger = LogManager.GetLogger( typeof( GroupDataForm ) );

		/// <summary>
		/// Fixed by the chosen constructor. It decides whether the Group getter reuses
		/// _currentGroup or builds a new group, which database calls the worker makes, and which
		/// button and cancel texts are shown.
		/// </summary>
		private readonly GroupDataFormType _actionType;
		/// <summary>
		/// In edit mode the Group setter fills this; the OK handler overwrites it with the Group
		/// getter's result. The worker thread reads it and returns it as e.Result on success.
		/// </summary>
		private Application.DataObjects.Group _currentGroup;
		/// <summary>
		/// Holds the full-size loaded image, or null when the group has no image. This is what the
		/// worker stores; the picture box shows only the round thumbnail made by CreateGroupImage.
		/// </summary>
		private Image _currentGroupImage;
		#endregion

		#region Properties

		/// <summary>
		/// Returns the groupdata image object from NoImage
		/// </summary>
		protected Image NoImage {
			// Fetched from GUITools on every access and used as the placeholder whenever there is
			// no group image.
			get { return GUITools.GetImage( "internal::noImage_group", false ); }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Standard Konstruktor
		/// </summary>
		public GroupDataForm() {
			this.InitializeComponent();
			// Must be assigned before Initialize, because Initialize picks the OK button text from
			// it.
			this._actionType = GroupDataFormType.Create;
			this.Initialize();
			this._groupImage.Image = this.NoImage;
		}

		/// <summary>
		/// Konstruktor mit der zu editierenden Gruppe
		/// </summary>
		/// <param name="selectedGroup">Die zu editierende Gruppe</param>
		public GroupDataForm( Application.DataObjects.Group selectedGroup ) {
			this.InitializeComponent();
			this._actionType = GroupDataFormType.Edit;
			this.Initialize();
			// Set after Initialize so that RefreshLocations has already filled the combo and the
			// setter can match the group's location id against its items.
			this.Group = selectedGroup;
		}

		#endregion

		#region Interface

		/// <summary>
		/// Aktuelle Gruppe.
		/// </summary>
		public Application.DataObjects.Group CurrentGroup {
			get { return this._currentGroup; }
		}

		/// <summary>
		/// Gruppe aus den Controls auslesen oder in die Controls schreiben.
		/// </summary>
		protected Application.DataObjects.Group Group {
			get {
				Application.DataObjects.Group currentGroup;
				// In edit mode the getter writes into and returns the same _currentGroup instance,
				// which must be non-null. In create mode each call builds a fresh group.
				if ( this._actionType == GroupDataFormType.Edit ) {
					currentGroup = this._currentGroup;
				} else {
					currentGroup = new Application.DataObjects.Group();
				}

				currentGroup.Name = this._textGroupName.Text;
				currentGroup.Description = this._textGroupDescription.Text;
				// Index 0 holds the "no selection" string and -1 means nothing is selected, so
				// both give an empty id. For example, SelectedIndex 2 reads the CRMLocation stored
				// at Items[2].
				currentGroup.CRMLocationId = this._comboLocation.SelectedIndex < 1
					? ""
					: ((Application.CustomerRelationManagement.CRMLocation)this._comboLocation.Items[this._comboLocation.SelectedIndex]).Id;

				return currentGroup;
			}
			set {
				this._currentGroup = value;
				if ( this._currentGroup == null ) {
					this._textGroupDescription.Text = string.Empty;
					this._textGroupName.Text = string.Empty;
					this._groupImage.Image = this.NoImage;
				} else {
					this._textGroupName.Text = this._currentGroup.Name;
					this._textGroupDescription.Text = this._currentGroup.Description;
					// The raw image is kept for saving, while the picture box gets the round
					// thumbnail or the placeholder when the group has none.
					this._currentGroupImage = this._currentGroup.GetImage();
					this._groupImage.Image = this._currentGroupImage == null
						? this.NoImage
						: this.CreateGroupImage();

					// Starts at 1 because item 0 is the placeholder string, not a CRMLocation, and
					// the cast would fail on it. If no id matches, the selection made by
					// RefreshLocations stays.
					for ( int i = 1 ; i < this._comboLocation.Items.Count ; i++ ) {
						if ( ((Application.CustomerRelationManagement.CRMLocation)this._comboLocation.Items[i]).Id == this._currentGroup.CRMLocationId ) {
							this._comboLocation.SelectedIndex = i;
							break;
						}
					}
				}

				// The null branch above leaves _currentGroupImage unchanged, so the button text
				// follows whatever image is currently held.
				if ( this._currentGroupImage == null ) {
					this._buttonLoadGroupImage.Text = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.buttonLoadGroupImage" );
				} else {
					this._buttonLoadGroupImage.Text = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.buttonClearGroupImage" );
				}
			}
		}

		/// <summary>
		/// Builds the displayed image from _currentGroupImage by copying it, making a thumbnail and
		/// rounding it on white. Callers check _currentGroupImage for null first.
		/// </summary>
		private Image CreateGroupImage() {
			return EvmeVioRendererHelper.CreateRoundImage( this._currentGroupImage
				.CopyImage()
				.CreateThumbnail( 200, 300f, Color.White, true ),
				Color.White );
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Methode welche die Sprache aus der Ressource-Datei holt und die Controls Initialisiert.
		/// </summary>
		private void Initialize() {
			// In the designer, skips the globalization and application lookups.
			if ( !this.DesignMode ) {
				this.SuspendLayout();
				this._groupDescription.Text = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.labelGroupDescription" );
				this._labelGroupName.Text = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.labelGroupName" );
				this._labelGroupImage.Text = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.labelGroupImage" );

				this._groupMainData.Text = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.groupMainData" );
				// Both constructors reach this point before any image is set, so the first branch
				// runs; the edit constructor's Group setter updates text and image afterwards.
				if ( this._currentGroupImage == null ) {
					this._buttonLoadGroupImage.Text = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.buttonLoadGroupImage" );
					this._groupImage.Image = this.NoImage;
				} else {
					this._buttonLoadGroupImage.Text = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.buttonClearGroupImage" );
					this._groupImage.Image = this._currentGroupImage;
				}
				this._buttonCancel.Text = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "common.buttons.cancel" );
				// Edit mode labels OK as "accept", create mode as "ok".
				this._buttonOk.Text = this._actionType == GroupDataFormType.Edit
					? GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "common.buttons.accept" )
					: GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "common.buttons.ok" );

				this._groupDescription.ForeColor = GUITools.GetColor( EvmeVioColors.EvmeVioCI );
				this._groupMainData.ForeColor = GUITools.GetColor( EvmeVioColors.EvmeVioCI );
				this._labelGroupName.ForeColor = GUITools.GetColor( EvmeVioColors.DefaultText );
				this._labelGroupImage.ForeColor = GUITools.GetColor( EvmeVioColors.DefaultText );
				this._labelGroupName.ForeColor = GUITools.GetColor( EvmeVioColors.DefaultText );
				this._labelLocation.ForeColor = GUITools.GetColor( EvmeVioColors.DefaultText );

				this._buttonLoadGroupImage.ForeColor = GUITools.GetColor( EvmeVioColors.ButtonText );
				this._buttonLoadGroupImage.BackColor = GUITools.GetColor( EvmeVioColors.ButtonBack );
				this._buttonOk.ForeColor = GUITools.GetColor( EvmeVioColors.ButtonText );
				this._buttonOk.BackColor = GUITools.GetColor( EvmeVioColors.ButtonBack );
				this._buttonCancel.ForeColor = GUITools.GetColor( EvmeVioColors.ButtonText );
				this._buttonCancel.BackColor = GUITools.GetColor( EvmeVioColors.ButtonBack );
				this._groupDescription.BackColor = this._groupMainData.BackColor = GUITools.GetColor( EvmeVioColors.Background );
				this.BackColor = GUITools.GetColor( EvmeVioColors.Background );

				this.RefreshLocations();

				this.ResumeLayout();
			}
		}

		private void RefreshLocations() {
			this._comboLocation.Items.Clear();

			// Used without a null check, so a current team member must exist when the form is
			// built.
			Application.Dongle.UserManagement.ITeamMember currentUser = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember( false );

			// The placeholder must stay at index 0; the Group getter and setter both rely on
			// locations starting at index 1.
			this._comboLocation.Items.Add( GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "location.noSelection" ) );
			int selectedIndex = 0;

			Application.CustomerRelationManagement.CRMLocation[] locations = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();
			// Users with the right to change location, or with no own location, may pick any
			// available location. The current CRM location is preselected; the +1 skips the
			// placeholder, so a match at locations[2] selects index 3, and no match keeps index 0.
			if ( currentUser.UserRights.CanChangeLocation || string.IsNullOrEmpty( currentUser.CRMLocationId ) ) {
				for ( int i = 0; i < locations.Length; i++ ) {
					Application.CustomerRelationManagement.CRMLocation location = locations[i];
					this._comboLocation.Items.Add( location );
					if ( EvmeVioApplication.Instance.CRM.CurrentLocation != null && location.Id == EvmeVioApplication.Instance.CRM.CurrentLocation.Id ) {
						selectedIndex = i + 1;
					}
				}
				this._comboLocation.SelectedIndex = selectedIndex;
			} else {
				// Otherwise only the user's own location is offered. SelectedIndex 0 still selects
				// the placeholder, so unless the user or the Group setter picks the location at
				// index 1, the getter stores an empty id. If the user's location is not found,
				// only the placeholder remains.
				Application.CustomerRelationManagement.CRMLocation userLocation = locations.FirstOrDefault( l => l.Id == currentUser.CRMLocationId );
				if ( userLocation != null ) {
					this._comboLocation.Items.Add( userLocation );
					this._comboLocation.SelectedIndex = 0;
				}
			}

			// Label and combo are shown only when at least one real location follows the
			// placeholder.
			this._labelLocation.Visible = this._comboLocation.Visible = this._comboLocation.Items.Count > 1;
		}

		/// <summary>
		/// Überprüft den Namen der Gruppe ob dieser gültig ist.
		/// </summary>
		/// <returns>Wahrheitswert, ob der Name gültig ist.</returns>
		private bool CheckGroupname() {
			// Only the empty string is rejected; a name of spaces counts as valid. MaxLength 49 on
			// the text box limits the length.
			if ( this._textGroupName.Text == string.Empty ) {
				this._pictureErrorGroupName.Visible = true;
				this._labelGroupName.ForeColor = GUITools.GetColor( EvmeVioColors.ErrorText );
			} else {
				this._pictureErrorGroupName.Visible = false;
			}
			return this._textGroupName.Text != string.Empty;
        }

		/// <summary>
		/// Überprüft das Control, ob es mit gültigen Daten gefüllt ist.
		/// </summary>
		private bool Check() {
			// Validation currently consists of the group name check alone.
			return this.CheckGroupname();
        }

		#endregion

		#region Control events

		private void _buttonOk_Click( object sender, EventArgs e ) {
			if ( this.Check() ) {
				// Copies the control values into _currentGroup before the worker starts, so the
				// worker thread reads only fields and never the controls.
				this._currentGroup = this.Group;
				// Disabling OK prevents a second RunWorkerAsync while the worker is still busy,
				// which BackgroundWorker would reject with an InvalidOperationException.
				this.Busy = true;
				this._saveGroupWorker.RunWorkerAsync();
			}
		}

		private void _buttonCancel_Click( object sender, EventArgs e ) {
			// Each mode asks its own confirmation question; answering anything but Yes leaves the
			// form open with its data.
			switch ( this._actionType ) {
				case GroupDataFormType.Create:
					if ( DialogResult.Yes == EvmeVioUI.Instance.ShowQuestion(
						GlobalizationManager.Instance.GetString(
							"forms", DictionaryType.UI, "groupdata.messages.cancelCreateGroup" ) ) ) {
						this.OnActionFinished( ActionFormResult.Cancel );
					}
					break;
				case GroupDataFormType.Edit:
					if ( DialogResult.Yes == EvmeVioUI.Instance.ShowQuestion(
						GlobalizationManager.Instance.GetString(
							"forms", DictionaryType.UI, "groupdata.messages.cancelEditGroup" ) ) ) {
						this.OnActionFinished( ActionFormResult.Cancel );
					}
					break;
			}
		}

		private void _buttonLoadGroupImage_Click( object sender, EventArgs e ) {
			// The button toggles: with an image held it clears it back to the placeholder,
			// otherwise it opens the file dialog.
			if ( this._currentGroupImage != null ) {
				this._groupImage.Image = this.NoImage;
				this._currentGroupImage = null;
				this._buttonLoadGroupImage.Text = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.buttonLoadGroupImage" );
			} else {
				if ( this._openImageDialog.ShowDialog( this ) == DialogResult.OK ) {
					using ( FileStream sr = new FileStream( this._openImageDialog.FileName, FileMode.Open, FileAccess.Read ) ) {
						try {
							Image loadedImage = Image.FromStream( sr );
							// Images larger than 1000 pixels on either side are scaled
							// proportionally into a 1000x1000 box. For example, 4000x2000 gives
							// scale min(0.25, 0.5) = 0.25 and 1000x500. Math.Max keeps each side
							// at least 1, so 5000x3 becomes 1000x1 rather than 1000x0.
							if ( loadedImage.Width > 1000 || loadedImage.Height > 1000)
							{
								double scale = Math.Min( 1000.0 / loadedImage.Width, 1000.0 / loadedImage.Height );
                                loadedImage = new Bitmap(loadedImage, Math.Max( 1, (int)( loadedImage.Width * scale ) ), Math.Max( 1, (int)( loadedImage.Height * scale ) ));
							} else {
							    // Copying into a new Bitmap means the image no longer depends on
							    // the file stream, which the using block closes.
							    loadedImage = new Bitmap(loadedImage);
							}
							this._currentGroupImage = loadedImage.CopyImage();
							this._groupImage.Image = this._currentGroupImage == null ? this.NoImage : this.CreateGroupImage();


							// Disposes the intermediate bitmap once _currentGroupImage has been
							// taken from it.
							loadedImage.Dispose();

							this._buttonLoadGroupImage.Text = this._currentGroupImage != null
								? GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.buttonClearGroupImage" )
								: this._buttonLoadGroupImage.Text = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.buttonLoadGroupImage" );
						} catch ( Exception ) {
							// Any failure while decoding or converting shows a warning naming the
							// file and resets the button and image state to "no image".
							EvmeVioUI.Instance.ShowWarning(
								ApplicationHelperTools.FillParams( GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.messages.imageLoadFail" ), this._openImageDialog.FileName ),
								GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.messages.imageLoadFailDescription" ), true );
							this._buttonLoadGroupImage.Text = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.buttonLoadGroupImage" );
							this._currentGroupImage = null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Write-only switch, set true before the worker starts and false in RunWorkerCompleted; it
		/// locks the buttons and shows the wait cursor.
		/// </summary>
		private bool Busy {
			set {
				this._buttonCancel.Enabled = !value;
				this._buttonOk.Enabled = !value;
				this._buttonLoadGroupImage.Enabled = !value;
				this.Cursor = value ? Cursors.WaitCursor : Cursors.Default;
			}
		}

		private void _saveGroupWorker_DoWork( object sender, System.ComponentModel.DoWorkEventArgs e ) {
			// -1 marks "no open session". The finally block closes only a session still open; the
			// success path closes it itself and resets the marker so it is not closed twice.
			int session = -1;

			string msgDefault = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.progress.default" );
			string msgSuccess = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.progress.success" );
			string msgError = GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.progress.error" );

			try {
				EvmeVioUI.Instance.PerformStatusInfoChange( this, new StateInfoEventArgs( StatusInfoType.All, msgDefault, 0, 0, 100 ) );
				this._saveGroupWorker.ReportProgress( 0, msgDefault + GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.progress.openDatabase" ) );
				session = EvmeVioApplication.Instance.Datalayer.OpenSession();
				this._saveGroupWorker.ReportProgress( 25, msgDefault + GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.progress.customerData" ) );
				// On failure in create mode, the partly created entry is deleted; errors from that
				// delete are only logged. The original exception is then rethrown to the outer
				// catch.
				try {
					switch ( this._actionType ) {
						case GroupDataFormType.Create:
							this._currentGroup.CreateDbEntry( session );
							this._saveGroupWorker.ReportProgress( 50, msgDefault + GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.progress.imageData" ) );
							this._currentGroup.CreateDBImageEntry( session, this._currentGroupImage );
							break;
						case GroupDataFormType.Edit:
							this._currentGroup.UpdateDbEntry( session );
							this._saveGroupWorker.ReportProgress( 50, msgDefault + GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.progress.imageData" ) );
							this._currentGroup.UpdateDbImageEntry( session, this._currentGroupImage );
							break;
					}
				} catch ( Exception exception ) {
					if ( this._actionType == GroupDataFormType.Create ) {
						this._saveGroupWorker.ReportProgress( 50, msgError + GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.progress.customerDelete" ) );
						try {
							this._currentGroup.DeleteFromDb( session );
						} catch ( Exception innerException ) {
							_logger.Error( innerException.Message, innerException );
						}
					}
					// A null Result tells RunWorkerCompleted the save failed. The outer catch does
					// not set Result either, so it stays null there too.
					e.Result = null;
					throw exception;
				}

				this._saveGroupWorker.ReportProgress( 75, msgSuccess + GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.progress.closeDatabase" ) );
				EvmeVioApplication.Instance.Datalayer.CloseSession( session );
				this._saveGroupWorker.ReportProgress( 100, msgSuccess );
				session = -1;
				// Set only after the session closed without error.
				e.Result = this._currentGroup;
			} catch ( Exception exception ) {
				// The exception is handled here and not rethrown, so RunWorkerCompleted sees no
				// e.Error and can read e.Result. The user gets this error dialog and then the
				// warning from the completed handler.
				_logger.Error( exception.Message, exception );
				this._saveGroupWorker.ReportProgress( 100, msgError );
				EvmeVioUI.Instance.ShowError( GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.messages.errorWhileSaving" ), exception.Message, exception, true );
			} finally {
				if ( session != -1 ) {
					EvmeVioApplication.Instance.Datalayer.CloseSession( session );
				}
			}
		}

		private void _saveGroupWorker_ProgressChanged( object sender, System.ComponentModel.ProgressChangedEventArgs e ) {
			// Raised by BackgroundWorker on the thread that started it. UserState is the string
			// passed to each ReportProgress call in DoWork.
			EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, e.UserState.ToString(), e.ProgressPercentage));
		}

		private void _saveGroupWorker_RunWorkerCompleted( object sender, System.ComponentModel.RunWorkerCompletedEventArgs e ) {
			this.Busy = false;
			EvmeVioUI.Instance.PerformStatusInfoChange( this, new StateInfoEventArgs( StatusInfoType.Reset ) );
			// On failure the form stays open with its data, so the user can correct it and press
			// OK again.
			if ( e.Result != null ) {
				this.OnActionFinished( ActionFormResult.Ok );
			} else {
				EvmeVioUI.Instance.ShowWarning( GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.messages.couldNotSaveWarning" ),
					GlobalizationManager.Instance.GetString( "forms", DictionaryType.UI, "groupdata.messages.couldNotSaveDescription" ), true );
			}
		}

		/// <summary>
		/// Shows a help panel in an 800x600 window, then loads the text-formatting topic into it.
		/// </summary>
		private void _linkSyntaxHelp_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {
			HelpPanel helpControl = new HelpPanel();
			EvmeVioUI.Instance.ShowForm( this, helpControl, Common.Markdown_HelpWindowTitle, 800, 600 );
			helpControl.ShowHelp( "markdown_formatierung" );
		}

		#endregion
	}
}
