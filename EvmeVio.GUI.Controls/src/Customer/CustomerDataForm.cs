/*
 * Edits one customer record in a tabbed form. The two constructors pick Create or Edit mode, and
 * in Edit mode they load a given customer, image and tokens. The Customer setter copies a data
 * object into the controls. The Customer getter writes the controls back into CurrentCustomer, or
 * into a newly built customer, and returns it. The fields CurrentCustomer, _actionType and
 * _currentCustomerImage hold the state that these members share. In Edit mode ActionType must be
 * set before Customer, so that Initilialize runs before the controls are filled. Each assignment
 * of a non-null customer ends by pointing the embedded browser at a local booking page for that
 * customer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.GUI.Controls.Common.ToolBar;
using EvmeVio.GUI.Controls.Customer.Addons;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Tabbing;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using static EvmeVio.Localization.Tools;
using Microsoft.Win32;
using log4net;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.Application.Configuration;

namespace EvmeVio.GUI.Controls.Customer
{
  public partial class CustomerDataForm : ActionForm, ICustomerIdentificationHandler
  {
    /// <summary>
    /// Create or Edit. The Customer getter reads it to decide whether to write into CurrentCustomer
    /// no matter what, or to build a new customer when none is set.
    /// </summary>
    private CustomerDataFormType _actionType;
    /// <summary>
    /// The form's own copy of the customer picture. The CustomerImage setter disposes it and
    /// replaces it, so callers keep ownership of the images they pass in.
    /// </summary>
    private Image _currentCustomerImage;
    private string _currentImportId;
    /// <summary>
    /// Read by the Customer getter: when true, OriginalLocationId is reset to "default" even if the
    /// selected location id is unchanged.
    /// </summary>
    private bool _locationChanged;
    private CRMLocation _locationToSave;
    /// <summary>
    /// Category id captured from the customer when it is assigned through the Customer setter,
    /// before the user can change the category combo.
    /// </summary>
    private string _previousCRMCategory;
    private CustomerCategory[] Categories;
    private IContainer components;
    private Panel panel1;
    private Panel _groupInfo;
    private Panel _groupMainData;
    private Label _labelTitle;
    private ComboBox _comboTitle;
    private DateTimePicker _dateBirthday;
    private OskTextBox _textName;
    private OskTextBox _textGivenName;
    private Label _labelBirthday;
    private Label _labelName;
    private Label _labelGivenName;
    private Label _labelOther;
    private HashtagTextBox _textOther;
    private Label _labelFamilyDoctor;
    private OskTextBox _textFamilyDoctor;
    private Button _buttonLoadImage;
    private Label _labelImage;
    private PictureBox _picture;
    private System.Windows.Forms.OpenFileDialog _openImageDialog;
    private MaskedTextBox _textCustomerCode;
    private Label _labelCustomerCode;
    private PictureBox _pictureErrorName;
    private PictureBox _pictureErrorGivenName;
    private BackgroundWorker _saveCustomerWorker;
    private Button _buttonGrab;
    private EvmeVioTabControl _tabControl;
    private TabPage _tabPageStammdaten;
    private TabPage _tabPageSonstiges;
    private TabPage _tabTokens;
    private EvmeVioListBox _listBoxTokens;
    private EvmeVioToolBar _toolbatTokens;
    private EvmeVioToolbarButton _buttonDeleteToken;
    private LinkLabel _linkSyntaxHelp;
    private Common.ToolBar.ToolBarButton _buttonImport;
    private FlowLayoutPanel _flowLayout;
    private Panel _groupContact;
    private OskTextBox _textSkype;
    private Label _labelSkype;
    private Label _labelMarketingEMailInfoText;
    private Label _labelInternalEMailInfoText;
    private CheckBox _checkBoxAllowMarketingMails;
    private CheckBox _checkBoxAllowMails;
    private Label _labelCellularBusiness;
    private Label _labelPhoneBusiness;
    private OskTextBox _textCellularBusiness;
    private OskTextBox _textPhoneBusiness;
    private Label _labelEmail;
    private Label _labelFax;
    private Label _labelCellular;
    private Label _labelPhone;
    private OskTextBox _textEmail;
    private OskTextBox _textFax;
    private OskTextBox _textCellular;
    private OskTextBox _textPhone;
    private Panel _groupAddress;
    private Label _labelCountry;
    private OskTextBox _textCountry;
    private OskTextBox _textCity;
    private Label _labelCity;
    private OskTextBox _textZip;
    private Label _labelZip;
    private OskTextBox _textAddress2;
    private OskTextBox _textAddress1;
    private Label _labelAddress;
    private Panel _groupProjectData;
    private Label _labelCustomerProfile;
    private ComboBox _comboLocation;
    private ComboBox _cbCategories;
    private Label _labelLocation;
    private CheckBox _cbContractActive;
    private DateTimePicker _dateTimeValidTill;
    private CheckBox _cbGroupFitnessOnly;
    private BottomPanel _bottomPanel;
    private EvmeVioToolbarButton _buttonCancel;
    private EvmeVioToolbarButton _buttonOk;
    private FlowLayoutPanel _otherGroup;
    private Panel panel2;
    private Label _labelKeywords;
    private KeywordListBox _keywords;
    private TabPage _tabAddons;
    private WebBrowser _bookinDataBrowser;
    private CRMAddonBooking _addonBookingControl;
    private ComboBox _comboCheckInRestriction;
    private Label _labelCheckInRestriction;
    private CheckBox _cbCheckInDenied;
    private OskTextBox _textCheckInDenyReason;
    private Button _bAutoID;
    private Label labelValidTill;
    private DateTimePicker _dateTimeValidFrom;
    private TabPage _tabFirmenDaten;
    private Panel _panelActivationAndCommendation;
    private DateTimePicker _dateTimePickerActivatedOn;
    private ComboBox _cbCommendationBy;
    private ComboBox _cbAktivierungsweg;
    private Label labelRemark;
    private HashtagTextBox _hashtagTBActivationRemarks;
    private Label _labelCommendation;
    private Label _labelAktivierungsZeitpunkt;
    private Label _labelAktivierungsweg;
    private FlowLayoutPanel _flowFirmenDaten;
    private Panel _panelDepartmentData;
    private DateTimePicker _dateTimePickerCompanyEntry;
    private Label _labelCompanyEntry;
    private ComboBox _cbPosition;
    private Label _labelPosition;
    private ComboBox _cbTaetigkeit;
    private Label _labelTaetigkeit;
    private Panel _panelInsuranceData;
    private ComboBox _cbRV;
    private Label _labelRV;
    private ComboBox _cbBG;
    private ComboBox _cbKV;
    private Label _labelBG;
    private Label _labelKV;
    private CheckBox _cbSchonarbeitsplatz;
    private Panel panelAlternativerVersicherungsnehmer;
    private Label labelAltSVCity;
    private Label AltSVStreet;
    private Label labelAltSVName;
    private DateTimePicker dateTimePickerAltSVBirthday;
    private CheckBox checkBoxAltSVVorhanden;
    private Label labelAltSVGeburtsdatum;
    private OskTextBox oskTextBoxoskTextBoxAltSVCountry;
    private OskTextBox oskTextBoxoskTextBoxAltSVCity;
    private OskTextBox oskTextBoxoskTextBoxAltSVStreet;
    private OskTextBox oskTextBoxAltSVName;
    private Label labelAltSVCountry;
    private ComboBox comboBoxSVModus;
    private Label labelSVModus;
    private PictureBox pictureBoxEmailWarning;
    private OskTextBox oskTextBoxIBAN;
    private Label labelIBAN;

    public CustomerDataForm()
    {
      InitializeComponent();

      try
      {
        // Without an application instance, the constructor returns before Init. The catch block
        // only logs, so the form is still built even if setup fails.
        if (EvmeVioApplication.Instance == null)
          return;

        Init();
        ActionType = CustomerDataFormType.Create;

        // The contract date pickers start disabled. The Customer getter later enables them once a
        // ValidTill value has been written.
        _dateTimeValidFrom.Enabled = _dateTimeValidTill.Enabled = false;
        SelectCustomerProfile(StandardProfileType.DefaultCustomer);
      }
      catch (Exception ex)
      {
        Logger.Error("Could not initialize CustomerDataForm", ex);
      }
    }

    /// <summary>
    /// Unlike the parameterless constructor, this one has no application-instance guard and no try
    /// block, so Init runs and may throw. ActionType is assigned before Customer on purpose.
    /// </summary>
    public CustomerDataForm(Application.DataObjects.Customer customer, Image customerImage, CustomerToken[] tokens)
    {
      InitializeComponent();
      Init();

      ActionType = CustomerDataFormType.Edit;
      Customer = customer;
      CustomerImage = customerImage;
      // The add-on control receives the customer object passed in here, not a value built by the
      // Customer getter.
      _addonBookingControl.Customer = customer;
      IdentifierTokens = tokens;
    }
    
    /// <summary>
    /// Setting this does nothing in design mode or when no application instance exists. Otherwise
    /// it stores the mode, switches the add-on control's edit mode and runs Initilialize.
    /// Exceptions are logged with a logger for the form's type.
    /// </summary>
    public CustomerDataFormType ActionType
    {
      get
      {
        return _actionType;
      }
      set
      {
        if (DesignMode)
          return;

        try
        {
          if (!(EvmeVioApplication.Instance is null))
          {
            _actionType = value;

            _addonBookingControl.InEditMode = _actionType == CustomerDataFormType.Edit;
            
            Initilialize();
          }
        }
        catch (Exception ex)
        {
          LogManager.GetLogger(GetType()).Error(ex.Message, ex);
        }
      }
    }

    /// <summary>
    /// Write-only. While true, the import, image, OK and cancel buttons and the whole form are
    /// disabled and a wait cursor is shown. False restores all of them.
    /// </summary>
    private bool Busy
    {
      set
      {
        _buttonImport.Enabled = !value;
        _buttonLoadImage.Enabled = !value;
        _buttonOk.Enabled = !value;
        _buttonCancel.Enabled = !value;
        Enabled = !value;
        Cursor = value ? Cursors.WaitCursor : Cursors.Default;
      }
    }

    /// <summary>
    /// The getter returns the form's internal copy, not the image that was assigned.
    /// </summary>
    public Image CustomerImage
    {
      get
      {
        return _currentCustomerImage;
      }
      // A non-null value is copied into a new Bitmap after the old copy is disposed. Null disposes
      // the old copy and clears it. The display below follows whichever result was stored.
      set
      {
        if (!(value is null))
        {
          DisposeImage(_currentCustomerImage);
          _currentCustomerImage = new Bitmap(value);
        }
        else
        {
          DisposeImage(_currentCustomerImage);
          _currentCustomerImage = null;
        }

        if (_currentCustomerImage is null)
        {
          // With no picture, the placeholder image and the insert caption are shown and the grab
          // button is visible. Nothing is changed in design mode or without an application
          // instance.
          if (!DesignMode)
            if (!(EvmeVioApplication.Instance is null))
            {             
              _picture.Image = GUITools.GetNoCustomerImage;
              _buttonLoadImage.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.buttonImage.insert");
              _buttonGrab.Visible = true;
            }
        }
        else if (!DesignMode)
        {
          if (!(EvmeVioApplication.Instance is null))
          {
            // The display image is a separate thumbnail, made with
            // ImageTools.CreateThumbnail(image, 200, 300f, White, true) and then rounded, so the
            // stored copy keeps its full size.
            Image image = ImageTools.CreateThumbnail(_currentCustomerImage, 200, 300f, Color.White, true);
            image = EvmeVioRendererHelper.CreateRoundImage(image, Color.White);
            _picture.Image = image;
            _buttonLoadImage.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.buttonImage.remove");
            _buttonGrab.Visible = false;
          }
        }
      }
    }

    /// <summary>
    /// Disposes a possibly null image and swallows any exception thrown by Dispose.
    /// </summary>
    private void DisposeImage(Image image)
    {
      try
      {
        if (!(image is null))
          image?.Dispose();

        image = null;
      }
      catch
      {

      }
    }

    /// <summary>
    /// The object last assigned through the Customer setter. In Edit mode, reading Customer writes
    /// the control values straight into this instance.
    /// </summary>
    public Application.DataObjects.Customer CurrentCustomer { get; private set; }

    /// <summary>
    /// Reading this property has side effects. It overwrites fields of the returned object,
    /// refreshes the keyword list box and toggles the contract date pickers.
    /// </summary>
    protected Application.DataObjects.Customer Customer
    {
      get
      {
        Application.DataObjects.Customer retValue;

        // In Edit mode CurrentCustomer must already be set, because every assignment below
        // dereferences retValue.
        if (_actionType == CustomerDataFormType.Edit)
          retValue = CurrentCustomer;
        else
        {
          // A customer built here is not stored in CurrentCustomer. In Create mode with no current
          // customer, each read therefore returns a new object with a new internal id.
          if (CurrentCustomer is null)
          {
            retValue = new Application.DataObjects.Customer();
            retValue.Internal.InternalId = ApplicationHelperTools.CreateId();
          }
          else
            retValue = CurrentCustomer;
        }
        
        retValue.Address.Street1 = _textAddress1.Text;
        retValue.Address.Street2 = _textAddress2.Text;
        retValue.Birthday = _dateBirthday.Value;
        retValue.Contact.PhoneBusiness = _textPhoneBusiness.Text;
        retValue.Address.City = _textCity.Text;
        retValue.Address.Country = _textCountry.Text;
        // Only the email address is trimmed. All other text fields are stored exactly as typed.
        retValue.Contact.Email = _textEmail.Text.Trim();
        retValue.AdditionalInfo.FamilyDoctor = _textFamilyDoctor.Text;
        retValue.AdditionalInfo.Other = _textOther.Text;
        retValue.Contact.Fax = _textFax.Text;
        retValue.GivenName = _textGivenName.Text;
        retValue.Contact.Cellular = _textCellular.Text;
        retValue.Contact.CellularBusiness = _textCellularBusiness.Text;
        retValue.Name = _textName.Text;
        // Gender is stored as the title combo's index. The setter maps it back, with values of 4
        // or more going to the last item.
        retValue.Gender = _comboTitle.SelectedIndex;
        retValue.Contact.Phone = _textPhone.Text;
        retValue.Address.Zip = _textZip.Text;
        retValue.Contact.SkypeName = _textSkype.Text;
        retValue.GroupFitnessOnly = _cbGroupFitnessOnly.Checked;
        retValue.Banking.IBAN = oskTextBoxIBAN.Text;    
        // Update Firmendaten
        retValue.Aktivierungsdaten.Aktivierungsweg = _cbAktivierungsweg.Text;
        retValue.Aktivierungsdaten.Bemerkungen = _hashtagTBActivationRemarks.Text;
        retValue.Aktivierungsdaten.Datum = _dateTimePickerActivatedOn.Value;
        retValue.Aktivierungsdaten.EmpfohlenVon = _cbCommendationBy.Text;

        retValue.Firmendaten.Berufsgenossenschaft = _cbBG.Text;
        retValue.Firmendaten.Krankenkasse = _cbKV.Text;
        retValue.Firmendaten.Position = _cbPosition.Text;
        retValue.Firmendaten.Rentenversicherung = _cbRV.Text;
        retValue.Firmendaten.Schonarbeitsplatz = _cbSchonarbeitsplatz.Checked;
        retValue.Firmendaten.Taetigkeit = _cbTaetigkeit.Text;
        retValue.Firmendaten.ZugehoerigSeit = _dateTimePickerCompanyEntry.Value;


        // Alternativer Versicherungsnehmer
        retValue.AltSVNehmer = checkBoxAltSVVorhanden.Checked;
        // Only the date part of the picker value is kept for this birthday.
        retValue.AlternativerSVNehmer.Birthday = dateTimePickerAltSVBirthday.Value.Date;
        retValue.AlternativerSVNehmer.Name = oskTextBoxAltSVName.Text;
        retValue.AlternativerSVNehmer.Street = oskTextBoxoskTextBoxAltSVStreet.Text;
        retValue.AlternativerSVNehmer.City = oskTextBoxoskTextBoxAltSVCity.Text;
        retValue.AlternativerSVNehmer.Country = oskTextBoxoskTextBoxAltSVCountry.Text;
        
        retValue.SVModus = GetSVModus();

        //Tokenverwaltung
        var keywords = _textOther.Keywords;
        // The hashtags in _textOther are pushed into the keyword list box first, so the
        // KeywordString read on the next line already contains them.
        _keywords.UpdateKeywords(keywords);

        retValue.AdditionalInfo.Keywords = _keywords.KeywordString;

        // Example: "0042" parses to 42. Empty or non-numeric text stores -1, and the setter shows
        // -1 or less as an empty box.
        if (Int32.TryParse(_textCustomerCode.Text, out int customerNumber))
          retValue.CustomerCode = customerNumber;
        else
          retValue.CustomerCode = -1;

        // When the contract box is checked, both dates are written through the Set properties.
        // When it is unchecked, both stored strings are cleared.
        if (_cbContractActive.Checked)
        {
          retValue.CRMInformation.SetValidTill = _dateTimeValidTill.Value;
          retValue.CRMInformation.SetValidFrom = _dateTimeValidFrom.Value;
        }
        else
        {
          retValue.CRMInformation.ValidTill = String.Empty;
          retValue.CRMInformation.ValidFrom = String.Empty;
        }

        // The pickers are enabled only while a ValidTill string exists after the writes above.
        _dateTimeValidFrom.Enabled = _dateTimeValidTill.Enabled = !string.IsNullOrEmpty(retValue.CRMInformation.ValidTill);

        // Index 0 of the location combo counts as "no location" and gives "". Only items from
        // index 1 on are cast to CRMLocation. Example: SelectedIndex 0 or -1 both give "".
        string id = _comboLocation.SelectedIndex < 1 ? "" : ((CRMLocation)_comboLocation.Items[_comboLocation.SelectedIndex]).Id;

        // The comparison uses the id still stored on the customer, before the new id is written on
        // the next statement.
        if (id != retValue.CRMInformation.CRMLocationId || _locationChanged)
        {
          retValue.CRMInformation.OriginalLocationId = "default";
        }

        retValue.CRMInformation.CRMLocationId = id;
        // Unlike locations, every category index of 0 or more is a real CustomerCategory. Only -1
        // gives an empty id.
        retValue.CRMInformation.CRMCategoryId = _cbCategories.SelectedIndex < 0 ? "" : ((CustomerCategory)_cbCategories.Items[_cbCategories.SelectedIndex]).CategoryId;

        // With nothing selected, the customer's existing check-in restriction is left as it is.
        if (_comboCheckInRestriction.SelectedItem != null)
          retValue.CRMInformation.CheckInRestriction = (Application.DataObjects.Customer.CheckInRestrictionType)((SimpleTextListItem)_comboCheckInRestriction.SelectedItem).DataObject;

        retValue.CRMInformation.CheckInDenied = _cbCheckInDenied.Checked;
        retValue.CRMInformation.CheckInDenyReason = _textCheckInDenyReason.Text;

        retValue.AllowMails = _checkBoxAllowMails.Checked;
        retValue.AllowMarketingMails = _checkBoxAllowMarketingMails.Checked;

        return retValue;
      }
      // Without an application instance, nothing is stored. A null value is stored in
      // CurrentCustomer, but the controls keep their current contents.
      set
      {
        if (EvmeVioApplication.Instance is null)
          return;

        CurrentCustomer = value;

        if (!(CurrentCustomer is null))
        {
          _previousCRMCategory = CurrentCustomer.CRMInformation.CRMCategoryId;

          _textZip.Text = CurrentCustomer.Address.Zip;
          _textPhoneBusiness.Text = CurrentCustomer.Contact.PhoneBusiness;
          _textPhone.Text = CurrentCustomer.Contact.Phone;
          _textName.Text = CurrentCustomer.Name;
          _textGivenName.Text = CurrentCustomer.GivenName;
          _textFax.Text = CurrentCustomer.Contact.Fax;
          _textFamilyDoctor.Text = CurrentCustomer.AdditionalInfo.FamilyDoctor;
          _textEmail.Text = CurrentCustomer.Contact.Email;
          _textCountry.Text = CurrentCustomer.Address.Country;
          _textCity.Text = CurrentCustomer.Address.City;
          _textCellularBusiness.Text = CurrentCustomer.Contact.CellularBusiness;
          _textCellular.Text = CurrentCustomer.Contact.Cellular;
          _textAddress1.Text = CurrentCustomer.Address.Street1;
          _textAddress2.Text = CurrentCustomer.Address.Street2;

          // Only birthdays strictly between the helper minimum and maximum are shown. Any other
          // value shows the minimum date and is logged with the customer's name.
          if (CurrentCustomer.Birthday > ApplicationHelperTools.DateTimeMinValue && CurrentCustomer.Birthday < ApplicationHelperTools.DateTimeMaxValue)
            _dateBirthday.Value = CurrentCustomer.Birthday;
          else
          {
            _dateBirthday.Value = ApplicationHelperTools.DateTimeMinValue;
            Logger.Error("CustomerDataForm: Trying to set an invalid birth date: " + CurrentCustomer.Birthday.ToString() + " for " + CurrentCustomer.GivenName + " " + CurrentCustomer.Name);
          }

          _checkBoxAllowMails.Checked = CurrentCustomer.AllowMails;
          _keywords.KeywordString = CurrentCustomer.AdditionalInfo.Keywords;
          _checkBoxAllowMarketingMails.Checked = CurrentCustomer.AllowMarketingMails;
          _textSkype.Text = CurrentCustomer.Contact.SkypeName;
          // A missing Banking object or IBAN shows an empty box.
          oskTextBoxIBAN.Text = CurrentCustomer?.Banking?.IBAN ?? "";
          _cbCheckInDenied.Checked = CurrentCustomer.CRMInformation.CheckInDenied;
          _cbCheckInDenied.Visible = true;
          _textCheckInDenyReason.Text = CurrentCustomer.CRMInformation.CheckInDenyReason ?? String.Empty;

          // The contract dates are loaded only when ValidTill is set. If reading them throws, the
          // error is logged and the checkbox stays as it was.
          if (!String.IsNullOrEmpty(CurrentCustomer.CRMInformation.ValidTill))
          {
            try
            {
              _dateTimeValidTill.Value = CurrentCustomer.CRMInformation.GetValidTill;
              _dateTimeValidFrom.Value = CurrentCustomer.CRMInformation.GetValidFrom;

              _cbContractActive.Checked = true;
            }
            catch (Exception ex)
            {
              Logger.Error(ex);
            }
          }

          _dateTimeValidTill.Enabled = _dateTimeValidFrom.Enabled = !String.IsNullOrEmpty(CurrentCustomer.CRMInformation.ValidTill);

          // Gender 0 to 3 selects that index directly. Anything higher selects the last item, for
          // example Gender 7 with 5 items selects index 4.
          if (CurrentCustomer.Gender < 4)
            _comboTitle.SelectedIndex = CurrentCustomer.Gender;
          else
          {
            _comboTitle.SelectedIndex = _comboTitle.Items.Count - 1;
          }

          _textOther.Text = CurrentCustomer.AdditionalInfo.Other;
          _cbGroupFitnessOnly.Checked = CurrentCustomer.GroupFitnessOnly;
          
          // The invariant culture keeps the number free of culture-specific formatting. A code of
          // -1 shows as empty.
          if (CurrentCustomer.CustomerCode > -1)
            _textCustomerCode.Text = CurrentCustomer.CustomerCode.ToString(System.Globalization.CultureInfo.InvariantCulture);
          else
            _textCustomerCode.Text = String.Empty;

          // Index 0 is preselected, and the search starts at 1 because item 0 is not a
          // CRMLocation. If no id matches, item 0 stays selected, and the getter reads that as "".
          if (_comboLocation != null)
          {
            int i;

            if (_comboLocation.Items.Count > 0)
              _comboLocation.SelectedIndex = 0;

            for (i = 1; i < _comboLocation.Items.Count; i++)
            {
              if (((CRMLocation)_comboLocation.Items[i]).Id == CurrentCustomer.CRMInformation.CRMLocationId)
              {
                _comboLocation.SelectedIndex = i;
                break;
              }
            }
          }

          // The enum's integer value is used as the index, so the combo items must be in the same
          // order as CheckInRestrictionType.
          _comboCheckInRestriction.SelectedIndex = (Int32)CurrentCustomer.CRMInformation.CheckInRestriction;

          // The search starts at 0. If no category id matches, the first category stays selected,
          // and a later read of Customer writes that category's id.
          if (_cbCategories != null)
          {
            int i;

            if (_cbCategories.Items.Count > 0)
              _cbCategories.SelectedIndex = 0;

            for (i = 0; i < _cbCategories.Items.Count; i++)
            {
              if (((CustomerCategory)_cbCategories.Items[i]).CategoryId == CurrentCustomer.CRMInformation.CRMCategoryId)
              {
                _cbCategories.SelectedIndex = i;
                break;
              }
            }
          }
          _cbAktivierungsweg.Text = CurrentCustomer.Aktivierungsdaten.Aktivierungsweg;
          _hashtagTBActivationRemarks.Text = CurrentCustomer.Aktivierungsdaten.Bemerkungen;
          // The activation date, company entry date and the AltSV birthday all pass through
          // CheckDateTime before they are assigned to their pickers.
          _dateTimePickerActivatedOn.Value = CurrentCustomer.Aktivierungsdaten.Datum.CheckDateTime();
          _cbCommendationBy.Text = CurrentCustomer.Aktivierungsdaten.EmpfohlenVon;

          _cbBG.Text = CurrentCustomer.Firmendaten.Berufsgenossenschaft;
          _cbKV.Text = CurrentCustomer.Firmendaten.Krankenkasse;
          _cbPosition.Text = CurrentCustomer.Firmendaten.Position;
          _cbRV.Text = CurrentCustomer.Firmendaten.Rentenversicherung;
          _cbSchonarbeitsplatz.Checked = CurrentCustomer.Firmendaten.Schonarbeitsplatz;
          _cbTaetigkeit.Text = CurrentCustomer.Firmendaten.Taetigkeit;
          _dateTimePickerCompanyEntry.Value = CurrentCustomer.Firmendaten.ZugehoerigSeit.CheckDateTime();
          
          checkBoxAltSVVorhanden.Checked = CurrentCustomer.AltSVNehmer;
          dateTimePickerAltSVBirthday.Value = CurrentCustomer.AlternativerSVNehmer.Birthday.CheckDateTime();
          oskTextBoxAltSVName.Text = CurrentCustomer.AlternativerSVNehmer.Name;
          oskTextBoxoskTextBoxAltSVStreet.Text = CurrentCustomer.AlternativerSVNehmer.Street;
          oskTextBoxoskTextBoxAltSVCity.Text = CurrentCustomer.AlternativerSVNehmer.City;
          oskTextBoxoskTextBoxAltSVCountry.Text = CurrentCustomer.AlternativerSVNehmer.Country;
          
          SetSVModus(CurrentCustomer.SVModus);

          // Imported customers trigger ProcessCustomerAdministrationSoftware with the current
          // system id, but only while the administration system reports that it is available.
          if (CurrentCustomer.Internal.IsImported)
            if (EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.IsAdministrationSystemAvailable)
              ProcessCustomerAdministrationSoftware(EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.CurrentSystemId);

          // The booking page is loaded only after every control has been filled, and then the form
          // is repainted.
          LoadBookingData();
          
          Invalidate();
        }
      }
    }


    /// <summary>
    /// Falls back to Gesetzlich when the combo is missing or has no selection.
    /// </summary>
    private SVModi GetSVModus()
    {
      if (comboBoxSVModus == null || comboBoxSVModus.SelectedItem == null)
        return SVModi.Gesetzlich;

      return ((ComboBoxItem)comboBoxSVModus.SelectedItem).GetObject<SVModi>();
    }

    /// <summary>
    /// Fills the combo from the SVModi enum on first use, then selects the item that matches. If
    /// none matches, it retries once with Gesetzlich. The retry for Gesetzlich does not recurse
    /// again, even if that item is also missing.
    /// </summary>
    private void SetSVModus(SVModi sVModus)
    {
      if (comboBoxSVModus.Items.Count <= 0)
      {
        EvmeVio.Localization.Tools.FillComboBox<SVModi>(comboBoxSVModus);
      }

      foreach (ComboBoxItem item in comboBoxSVModus.Items)
      {
        if (item.GetObject<SVModi>() == sVModus)
        {
          comboBoxSVModus.SelectedItem = item;
          return;
        }
      }

      if (sVModus != SVModi.Gesetzlich)
        SetSVModus(SVModi.Gesetzlich);


    }


    

    /// <summary>
    /// The getter returns a new array built from the list box items, so every item must be a
    /// TokenListViewItem or Cast throws. The setter does nothing without an application instance.
    /// Otherwise it clears the list, and null leaves the list empty.
    /// </summary>
    public CustomerToken[] IdentifierTokens
    {
      get
      {
        return _listBoxTokens.Items.Cast<TokenListViewItem>().Select(item => item.Token).ToArray();
      }
      set
      {
        if (EvmeVioApplication.Instance is null)
          return;

        _listBoxTokens.Items.Clear();

        if (value is null)
          return;

        foreach (CustomerToken token in value)
        {
          _listBoxTokens.Items.Add(new TokenListViewItem(token));
        }
      }
    }
    

    /// <summary>
    /// Builds a local HTTP URL from the application's HttpService port, the "/GetCRMAddons:" path
    /// and the customer's internal id, and navigates the embedded browser to it. Without a current
    /// customer, nothing is loaded.
    /// </summary>
    private void LoadBookingData()
    {
      
      if (CurrentCustomer is null)
        return;

      string customerInternalString = String.Concat("http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port.ToString(), "/GetCRMAddons:", CurrentCustomer.Internal.InternalId);

      _bookinDataBrowser.Navigate(customerInternalString);
    }
  }
}
