/*
 * Builds and drives the customer data entry form. It sets localized captions and colors, fills
 * selection lists from user configuration and the CRM, and adapts visible tabs and fields to the
 * license content level, the check-in settings and the connected administration software. On load
 * the form registers itself with the CRM as the customer identification handler, and the Cancel
 * and OK handlers end that identification again before finishing or saving. OK runs Check first
 * and only on success hands the customer to a background save worker. Image loading, the customer
 * import action and validation change the CustomerImage and CurrentCustomer state that the save
 * path later reads.
 */
namespace EvmeVio.GUI.Controls.Customer
{
    using CheckInRestrictionType = EvmeVio.Application.DataObjects.Customer.CheckInRestrictionType;
    #region using
    using DShowNET;
    using DShowNET.Device;
    using log4net;
    using EvmeVio.Application;
    using EvmeVio.Application.Configuration;
    using EvmeVio.Application.CustomerRelationManagement;
    using EvmeVio.Application.DataObjects;
    using EvmeVio.Application.Database;
    using EvmeVio.Application.Globalization;
    using EvmeVio.Application.Interfaces.EvmeVioImport;
    using EvmeVio.Application.Messaging;
    using EvmeVio.Application.Tools.Imaging;
    using EvmeVio.GUI.Controls.Actions;
    using EvmeVio.GUI.Controls.Common;
    using EvmeVio.GUI.Controls.Dialogs;
    using EvmeVio.GUI.Style;
    using EvmeVio.GUI.Style.Controls.ListBox;
    using EvmeVio.Localization;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// CustomerDataForm
    /// </summary>
    public partial class CustomerDataForm : ActionForm, ICustomerIdentificationHandler
    {

        /// <summary>
        /// Sets captions from the resource-based Localization strings, then loads the "BGF" and
        /// "Marketing" user configurations to fill the insurance, activation and referral combo
        /// boxes, and finally removes tabs by content level and mode. Several controls also get
        /// captions in Initilialize from GlobalizationManager keys, so for those controls whichever
        /// method runs later decides the text shown.
        /// </summary>
        private void Init()
        {
            _cbContractActive.Text = Localization.Application.CustomerData_ContractStarts;
            labelValidTill.Text = Localization.Application.CustomerData_ContractUntil;
            _groupMainData.Text = Localization.Application.CustomerData_Title;
            _buttonGrab.Text = Localization.Application.CustomerData_GrabImage;
            _labelCustomerCode.Text = Localization.Application.CustomerData_CustomerID;
            _buttonLoadImage.Text = Localization.Application.CustomerData_LoadImage;
            _labelImage.Text = Localization.Application.CustomerData_Image;
            _labelBirthday.Text = Localization.Application.CustomerData_Birthday;
            _labelName.Text = Localization.Application.CustomerData_FamilyName;
            _labelGivenName.Text = Localization.Application.CustomerData_GivenName;
            _labelTitle.Text = Localization.Application.CustomerData_Salutation;

            _groupProjectData.Text = Localization.Application.CustomerData_ContractData;

            _cbGroupFitnessOnly.Text = Localization.Application.CustomerData_OnlyGroupFitness;
            _labelCustomerProfile.Text = Localization.Application.CustomerData_CustomerProfile;
            _labelLocation.Text = Localization.Application.CustomerData_Location;
            
            _groupContact.Text = Localization.Application.CustomerData_Contact;
            _labelSkype.Text = Localization.Application.CustomerData_Skype;
            _labelInternalEMailInfoText.Text = Localization.Application.CustomerData_AllowMailText;
            _checkBoxAllowMarketingMails.Text = Localization.Application.CustomerData_AllowMarketingMailText;
            _checkBoxAllowMails.Text = Localization.Application.CustomerData_AllowMail;
            _labelCellularBusiness.Text = Localization.Application.CustomerData_BusinessCellphone;
            _labelPhoneBusiness.Text = Localization.Application.CustomerData_BusinessPhone;
            _labelEmail.Text = Localization.Application.CustomerData_Email;
            _labelFax.Text = Localization.Application.CustomerData_Fax;
            _labelCellular.Text = Localization.Application.CustomerData_Cellphone;
            _labelPhone.Text = Localization.Application.CustomerData_Phone;

            _groupAddress.Text = Localization.Application.CustomerData_Adress;
            _labelCountry.Text = Localization.Application.CustomerData_Country;
            _labelCity.Text = Localization.Application.CustomerData_City;
            _labelZip.Text = Localization.Application.CustomerData_ZIP;
            _labelAddress.Text = Localization.Application.CustomerData_Adress;

            _groupInfo.Text = Localization.Application.CustomerData_AdditionalInfo;
            _linkSyntaxHelp.Text = Localization.Common.Markdown_HelpWindowLink;
            

            _labelOther.Text = Localization.Application.CustomerData_Misc;
            _labelFamilyDoctor.Text = Localization.Application.CustomerData_FamilyDoctor;

            _buttonDeleteToken.Text = Localization.Application.CustomerData_RemoveToken;

            _openImageDialog.Filter = Localization.Application.CustomerData_ImageFileFilter;
            _buttonImport.Text = Localization.Application.CustomerData_Import;
            _buttonCancel.Text = Localization.Common.Cancel;
            _buttonOk.Text = Localization.Common.Ok;

            _tabAddons.Text = Localization.Application.CustomerData_AddonBenefits;

            _labelCheckInRestriction.Text = Localization.Application.CustomerData_CheckInRestricted;
            _labelKeywords.Text = Localization.Application.CustomerData_Keywords;
            _cbCheckInDenied.Text = Localization.Application.CustomerData_CheckInDenied;
            labelIBAN.Text= Localization.Application.Key__Banking_IBAN;

            _labelKV.Text = Localization.Application.CustomerData_KV;
            _labelBG.Text = Localization.Application.CustomerData_BG;
            _labelRV.Text = Localization.Application.CustomerData_RV;
            _labelTaetigkeit.Text = Localization.Application.CustomerData_Taetigkeit;
            _labelPosition.Text = Localization.Application.CustomerData_Position;
            _labelCommendation.Text = Localization.Application.CustomerData_CommendationBy;
            _labelCompanyEntry.Text = Localization.Application.CustomerData_CompanyEntry;

            _cbSchonarbeitsplatz.Text = Localization.Application.CustomerData_Schonarbeitsplatz;

            // The stored configuration text is parsed with FromXml. Its three lists feed the combo
            // boxes below, each list turned into items by CreateComboBoxItems and applied through
            // RefreshComboBoxItems.
            BgfConfiguration bgf = BgfConfiguration.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("BGF"));

