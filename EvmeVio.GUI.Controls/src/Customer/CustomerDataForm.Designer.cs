namespace EvmeVio.GUI.Controls.Customer
{
    partial class CustomerDataForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerDataForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this._tabControl = new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
            this._tabPageStammdaten = new System.Windows.Forms.TabPage();
            this._flowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this._groupMainData = new System.Windows.Forms.Panel();
            this._bAutoID = new System.Windows.Forms.Button();
            this._buttonGrab = new System.Windows.Forms.Button();
            this._pictureErrorName = new System.Windows.Forms.PictureBox();
            this._pictureErrorGivenName = new System.Windows.Forms.PictureBox();
            this._textCustomerCode = new System.Windows.Forms.MaskedTextBox();
            this._labelCustomerCode = new System.Windows.Forms.Label();
            this._buttonLoadImage = new System.Windows.Forms.Button();
            this._labelImage = new System.Windows.Forms.Label();
            this._picture = new System.Windows.Forms.PictureBox();
            this._labelBirthday = new System.Windows.Forms.Label();
            this._labelName = new System.Windows.Forms.Label();
            this._labelGivenName = new System.Windows.Forms.Label();
            this._labelTitle = new System.Windows.Forms.Label();
            this._comboTitle = new System.Windows.Forms.ComboBox();
            this._dateBirthday = new System.Windows.Forms.DateTimePicker();
            this._textName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textGivenName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._groupProjectData = new System.Windows.Forms.Panel();
            this.oskTextBoxIBAN = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelIBAN = new System.Windows.Forms.Label();
            this.labelValidTill = new System.Windows.Forms.Label();
            this._dateTimeValidFrom = new System.Windows.Forms.DateTimePicker();
            this._textCheckInDenyReason = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._cbCheckInDenied = new System.Windows.Forms.CheckBox();
            this._comboCheckInRestriction = new System.Windows.Forms.ComboBox();
            this._labelCheckInRestriction = new System.Windows.Forms.Label();
            this._cbContractActive = new System.Windows.Forms.CheckBox();
            this._dateTimeValidTill = new System.Windows.Forms.DateTimePicker();
            this._labelCustomerProfile = new System.Windows.Forms.Label();
            this._comboLocation = new System.Windows.Forms.ComboBox();
            this._cbCategories = new System.Windows.Forms.ComboBox();
            this._labelLocation = new System.Windows.Forms.Label();
            this._cbGroupFitnessOnly = new System.Windows.Forms.CheckBox();
            this._groupContact = new System.Windows.Forms.Panel();
            this.pictureBoxEmailWarning = new System.Windows.Forms.PictureBox();
            this._textSkype = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelSkype = new System.Windows.Forms.Label();
            this._labelMarketingEMailInfoText = new System.Windows.Forms.Label();
            this._labelInternalEMailInfoText = new System.Windows.Forms.Label();
            this._checkBoxAllowMarketingMails = new System.Windows.Forms.CheckBox();
            this._checkBoxAllowMails = new System.Windows.Forms.CheckBox();
            this._labelCellularBusiness = new System.Windows.Forms.Label();
            this._labelPhoneBusiness = new System.Windows.Forms.Label();
            this._textCellularBusiness = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textPhoneBusiness = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelEmail = new System.Windows.Forms.Label();
            this._labelFax = new System.Windows.Forms.Label();
            this._labelCellular = new System.Windows.Forms.Label();
            this._labelPhone = new System.Windows.Forms.Label();
            this._textEmail = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textFax = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textCellular = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textPhone = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._groupAddress = new System.Windows.Forms.Panel();
            this._labelCountry = new System.Windows.Forms.Label();
            this._textCountry = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textCity = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelCity = new System.Windows.Forms.Label();
            this._textZip = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelZip = new System.Windows.Forms.Label();
            this._textAddress2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textAddress1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelAddress = new System.Windows.Forms.Label();
            this._tabFirmenDaten = new System.Windows.Forms.TabPage();
            this._flowFirmenDaten = new System.Windows.Forms.FlowLayoutPanel();
            this._panelDepartmentData = new System.Windows.Forms.Panel();
            this._dateTimePickerCompanyEntry = new System.Windows.Forms.DateTimePicker();
            this._labelCompanyEntry = new System.Windows.Forms.Label();
            this._cbPosition = new System.Windows.Forms.ComboBox();
            this._labelPosition = new System.Windows.Forms.Label();
            this._cbTaetigkeit = new System.Windows.Forms.ComboBox();
            this._labelTaetigkeit = new System.Windows.Forms.Label();
            this._cbSchonarbeitsplatz = new System.Windows.Forms.CheckBox();
            this._panelInsuranceData = new System.Windows.Forms.Panel();
            this.comboBoxSVModus = new System.Windows.Forms.ComboBox();
            this.labelSVModus = new System.Windows.Forms.Label();
            this._cbRV = new System.Windows.Forms.ComboBox();
            this._labelRV = new System.Windows.Forms.Label();
            this._cbBG = new System.Windows.Forms.ComboBox();
            this._cbKV = new System.Windows.Forms.ComboBox();
            this._labelBG = new System.Windows.Forms.Label();
            this._labelKV = new System.Windows.Forms.Label();
            this.panelAlternativerVersicherungsnehmer = new System.Windows.Forms.Panel();
            this.oskTextBoxoskTextBoxAltSVCountry = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.oskTextBoxoskTextBoxAltSVCity = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.oskTextBoxoskTextBoxAltSVStreet = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.oskTextBoxAltSVName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelAltSVCountry = new System.Windows.Forms.Label();
            this.labelAltSVCity = new System.Windows.Forms.Label();
            this.AltSVStreet = new System.Windows.Forms.Label();
            this.labelAltSVName = new System.Windows.Forms.Label();
            this.dateTimePickerAltSVBirthday = new System.Windows.Forms.DateTimePicker();
            this.checkBoxAltSVVorhanden = new System.Windows.Forms.CheckBox();
            this.labelAltSVGeburtsdatum = new System.Windows.Forms.Label();
            this._tabPageSonstiges = new System.Windows.Forms.TabPage();
            this._otherGroup = new System.Windows.Forms.FlowLayoutPanel();
            this._panelActivationAndCommendation = new System.Windows.Forms.Panel();
            this._dateTimePickerActivatedOn = new System.Windows.Forms.DateTimePicker();
            this._cbCommendationBy = new System.Windows.Forms.ComboBox();
            this._cbAktivierungsweg = new System.Windows.Forms.ComboBox();
            this.labelRemark = new System.Windows.Forms.Label();
            this._hashtagTBActivationRemarks = new EvmeVio.GUI.Controls.TouchControls.HashtagTextBox();
            this._labelCommendation = new System.Windows.Forms.Label();
            this._labelAktivierungsZeitpunkt = new System.Windows.Forms.Label();
            this._labelAktivierungsweg = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this._labelKeywords = new System.Windows.Forms.Label();
            this._keywords = new EvmeVio.GUI.Style.Controls.ListBox.KeywordListBox();
            this._groupInfo = new System.Windows.Forms.Panel();
            this._linkSyntaxHelp = new System.Windows.Forms.LinkLabel();
            this._labelOther = new System.Windows.Forms.Label();
            this._textOther = new EvmeVio.GUI.Controls.TouchControls.HashtagTextBox();
            this._labelFamilyDoctor = new System.Windows.Forms.Label();
            this._textFamilyDoctor = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tabTokens = new System.Windows.Forms.TabPage();
            this._listBoxTokens = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._toolbatTokens = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._buttonDeleteToken = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._tabAddons = new System.Windows.Forms.TabPage();
            this._bookinDataBrowser = new System.Windows.Forms.WebBrowser();
            this._addonBookingControl = new EvmeVio.GUI.Controls.Customer.Addons.CRMAddonBooking();
            this._openImageDialog = new System.Windows.Forms.OpenFileDialog();
            this._saveCustomerWorker = new System.ComponentModel.BackgroundWorker();
            this._buttonImport = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._bottomPanel = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.panel1.SuspendLayout();
            this._tabControl.SuspendLayout();
            this._tabPageStammdaten.SuspendLayout();
            this._flowLayout.SuspendLayout();
            this._groupMainData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorGivenName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).BeginInit();
            this._groupProjectData.SuspendLayout();
            this._groupContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEmailWarning)).BeginInit();
            this._groupAddress.SuspendLayout();
            this._tabFirmenDaten.SuspendLayout();
            this._flowFirmenDaten.SuspendLayout();
            this._panelDepartmentData.SuspendLayout();
            this._panelInsuranceData.SuspendLayout();
            this.panelAlternativerVersicherungsnehmer.SuspendLayout();
            this._tabPageSonstiges.SuspendLayout();
            this._otherGroup.SuspendLayout();
            this._panelActivationAndCommendation.SuspendLayout();
            this.panel2.SuspendLayout();
            this._groupInfo.SuspendLayout();
            this._tabTokens.SuspendLayout();
            this._toolbatTokens.SuspendLayout();
            this._tabAddons.SuspendLayout();
            this._bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this._tabControl);
            this.panel1.Location = new System.Drawing.Point(20, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1331, 680);
            this.panel1.TabIndex = 2;
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this._tabPageStammdaten);
            this._tabControl.Controls.Add(this._tabFirmenDaten);
            this._tabControl.Controls.Add(this._tabPageSonstiges);
            this._tabControl.Controls.Add(this._tabTokens);
            this._tabControl.Controls.Add(this._tabAddons);
            this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControl.ItemSize = new System.Drawing.Size(73, 40);
            this._tabControl.Location = new System.Drawing.Point(0, 0);
            this._tabControl.Name = "_tabControl";
            this._tabControl.Padding = new System.Drawing.Point(0, 0);
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(1331, 680);
            this._tabControl.TabIndex = 25;
            // 
            // _tabPageStammdaten
            // 
            this._tabPageStammdaten.AutoScroll = true;
            this._tabPageStammdaten.BackColor = System.Drawing.Color.White;
            this._tabPageStammdaten.Controls.Add(this._flowLayout);
            this._tabPageStammdaten.Location = new System.Drawing.Point(4, 44);
            this._tabPageStammdaten.Margin = new System.Windows.Forms.Padding(0);
            this._tabPageStammdaten.Name = "_tabPageStammdaten";
            this._tabPageStammdaten.Size = new System.Drawing.Size(1323, 632);
            this._tabPageStammdaten.TabIndex = 0;
            this._tabPageStammdaten.Text = "Stammdaten";
            // 
            // _flowLayout
            // 
            this._flowLayout.AutoScroll = true;
            this._flowLayout.AutoSize = true;
            this._flowLayout.Controls.Add(this._groupMainData);
            this._flowLayout.Controls.Add(this._groupProjectData);
            this._flowLayout.Controls.Add(this._groupContact);
            this._flowLayout.Controls.Add(this._groupAddress);
            this._flowLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowLayout.Location = new System.Drawing.Point(0, 0);
            this._flowLayout.Name = "_flowLayout";
            this._flowLayout.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this._flowLayout.Size = new System.Drawing.Size(1323, 632);
            this._flowLayout.TabIndex = 3;
            // 
            // _groupMainData
            // 
            this._groupMainData.Controls.Add(this._bAutoID);
            this._groupMainData.Controls.Add(this._buttonGrab);
            this._groupMainData.Controls.Add(this._pictureErrorName);
            this._groupMainData.Controls.Add(this._pictureErrorGivenName);
            this._groupMainData.Controls.Add(this._textCustomerCode);
            this._groupMainData.Controls.Add(this._labelCustomerCode);
            this._groupMainData.Controls.Add(this._buttonLoadImage);
            this._groupMainData.Controls.Add(this._labelImage);
            this._groupMainData.Controls.Add(this._picture);
            this._groupMainData.Controls.Add(this._labelBirthday);
            this._groupMainData.Controls.Add(this._labelName);
            this._groupMainData.Controls.Add(this._labelGivenName);
            this._groupMainData.Controls.Add(this._labelTitle);
            this._groupMainData.Controls.Add(this._comboTitle);
            this._groupMainData.Controls.Add(this._dateBirthday);
            this._groupMainData.Controls.Add(this._textName);
            this._groupMainData.Controls.Add(this._textGivenName);
            this._groupMainData.Location = new System.Drawing.Point(5, 15);
            this._groupMainData.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this._groupMainData.Name = "_groupMainData";
            this._groupMainData.Size = new System.Drawing.Size(595, 275);
            this._groupMainData.TabIndex = 1;
            this._groupMainData.Text = "Stammdaten (Pflichtfelder)";
            this._groupMainData.Enter += new System.EventHandler(this.GroupMainDataEnter);
            // 
            // _bAutoID
            // 
            this._bAutoID.Location = new System.Drawing.Point(287, 24);
            this._bAutoID.Name = "_bAutoID";
            this._bAutoID.Size = new System.Drawing.Size(53, 26);
            this._bAutoID.TabIndex = 18;
            this._bAutoID.Text = "Auto";
            this._bAutoID.UseVisualStyleBackColor = true;
            this._bAutoID.Click += new System.EventHandler(this._bAutoID_Click);
            // 
            // _buttonGrab
            // 
            this._buttonGrab.Location = new System.Drawing.Point(160, 220);
            this._buttonGrab.Name = "_buttonGrab";
            this._buttonGrab.Size = new System.Drawing.Size(152, 26);
            this._buttonGrab.TabIndex = 17;
            this._buttonGrab.Text = "Bild von Webcam holen...";
            this._buttonGrab.UseVisualStyleBackColor = true;
            this._buttonGrab.Click += new System.EventHandler(this._buttonGrab_Click);
            // 
            // _pictureErrorName
            // 
            this._pictureErrorName.Image = global::EvmeVio.GUI.Controls.Properties.Resources.error;
            this._pictureErrorName.Location = new System.Drawing.Point(340, 120);
            this._pictureErrorName.Name = "_pictureErrorName";
            this._pictureErrorName.Size = new System.Drawing.Size(30, 30);
            this._pictureErrorName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureErrorName.TabIndex = 16;
            this._pictureErrorName.TabStop = false;
            this._pictureErrorName.Visible = false;
            // 
            // _pictureErrorGivenName
            // 
            this._pictureErrorGivenName.Image = global::EvmeVio.GUI.Controls.Properties.Resources.error;
            this._pictureErrorGivenName.Location = new System.Drawing.Point(340, 90);
            this._pictureErrorGivenName.Name = "_pictureErrorGivenName";
            this._pictureErrorGivenName.Size = new System.Drawing.Size(30, 30);
            this._pictureErrorGivenName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureErrorGivenName.TabIndex = 15;
            this._pictureErrorGivenName.TabStop = false;
            this._pictureErrorGivenName.Visible = false;
            // 
            // _textCustomerCode
            // 
            this._textCustomerCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textCustomerCode.Location = new System.Drawing.Point(160, 25);
            this._textCustomerCode.Mask = "000000000000000000000000000000";
            this._textCustomerCode.Name = "_textCustomerCode";
            this._textCustomerCode.Size = new System.Drawing.Size(121, 23);
            this._textCustomerCode.TabIndex = 2;
            this._textCustomerCode.TextChanged += new System.EventHandler(this._textCustomerCode_TextChanged);
            // 
            // _labelCustomerCode
            // 
            this._labelCustomerCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCustomerCode.Location = new System.Drawing.Point(7, 28);
            this._labelCustomerCode.Name = "_labelCustomerCode";
            this._labelCustomerCode.Size = new System.Drawing.Size(144, 18);
            this._labelCustomerCode.TabIndex = 13;
            this._labelCustomerCode.Text = "Kundennummer";
            this._labelCustomerCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _buttonLoadImage
            // 
            this._buttonLoadImage.Location = new System.Drawing.Point(160, 191);
            this._buttonLoadImage.Name = "_buttonLoadImage";
            this._buttonLoadImage.Size = new System.Drawing.Size(152, 26);
            this._buttonLoadImage.TabIndex = 7;
            this._buttonLoadImage.Text = "Bilddatei laden...";
            this._buttonLoadImage.UseVisualStyleBackColor = true;
            this._buttonLoadImage.Click += new System.EventHandler(this._buttonLoadImage_Click);
            // 
            // _labelImage
            // 
            this._labelImage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelImage.Location = new System.Drawing.Point(7, 194);
            this._labelImage.Name = "_labelImage";
            this._labelImage.Size = new System.Drawing.Size(144, 18);
            this._labelImage.TabIndex = 10;
            this._labelImage.Text = "Bild";
            this._labelImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _picture
            // 
            this._picture.Location = new System.Drawing.Point(380, 30);
            this._picture.Name = "_picture";
            this._picture.Size = new System.Drawing.Size(200, 200);
            this._picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picture.TabIndex = 9;
            this._picture.TabStop = false;
            // 
            // _labelBirthday
            // 
            this._labelBirthday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelBirthday.Location = new System.Drawing.Point(7, 154);
            this._labelBirthday.Name = "_labelBirthday";
            this._labelBirthday.Size = new System.Drawing.Size(144, 18);
            this._labelBirthday.TabIndex = 8;
            this._labelBirthday.Text = "Geburtsdatum";
            this._labelBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelName
            // 
            this._labelName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelName.Location = new System.Drawing.Point(7, 126);
            this._labelName.Name = "_labelName";
            this._labelName.Size = new System.Drawing.Size(144, 18);
            this._labelName.TabIndex = 7;
            this._labelName.Text = "Nachname";
            this._labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelGivenName
            // 
            this._labelGivenName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelGivenName.Location = new System.Drawing.Point(6, 97);
            this._labelGivenName.Name = "_labelGivenName";
            this._labelGivenName.Size = new System.Drawing.Size(144, 18);
            this._labelGivenName.TabIndex = 6;
            this._labelGivenName.Text = "Vorname";
            this._labelGivenName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelTitle
            // 
            this._labelTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTitle.Location = new System.Drawing.Point(7, 67);
            this._labelTitle.Name = "_labelTitle";
            this._labelTitle.Size = new System.Drawing.Size(144, 18);
            this._labelTitle.TabIndex = 5;
            this._labelTitle.Text = "Anrede";
            this._labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _comboTitle
            // 
            this._comboTitle.BackColor = System.Drawing.SystemColors.Window;
            this._comboTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._comboTitle.FormattingEnabled = true;
            this._comboTitle.Location = new System.Drawing.Point(159, 66);
            this._comboTitle.Name = "_comboTitle";
            this._comboTitle.Size = new System.Drawing.Size(122, 24);
            this._comboTitle.TabIndex = 3;
            // 
            // _dateBirthday
            // 
            this._dateBirthday.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._dateBirthday.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dateBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateBirthday.Location = new System.Drawing.Point(159, 153);
            this._dateBirthday.Name = "_dateBirthday";
            this._dateBirthday.Size = new System.Drawing.Size(122, 23);
            this._dateBirthday.TabIndex = 6;
            // 
            // _textName
            // 
            this._textName.BackColor = System.Drawing.SystemColors.Window;
            this._textName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textName.Location = new System.Drawing.Point(160, 125);
            this._textName.Name = "_textName";
            this._textName.Size = new System.Drawing.Size(180, 23);
            this._textName.TabIndex = 5;
            // 
            // _textGivenName
            // 
            this._textGivenName.BackColor = System.Drawing.SystemColors.Window;
            this._textGivenName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textGivenName.Location = new System.Drawing.Point(160, 96);
            this._textGivenName.Name = "_textGivenName";
            this._textGivenName.Size = new System.Drawing.Size(180, 23);
            this._textGivenName.TabIndex = 4;
            // 
            // _groupProjectData
            // 
            this._groupProjectData.Controls.Add(this.oskTextBoxIBAN);
            this._groupProjectData.Controls.Add(this.labelIBAN);
            this._groupProjectData.Controls.Add(this.labelValidTill);
            this._groupProjectData.Controls.Add(this._dateTimeValidFrom);
            this._groupProjectData.Controls.Add(this._textCheckInDenyReason);
            this._groupProjectData.Controls.Add(this._cbCheckInDenied);
            this._groupProjectData.Controls.Add(this._comboCheckInRestriction);
            this._groupProjectData.Controls.Add(this._labelCheckInRestriction);
            this._groupProjectData.Controls.Add(this._cbContractActive);
            this._groupProjectData.Controls.Add(this._dateTimeValidTill);
            this._groupProjectData.Controls.Add(this._labelCustomerProfile);
            this._groupProjectData.Controls.Add(this._comboLocation);
            this._groupProjectData.Controls.Add(this._cbCategories);
            this._groupProjectData.Controls.Add(this._labelLocation);
            this._groupProjectData.Controls.Add(this._cbGroupFitnessOnly);
            this._groupProjectData.Location = new System.Drawing.Point(610, 15);
            this._groupProjectData.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this._groupProjectData.Name = "_groupProjectData";
            this._groupProjectData.Size = new System.Drawing.Size(595, 275);
            this._groupProjectData.TabIndex = 2;
            this._groupProjectData.Text = "Vertragsdaten";
            // 
            // oskTextBoxIBAN
            // 
            this.oskTextBoxIBAN.BackColor = System.Drawing.SystemColors.Window;
            this.oskTextBoxIBAN.CausesValidation = false;
            this.oskTextBoxIBAN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oskTextBoxIBAN.Location = new System.Drawing.Point(160, 244);
            this.oskTextBoxIBAN.Name = "oskTextBoxIBAN";
            this.oskTextBoxIBAN.Size = new System.Drawing.Size(391, 23);
            this.oskTextBoxIBAN.TabIndex = 16;
            // 
            // labelIBAN
            // 
            this.labelIBAN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIBAN.Location = new System.Drawing.Point(7, 244);
            this.labelIBAN.Name = "labelIBAN";
            this.labelIBAN.Size = new System.Drawing.Size(144, 18);
            this.labelIBAN.TabIndex = 15;
            this.labelIBAN.Text = "IBAN";
            this.labelIBAN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelValidTill
            // 
            this.labelValidTill.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelValidTill.Location = new System.Drawing.Point(286, 26);
            this.labelValidTill.Name = "labelValidTill";
            this.labelValidTill.Size = new System.Drawing.Size(36, 18);
            this.labelValidTill.TabIndex = 36;
            this.labelValidTill.Text = "bis";
            this.labelValidTill.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _dateTimeValidFrom
            // 
            this._dateTimeValidFrom.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._dateTimeValidFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dateTimeValidFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateTimeValidFrom.Location = new System.Drawing.Point(158, 24);
            this._dateTimeValidFrom.Name = "_dateTimeValidFrom";
            this._dateTimeValidFrom.Size = new System.Drawing.Size(122, 23);
            this._dateTimeValidFrom.TabIndex = 35;
            // 
            // _textCheckInDenyReason
            // 
            this._textCheckInDenyReason.AcceptsReturn = true;
            this._textCheckInDenyReason.AcceptsTab = true;
            this._textCheckInDenyReason.BackColor = System.Drawing.SystemColors.Window;
            this._textCheckInDenyReason.CausesValidation = false;
            this._textCheckInDenyReason.Enabled = false;
            this._textCheckInDenyReason.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textCheckInDenyReason.Location = new System.Drawing.Point(160, 183);
            this._textCheckInDenyReason.Multiline = true;
            this._textCheckInDenyReason.Name = "_textCheckInDenyReason";
            this._textCheckInDenyReason.ReadOnly = true;
            this._textCheckInDenyReason.Size = new System.Drawing.Size(391, 50);
            this._textCheckInDenyReason.TabIndex = 34;
            // 
            // _cbCheckInDenied
            // 
            this._cbCheckInDenied.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cbCheckInDenied.Location = new System.Drawing.Point(10, 181);
            this._cbCheckInDenied.Name = "_cbCheckInDenied";
            this._cbCheckInDenied.Size = new System.Drawing.Size(142, 25);
            this._cbCheckInDenied.TabIndex = 33;
            this._cbCheckInDenied.Text = "Check-In verweigern";
            this._cbCheckInDenied.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cbCheckInDenied.UseVisualStyleBackColor = true;
            this._cbCheckInDenied.CheckedChanged += new System.EventHandler(this._cbCheckInDenied_CheckedChanged);
            // 
            // _comboCheckInRestriction
            // 
            this._comboCheckInRestriction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboCheckInRestriction.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._comboCheckInRestriction.FormattingEnabled = true;
            this._comboCheckInRestriction.Location = new System.Drawing.Point(160, 148);
            this._comboCheckInRestriction.Name = "_comboCheckInRestriction";
            this._comboCheckInRestriction.Size = new System.Drawing.Size(213, 24);
            this._comboCheckInRestriction.TabIndex = 32;
            // 
            // _labelCheckInRestriction
            // 
            this._labelCheckInRestriction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCheckInRestriction.Location = new System.Drawing.Point(3, 148);
            this._labelCheckInRestriction.Name = "_labelCheckInRestriction";
            this._labelCheckInRestriction.Size = new System.Drawing.Size(147, 18);
            this._labelCheckInRestriction.TabIndex = 31;
            this._labelCheckInRestriction.Text = "Check-In Einschränkung";
            this._labelCheckInRestriction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _cbContractActive
            // 
            this._cbContractActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cbContractActive.Location = new System.Drawing.Point(10, 24);
            this._cbContractActive.Name = "_cbContractActive";
            this._cbContractActive.Size = new System.Drawing.Size(142, 25);
            this._cbContractActive.TabIndex = 30;
            this._cbContractActive.Text = "Vertrag von";
            this._cbContractActive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cbContractActive.UseVisualStyleBackColor = true;
            this._cbContractActive.CheckedChanged += new System.EventHandler(this.CbValidTillCheckedChanged);
            // 
            // _dateTimeValidTill
            // 
            this._dateTimeValidTill.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._dateTimeValidTill.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dateTimeValidTill.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateTimeValidTill.Location = new System.Drawing.Point(328, 24);
            this._dateTimeValidTill.Name = "_dateTimeValidTill";
            this._dateTimeValidTill.Size = new System.Drawing.Size(122, 23);
            this._dateTimeValidTill.TabIndex = 29;
            // 
            // _labelCustomerProfile
            // 
            this._labelCustomerProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCustomerProfile.Location = new System.Drawing.Point(6, 59);
            this._labelCustomerProfile.Name = "_labelCustomerProfile";
            this._labelCustomerProfile.Size = new System.Drawing.Size(144, 18);
            this._labelCustomerProfile.TabIndex = 19;
            this._labelCustomerProfile.Text = "Kundenprofil";
            this._labelCustomerProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _comboLocation
            // 
            this._comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._comboLocation.FormattingEnabled = true;
            this._comboLocation.Location = new System.Drawing.Point(160, 93);
            this._comboLocation.Name = "_comboLocation";
            this._comboLocation.Size = new System.Drawing.Size(213, 24);
            this._comboLocation.TabIndex = 21;
            this._comboLocation.SelectedIndexChanged += new System.EventHandler(this.ComboLocationSelectedIndexChanged);
            // 
            // _cbCategories
            // 
            this._cbCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbCategories.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbCategories.FormattingEnabled = true;
            this._cbCategories.Location = new System.Drawing.Point(160, 59);
            this._cbCategories.Name = "_cbCategories";
            this._cbCategories.Size = new System.Drawing.Size(213, 24);
            this._cbCategories.TabIndex = 18;
            // 
            // _labelLocation
            // 
            this._labelLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelLocation.Location = new System.Drawing.Point(7, 93);
            this._labelLocation.Name = "_labelLocation";
            this._labelLocation.Size = new System.Drawing.Size(133, 22);
            this._labelLocation.TabIndex = 20;
            this._labelLocation.Text = "Standort";
            this._labelLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _cbGroupFitnessOnly
            // 
            this._cbGroupFitnessOnly.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cbGroupFitnessOnly.Enabled = false;
            this._cbGroupFitnessOnly.Location = new System.Drawing.Point(2, 30);
            this._cbGroupFitnessOnly.Name = "_cbGroupFitnessOnly";
            this._cbGroupFitnessOnly.Size = new System.Drawing.Size(150, 30);
            this._cbGroupFitnessOnly.TabIndex = 28;
            this._cbGroupFitnessOnly.Text = "Nur Gruppenfitness";
            this._cbGroupFitnessOnly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cbGroupFitnessOnly.UseVisualStyleBackColor = true;
            this._cbGroupFitnessOnly.Visible = false;
            // 
            // _groupContact
            // 
            this._groupContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupContact.Controls.Add(this.pictureBoxEmailWarning);
            this._groupContact.Controls.Add(this._textSkype);
            this._groupContact.Controls.Add(this._labelSkype);
            this._groupContact.Controls.Add(this._labelMarketingEMailInfoText);
            this._groupContact.Controls.Add(this._labelInternalEMailInfoText);
            this._groupContact.Controls.Add(this._checkBoxAllowMarketingMails);
            this._groupContact.Controls.Add(this._checkBoxAllowMails);
            this._groupContact.Controls.Add(this._labelCellularBusiness);
            this._groupContact.Controls.Add(this._labelPhoneBusiness);
            this._groupContact.Controls.Add(this._textCellularBusiness);
            this._groupContact.Controls.Add(this._textPhoneBusiness);
            this._groupContact.Controls.Add(this._labelEmail);
            this._groupContact.Controls.Add(this._labelFax);
            this._groupContact.Controls.Add(this._labelCellular);
            this._groupContact.Controls.Add(this._labelPhone);
            this._groupContact.Controls.Add(this._textEmail);
            this._groupContact.Controls.Add(this._textFax);
            this._groupContact.Controls.Add(this._textCellular);
            this._groupContact.Controls.Add(this._textPhone);
            this._groupContact.Location = new System.Drawing.Point(5, 300);
            this._groupContact.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this._groupContact.Name = "_groupContact";
            this._groupContact.Size = new System.Drawing.Size(595, 290);
            this._groupContact.TabIndex = 3;
            this._groupContact.Text = "Kontakt";
            // 
            // pictureBoxEmailWarning
            // 
            this.pictureBoxEmailWarning.Image = global::EvmeVio.GUI.Controls.Properties.Resources.error;
            this.pictureBoxEmailWarning.Location = new System.Drawing.Point(305, 116);
            this.pictureBoxEmailWarning.Name = "pictureBoxEmailWarning";
            this.pictureBoxEmailWarning.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxEmailWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxEmailWarning.TabIndex = 28;
            this.pictureBoxEmailWarning.TabStop = false;
            this.pictureBoxEmailWarning.Visible = false;
            // 
            // _textSkype
            // 
            this._textSkype.BackColor = System.Drawing.SystemColors.Window;
            this._textSkype.CausesValidation = false;
            this._textSkype.Location = new System.Drawing.Point(410, 118);
            this._textSkype.Name = "_textSkype";
            this._textSkype.Size = new System.Drawing.Size(140, 21);
            this._textSkype.TabIndex = 27;
            // 
            // _labelSkype
            // 
            this._labelSkype.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSkype.Location = new System.Drawing.Point(311, 118);
            this._labelSkype.Name = "_labelSkype";
            this._labelSkype.Size = new System.Drawing.Size(96, 18);
            this._labelSkype.TabIndex = 26;
            this._labelSkype.Text = "Skype";
            this._labelSkype.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelMarketingEMailInfoText
            // 
            this._labelMarketingEMailInfoText.Location = new System.Drawing.Point(180, 195);
            this._labelMarketingEMailInfoText.Name = "_labelMarketingEMailInfoText";
            this._labelMarketingEMailInfoText.Size = new System.Drawing.Size(370, 85);
            this._labelMarketingEMailInfoText.TabIndex = 25;
            this._labelMarketingEMailInfoText.Text = resources.GetString("_labelMarketingEMailInfoText.Text");
            // 
            // _labelInternalEMailInfoText
            // 
            this._labelInternalEMailInfoText.AutoSize = true;
            this._labelInternalEMailInfoText.Location = new System.Drawing.Point(180, 162);
            this._labelInternalEMailInfoText.Name = "_labelInternalEMailInfoText";
            this._labelInternalEMailInfoText.Size = new System.Drawing.Size(280, 13);
            this._labelInternalEMailInfoText.TabIndex = 24;
            this._labelInternalEMailInfoText.Text = "Interne E-Mails dürfen an den Kunden gesendet werden.";
            // 
            // _checkBoxAllowMarketingMails
            // 
            this._checkBoxAllowMarketingMails.AutoSize = true;
            this._checkBoxAllowMarketingMails.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._checkBoxAllowMarketingMails.Location = new System.Drawing.Point(19, 195);
            this._checkBoxAllowMarketingMails.Name = "_checkBoxAllowMarketingMails";
            this._checkBoxAllowMarketingMails.Size = new System.Drawing.Size(154, 17);
            this._checkBoxAllowMarketingMails.TabIndex = 23;
            this._checkBoxAllowMarketingMails.Text = "Marketing E-Mails erlauben";
            this._checkBoxAllowMarketingMails.UseVisualStyleBackColor = true;
            this._checkBoxAllowMarketingMails.CheckedChanged += new System.EventHandler(this._checkBoxAllowMarketingMails_CheckedChanged);
            // 
            // _checkBoxAllowMails
            // 
            this._checkBoxAllowMails.AutoSize = true;
            this._checkBoxAllowMails.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._checkBoxAllowMails.Location = new System.Drawing.Point(69, 162);
            this._checkBoxAllowMails.Name = "_checkBoxAllowMails";
            this._checkBoxAllowMails.Size = new System.Drawing.Size(104, 17);
            this._checkBoxAllowMails.TabIndex = 22;
            this._checkBoxAllowMails.Text = "E-Mails erlauben";
            this._checkBoxAllowMails.UseVisualStyleBackColor = true;
            this._checkBoxAllowMails.CheckedChanged += new System.EventHandler(this.CheckBoxAllowMails_CheckedChanged);
            // 
            // _labelCellularBusiness
            // 
            this._labelCellularBusiness.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCellularBusiness.Location = new System.Drawing.Point(311, 58);
            this._labelCellularBusiness.Name = "_labelCellularBusiness";
            this._labelCellularBusiness.Size = new System.Drawing.Size(96, 18);
            this._labelCellularBusiness.TabIndex = 21;
            this._labelCellularBusiness.Text = "geschäftl.";
            this._labelCellularBusiness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelPhoneBusiness
            // 
            this._labelPhoneBusiness.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelPhoneBusiness.Location = new System.Drawing.Point(320, 29);
            this._labelPhoneBusiness.Name = "_labelPhoneBusiness";
            this._labelPhoneBusiness.Size = new System.Drawing.Size(82, 18);
            this._labelPhoneBusiness.TabIndex = 20;
            this._labelPhoneBusiness.Text = "geschäftl.";
            this._labelPhoneBusiness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textCellularBusiness
            // 
            this._textCellularBusiness.BackColor = System.Drawing.SystemColors.Window;
            this._textCellularBusiness.CausesValidation = false;
            this._textCellularBusiness.Location = new System.Drawing.Point(410, 58);
            this._textCellularBusiness.Name = "_textCellularBusiness";
            this._textCellularBusiness.Size = new System.Drawing.Size(140, 21);
            this._textCellularBusiness.TabIndex = 18;
            // 
            // _textPhoneBusiness
            // 
            this._textPhoneBusiness.BackColor = System.Drawing.SystemColors.Window;
            this._textPhoneBusiness.CausesValidation = false;
            this._textPhoneBusiness.Location = new System.Drawing.Point(410, 29);
            this._textPhoneBusiness.Name = "_textPhoneBusiness";
            this._textPhoneBusiness.Size = new System.Drawing.Size(140, 21);
            this._textPhoneBusiness.TabIndex = 16;
            // 
            // _labelEmail
            // 
            this._labelEmail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelEmail.Location = new System.Drawing.Point(6, 118);
            this._labelEmail.Name = "_labelEmail";
            this._labelEmail.Size = new System.Drawing.Size(144, 18);
            this._labelEmail.TabIndex = 17;
            this._labelEmail.Text = "Email";
            this._labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelFax
            // 
            this._labelFax.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelFax.Location = new System.Drawing.Point(6, 89);
            this._labelFax.Name = "_labelFax";
            this._labelFax.Size = new System.Drawing.Size(144, 18);
            this._labelFax.TabIndex = 16;
            this._labelFax.Text = "Fax";
            this._labelFax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelCellular
            // 
            this._labelCellular.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCellular.Location = new System.Drawing.Point(6, 60);
            this._labelCellular.Name = "_labelCellular";
            this._labelCellular.Size = new System.Drawing.Size(144, 18);
            this._labelCellular.TabIndex = 15;
            this._labelCellular.Text = "Mobil";
            this._labelCellular.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelPhone
            // 
            this._labelPhone.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelPhone.Location = new System.Drawing.Point(6, 31);
            this._labelPhone.Name = "_labelPhone";
            this._labelPhone.Size = new System.Drawing.Size(144, 18);
            this._labelPhone.TabIndex = 14;
            this._labelPhone.Text = "Telefon";
            this._labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textEmail
            // 
            this._textEmail.BackColor = System.Drawing.SystemColors.Window;
            this._textEmail.CausesValidation = false;
            this._textEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textEmail.Location = new System.Drawing.Point(159, 116);
            this._textEmail.Name = "_textEmail";
            this._textEmail.Size = new System.Drawing.Size(141, 23);
            this._textEmail.TabIndex = 20;
            // 
            // _textFax
            // 
            this._textFax.BackColor = System.Drawing.SystemColors.Window;
            this._textFax.CausesValidation = false;
            this._textFax.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textFax.Location = new System.Drawing.Point(159, 87);
            this._textFax.Name = "_textFax";
            this._textFax.Size = new System.Drawing.Size(141, 23);
            this._textFax.TabIndex = 19;
            // 
            // _textCellular
            // 
            this._textCellular.BackColor = System.Drawing.SystemColors.Window;
            this._textCellular.CausesValidation = false;
            this._textCellular.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textCellular.Location = new System.Drawing.Point(159, 58);
            this._textCellular.Name = "_textCellular";
            this._textCellular.Size = new System.Drawing.Size(141, 23);
            this._textCellular.TabIndex = 17;
            // 
            // _textPhone
            // 
            this._textPhone.BackColor = System.Drawing.SystemColors.Window;
            this._textPhone.CausesValidation = false;
            this._textPhone.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textPhone.Location = new System.Drawing.Point(159, 29);
            this._textPhone.Name = "_textPhone";
            this._textPhone.Size = new System.Drawing.Size(141, 23);
            this._textPhone.TabIndex = 15;
            // 
            // _groupAddress
            // 
            this._groupAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupAddress.Controls.Add(this._labelCountry);
            this._groupAddress.Controls.Add(this._textCountry);
            this._groupAddress.Controls.Add(this._textCity);
            this._groupAddress.Controls.Add(this._labelCity);
            this._groupAddress.Controls.Add(this._textZip);
            this._groupAddress.Controls.Add(this._labelZip);
            this._groupAddress.Controls.Add(this._textAddress2);
            this._groupAddress.Controls.Add(this._textAddress1);
            this._groupAddress.Controls.Add(this._labelAddress);
            this._groupAddress.Location = new System.Drawing.Point(610, 300);
            this._groupAddress.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this._groupAddress.Name = "_groupAddress";
            this._groupAddress.Size = new System.Drawing.Size(595, 187);
            this._groupAddress.TabIndex = 4;
            this._groupAddress.Text = "Anschrift";
            // 
            // _labelCountry
            // 
            this._labelCountry.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCountry.Location = new System.Drawing.Point(6, 143);
            this._labelCountry.Name = "_labelCountry";
            this._labelCountry.Size = new System.Drawing.Size(144, 18);
            this._labelCountry.TabIndex = 14;
            this._labelCountry.Text = "Land";
            this._labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textCountry
            // 
            this._textCountry.BackColor = System.Drawing.SystemColors.Window;
            this._textCountry.CausesValidation = false;
            this._textCountry.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textCountry.Location = new System.Drawing.Point(160, 143);
            this._textCountry.Name = "_textCountry";
            this._textCountry.Size = new System.Drawing.Size(390, 23);
            this._textCountry.TabIndex = 13;
            // 
            // _textCity
            // 
            this._textCity.BackColor = System.Drawing.SystemColors.Window;
            this._textCity.CausesValidation = false;
            this._textCity.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textCity.Location = new System.Drawing.Point(160, 114);
            this._textCity.Name = "_textCity";
            this._textCity.Size = new System.Drawing.Size(390, 23);
            this._textCity.TabIndex = 12;
            // 
            // _labelCity
            // 
            this._labelCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCity.Location = new System.Drawing.Point(6, 114);
            this._labelCity.Name = "_labelCity";
            this._labelCity.Size = new System.Drawing.Size(144, 18);
            this._labelCity.TabIndex = 12;
            this._labelCity.Text = "Ort";
            this._labelCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textZip
            // 
            this._textZip.BackColor = System.Drawing.SystemColors.Window;
            this._textZip.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textZip.Location = new System.Drawing.Point(160, 85);
            this._textZip.MaxLength = 5;
            this._textZip.Name = "_textZip";
            this._textZip.Size = new System.Drawing.Size(47, 23);
            this._textZip.TabIndex = 11;
            // 
            // _labelZip
            // 
            this._labelZip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelZip.Location = new System.Drawing.Point(6, 85);
            this._labelZip.Name = "_labelZip";
            this._labelZip.Size = new System.Drawing.Size(144, 18);
            this._labelZip.TabIndex = 10;
            this._labelZip.Text = "Postleitzahl";
            this._labelZip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textAddress2
            // 
            this._textAddress2.BackColor = System.Drawing.SystemColors.Window;
            this._textAddress2.CausesValidation = false;
            this._textAddress2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textAddress2.Location = new System.Drawing.Point(159, 56);
            this._textAddress2.Name = "_textAddress2";
            this._textAddress2.Size = new System.Drawing.Size(391, 23);
            this._textAddress2.TabIndex = 10;
            // 
            // _textAddress1
            // 
            this._textAddress1.BackColor = System.Drawing.SystemColors.Window;
            this._textAddress1.CausesValidation = false;
            this._textAddress1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textAddress1.Location = new System.Drawing.Point(159, 27);
            this._textAddress1.Name = "_textAddress1";
            this._textAddress1.Size = new System.Drawing.Size(391, 23);
            this._textAddress1.TabIndex = 9;
            // 
            // _labelAddress
            // 
            this._labelAddress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelAddress.Location = new System.Drawing.Point(6, 27);
            this._labelAddress.Name = "_labelAddress";
            this._labelAddress.Size = new System.Drawing.Size(144, 18);
            this._labelAddress.TabIndex = 7;
            this._labelAddress.Text = "Anschrift";
            this._labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tabFirmenDaten
            // 
            this._tabFirmenDaten.Controls.Add(this._flowFirmenDaten);
            this._tabFirmenDaten.Location = new System.Drawing.Point(4, 44);
            this._tabFirmenDaten.Name = "_tabFirmenDaten";
            this._tabFirmenDaten.Size = new System.Drawing.Size(1323, 632);
            this._tabFirmenDaten.TabIndex = 5;
            this._tabFirmenDaten.Text = "Firmendaten";
            this._tabFirmenDaten.UseVisualStyleBackColor = true;
            // 
            // _flowFirmenDaten
            // 
            this._flowFirmenDaten.Controls.Add(this._panelDepartmentData);
            this._flowFirmenDaten.Controls.Add(this._panelInsuranceData);
            this._flowFirmenDaten.Controls.Add(this.panelAlternativerVersicherungsnehmer);
            this._flowFirmenDaten.Location = new System.Drawing.Point(3, 3);
            this._flowFirmenDaten.Name = "_flowFirmenDaten";
            this._flowFirmenDaten.Size = new System.Drawing.Size(1323, 622);
            this._flowFirmenDaten.TabIndex = 0;
            // 
            // _panelDepartmentData
            // 
            this._panelDepartmentData.BackColor = System.Drawing.Color.White;
            this._panelDepartmentData.Controls.Add(this._dateTimePickerCompanyEntry);
            this._panelDepartmentData.Controls.Add(this._labelCompanyEntry);
            this._panelDepartmentData.Controls.Add(this._cbPosition);
            this._panelDepartmentData.Controls.Add(this._labelPosition);
            this._panelDepartmentData.Controls.Add(this._cbTaetigkeit);
            this._panelDepartmentData.Controls.Add(this._labelTaetigkeit);
            this._panelDepartmentData.Controls.Add(this._cbSchonarbeitsplatz);
            this._panelDepartmentData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._panelDepartmentData.Location = new System.Drawing.Point(3, 3);
            this._panelDepartmentData.Name = "_panelDepartmentData";
            this._panelDepartmentData.Size = new System.Drawing.Size(595, 317);
            this._panelDepartmentData.TabIndex = 24;
            this._panelDepartmentData.Text = "Weitere Informationen";
            // 
            // _dateTimePickerCompanyEntry
            // 
            this._dateTimePickerCompanyEntry.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._dateTimePickerCompanyEntry.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dateTimePickerCompanyEntry.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateTimePickerCompanyEntry.Location = new System.Drawing.Point(159, 125);
            this._dateTimePickerCompanyEntry.Name = "_dateTimePickerCompanyEntry";
            this._dateTimePickerCompanyEntry.Size = new System.Drawing.Size(122, 23);
            this._dateTimePickerCompanyEntry.TabIndex = 37;
            // 
            // _labelCompanyEntry
            // 
            this._labelCompanyEntry.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCompanyEntry.Location = new System.Drawing.Point(9, 127);
            this._labelCompanyEntry.Name = "_labelCompanyEntry";
            this._labelCompanyEntry.Size = new System.Drawing.Size(144, 18);
            this._labelCompanyEntry.TabIndex = 36;
            this._labelCompanyEntry.Text = "Zugehörig seit";
            this._labelCompanyEntry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _cbPosition
            // 
            this._cbPosition.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._cbPosition.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._cbPosition.BackColor = System.Drawing.SystemColors.Window;
            this._cbPosition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbPosition.FormattingEnabled = true;
            this._cbPosition.Location = new System.Drawing.Point(159, 95);
            this._cbPosition.Name = "_cbPosition";
            this._cbPosition.Size = new System.Drawing.Size(411, 24);
            this._cbPosition.TabIndex = 35;
            // 
            // _labelPosition
            // 
            this._labelPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelPosition.Location = new System.Drawing.Point(6, 97);
            this._labelPosition.Name = "_labelPosition";
            this._labelPosition.Size = new System.Drawing.Size(144, 18);
            this._labelPosition.TabIndex = 34;
            this._labelPosition.Text = "Position";
            this._labelPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _cbTaetigkeit
            // 
            this._cbTaetigkeit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._cbTaetigkeit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._cbTaetigkeit.BackColor = System.Drawing.SystemColors.Window;
            this._cbTaetigkeit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbTaetigkeit.FormattingEnabled = true;
            this._cbTaetigkeit.Location = new System.Drawing.Point(159, 65);
            this._cbTaetigkeit.Name = "_cbTaetigkeit";
            this._cbTaetigkeit.Size = new System.Drawing.Size(411, 24);
            this._cbTaetigkeit.TabIndex = 33;
            // 
            // _labelTaetigkeit
            // 
            this._labelTaetigkeit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTaetigkeit.Location = new System.Drawing.Point(9, 67);
            this._labelTaetigkeit.Name = "_labelTaetigkeit";
            this._labelTaetigkeit.Size = new System.Drawing.Size(144, 18);
            this._labelTaetigkeit.TabIndex = 31;
            this._labelTaetigkeit.Text = "Tätigkeit";
            this._labelTaetigkeit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _cbSchonarbeitsplatz
            // 
            this._cbSchonarbeitsplatz.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cbSchonarbeitsplatz.Location = new System.Drawing.Point(9, 150);
            this._cbSchonarbeitsplatz.Name = "_cbSchonarbeitsplatz";
            this._cbSchonarbeitsplatz.Size = new System.Drawing.Size(163, 30);
            this._cbSchonarbeitsplatz.TabIndex = 38;
            this._cbSchonarbeitsplatz.Text = "Schonarbeitsplatz";
            this._cbSchonarbeitsplatz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cbSchonarbeitsplatz.UseVisualStyleBackColor = true;
            // 
            // _panelInsuranceData
            // 
            this._panelInsuranceData.BackColor = System.Drawing.Color.White;
            this._panelInsuranceData.Controls.Add(this.comboBoxSVModus);
            this._panelInsuranceData.Controls.Add(this.labelSVModus);
            this._panelInsuranceData.Controls.Add(this._cbRV);
            this._panelInsuranceData.Controls.Add(this._labelRV);
            this._panelInsuranceData.Controls.Add(this._cbBG);
            this._panelInsuranceData.Controls.Add(this._cbKV);
            this._panelInsuranceData.Controls.Add(this._labelBG);
            this._panelInsuranceData.Controls.Add(this._labelKV);
            this._panelInsuranceData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._panelInsuranceData.Location = new System.Drawing.Point(604, 3);
            this._panelInsuranceData.Name = "_panelInsuranceData";
            this._panelInsuranceData.Size = new System.Drawing.Size(595, 317);
            this._panelInsuranceData.TabIndex = 25;
            this._panelInsuranceData.Text = "Weitere Informationen";
            // 
            // comboBoxSVModus
            // 
            this.comboBoxSVModus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxSVModus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxSVModus.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSVModus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSVModus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSVModus.FormattingEnabled = true;
            this.comboBoxSVModus.Location = new System.Drawing.Point(159, 127);
            this.comboBoxSVModus.Name = "comboBoxSVModus";
            this.comboBoxSVModus.Size = new System.Drawing.Size(411, 24);
            this.comboBoxSVModus.TabIndex = 31;
            // 
            // labelSVModus
            // 
            this.labelSVModus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSVModus.Location = new System.Drawing.Point(9, 129);
            this.labelSVModus.Name = "labelSVModus";
            this.labelSVModus.Size = new System.Drawing.Size(144, 18);
            this.labelSVModus.TabIndex = 30;
            this.labelSVModus.Text = "Versicherungsart";
            this.labelSVModus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _cbRV
            // 
            this._cbRV.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._cbRV.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._cbRV.BackColor = System.Drawing.SystemColors.Window;
            this._cbRV.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbRV.FormattingEnabled = true;
            this._cbRV.Location = new System.Drawing.Point(159, 95);
            this._cbRV.Name = "_cbRV";
            this._cbRV.Size = new System.Drawing.Size(411, 24);
            this._cbRV.TabIndex = 29;
            // 
            // _labelRV
            // 
            this._labelRV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelRV.Location = new System.Drawing.Point(9, 97);
            this._labelRV.Name = "_labelRV";
            this._labelRV.Size = new System.Drawing.Size(144, 18);
            this._labelRV.TabIndex = 28;
            this._labelRV.Text = "Rentenversicherung";
            this._labelRV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _cbBG
            // 
            this._cbBG.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._cbBG.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._cbBG.BackColor = System.Drawing.SystemColors.Window;
            this._cbBG.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbBG.FormattingEnabled = true;
            this._cbBG.Location = new System.Drawing.Point(159, 65);
            this._cbBG.Name = "_cbBG";
            this._cbBG.Size = new System.Drawing.Size(411, 24);
            this._cbBG.TabIndex = 27;
            // 
            // _cbKV
            // 
            this._cbKV.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._cbKV.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._cbKV.BackColor = System.Drawing.SystemColors.Window;
            this._cbKV.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbKV.FormattingEnabled = true;
            this._cbKV.Location = new System.Drawing.Point(159, 34);
            this._cbKV.Name = "_cbKV";
            this._cbKV.Size = new System.Drawing.Size(411, 24);
            this._cbKV.TabIndex = 26;
            // 
            // _labelBG
            // 
            this._labelBG.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelBG.Location = new System.Drawing.Point(9, 67);
            this._labelBG.Name = "_labelBG";
            this._labelBG.Size = new System.Drawing.Size(144, 18);
            this._labelBG.TabIndex = 21;
            this._labelBG.Text = "Berufsgenossenschaft";
            this._labelBG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelKV
            // 
            this._labelKV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelKV.Location = new System.Drawing.Point(9, 36);
            this._labelKV.Name = "_labelKV";
            this._labelKV.Size = new System.Drawing.Size(144, 18);
            this._labelKV.TabIndex = 19;
            this._labelKV.Text = "Krankenkasse";
            this._labelKV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelAlternativerVersicherungsnehmer
            // 
            this.panelAlternativerVersicherungsnehmer.Controls.Add(this.oskTextBoxoskTextBoxAltSVCountry);
            this.panelAlternativerVersicherungsnehmer.Controls.Add(this.oskTextBoxoskTextBoxAltSVCity);
            this.panelAlternativerVersicherungsnehmer.Controls.Add(this.oskTextBoxoskTextBoxAltSVStreet);
            this.panelAlternativerVersicherungsnehmer.Controls.Add(this.oskTextBoxAltSVName);
            this.panelAlternativerVersicherungsnehmer.Controls.Add(this.labelAltSVCountry);
            this.panelAlternativerVersicherungsnehmer.Controls.Add(this.labelAltSVCity);
            this.panelAlternativerVersicherungsnehmer.Controls.Add(this.AltSVStreet);
            this.panelAlternativerVersicherungsnehmer.Controls.Add(this.labelAltSVName);
            this.panelAlternativerVersicherungsnehmer.Controls.Add(this.dateTimePickerAltSVBirthday);
            this.panelAlternativerVersicherungsnehmer.Controls.Add(this.checkBoxAltSVVorhanden);
            this.panelAlternativerVersicherungsnehmer.Controls.Add(this.labelAltSVGeburtsdatum);
            this.panelAlternativerVersicherungsnehmer.Location = new System.Drawing.Point(3, 326);
            this.panelAlternativerVersicherungsnehmer.Name = "panelAlternativerVersicherungsnehmer";
            this.panelAlternativerVersicherungsnehmer.Size = new System.Drawing.Size(595, 296);
            this.panelAlternativerVersicherungsnehmer.TabIndex = 26;
            // 
            // oskTextBoxoskTextBoxAltSVCountry
            // 
            this.oskTextBoxoskTextBoxAltSVCountry.BackColor = System.Drawing.SystemColors.Window;
            this.oskTextBoxoskTextBoxAltSVCountry.CausesValidation = false;
            this.oskTextBoxoskTextBoxAltSVCountry.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oskTextBoxoskTextBoxAltSVCountry.Location = new System.Drawing.Point(159, 133);
            this.oskTextBoxoskTextBoxAltSVCountry.Name = "oskTextBoxoskTextBoxAltSVCountry";
            this.oskTextBoxoskTextBoxAltSVCountry.Size = new System.Drawing.Size(391, 23);
            this.oskTextBoxoskTextBoxAltSVCountry.TabIndex = 48;
            // 
            // oskTextBoxoskTextBoxAltSVCity
            // 
            this.oskTextBoxoskTextBoxAltSVCity.BackColor = System.Drawing.SystemColors.Window;
            this.oskTextBoxoskTextBoxAltSVCity.CausesValidation = false;
            this.oskTextBoxoskTextBoxAltSVCity.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oskTextBoxoskTextBoxAltSVCity.Location = new System.Drawing.Point(159, 103);
            this.oskTextBoxoskTextBoxAltSVCity.Name = "oskTextBoxoskTextBoxAltSVCity";
            this.oskTextBoxoskTextBoxAltSVCity.Size = new System.Drawing.Size(391, 23);
            this.oskTextBoxoskTextBoxAltSVCity.TabIndex = 47;
            // 
            // oskTextBoxoskTextBoxAltSVStreet
            // 
            this.oskTextBoxoskTextBoxAltSVStreet.BackColor = System.Drawing.SystemColors.Window;
            this.oskTextBoxoskTextBoxAltSVStreet.CausesValidation = false;
            this.oskTextBoxoskTextBoxAltSVStreet.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oskTextBoxoskTextBoxAltSVStreet.Location = new System.Drawing.Point(159, 73);
            this.oskTextBoxoskTextBoxAltSVStreet.Name = "oskTextBoxoskTextBoxAltSVStreet";
            this.oskTextBoxoskTextBoxAltSVStreet.Size = new System.Drawing.Size(391, 23);
            this.oskTextBoxoskTextBoxAltSVStreet.TabIndex = 46;
            // 
            // oskTextBoxAltSVName
            // 
            this.oskTextBoxAltSVName.BackColor = System.Drawing.SystemColors.Window;
            this.oskTextBoxAltSVName.CausesValidation = false;
            this.oskTextBoxAltSVName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oskTextBoxAltSVName.Location = new System.Drawing.Point(159, 43);
            this.oskTextBoxAltSVName.Name = "oskTextBoxAltSVName";
            this.oskTextBoxAltSVName.Size = new System.Drawing.Size(391, 23);
            this.oskTextBoxAltSVName.TabIndex = 45;
            // 
            // labelAltSVCountry
            // 
            this.labelAltSVCountry.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAltSVCountry.Location = new System.Drawing.Point(9, 135);
            this.labelAltSVCountry.Name = "labelAltSVCountry";
            this.labelAltSVCountry.Size = new System.Drawing.Size(144, 18);
            this.labelAltSVCountry.TabIndex = 44;
            this.labelAltSVCountry.Text = "Land";
            this.labelAltSVCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAltSVCity
            // 
            this.labelAltSVCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAltSVCity.Location = new System.Drawing.Point(9, 105);
            this.labelAltSVCity.Name = "labelAltSVCity";
            this.labelAltSVCity.Size = new System.Drawing.Size(144, 18);
            this.labelAltSVCity.TabIndex = 43;
            this.labelAltSVCity.Text = "Ort";
            this.labelAltSVCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AltSVStreet
            // 
            this.AltSVStreet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AltSVStreet.Location = new System.Drawing.Point(9, 75);
            this.AltSVStreet.Name = "AltSVStreet";
            this.AltSVStreet.Size = new System.Drawing.Size(144, 18);
            this.AltSVStreet.TabIndex = 42;
            this.AltSVStreet.Text = "Strasse";
            this.AltSVStreet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAltSVName
            // 
            this.labelAltSVName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAltSVName.Location = new System.Drawing.Point(9, 45);
            this.labelAltSVName.Name = "labelAltSVName";
            this.labelAltSVName.Size = new System.Drawing.Size(144, 18);
            this.labelAltSVName.TabIndex = 41;
            this.labelAltSVName.Text = "Name";
            this.labelAltSVName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePickerAltSVBirthday
            // 
            this.dateTimePickerAltSVBirthday.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.dateTimePickerAltSVBirthday.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerAltSVBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerAltSVBirthday.Location = new System.Drawing.Point(159, 165);
            this.dateTimePickerAltSVBirthday.Name = "dateTimePickerAltSVBirthday";
            this.dateTimePickerAltSVBirthday.Size = new System.Drawing.Size(122, 23);
            this.dateTimePickerAltSVBirthday.TabIndex = 40;
            // 
            // checkBoxAltSVVorhanden
            // 
            this.checkBoxAltSVVorhanden.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAltSVVorhanden.Location = new System.Drawing.Point(10, 15);
            this.checkBoxAltSVVorhanden.Name = "checkBoxAltSVVorhanden";
            this.checkBoxAltSVVorhanden.Size = new System.Drawing.Size(163, 30);
            this.checkBoxAltSVVorhanden.TabIndex = 39;
            this.checkBoxAltSVVorhanden.Text = "Alternativer SV-Nehmer";
            this.checkBoxAltSVVorhanden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAltSVVorhanden.UseVisualStyleBackColor = true;
            this.checkBoxAltSVVorhanden.CheckedChanged += new System.EventHandler(this.checkBoxAltSVVorhanden_CheckedChanged);
            // 
            // labelAltSVGeburtsdatum
            // 
            this.labelAltSVGeburtsdatum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAltSVGeburtsdatum.Location = new System.Drawing.Point(9, 165);
            this.labelAltSVGeburtsdatum.Name = "labelAltSVGeburtsdatum";
            this.labelAltSVGeburtsdatum.Size = new System.Drawing.Size(144, 18);
            this.labelAltSVGeburtsdatum.TabIndex = 32;
            this.labelAltSVGeburtsdatum.Text = "Geburtsdatum";
            this.labelAltSVGeburtsdatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tabPageSonstiges
            // 
            this._tabPageSonstiges.AutoScroll = true;
            this._tabPageSonstiges.Controls.Add(this._otherGroup);
            this._tabPageSonstiges.Location = new System.Drawing.Point(4, 44);
            this._tabPageSonstiges.Name = "_tabPageSonstiges";
            this._tabPageSonstiges.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._tabPageSonstiges.Size = new System.Drawing.Size(1323, 632);
            this._tabPageSonstiges.TabIndex = 2;
            this._tabPageSonstiges.Text = "Sonstiges";
            this._tabPageSonstiges.UseVisualStyleBackColor = true;
            // 
            // _otherGroup
            // 
            this._otherGroup.Controls.Add(this._panelActivationAndCommendation);
            this._otherGroup.Controls.Add(this.panel2);
            this._otherGroup.Controls.Add(this._groupInfo);
            this._otherGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this._otherGroup.Location = new System.Drawing.Point(0, 10);
            this._otherGroup.Name = "_otherGroup";
            this._otherGroup.Size = new System.Drawing.Size(1323, 622);
            this._otherGroup.TabIndex = 22;
            // 
            // _panelActivationAndCommendation
            // 
            this._panelActivationAndCommendation.BackColor = System.Drawing.Color.White;
            this._panelActivationAndCommendation.Controls.Add(this._dateTimePickerActivatedOn);
            this._panelActivationAndCommendation.Controls.Add(this._cbCommendationBy);
            this._panelActivationAndCommendation.Controls.Add(this._cbAktivierungsweg);
            this._panelActivationAndCommendation.Controls.Add(this.labelRemark);
            this._panelActivationAndCommendation.Controls.Add(this._hashtagTBActivationRemarks);
            this._panelActivationAndCommendation.Controls.Add(this._labelCommendation);
            this._panelActivationAndCommendation.Controls.Add(this._labelAktivierungsZeitpunkt);
            this._panelActivationAndCommendation.Controls.Add(this._labelAktivierungsweg);
            this._panelActivationAndCommendation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._panelActivationAndCommendation.Location = new System.Drawing.Point(3, 3);
            this._panelActivationAndCommendation.Name = "_panelActivationAndCommendation";
            this._panelActivationAndCommendation.Size = new System.Drawing.Size(595, 300);
            this._panelActivationAndCommendation.TabIndex = 23;
            this._panelActivationAndCommendation.Text = "Weitere Informationen";
            // 
            // _dateTimePickerActivatedOn
            // 
            this._dateTimePickerActivatedOn.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._dateTimePickerActivatedOn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dateTimePickerActivatedOn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateTimePickerActivatedOn.Location = new System.Drawing.Point(159, 63);
            this._dateTimePickerActivatedOn.Name = "_dateTimePickerActivatedOn";
            this._dateTimePickerActivatedOn.Size = new System.Drawing.Size(122, 23);
            this._dateTimePickerActivatedOn.TabIndex = 36;
            // 
            // _cbCommendationBy
            // 
            this._cbCommendationBy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._cbCommendationBy.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._cbCommendationBy.BackColor = System.Drawing.SystemColors.Window;
            this._cbCommendationBy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbCommendationBy.FormattingEnabled = true;
            this._cbCommendationBy.Location = new System.Drawing.Point(159, 92);
            this._cbCommendationBy.Name = "_cbCommendationBy";
            this._cbCommendationBy.Size = new System.Drawing.Size(411, 24);
            this._cbCommendationBy.TabIndex = 27;
            // 
            // _cbAktivierungsweg
            // 
            this._cbAktivierungsweg.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._cbAktivierungsweg.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._cbAktivierungsweg.BackColor = System.Drawing.SystemColors.Window;
            this._cbAktivierungsweg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbAktivierungsweg.FormattingEnabled = true;
            this._cbAktivierungsweg.Location = new System.Drawing.Point(159, 34);
            this._cbAktivierungsweg.Name = "_cbAktivierungsweg";
            this._cbAktivierungsweg.Size = new System.Drawing.Size(411, 24);
            this._cbAktivierungsweg.TabIndex = 26;
            // 
            // labelRemark
            // 
            this.labelRemark.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRemark.Location = new System.Drawing.Point(6, 121);
            this.labelRemark.Name = "labelRemark";
            this.labelRemark.Size = new System.Drawing.Size(144, 18);
            this.labelRemark.TabIndex = 25;
            this.labelRemark.Text = "Bemerkung";
            this.labelRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _hashtagTBActivationRemarks
            // 
            this._hashtagTBActivationRemarks.AcceptsReturn = true;
            this._hashtagTBActivationRemarks.AcceptsTab = true;
            this._hashtagTBActivationRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._hashtagTBActivationRemarks.BackColor = System.Drawing.SystemColors.Window;
            this._hashtagTBActivationRemarks.CausesValidation = false;
            this._hashtagTBActivationRemarks.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._hashtagTBActivationRemarks.KeywordSourceId = "CustomerTags";
            this._hashtagTBActivationRemarks.Location = new System.Drawing.Point(159, 121);
            this._hashtagTBActivationRemarks.Multiline = true;
            this._hashtagTBActivationRemarks.Name = "_hashtagTBActivationRemarks";
            this._hashtagTBActivationRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._hashtagTBActivationRemarks.Size = new System.Drawing.Size(411, 142);
            this._hashtagTBActivationRemarks.TabIndex = 24;
            // 
            // _labelCommendation
            // 
            this._labelCommendation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCommendation.Location = new System.Drawing.Point(2, 92);
            this._labelCommendation.Name = "_labelCommendation";
            this._labelCommendation.Size = new System.Drawing.Size(144, 18);
            this._labelCommendation.TabIndex = 21;
            this._labelCommendation.Text = "Empfohlen durch";
            this._labelCommendation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelAktivierungsZeitpunkt
            // 
            this._labelAktivierungsZeitpunkt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelAktivierungsZeitpunkt.Location = new System.Drawing.Point(6, 63);
            this._labelAktivierungsZeitpunkt.Name = "_labelAktivierungsZeitpunkt";
            this._labelAktivierungsZeitpunkt.Size = new System.Drawing.Size(144, 18);
            this._labelAktivierungsZeitpunkt.TabIndex = 20;
            this._labelAktivierungsZeitpunkt.Text = "Wann?";
            this._labelAktivierungsZeitpunkt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelAktivierungsweg
            // 
            this._labelAktivierungsweg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelAktivierungsweg.Location = new System.Drawing.Point(6, 34);
            this._labelAktivierungsweg.Name = "_labelAktivierungsweg";
            this._labelAktivierungsweg.Size = new System.Drawing.Size(144, 18);
            this._labelAktivierungsweg.TabIndex = 19;
            this._labelAktivierungsweg.Text = "Aktivierungsweg";
            this._labelAktivierungsweg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._labelKeywords);
            this.panel2.Controls.Add(this._keywords);
            this.panel2.Location = new System.Drawing.Point(604, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(597, 300);
            this.panel2.TabIndex = 22;
            // 
            // _labelKeywords
            // 
            this._labelKeywords.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelKeywords.Location = new System.Drawing.Point(10, 40);
            this._labelKeywords.Name = "_labelKeywords";
            this._labelKeywords.Size = new System.Drawing.Size(144, 18);
            this._labelKeywords.TabIndex = 18;
            this._labelKeywords.Text = "Schlagwörter";
            this._labelKeywords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _keywords
            // 
            this._keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._keywords.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._keywords.Keywords = new string[0];
            this._keywords.KeywordString = "";
            this._keywords.KeywordType = "CustomerTags";
            this._keywords.Location = new System.Drawing.Point(160, 30);
            this._keywords.Name = "_keywords";
            this._keywords.Size = new System.Drawing.Size(410, 253);
            this._keywords.TabIndex = 0;
            // 
            // _groupInfo
            // 
            this._groupInfo.BackColor = System.Drawing.Color.White;
            this._groupInfo.Controls.Add(this._linkSyntaxHelp);
            this._groupInfo.Controls.Add(this._labelOther);
            this._groupInfo.Controls.Add(this._textOther);
            this._groupInfo.Controls.Add(this._labelFamilyDoctor);
            this._groupInfo.Controls.Add(this._textFamilyDoctor);
            this._groupInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupInfo.Location = new System.Drawing.Point(3, 309);
            this._groupInfo.Name = "_groupInfo";
            this._groupInfo.Size = new System.Drawing.Size(595, 300);
            this._groupInfo.TabIndex = 21;
            this._groupInfo.Text = "Weitere Informationen";
            // 
            // _linkSyntaxHelp
            // 
            this._linkSyntaxHelp.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this._linkSyntaxHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._linkSyntaxHelp.AutoSize = true;
            this._linkSyntaxHelp.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this._linkSyntaxHelp.Location = new System.Drawing.Point(156, 273);
            this._linkSyntaxHelp.Name = "_linkSyntaxHelp";
            this._linkSyntaxHelp.Size = new System.Drawing.Size(154, 13);
            this._linkSyntaxHelp.TabIndex = 25;
            this._linkSyntaxHelp.TabStop = true;
            this._linkSyntaxHelp.Text = "Hinweise zur Textformatierung";
            this._linkSyntaxHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkSyntaxHelpLinkClicked);
            // 
            // _labelOther
            // 
            this._labelOther.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelOther.Location = new System.Drawing.Point(6, 63);
            this._labelOther.Name = "_labelOther";
            this._labelOther.Size = new System.Drawing.Size(144, 18);
            this._labelOther.TabIndex = 17;
            this._labelOther.Text = "Sonstiges";
            this._labelOther.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textOther
            // 
            this._textOther.AcceptsReturn = true;
            this._textOther.AcceptsTab = true;
            this._textOther.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textOther.BackColor = System.Drawing.SystemColors.Window;
            this._textOther.CausesValidation = false;
            this._textOther.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textOther.KeywordSourceId = "CustomerTags";
            this._textOther.Location = new System.Drawing.Point(159, 61);
            this._textOther.Multiline = true;
            this._textOther.Name = "_textOther";
            this._textOther.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textOther.Size = new System.Drawing.Size(411, 202);
            this._textOther.TabIndex = 23;
            // 
            // _labelFamilyDoctor
            // 
            this._labelFamilyDoctor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelFamilyDoctor.Location = new System.Drawing.Point(6, 34);
            this._labelFamilyDoctor.Name = "_labelFamilyDoctor";
            this._labelFamilyDoctor.Size = new System.Drawing.Size(144, 18);
            this._labelFamilyDoctor.TabIndex = 15;
            this._labelFamilyDoctor.Text = "Hausarzt";
            this._labelFamilyDoctor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textFamilyDoctor
            // 
            this._textFamilyDoctor.BackColor = System.Drawing.SystemColors.Window;
            this._textFamilyDoctor.CausesValidation = false;
            this._textFamilyDoctor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textFamilyDoctor.Location = new System.Drawing.Point(159, 32);
            this._textFamilyDoctor.Name = "_textFamilyDoctor";
            this._textFamilyDoctor.Size = new System.Drawing.Size(411, 23);
            this._textFamilyDoctor.TabIndex = 22;
            this._textFamilyDoctor.TextChanged += new System.EventHandler(this._textFamilyDoctor_TextChanged);
            // 
            // _tabTokens
            // 
            this._tabTokens.Controls.Add(this._listBoxTokens);
            this._tabTokens.Controls.Add(this._toolbatTokens);
            this._tabTokens.Location = new System.Drawing.Point(4, 44);
            this._tabTokens.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._tabTokens.Name = "_tabTokens";
            this._tabTokens.Size = new System.Drawing.Size(1323, 632);
            this._tabTokens.TabIndex = 3;
            this._tabTokens.Text = "Schlagwörter";
            this._tabTokens.UseVisualStyleBackColor = true;
            // 
            // _listBoxTokens
            // 
            this._listBoxTokens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._listBoxTokens.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._listBoxTokens.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listBoxTokens.FocusOnMouseOver = false;
            this._listBoxTokens.FormattingEnabled = true;
            this._listBoxTokens.Location = new System.Drawing.Point(0, 60);
            this._listBoxTokens.Name = "_listBoxTokens";
            this._listBoxTokens.ShowHiddenItems = false;
            this._listBoxTokens.Size = new System.Drawing.Size(1054, 570);
            this._listBoxTokens.TabIndex = 1;
            this._listBoxTokens.SelectedIndexChanged += new System.EventHandler(this.ListBoxTokensSelectedIndexChanged);
            // 
            // _toolbatTokens
            // 
            this._toolbatTokens.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toolbatTokens.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolbatTokens.Controls.Add(this._buttonDeleteToken);
            this._toolbatTokens.DrawBackground = true;
            this._toolbatTokens.DrawBottomLine = true;
            this._toolbatTokens.Location = new System.Drawing.Point(0, 0);
            this._toolbatTokens.Name = "_toolbatTokens";
            this._toolbatTokens.Size = new System.Drawing.Size(1303, 60);
            this._toolbatTokens.TabIndex = 0;
            // 
            // _buttonDeleteToken
            // 
            this._buttonDeleteToken.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonDeleteToken.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._buttonDeleteToken.CenterText = false;
            this._buttonDeleteToken.Enabled = false;
            this._buttonDeleteToken.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonDeleteToken.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonDeleteToken.Image = ((System.Drawing.Image)(resources.GetObject("_buttonDeleteToken.Image")));
            this._buttonDeleteToken.ImageId = "icon_delete";
            this._buttonDeleteToken.IsSelected = false;
            this._buttonDeleteToken.Location = new System.Drawing.Point(20, 10);
            this._buttonDeleteToken.Name = "_buttonDeleteToken";
            this._buttonDeleteToken.ProcessGlobalKeyEvents = true;
            this._buttonDeleteToken.Size = new System.Drawing.Size(160, 40);
            this._buttonDeleteToken.SuppressHotkeyDisplay = false;
            this._buttonDeleteToken.TabIndex = 0;
            this._buttonDeleteToken.Text = "Zuordnung löschen";
            this._buttonDeleteToken.UseVisualStyleBackColor = true;
            this._buttonDeleteToken.Click += new System.EventHandler(this.ButtonDeleteTokenClick);
            // 
            // _tabAddons
            // 
            this._tabAddons.Controls.Add(this._bookinDataBrowser);
            this._tabAddons.Controls.Add(this._addonBookingControl);
            this._tabAddons.Location = new System.Drawing.Point(4, 44);
            this._tabAddons.Name = "_tabAddons";
            this._tabAddons.Size = new System.Drawing.Size(1323, 632);
            this._tabAddons.TabIndex = 4;
            this._tabAddons.Text = "Leistungen";
            this._tabAddons.UseVisualStyleBackColor = true;
            // 
            // _bookinDataBrowser
            // 
            this._bookinDataBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._bookinDataBrowser.Location = new System.Drawing.Point(0, 50);
            this._bookinDataBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this._bookinDataBrowser.Name = "_bookinDataBrowser";
            this._bookinDataBrowser.Size = new System.Drawing.Size(1320, 580);
            this._bookinDataBrowser.TabIndex = 1;
            this._bookinDataBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.BookinDataBrowserNavigating);
            // 
            // _addonBookingControl
            // 
            this._addonBookingControl.BackColor = System.Drawing.Color.White;
            this._addonBookingControl.Customer = null;
            this._addonBookingControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._addonBookingControl.InEditMode = true;
            this._addonBookingControl.Location = new System.Drawing.Point(0, 10);
            this._addonBookingControl.Name = "_addonBookingControl";
            this._addonBookingControl.SelectedAddonType = null;
            this._addonBookingControl.Size = new System.Drawing.Size(1320, 40);
            this._addonBookingControl.TabIndex = 0;
            this._addonBookingControl.BookingFinished += new System.EventHandler(this.AddonBookingControlBookingFinished);
            // 
            // _openImageDialog
            // 
            this._openImageDialog.Filter = "Bilder|*.gif;*.jpg;*.png;*.bmp;*.tif";
            // 
            // _saveCustomerWorker
            // 
            this._saveCustomerWorker.WorkerReportsProgress = true;
            this._saveCustomerWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SaveCustomerWorkerDoWork);
            this._saveCustomerWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._saveCustomerWorker_ProgressChanged);
            this._saveCustomerWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._saveCustomerWorker_RunWorkerCompleted);
            // 
            // _buttonImport
            // 
            this._buttonImport.Action = null;
            this._buttonImport.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonImport.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Bump;
            this._buttonImport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonImport.InvertBackground = false;
            this._buttonImport.Location = new System.Drawing.Point(15, 9);
            this._buttonImport.MouseOverImage = null;
            this._buttonImport.Name = "_buttonImport";
            this._buttonImport.RenderBorder = true;
            this._buttonImport.Rounded = true;
            this._buttonImport.Size = new System.Drawing.Size(198, 32);
            this._buttonImport.TabIndex = 2;
            this._buttonImport.Text = "Kundendatenimport";
            this._buttonImport.UseVisualStyleBackColor = true;
            this._buttonImport.Visible = false;
            this._buttonImport.Click += new System.EventHandler(this._buttonImport_Click);
            // 
            // _bottomPanel
            // 
            this._bottomPanel.Controls.Add(this._buttonCancel);
            this._bottomPanel.Controls.Add(this._buttonOk);
            this._bottomPanel.Controls.Add(this._buttonImport);
            this._bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._bottomPanel.Location = new System.Drawing.Point(0, 690);
            this._bottomPanel.Name = "_bottomPanel";
            this._bottomPanel.Size = new System.Drawing.Size(1346, 60);
            this._bottomPanel.TabIndex = 31;
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Red;
            this._buttonCancel.CenterText = false;
            this._buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
            this._buttonCancel.ImageId = "icon_cancel";
            this._buttonCancel.IsSelected = false;
            this._buttonCancel.Location = new System.Drawing.Point(1100, 10);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.ProcessGlobalKeyEvents = true;
            this._buttonCancel.Size = new System.Drawing.Size(120, 40);
            this._buttonCancel.SuppressHotkeyDisplay = false;
            this._buttonCancel.TabIndex = 28;
            this._buttonCancel.Text = "Abbrechen";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // _buttonOk
            // 
            this._buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Violet;
            this._buttonOk.CenterText = false;
            this._buttonOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(1230, 9);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(90, 40);
            this._buttonOk.SuppressHotkeyDisplay = false;
            this._buttonOk.TabIndex = 27;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this._buttonOk_Click);
            // 
            // CustomerDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._bottomPanel);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomerDataForm";
            this.Size = new System.Drawing.Size(1346, 750);
            this.panel1.ResumeLayout(false);
            this._tabControl.ResumeLayout(false);
            this._tabPageStammdaten.ResumeLayout(false);
            this._tabPageStammdaten.PerformLayout();
            this._flowLayout.ResumeLayout(false);
            this._groupMainData.ResumeLayout(false);
            this._groupMainData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorGivenName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).EndInit();
            this._groupProjectData.ResumeLayout(false);
            this._groupProjectData.PerformLayout();
            this._groupContact.ResumeLayout(false);
            this._groupContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEmailWarning)).EndInit();
            this._groupAddress.ResumeLayout(false);
            this._groupAddress.PerformLayout();
            this._tabFirmenDaten.ResumeLayout(false);
            this._flowFirmenDaten.ResumeLayout(false);
            this._panelDepartmentData.ResumeLayout(false);
            this._panelInsuranceData.ResumeLayout(false);
            this.panelAlternativerVersicherungsnehmer.ResumeLayout(false);
            this.panelAlternativerVersicherungsnehmer.PerformLayout();
            this._tabPageSonstiges.ResumeLayout(false);
            this._otherGroup.ResumeLayout(false);
            this._panelActivationAndCommendation.ResumeLayout(false);
            this._panelActivationAndCommendation.PerformLayout();
            this.panel2.ResumeLayout(false);
            this._groupInfo.ResumeLayout(false);
            this._groupInfo.PerformLayout();
            this._tabTokens.ResumeLayout(false);
            this._toolbatTokens.ResumeLayout(false);
            this._tabAddons.ResumeLayout(false);
            this._bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