            // Fills the mode combo box from the SVModi type.
            Tools.FillComboBox<SVModi>(comboBoxSVModus);
            RefreshComboBoxItems(_cbKV, CreateComboBoxItems(bgf.Krankenkassen).ToArray());
            RefreshComboBoxItems(_cbRV, CreateComboBoxItems(bgf.Rentenversicherungen).ToArray());
            RefreshComboBoxItems(_cbBG, CreateComboBoxItems(bgf.Berufsgenossenschaften).ToArray());

            // Uses the same load-and-parse pattern for the marketing settings, whose two lists
            // fill the activation channel combo and the referral combo.
            MarketingConfiguration mc = MarketingConfiguration.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("Marketing"));
            RefreshComboBoxItems(_cbAktivierungsweg, CreateComboBoxItems(mc.Aktivierungswege).ToArray());
            RefreshComboBoxItems(_cbCommendationBy, CreateComboBoxItems(mc.Empfehlungskanaele).ToArray());

            // At content level 3 or higher the company data tab stays, the location selector moves
            // onto it and the alternative fields are enabled. At level 2 or below the whole tab is
            // removed, so none of its controls can be reached.
            if (EvmeVioApplication.Instance != null && EvmeVioApplication.Instance.UserManager.ContentLevel >= 3)
            {
                MoveComboBoxLocationToCompanyDataTab();
                this.EnableAlternativerSVNehmerFields();
            }
            else
            {
                _tabControl.TabPages.Remove(_tabFirmenDaten);
            }
            // This runs independently of the level check: in VTC mode the add-on benefits tab is
            // removed as well.
            if (EvmeVioApplication.Instance.IsVTC) _tabControl.TabPages.Remove(_tabAddons);
        }

        /// <summary>
        /// Reparents the location label and combo box from the contract data group into the
        /// department panel. The new Size and Location values are in the panel's coordinate space.
        /// The label at x 9 sits left of the combo at x 159, and the label's y of 36 is two pixels
        /// lower than the combo's 34.
        /// </summary>
        private void MoveComboBoxLocationToCompanyDataTab()
        {
            _groupProjectData.Controls.Remove(_comboLocation);
            _groupProjectData.Controls.Remove(_labelLocation);
            _comboLocation.Size = new Size(411,24);
            _comboLocation.Location = new System.Drawing.Point(159, 34);
            _labelLocation.Size = new Size(144, 18);
            _labelLocation.Location = new System.Drawing.Point(9, 36);
            _panelDepartmentData.Controls.Add(_comboLocation);
            _panelDepartmentData.Controls.Add(_labelLocation);
        }

        /// <summary>
        /// Applies GlobalizationManager captions, colors, default values and list contents, but
        /// only at run time and only with an application instance; in the designer, or without an
        /// instance, nothing changes. SuspendLayout and ResumeLayout bracket all changes, so the
        /// many caption and size updates cause one layout pass instead of one per control.
        /// </summary>
        private void Initilialize()
        {
            if (this.DesignMode == false && EvmeVioApplication.Instance != null)
            {
                this.SuspendLayout();
                _groupAddress.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.groupAddress");
                // The chained assignment gives the group box and its tab page the same caption
                // from a single lookup.
                _groupInfo.Text = _tabPageSonstiges.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.groupInfo");
                _groupMainData.Text = _tabPageStammdaten.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.groupMainData");
                _groupMainData.Text = _tabPageStammdaten.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.groupProjectData");
                _tabTokens.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.groupTokens");

                _buttonDeleteToken.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.identification.buttonDeleteToken");
                _labelAddress.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelAddress");
                _labelBirthday.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelBirthday");
                _labelCellular.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelCellular");
                _labelCity.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelCity");
                _labelCountry.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelCountry");
                _labelEmail.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelEmail");
                _labelFax.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelFax");
                _labelGivenName.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelGivenName");
                _labelName.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelName");
                _labelOther.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelOther");
                _labelPhone.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelPhone");
                _labelTitle.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelTitle");
                _labelZip.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelZip");
                _labelFamilyDoctor.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelFamilyDoctor");
                _labelImage.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelImage");
                _labelPhoneBusiness.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelPhoneBusiness");
                _labelCellularBusiness.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelCellularBusiness");
                _labelCustomerCode.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelCustomerCode");
                _buttonGrab.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.buttonGrab");

                _labelCustomerProfile.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelProfile");
                _labelLocation.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelLocation");

                // The license's business name is read here and inserted into the marketing mail
                // text below.
                string businessname = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().Business;
                _labelInternalEMailInfoText.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelInternalEMailInfoText");

                _labelSkype.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelSkype");
                _cbGroupFitnessOnly.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.groupFitness");

                // The localized text is a format string whose {0} placeholder receives the
                // business name. A text without a placeholder shows no name, and unbalanced braces
                // in it would throw FormatException.
                _labelMarketingEMailInfoText.Text = string.Format(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.labelMarketingEMailInfoText"), businessname);

                ArrayList videoInputDevices;
                // The grab button is enabled only when the DirectX version check passes and the
                // video input device query returns true. Because of &&, the device query is
                // skipped entirely when the version check fails.
                _buttonGrab.Enabled = DsUtils.IsCorrectDirectXVersion() && DsDev.GetDevicesOfCat(FilterCategory.VideoInputDevice, out videoInputDevices);

                // The load-image button toggles between insert and remove, matching
                // _buttonLoadImage_Click, which loads a file when no image is set and clears the
                // image otherwise. Without an image the placeholder picture is shown.
                if (_currentCustomerImage == null)
                {
                    _buttonLoadImage.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.buttonImage.insert");
                    _picture.Image = GUITools.GetNoCustomerImage;
                }
                else
                {
                    _buttonLoadImage.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.buttonImage.remove");
                }

                _buttonImport.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.buttonImportData");

                _buttonImport.ForeColor = GUITools.GetColor(EvmeVioColors.ButtonText);
                _buttonImport.BackColor = GUITools.GetColor(EvmeVioColors.ButtonBack);
                _buttonLoadImage.ForeColor = GUITools.GetColor(EvmeVioColors.ButtonText);
                _buttonLoadImage.BackColor = GUITools.GetColor(EvmeVioColors.ButtonBack);

                // The order of these four items is the index scheme used elsewhere.
                // action_ActionFinished sets SelectedIndex from the imported Gender, so 0 is male,
                // 1 female, 2 diverse and 3 undetermined.
                _comboTitle.Items.Add(Localization.Common.Adress_Male);
                _comboTitle.Items.Add(Localization.Common.Adress_Female);
                _comboTitle.Items.Add(Localization.Common.Adress_Divers);
                _comboTitle.Items.Add(Localization.Common.Adress_Undetermined);
                // Defaults the salutation to the first item.
                _comboTitle.SelectedIndex = 0;

                // The birthday picker starts thirty years before today, on the same day and month.
                // On 29 February, DateTime.AddYears yields 28 February when the target year is not
                // a leap year.
                _dateBirthday.Value = DateTime.Now.AddYears(-30);
                _labelName.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelAddress.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelBirthday.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelCellular.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelCellularBusiness.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelCity.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelCountry.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelCustomerCode.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelEmail.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelFamilyDoctor.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelFax.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelGivenName.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelImage.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelOther.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelPhone.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelPhoneBusiness.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelTitle.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelZip.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelCustomerProfile.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _labelLocation.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                // The two mail info texts use the lighter color, while all labels above use the
                // default text color.
                _labelInternalEMailInfoText.ForeColor = GUITools.GetColor(EvmeVioColors.LightText);
                _labelMarketingEMailInfoText.ForeColor = GUITools.GetColor(EvmeVioColors.LightText);

                // One chained assignment gives the tab control and all five group boxes the
                // background color.
                _tabControl.BackColor = _groupAddress.BackColor = _groupInfo.BackColor = _groupProjectData.BackColor = _groupContact.BackColor = _groupMainData.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                this.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _listBoxTokens.ItemHeight = 30;

                // The CRM may return null, in which case the category combo stays empty with no
                // selection. Otherwise every category is added and the first one is preselected.
                Categories = EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories();
                if (Categories != null)
                {
                    foreach (CustomerCategory cat in Categories)
                    {
                        _cbCategories.Items.Add(cat);
                    }
                }
                if (_cbCategories.Items.Count > 0)
                {
                    _cbCategories.SelectedIndex = 0;
                }

                // Adds one entry per value of the enum. Each entry shows the text found with the
                // "CheckinRestrictionEnum_" prefix plus the value name, and carries the enum value
                // itself for later reads.
                foreach (CheckInRestrictionType item in Enum.GetValues(typeof(CheckInRestrictionType)))
                {
                     _comboCheckInRestriction.Items.Add(new SimpleTextListItem(Tools.GetLocalizedSystemString(item.ToString(), "CheckinRestrictionEnum_"), item));
                }

                // The guard keeps an enum with no values from throwing on SelectedIndex 0.
                if(_comboCheckInRestriction.Items.Count > 0) _comboCheckInRestriction.SelectedIndex = 0;

                // The label, the reason text and the restriction combo are shown only when the
                // check-in feature is configured on.
                _labelCheckInRestriction.Visible =
                    _textCheckInDenyReason.Visible =
                    _comboCheckInRestriction.Visible = EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn;

                // RefreshLocations runs while layout is still suspended, before the single layout
                // pass.
                RefreshLocations();

                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.UserControl.Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // In the designer the method returns at once, before the CRM is touched.
            if (this.DesignMode)
            {
                return;
            }

            try
            {
                // Without an application instance there is nothing to register with, so loading
                // ends here.
                if (EvmeVioApplication.Instance == null) return;

                // Registers this form as the customer identification handler. _buttonCancel_Click,
                // after confirmation, and _buttonOk_Click, after a passing Check, call
                // EndCustomerIdentification to undo this registration.
                EvmeVioApplication.Instance.CRM.StartCustomerIdentification(this);
                
                // Moves focus to the customer code box.
                _textCustomerCode.Focus();
                _cbCheckInDenied.Visible = EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn;
            }
            catch (System.Exception ex)
            {
                // The exception is logged under this form's runtime type and then rethrown with a
                // bare throw, which keeps the original stack trace for callers.
                log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Disables the fields whose data is kept by the external administration software named by
        /// softwareid. Null or empty ids return at once. Ids are compared exactly and
        /// case-sensitively, so any other value changes nothing. Nothing here enables a field
        /// again, so the disabled state persists on this form instance.
        /// </summary>
        private void ProcessCustomerAdministrationSoftware(string softwareid)
        {
            if(string.IsNullOrEmpty(softwareid)) return;
                        
            // The first id locks name, address, birthday, phone, mobile, e-mail, mail consent,
            // contract state and end date, the misc text, the salutation and both image buttons.
            if (softwareid == "MagicLine")
            {
                _textAddress1.Enabled = false;
                _textZip.Enabled = false;
                _textCity.Enabled = false;
                _textName.Enabled = false;
                _textGivenName.Enabled = false;
                _dateBirthday.Enabled = false;
                _textPhone.Enabled = false;
                _textCellular.Enabled = false;
                _textEmail.Enabled = false;
                _checkBoxAllowMails.Enabled = false;

                _cbContractActive.Enabled = false;
                _dateTimeValidTill.Enabled = false;
                _textOther.Enabled = false;
                _comboTitle.Enabled = false;

                _buttonGrab.Enabled = false;
                _buttonLoadImage.Enabled = false;
            }

            // The second id locks a similar set and adds country and fax. It leaves the contract
            // fields, the misc text and the image buttons editable.
            if (softwareid == "Thedex")
            {
                _textAddress1.Enabled = false;
                _textZip.Enabled = false;
                _textCity.Enabled = false;
                _textName.Enabled = false;
                _textGivenName.Enabled = false;
                _dateBirthday.Enabled = false;
                _textCountry.Enabled = false;
                _textPhone.Enabled = false;
                _textCellular.Enabled = false;
                _textEmail.Enabled = false;
                _checkBoxAllowMails.Enabled = false;

                _comboTitle.Enabled = false;
                _textFax.Enabled = false;
            }
        }

        /// <summary>
        /// Only a Yes answer ends the identification and finishes the action with Cancel. Any other
        /// answer keeps the form open with identification still running.
        /// </summary>
        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == EvmeVioUI.Instance.ShowQuestion(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.messages.cancel")))
            {
                EvmeVioApplication.Instance.CRM.EndCustomerIdentification();
                this.OnActionFinished(ActionFormResult.Cancel);
            }
        }

        /// <summary>
        /// Nothing happens unless Check passes, and Check also marks failed fields. On success the
        /// identification is ended and the customer built from the form is stored in
        /// CurrentCustomer before the worker starts, so the save path can read it; then Busy is
        /// set. RunWorkerAsync throws InvalidOperationException if the worker is still running.
        /// </summary>
        private void _buttonOk_Click(object sender, EventArgs e)
        {
            if (Check())
            {
                EvmeVioApplication.Instance.CRM.EndCustomerIdentification();
                this.CurrentCustomer = this.Customer;
                this.Busy = true;
                _saveCustomerWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Toggles the image. With no image, the user picks a file, which is loaded and passed
        /// through ImageTools.ResizeAndFlipImage with 500 by 500 and two flags. With an image set,
        /// the current one is disposed and cleared.
        /// </summary>
        private void _buttonLoadImage_Click(object sender, EventArgs e)
        {
            if (CustomerImage == null)
            {
                if (_openImageDialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // The file is opened read-only, and the stream stays open for the whole
                        // using block while the image is decoded from it.
                        using (FileStream fs = new FileStream(_openImageDialog.FileName, FileMode.Open, FileAccess.Read))
                        {
                            // Image.FromStream is called with embedded color management enabled.
                            using (Image img = ImageTools.ResizeAndFlipImage(Image.FromStream(fs, true), false, true, 500, 500))
                            {
                                // Face detection is optional: when no detector is available, the
                                // resized image itself is used further down.
                                IFaceDetect faceDetection = FaceDetection.GetFaceDetection();
                                if (faceDetection != null)
                                {
                                    using (Image faceImg = faceDetection.FaceImageFromBitmap(new Bitmap(img)))
                                    {
                                        if (faceImg != null)
                                        {
                                            // A short-lived database session supplies the session
                                            // id needed to drop this customer's cached image, so a
                                            // stale cached picture is not shown after the change.
                                            using (DatabaseSession session = new DatabaseSession())
                                            {
                                                CustomerImageCache.Instance.Invalidate(session.SessionId, Customer);
                                            }

                                            try
                                            {
                                                CustomerImage?.Dispose();
                                                CustomerImage = faceImg;
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        // Returns here whenever a detector exists, so the
                                        // full-image assignment below runs only when
                                        // GetFaceDetection returned null.
                                        return;
                                    }
                                }


                                try
                                {
                                    CustomerImage?.Dispose();
                                    CustomerImage = img;
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // Any exception from opening, decoding, resizing or face detection is
                        // logged and shown in an error dialog that includes the exception.
                        Logger.Error(exc);
                        EvmeVioUI.Instance.ShowError(Localization.Common.Error_LoadImage, Localization.Common.Error_LoadImageText, exc, true);
                    }
                }
            }
            else
            {
                try
                {
                    CustomerImage?.Dispose();
                    CustomerImage = null;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Looks up the "ImportCustomer" action and runs it without a parameter; if no such action
        /// is registered, the click does nothing. The result arrives through action_ActionFinished.
        /// </summary>
        private void _buttonImport_Click(object sender, EventArgs e)
        {
            var action = EvmeVioApplication.Instance.Actions.GetAction("ImportCustomer");
            if (action != null)
            {
                action.ActionFinished += action_ActionFinished;
                action.Execute(null);
            }
        }

        /// <summary>
        /// Copies an imported customer into the form fields. Arguments that are not import
        /// arguments, or that carry no customer, skip the copy, but SetActionControl(this) at the
        /// end runs in every case.
        /// </summary>
        private void action_ActionFinished(EvmeVio.Application.Actions.IAction sender, EvmeVio.Application.Actions.ActionEventArgs args)
        {
            CustomerImportActionEventArgs cargs = args as CustomerImportActionEventArgs;
            if(cargs != null && cargs.Customer != null)
            {
                // CurrentCustomer is replaced by the imported object, and the following lines
                // mirror its fields into the controls.
                this.CurrentCustomer = cargs.Customer;
                _textName.Text = cargs.Customer.Name;
                _textGivenName.Text = cargs.Customer.GivenName;
                _dateBirthday.Value = cargs.Customer.Birthday;
                // Gender is used directly as the index into the salutation items added in
                // Initilialize. Values 0 to 3 select an item, -1 clears the selection, and any
                // other value makes ComboBox throw ArgumentOutOfRangeException.
                _comboTitle.SelectedIndex = cargs.Customer.Gender;
                _textAddress1.Text = cargs.Customer.Address.Street1;
                _textCity.Text = cargs.Customer.Address.City;
                _textZip.Text = cargs.Customer.Address.Zip;
                _textCountry.Text = cargs.Customer.Address.Country;
                _textSkype.Text = cargs.Customer.Contact.SkypeName;

                // The interface id is kept in _currentImportId, and the customer is flagged as
                // imported.
                _currentImportId = cargs.InterfaceId;
                this.CurrentCustomer.Internal.IsImported = true;
                // Only for this interface id is the picture taken from the import interface,
                // copied with ImageTools.CopyImage and set as the customer image.
                if (cargs.InterfaceId == "OldEvmeVioImport")
                {
                    this.CustomerImage = ImageTools.CopyImage(EvmeVioInterface.GetImageAfterImport());
                }
            }

            EvmeVioUI.Instance.SetActionControl(this);
        }

        /// <summary>
        /// Validates the form for _buttonOk_Click. Every check runs even after a failure, so each
        /// problem is marked and gets its own message. With both names empty, the user sees two
        /// messages and the method returns false.
        /// </summary>
        private bool Check()
        {
            bool ret = true;

            // A missing family name turns the label to the error color and shows the error icon. A
            // filled one resets both, so a corrected field loses its earlier marking on the next
            // call.
            if (_textName.Text == string.Empty)
            {
                ret = false;
                _labelName.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                _pictureErrorName.Visible = true;
                ApplicationHelperTools.ShowConfirm(Localization.Application.CustomerDataForm_CheckName);
            }
            else
            {
                _labelName.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _pictureErrorName.Visible = false;
            }

            // The given name follows the same pattern with its own label, icon and message.
            if (_textGivenName.Text == string.Empty)
            {
                ret = false;
                _labelGivenName.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                _pictureErrorGivenName.Visible = true;
                ApplicationHelperTools.ShowConfirm(Localization.Application.CustomerDataForm_CheckGivenName);
            }
            else
            {
                _labelGivenName.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _pictureErrorGivenName.Visible = false;
            }

            // Remove CR LN on paste
            if (_textEmail.Text != _textEmail.Text.Replace('\r', ' '))
            {
                _textEmail.Text = _textEmail.Text.Replace('\r', ' ');
            }
            if (_textEmail.Text != _textEmail.Text.Replace('\n', ' '))
            {
                _textEmail.Text = _textEmail.Text.Replace('\n', ' ');
            }
            if (_textEmail.Text != _textEmail.Text?.Trim())
            {
                _textEmail.Text = _textEmail.Text.Trim();
            }

            // An empty address is allowed. Only a non-empty one that fails IsValidEmail makes the
            // result false and shows the warning icon and message.
            if (!string.IsNullOrEmpty(_textEmail.Text) && !ApplicationHelperTools.IsValidEmail(_textEmail.Text))
            {
                ret = false;
                pictureBoxEmailWarning.Visible = true;
                ApplicationHelperTools.ShowConfirm(Localization.Application.CustomerDataForm_CheckEmail);
            }

            // True only when all checks passed.
            return ret;
        }
    }
}
