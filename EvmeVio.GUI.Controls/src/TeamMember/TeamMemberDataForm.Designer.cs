namespace EvmeVio.GUI.Controls.TeamMember
{
    #region

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// Dialog mit den Daten eines Teammitglieds
    /// </summary>
    public partial class TeamMemberDataForm : EvmeVio.GUI.Controls.Actions.ActionForm
    {
        /// <summary>
        /// Builds the layout; several calendar fields share one spot and are shown or hidden
        /// elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (TeamMemberDataForm));
            this._tabData = new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
            this._tabMainData = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this._labelDatenschutzhinweis = new System.Windows.Forms.Label();
            this._labelDatenschutzHeadline = new System.Windows.Forms.Label();
            this.LabelOther = new System.Windows.Forms.Label();
            this._textOther = new System.Windows.Forms.TextBox();
            this._pictureBoxNameWarn = new System.Windows.Forms.PictureBox();
            this._pictureBoxAdressWarn = new System.Windows.Forms.PictureBox();
            this._labelTitle = new System.Windows.Forms.Label();
            this._textBoxTitle = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._buttonAquirePictureFromWebcam = new System.Windows.Forms.Button();
            this._textCity = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._pictureBoxGivenNameWarn = new System.Windows.Forms.PictureBox();
            this._labelCity = new System.Windows.Forms.Label();
            this._buttonLoadImage = new System.Windows.Forms.Button();
            this._textZip = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelEmail = new System.Windows.Forms.Label();
            this._labelZip = new System.Windows.Forms.Label();
            this._labelImage = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this._textStreet = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelCellular = new System.Windows.Forms.Label();
            this._labelStreet = new System.Windows.Forms.Label();
            this._labelName = new System.Windows.Forms.Label();
            this._labelPhone = new System.Windows.Forms.Label();
            this._textEmail = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelGivenName = new System.Windows.Forms.Label();
            this._labelAdress = new System.Windows.Forms.Label();
            this._textCellular = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._comboAdress = new System.Windows.Forms.ComboBox();
            this._textPhone = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textGivenName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.oskTextBoxExternalCalendarName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelExternalCalendarId = new System.Windows.Forms.Label();
            this.oskTextBox_ICSLink = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelOnlineICSLink = new System.Windows.Forms.Label();
            this._labelICalApi = new System.Windows.Forms.Label();
            this.comboBoxICalApiId = new System.Windows.Forms.ComboBox();
            this.oskTextBoxCalendarSortIndex = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelCalendarSortIndex = new System.Windows.Forms.Label();
            this.labelCalendarColor = new System.Windows.Forms.Label();
            this._smallColorConfigurationControl = new EvmeVio.GUI.Controls.Configuration.SmallColorConfigurationControl();
            this._checkBoxIsCalendarPublic = new System.Windows.Forms.CheckBox();
            this._textAppleCalDavLink = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelAppleCalDavLink = new System.Windows.Forms.Label();
            this._textCalDavPassword = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textCalDavUser = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textCalDavLink = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelCalDavPassword = new System.Windows.Forms.Label();
            this._labelCalDavUser = new System.Windows.Forms.Label();
            this._labelCalDavLink = new System.Windows.Forms.Label();
            this._comboSyncDirection = new System.Windows.Forms.ComboBox();
            this._labelSyncDirection = new System.Windows.Forms.Label();
            this._waitAnimationCalendars = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this._checkBoxCalendarSync = new System.Windows.Forms.CheckBox();
            this._labelLocation = new System.Windows.Forms.Label();
            this._comboLocation = new System.Windows.Forms.ComboBox();
            this._errorPayment = new System.Windows.Forms.PictureBox();
            this._errorHolidays = new System.Windows.Forms.PictureBox();
            this._errorHours = new System.Windows.Forms.PictureBox();
            this._labelShowInCalendar = new System.Windows.Forms.Label();
            this._rbPanelCalendarMode = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbPrivateCalendar = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbTeamCalendar = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbCalendarOff = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._labelPay = new System.Windows.Forms.Label();
            this._labelHoliday = new System.Windows.Forms.Label();
            this._labelHours = new System.Windows.Forms.Label();
            this._textPay = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textHoliday = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textHours = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._contractType = new System.Windows.Forms.ComboBox();
            this._labelContract = new System.Windows.Forms.Label();
            this._dateValidTo = new System.Windows.Forms.DateTimePicker();
            this._dateValidFrom = new System.Windows.Forms.DateTimePicker();
            this._labelValidTo = new System.Windows.Forms.Label();
            this._labelValidFrom = new System.Windows.Forms.Label();
            this._pictureBoxPasswordWarn = new System.Windows.Forms.PictureBox();
            this._pictureBoxUserStateWarn = new System.Windows.Forms.PictureBox();
            this._checkBoxActive = new System.Windows.Forms.CheckBox();
            this._labelPassword = new System.Windows.Forms.Label();
            this._labelUserState = new System.Windows.Forms.Label();
            this._comboBoxUserState = new System.Windows.Forms.ComboBox();
            this._textPassword = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tabRights = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this._canSeeCustomerDocuments = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.object_afe54077_a82d_4869_8c74_e858a91d8416 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel17 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel18 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._canChangeLocation = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.object_241bf689_6e0b_42dd_985a_79942f36ce0b = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel15 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel16 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._headlineLocations = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this._canDeleteCustomers = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.object_2dd7251e_2152_4a3d_8bba_373764dca3bc = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel11 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel12 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel13 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel14 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._canEditCustomers = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel8 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel9 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel10 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._canCreateCustomers = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.object_400f3949_012b_4da0_b660_fa60320e91dc = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel6 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel7 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._canEditCustomerCategories = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.evmeVioRadioButtonPanel4 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel5 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._headlineCustomers = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this._canEditLocations = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel3 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.verticalControlSpace1 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._spacer = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._panelRights = new System.Windows.Forms.Panel();
            this._canAutoUpdate = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.object_fae085b4_6992_48e8_be32_25cb5044c6b7 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel20 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._headlineBackoffice = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this._canEditInvoices = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel19 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._headlineSettings = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this._headlineTeam = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this._headlineCheckWorkout = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this._canEditProperties = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.evmeVioRadioButtonPanel2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._canOrganizeTeam = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.evmeVioRadioButtonPanel1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._canEditTeam = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._canEditWorkouts = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this._buttonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._canEditCheckUps = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.bottomPanel1 = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._tabData.SuspendLayout();
            this._tabMainData.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._pictureBoxNameWarn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._pictureBoxAdressWarn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._pictureBoxGivenNameWarn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox4)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._errorPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._errorHolidays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._errorHours)).BeginInit();
            this._rbPanelCalendarMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._pictureBoxPasswordWarn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._pictureBoxUserStateWarn)).BeginInit();
            this._tabRights.SuspendLayout();
            this.panel3.SuspendLayout();
            this._canSeeCustomerDocuments.SuspendLayout();
            this._canChangeLocation.SuspendLayout();
            this._canDeleteCustomers.SuspendLayout();
            this._canEditCustomers.SuspendLayout();
            this._canCreateCustomers.SuspendLayout();
            this._canEditCustomerCategories.SuspendLayout();
            this._canEditLocations.SuspendLayout();
            this._panelRights.SuspendLayout();
            this._canAutoUpdate.SuspendLayout();
            this._canEditInvoices.SuspendLayout();
            this._canEditProperties.SuspendLayout();
            this._canOrganizeTeam.SuspendLayout();
            this._canEditTeam.SuspendLayout();
            this._canEditWorkouts.SuspendLayout();
            this.bottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabData
            // 
            this._tabData.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabData.Controls.Add(this._tabMainData);
            this._tabData.Controls.Add(this._tabRights);
            this._tabData.ItemSize = new System.Drawing.Size(100, 40);
            this._tabData.Location = new System.Drawing.Point(20, 10);
            this._tabData.Name = "_tabData";
            this._tabData.Padding = new System.Drawing.Point(0, 0);
            this._tabData.SelectedIndex = 0;
            this._tabData.Size = new System.Drawing.Size(1241, 680);
            this._tabData.TabIndex = 33;
            // 
            // _tabMainData
            // 
            this._tabMainData.Controls.Add(this.flowLayoutPanel1);
            this._tabMainData.Location = new System.Drawing.Point(4, 44);
            this._tabMainData.Name = "_tabMainData";
            this._tabMainData.Size = new System.Drawing.Size(1233, 632);
            this._tabMainData.TabIndex = 0;
            this._tabMainData.Text = "Stammdaten";
            this._tabMainData.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1233, 632);
            this.flowLayoutPanel1.TabIndex = 26;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this._labelDatenschutzhinweis);
            this.panel2.Controls.Add(this._labelDatenschutzHeadline);
            this.panel2.Controls.Add(this.LabelOther);
            this.panel2.Controls.Add(this._textOther);
            this.panel2.Controls.Add(this._pictureBoxNameWarn);
            this.panel2.Controls.Add(this._pictureBoxAdressWarn);
            this.panel2.Controls.Add(this._labelTitle);
            this.panel2.Controls.Add(this._textBoxTitle);
            this.panel2.Controls.Add(this._buttonAquirePictureFromWebcam);
            this.panel2.Controls.Add(this._textCity);
            this.panel2.Controls.Add(this._pictureBoxGivenNameWarn);
            this.panel2.Controls.Add(this._labelCity);
            this.panel2.Controls.Add(this._buttonLoadImage);
            this.panel2.Controls.Add(this._textZip);
            this.panel2.Controls.Add(this._labelEmail);
            this.panel2.Controls.Add(this._labelZip);
            this.panel2.Controls.Add(this._labelImage);
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Controls.Add(this._textStreet);
            this.panel2.Controls.Add(this._labelCellular);
            this.panel2.Controls.Add(this._labelStreet);
            this.panel2.Controls.Add(this._labelName);
            this.panel2.Controls.Add(this._labelPhone);
            this.panel2.Controls.Add(this._textEmail);
            this.panel2.Controls.Add(this._labelGivenName);
            this.panel2.Controls.Add(this._labelAdress);
            this.panel2.Controls.Add(this._textCellular);
            this.panel2.Controls.Add(this._comboAdress);
            this.panel2.Controls.Add(this._textPhone);
            this.panel2.Controls.Add(this._textName);
            this.panel2.Controls.Add(this._textGivenName);
            this.panel2.Location = new System.Drawing.Point(5, 25);
            this.panel2.Margin = new System.Windows.Forms.Padding(5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(595, 583);
            this.panel2.TabIndex = 26;
            // 
            // _labelDatenschutzhinweis
            // 
            this._labelDatenschutzhinweis.Location = new System.Drawing.Point(160, 490);
            this._labelDatenschutzhinweis.Name = "_labelDatenschutzhinweis";
            this._labelDatenschutzhinweis.Size = new System.Drawing.Size(420, 81);
            this._labelDatenschutzhinweis.TabIndex = 55;
            this._labelDatenschutzhinweis.Text = resources.GetString("_labelDatenschutzhinweis.Text");
            // 
            // _labelDatenschutzHeadline
            // 
            this._labelDatenschutzHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._labelDatenschutzHeadline.ForeColor = System.Drawing.Color.Red;
            this._labelDatenschutzHeadline.Location = new System.Drawing.Point(157, 461);
            this._labelDatenschutzHeadline.Name = "_labelDatenschutzHeadline";
            this._labelDatenschutzHeadline.Size = new System.Drawing.Size(423, 23);
            this._labelDatenschutzHeadline.TabIndex = 54;
            this._labelDatenschutzHeadline.Text = "Hinweis";
            // 
            // LabelOther
            // 
            this.LabelOther.Location = new System.Drawing.Point(10, 340);
            this.LabelOther.Name = "LabelOther";
            this.LabelOther.Size = new System.Drawing.Size(140, 20);
            this.LabelOther.TabIndex = 53;
            this.LabelOther.Text = "Sonstiges";
            this.LabelOther.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textOther
            // 
            this._textOther.Location = new System.Drawing.Point(160, 340);
            this._textOther.Multiline = true;
            this._textOther.Name = "_textOther";
            this._textOther.Size = new System.Drawing.Size(420, 100);
            this._textOther.TabIndex = 52;
            // 
            // _pictureBoxNameWarn
            // 
            this._pictureBoxNameWarn.Image = ((System.Drawing.Image) (resources.GetObject("_pictureBoxNameWarn.Image")));
            this._pictureBoxNameWarn.Location = new System.Drawing.Point(480, 100);
            this._pictureBoxNameWarn.Name = "_pictureBoxNameWarn";
            this._pictureBoxNameWarn.Size = new System.Drawing.Size(20, 20);
            this._pictureBoxNameWarn.TabIndex = 16;
            this._pictureBoxNameWarn.TabStop = false;
            this._pictureBoxNameWarn.Visible = false;
            // 
            // _pictureBoxAdressWarn
            // 
            this._pictureBoxAdressWarn.Image = ((System.Drawing.Image) (resources.GetObject("_pictureBoxAdressWarn.Image")));
            this._pictureBoxAdressWarn.Location = new System.Drawing.Point(300, 10);
            this._pictureBoxAdressWarn.Name = "_pictureBoxAdressWarn";
            this._pictureBoxAdressWarn.Size = new System.Drawing.Size(20, 20);
            this._pictureBoxAdressWarn.TabIndex = 51;
            this._pictureBoxAdressWarn.TabStop = false;
            this._pictureBoxAdressWarn.Visible = false;
            // 
            // _labelTitle
            // 
            this._labelTitle.Location = new System.Drawing.Point(20, 40);
            this._labelTitle.Name = "_labelTitle";
            this._labelTitle.Size = new System.Drawing.Size(130, 20);
            this._labelTitle.TabIndex = 50;
            this._labelTitle.Text = "Titel";
            this._labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxTitle
            // 
            this._textBoxTitle.BackColor = System.Drawing.SystemColors.Window;
            this._textBoxTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textBoxTitle.Location = new System.Drawing.Point(160, 40);
            this._textBoxTitle.Name = "_textBoxTitle";
            this._textBoxTitle.Size = new System.Drawing.Size(135, 23);
            this._textBoxTitle.TabIndex = 27;
            this._textBoxTitle.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _buttonAquirePictureFromWebcam
            // 
            this._buttonAquirePictureFromWebcam.Location = new System.Drawing.Point(518, 259);
            this._buttonAquirePictureFromWebcam.Name = "_buttonAquirePictureFromWebcam";
            this._buttonAquirePictureFromWebcam.Size = new System.Drawing.Size(152, 26);
            this._buttonAquirePictureFromWebcam.TabIndex = 48;
            this._buttonAquirePictureFromWebcam.Text = "Bild von Webcam holen...";
            this._buttonAquirePictureFromWebcam.UseVisualStyleBackColor = true;
            // 
            // _textCity
            // 
            this._textCity.BackColor = System.Drawing.SystemColors.Window;
            this._textCity.CausesValidation = false;
            this._textCity.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textCity.Location = new System.Drawing.Point(160, 300);
            this._textCity.Name = "_textCity";
            this._textCity.Size = new System.Drawing.Size(320, 23);
            this._textCity.TabIndex = 44;
            this._textCity.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _pictureBoxGivenNameWarn
            // 
            this._pictureBoxGivenNameWarn.Image = ((System.Drawing.Image) (resources.GetObject("_pictureBoxGivenNameWarn.Image")));
            this._pictureBoxGivenNameWarn.Location = new System.Drawing.Point(480, 70);
            this._pictureBoxGivenNameWarn.Name = "_pictureBoxGivenNameWarn";
            this._pictureBoxGivenNameWarn.Size = new System.Drawing.Size(20, 20);
            this._pictureBoxGivenNameWarn.TabIndex = 46;
            this._pictureBoxGivenNameWarn.TabStop = false;
            this._pictureBoxGivenNameWarn.Visible = false;
            // 
            // _labelCity
            // 
            this._labelCity.Location = new System.Drawing.Point(10, 300);
            this._labelCity.Name = "_labelCity";
            this._labelCity.Size = new System.Drawing.Size(140, 20);
            this._labelCity.TabIndex = 43;
            this._labelCity.Text = "Ort";
            this._labelCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _buttonLoadImage
            // 
            this._buttonLoadImage.Location = new System.Drawing.Point(518, 227);
            this._buttonLoadImage.Name = "_buttonLoadImage";
            this._buttonLoadImage.Size = new System.Drawing.Size(152, 26);
            this._buttonLoadImage.TabIndex = 34;
            this._buttonLoadImage.Text = "Bilddatei laden...";
            this._buttonLoadImage.UseVisualStyleBackColor = true;
            // 
            // _textZip
            // 
            this._textZip.BackColor = System.Drawing.SystemColors.Window;
            this._textZip.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textZip.Location = new System.Drawing.Point(160, 270);
            this._textZip.Name = "_textZip";
            this._textZip.Size = new System.Drawing.Size(135, 23);
            this._textZip.TabIndex = 42;
            this._textZip.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _labelEmail
            // 
            this._labelEmail.Location = new System.Drawing.Point(10, 200);
            this._labelEmail.Name = "_labelEmail";
            this._labelEmail.Size = new System.Drawing.Size(140, 20);
            this._labelEmail.TabIndex = 49;
            this._labelEmail.Text = "Email";
            this._labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelZip
            // 
            this._labelZip.Location = new System.Drawing.Point(10, 270);
            this._labelZip.Name = "_labelZip";
            this._labelZip.Size = new System.Drawing.Size(140, 20);
            this._labelZip.TabIndex = 39;
            this._labelZip.Text = "Postleitzahl";
            this._labelZip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelImage
            // 
            this._labelImage.Location = new System.Drawing.Point(497, -2);
            this._labelImage.Name = "_labelImage";
            this._labelImage.Size = new System.Drawing.Size(191, 18);
            this._labelImage.TabIndex = 41;
            this._labelImage.Text = "Bild";
            this._labelImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(500, 19);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(188, 202);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 37;
            this.pictureBox4.TabStop = false;
            // 
            // _textStreet
            // 
            this._textStreet.BackColor = System.Drawing.SystemColors.Window;
            this._textStreet.CausesValidation = false;
            this._textStreet.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textStreet.Location = new System.Drawing.Point(160, 240);
            this._textStreet.Name = "_textStreet";
            this._textStreet.Size = new System.Drawing.Size(314, 23);
            this._textStreet.TabIndex = 40;
            this._textStreet.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _labelCellular
            // 
            this._labelCellular.Location = new System.Drawing.Point(10, 170);
            this._labelCellular.Name = "_labelCellular";
            this._labelCellular.Size = new System.Drawing.Size(140, 20);
            this._labelCellular.TabIndex = 47;
            this._labelCellular.Text = "Mobil";
            this._labelCellular.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelStreet
            // 
            this._labelStreet.Location = new System.Drawing.Point(10, 240);
            this._labelStreet.Name = "_labelStreet";
            this._labelStreet.Size = new System.Drawing.Size(140, 20);
            this._labelStreet.TabIndex = 33;
            this._labelStreet.Text = "Straße";
            this._labelStreet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelName
            // 
            this._labelName.Location = new System.Drawing.Point(10, 100);
            this._labelName.Name = "_labelName";
            this._labelName.Size = new System.Drawing.Size(140, 20);
            this._labelName.TabIndex = 32;
            this._labelName.Text = "Nachname";
            this._labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelPhone
            // 
            this._labelPhone.Location = new System.Drawing.Point(10, 140);
            this._labelPhone.Name = "_labelPhone";
            this._labelPhone.Size = new System.Drawing.Size(140, 20);
            this._labelPhone.TabIndex = 45;
            this._labelPhone.Text = "Telefon";
            this._labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textEmail
            // 
            this._textEmail.BackColor = System.Drawing.SystemColors.Window;
            this._textEmail.CausesValidation = false;
            this._textEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textEmail.Location = new System.Drawing.Point(160, 200);
            this._textEmail.Name = "_textEmail";
            this._textEmail.Size = new System.Drawing.Size(312, 23);
            this._textEmail.TabIndex = 38;
            this._textEmail.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _labelGivenName
            // 
            this._labelGivenName.Location = new System.Drawing.Point(10, 70);
            this._labelGivenName.Name = "_labelGivenName";
            this._labelGivenName.Size = new System.Drawing.Size(140, 20);
            this._labelGivenName.TabIndex = 30;
            this._labelGivenName.Text = "Vorname";
            this._labelGivenName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelAdress
            // 
            this._labelAdress.Location = new System.Drawing.Point(10, 10);
            this._labelAdress.Name = "_labelAdress";
            this._labelAdress.Size = new System.Drawing.Size(140, 20);
            this._labelAdress.TabIndex = 28;
            this._labelAdress.Text = "Anrede";
            this._labelAdress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textCellular
            // 
            this._textCellular.BackColor = System.Drawing.SystemColors.Window;
            this._textCellular.CausesValidation = false;
            this._textCellular.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textCellular.Location = new System.Drawing.Point(160, 170);
            this._textCellular.Name = "_textCellular";
            this._textCellular.Size = new System.Drawing.Size(135, 23);
            this._textCellular.TabIndex = 36;
            this._textCellular.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _comboAdress
            // 
            this._comboAdress.BackColor = System.Drawing.SystemColors.Window;
            this._comboAdress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboAdress.FormattingEnabled = true;
            this._comboAdress.Location = new System.Drawing.Point(160, 10);
            this._comboAdress.Name = "_comboAdress";
            this._comboAdress.Size = new System.Drawing.Size(135, 21);
            this._comboAdress.TabIndex = 26;
            this._comboAdress.SelectedIndexChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _textPhone
            // 
            this._textPhone.BackColor = System.Drawing.SystemColors.Window;
            this._textPhone.CausesValidation = false;
            this._textPhone.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textPhone.Location = new System.Drawing.Point(160, 140);
            this._textPhone.Name = "_textPhone";
            this._textPhone.Size = new System.Drawing.Size(135, 23);
            this._textPhone.TabIndex = 35;
            this._textPhone.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _textName
            // 
            this._textName.BackColor = System.Drawing.SystemColors.Window;
            this._textName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textName.Location = new System.Drawing.Point(160, 100);
            this._textName.Name = "_textName";
            this._textName.Size = new System.Drawing.Size(312, 23);
            this._textName.TabIndex = 31;
            this._textName.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _textGivenName
            // 
            this._textGivenName.BackColor = System.Drawing.SystemColors.Window;
            this._textGivenName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textGivenName.Location = new System.Drawing.Point(160, 70);
            this._textGivenName.Name = "_textGivenName";
            this._textGivenName.Size = new System.Drawing.Size(312, 23);
            this._textGivenName.TabIndex = 29;
            this._textGivenName.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.oskTextBoxExternalCalendarName);
            this.panel1.Controls.Add(this.labelExternalCalendarId);
            this.panel1.Controls.Add(this.oskTextBox_ICSLink);
            this.panel1.Controls.Add(this._labelOnlineICSLink);
            this.panel1.Controls.Add(this._labelICalApi);
            this.panel1.Controls.Add(this.comboBoxICalApiId);
            this.panel1.Controls.Add(this.oskTextBoxCalendarSortIndex);
            this.panel1.Controls.Add(this.labelCalendarSortIndex);
            this.panel1.Controls.Add(this.labelCalendarColor);
            this.panel1.Controls.Add(this._smallColorConfigurationControl);
            this.panel1.Controls.Add(this._checkBoxIsCalendarPublic);
            this.panel1.Controls.Add(this._textAppleCalDavLink);
            this.panel1.Controls.Add(this._labelAppleCalDavLink);
            this.panel1.Controls.Add(this._textCalDavPassword);
            this.panel1.Controls.Add(this._textCalDavUser);
            this.panel1.Controls.Add(this._textCalDavLink);
            this.panel1.Controls.Add(this._labelCalDavPassword);
            this.panel1.Controls.Add(this._labelCalDavUser);
            this.panel1.Controls.Add(this._labelCalDavLink);
            this.panel1.Controls.Add(this._comboSyncDirection);
            this.panel1.Controls.Add(this._labelSyncDirection);
            this.panel1.Controls.Add(this._waitAnimationCalendars);
            this.panel1.Controls.Add(this._checkBoxCalendarSync);
            this.panel1.Controls.Add(this._labelLocation);
            this.panel1.Controls.Add(this._comboLocation);
            this.panel1.Controls.Add(this._errorPayment);
            this.panel1.Controls.Add(this._errorHolidays);
            this.panel1.Controls.Add(this._errorHours);
            this.panel1.Controls.Add(this._labelShowInCalendar);
            this.panel1.Controls.Add(this._rbPanelCalendarMode);
            this.panel1.Controls.Add(this._labelPay);
            this.panel1.Controls.Add(this._labelHoliday);
            this.panel1.Controls.Add(this._labelHours);
            this.panel1.Controls.Add(this._textPay);
            this.panel1.Controls.Add(this._textHoliday);
            this.panel1.Controls.Add(this._textHours);
            this.panel1.Controls.Add(this._contractType);
            this.panel1.Controls.Add(this._labelContract);
            this.panel1.Controls.Add(this._dateValidTo);
            this.panel1.Controls.Add(this._dateValidFrom);
            this.panel1.Controls.Add(this._labelValidTo);
            this.panel1.Controls.Add(this._labelValidFrom);
            this.panel1.Controls.Add(this._pictureBoxPasswordWarn);
            this.panel1.Controls.Add(this._pictureBoxUserStateWarn);
            this.panel1.Controls.Add(this._checkBoxActive);
            this.panel1.Controls.Add(this._labelPassword);
            this.panel1.Controls.Add(this._labelUserState);
            this.panel1.Controls.Add(this._comboBoxUserState);
            this.panel1.Controls.Add(this._textPassword);
            this.panel1.Location = new System.Drawing.Point(610, 25);
            this.panel1.Margin = new System.Windows.Forms.Padding(5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 602);
            this.panel1.TabIndex = 25;
            // 
            // oskTextBoxExternalCalendarName
            // 
            this.oskTextBoxExternalCalendarName.BackColor = System.Drawing.SystemColors.Window;
            this.oskTextBoxExternalCalendarName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.oskTextBoxExternalCalendarName.Location = new System.Drawing.Point(160, 369);
            this.oskTextBoxExternalCalendarName.Name = "oskTextBoxExternalCalendarName";
            this.oskTextBoxExternalCalendarName.Size = new System.Drawing.Size(210, 23);
            this.oskTextBoxExternalCalendarName.TabIndex = 82;
            this.oskTextBoxExternalCalendarName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.oskTextBoxExternalCalendarId_KeyDown);
            this.oskTextBoxExternalCalendarName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oskTextBoxExternalCalendarId_MouseUp);
            // 
            // labelExternalCalendarId
            // 
            this.labelExternalCalendarId.Location = new System.Drawing.Point(14, 359);
            this.labelExternalCalendarId.Name = "labelExternalCalendarId";
            this.labelExternalCalendarId.Size = new System.Drawing.Size(136, 41);
            this.labelExternalCalendarId.TabIndex = 81;
            this.labelExternalCalendarId.Text = "Online-Kalender Verknüpfung";
            this.labelExternalCalendarId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oskTextBox_ICSLink
            // 
            this.oskTextBox_ICSLink.BackColor = System.Drawing.SystemColors.Window;
            this.oskTextBox_ICSLink.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.oskTextBox_ICSLink.Location = new System.Drawing.Point(160, 370);
            this.oskTextBox_ICSLink.Name = "oskTextBox_ICSLink";
            this.oskTextBox_ICSLink.Size = new System.Drawing.Size(210, 23);
            this.oskTextBox_ICSLink.TabIndex = 80;
            this.oskTextBox_ICSLink.Visible = false;
            this.oskTextBox_ICSLink.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _labelOnlineICSLink
            // 
            this._labelOnlineICSLink.Location = new System.Drawing.Point(10, 365);
            this._labelOnlineICSLink.Name = "_labelOnlineICSLink";
            this._labelOnlineICSLink.Size = new System.Drawing.Size(140, 30);
            this._labelOnlineICSLink.TabIndex = 79;
            this._labelOnlineICSLink.Text = "Online-Kalender ICS-Link";
            this._labelOnlineICSLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._labelOnlineICSLink.Visible = false;
            // 
            // _labelICalApi
            // 
            this._labelICalApi.Location = new System.Drawing.Point(10, 365);
            this._labelICalApi.Name = "_labelICalApi";
            this._labelICalApi.Size = new System.Drawing.Size(140, 30);
            this._labelICalApi.TabIndex = 78;
            this._labelICalApi.Text = "Kto f. online-Buchung";
            this._labelICalApi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._labelICalApi.Visible = false;
            // 
            // comboBoxICalApiId
            // 
            this.comboBoxICalApiId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxICalApiId.FormattingEnabled = true;
            this.comboBoxICalApiId.Location = new System.Drawing.Point(160, 370);
            this.comboBoxICalApiId.Name = "comboBoxICalApiId";
            this.comboBoxICalApiId.Size = new System.Drawing.Size(210, 21);
            this.comboBoxICalApiId.TabIndex = 77;
            this.comboBoxICalApiId.Visible = false;
            this.comboBoxICalApiId.SelectedIndexChanged += new System.EventHandler(this.comboBoxICalApiId_SelectedIndexChanged);
            // 
            // oskTextBoxCalendarSortIndex
            // 
            this.oskTextBoxCalendarSortIndex.BackColor = System.Drawing.SystemColors.Window;
            this.oskTextBoxCalendarSortIndex.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.oskTextBoxCalendarSortIndex.Location = new System.Drawing.Point(160, 301);
            this.oskTextBoxCalendarSortIndex.Name = "oskTextBoxCalendarSortIndex";
            this.oskTextBoxCalendarSortIndex.Size = new System.Drawing.Size(80, 23);
            this.oskTextBoxCalendarSortIndex.TabIndex = 76;
            this.oskTextBoxCalendarSortIndex.TextChanged += new System.EventHandler(this.oskTextBoxCalendarSortIndex_TextChanged);
            // 
            // labelCalendarSortIndex
            // 
            this.labelCalendarSortIndex.Location = new System.Drawing.Point(10, 301);
            this.labelCalendarSortIndex.Name = "labelCalendarSortIndex";
            this.labelCalendarSortIndex.Size = new System.Drawing.Size(140, 23);
            this.labelCalendarSortIndex.TabIndex = 75;
            this.labelCalendarSortIndex.Text = "Kalenderspalten-Gruppe";
            this.labelCalendarSortIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCalendarColor
            // 
            this.labelCalendarColor.Enabled = false;
            this.labelCalendarColor.Location = new System.Drawing.Point(221, 411);
            this.labelCalendarColor.Name = "labelCalendarColor";
            this.labelCalendarColor.Size = new System.Drawing.Size(93, 30);
            this.labelCalendarColor.TabIndex = 74;
            this.labelCalendarColor.Text = "Kalenderfarbe";
            this.labelCalendarColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _smallColorConfigurationControl
            // 
            this._smallColorConfigurationControl.Enabled = false;
            this._smallColorConfigurationControl.Location = new System.Drawing.Point(309, 390);
            this._smallColorConfigurationControl.Name = "_smallColorConfigurationControl";
            this._smallColorConfigurationControl.SelectedColor = System.Drawing.Color.Black;
            this._smallColorConfigurationControl.Size = new System.Drawing.Size(70, 70);
            this._smallColorConfigurationControl.TabIndex = 73;
            this._smallColorConfigurationControl.SelectedColorChanged += new System.EventHandler(this._smallColorConfigurationControl_SelectedColorChanged);
            // 
            // _checkBoxIsCalendarPublic
            // 
            this._checkBoxIsCalendarPublic.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._checkBoxIsCalendarPublic.Enabled = false;
            this._checkBoxIsCalendarPublic.Location = new System.Drawing.Point(20, 435);
            this._checkBoxIsCalendarPublic.Name = "_checkBoxIsCalendarPublic";
            this._checkBoxIsCalendarPublic.Size = new System.Drawing.Size(155, 20);
            this._checkBoxIsCalendarPublic.TabIndex = 72;
            this._checkBoxIsCalendarPublic.Text = "Kalender für alle freigeben";
            this._checkBoxIsCalendarPublic.UseVisualStyleBackColor = true;
            this._checkBoxIsCalendarPublic.Visible = false;
            this._checkBoxIsCalendarPublic.CheckedChanged += new System.EventHandler(this.cbIsCalendarPublic_CheckedChanged);
            // 
            // _textAppleCalDavLink
            // 
            this._textAppleCalDavLink.BackColor = System.Drawing.SystemColors.Window;
            this._textAppleCalDavLink.Enabled = false;
            this._textAppleCalDavLink.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textAppleCalDavLink.Location = new System.Drawing.Point(160, 490);
            this._textAppleCalDavLink.Name = "_textAppleCalDavLink";
            this._textAppleCalDavLink.ReadOnly = true;
            this._textAppleCalDavLink.Size = new System.Drawing.Size(210, 23);
            this._textAppleCalDavLink.TabIndex = 70;
            this._textAppleCalDavLink.Click += new System.EventHandler(this._textCalDav_Click);
            // 
            // _labelAppleCalDavLink
            // 
            this._labelAppleCalDavLink.Enabled = false;
            this._labelAppleCalDavLink.Location = new System.Drawing.Point(10, 491);
            this._labelAppleCalDavLink.Name = "_labelAppleCalDavLink";
            this._labelAppleCalDavLink.Size = new System.Drawing.Size(140, 20);
            this._labelAppleCalDavLink.TabIndex = 71;
            this._labelAppleCalDavLink.Text = "iOS/OS X CalDav Link";
            this._labelAppleCalDavLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textCalDavPassword
            // 
            this._textCalDavPassword.BackColor = System.Drawing.SystemColors.Window;
            this._textCalDavPassword.Enabled = false;
            this._textCalDavPassword.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textCalDavPassword.Location = new System.Drawing.Point(160, 548);
            this._textCalDavPassword.Name = "_textCalDavPassword";
            this._textCalDavPassword.ReadOnly = true;
            this._textCalDavPassword.Size = new System.Drawing.Size(210, 23);
            this._textCalDavPassword.TabIndex = 69;
            this._textCalDavPassword.Click += new System.EventHandler(this._textCalDav_Click);
            // 
            // _textCalDavUser
            // 
            this._textCalDavUser.BackColor = System.Drawing.SystemColors.Window;
            this._textCalDavUser.Enabled = false;
            this._textCalDavUser.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textCalDavUser.Location = new System.Drawing.Point(160, 518);
            this._textCalDavUser.Name = "_textCalDavUser";
            this._textCalDavUser.ReadOnly = true;
            this._textCalDavUser.Size = new System.Drawing.Size(210, 23);
            this._textCalDavUser.TabIndex = 68;
            this._textCalDavUser.Click += new System.EventHandler(this._textCalDav_Click);
            // 
            // _textCalDavLink
            // 
            this._textCalDavLink.BackColor = System.Drawing.SystemColors.Window;
            this._textCalDavLink.Enabled = false;
            this._textCalDavLink.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textCalDavLink.Location = new System.Drawing.Point(160, 461);
            this._textCalDavLink.Name = "_textCalDavLink";
            this._textCalDavLink.ReadOnly = true;
            this._textCalDavLink.Size = new System.Drawing.Size(210, 23);
            this._textCalDavLink.TabIndex = 54;
            this._textCalDavLink.Click += new System.EventHandler(this._textCalDav_Click);
            // 
            // _labelCalDavPassword
            // 
            this._labelCalDavPassword.Enabled = false;
            this._labelCalDavPassword.Location = new System.Drawing.Point(10, 549);
            this._labelCalDavPassword.Name = "_labelCalDavPassword";
            this._labelCalDavPassword.Size = new System.Drawing.Size(140, 20);
            this._labelCalDavPassword.TabIndex = 67;
            this._labelCalDavPassword.Text = "Passwort";
            this._labelCalDavPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelCalDavUser
            // 
            this._labelCalDavUser.Enabled = false;
            this._labelCalDavUser.Location = new System.Drawing.Point(10, 519);
            this._labelCalDavUser.Name = "_labelCalDavUser";
            this._labelCalDavUser.Size = new System.Drawing.Size(140, 20);
            this._labelCalDavUser.TabIndex = 66;
            this._labelCalDavUser.Text = "Benutzername";
            this._labelCalDavUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelCalDavLink
            // 
            this._labelCalDavLink.Enabled = false;
            this._labelCalDavLink.Location = new System.Drawing.Point(10, 462);
            this._labelCalDavLink.Name = "_labelCalDavLink";
            this._labelCalDavLink.Size = new System.Drawing.Size(140, 20);
            this._labelCalDavLink.TabIndex = 65;
            this._labelCalDavLink.Text = "CalDav Link";
            this._labelCalDavLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _comboSyncDirection
            // 
            this._comboSyncDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboSyncDirection.Enabled = false;
            this._comboSyncDirection.FormattingEnabled = true;
            this._comboSyncDirection.Location = new System.Drawing.Point(160, 574);
            this._comboSyncDirection.Name = "_comboSyncDirection";
            this._comboSyncDirection.Size = new System.Drawing.Size(210, 21);
            this._comboSyncDirection.TabIndex = 64;
            this._comboSyncDirection.Visible = false;
            // 
            // _labelSyncDirection
            // 
            this._labelSyncDirection.Location = new System.Drawing.Point(10, 574);
            this._labelSyncDirection.Name = "_labelSyncDirection";
            this._labelSyncDirection.Size = new System.Drawing.Size(140, 20);
            this._labelSyncDirection.TabIndex = 63;
            this._labelSyncDirection.Text = "Synchronisationsrichtung";
            this._labelSyncDirection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._labelSyncDirection.Visible = false;
            // 
            // _waitAnimationCalendars
            // 
            this._waitAnimationCalendars.Bordered = false;
            this._waitAnimationCalendars.IsSmallAnimation = true;
            this._waitAnimationCalendars.Location = new System.Drawing.Point(190, 410);
            this._waitAnimationCalendars.Name = "_waitAnimationCalendars";
            this._waitAnimationCalendars.Size = new System.Drawing.Size(25, 25);
            this._waitAnimationCalendars.TabIndex = 62;
            this._waitAnimationCalendars.Text = "waitAnimation1";
            this._waitAnimationCalendars.Visible = false;
            // 
            // _checkBoxCalendarSync
            // 
            this._checkBoxCalendarSync.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._checkBoxCalendarSync.Enabled = false;
            this._checkBoxCalendarSync.Location = new System.Drawing.Point(20, 410);
            this._checkBoxCalendarSync.Name = "_checkBoxCalendarSync";
            this._checkBoxCalendarSync.Size = new System.Drawing.Size(155, 20);
            this._checkBoxCalendarSync.TabIndex = 60;
            this._checkBoxCalendarSync.Text = "Kalender synchronisieren";
            this._checkBoxCalendarSync.UseVisualStyleBackColor = true;
            this._checkBoxCalendarSync.CheckedChanged += new System.EventHandler(this.CheckBoxCalendarSyncCheckedChanged);
            // 
            // _labelLocation
            // 
            this._labelLocation.Location = new System.Drawing.Point(10, 327);
            this._labelLocation.Name = "_labelLocation";
            this._labelLocation.Size = new System.Drawing.Size(140, 30);
            this._labelLocation.TabIndex = 59;
            this._labelLocation.Text = "Standort";
            this._labelLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _comboLocation
            // 
            this._comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboLocation.FormattingEnabled = true;
            this._comboLocation.Location = new System.Drawing.Point(160, 332);
            this._comboLocation.Name = "_comboLocation";
            this._comboLocation.Size = new System.Drawing.Size(210, 21);
            this._comboLocation.TabIndex = 58;
            this._comboLocation.SelectedIndexChanged += new System.EventHandler(this._comboLocation_SelectedIndexChanged);
            // 
            // _errorPayment
            // 
            this._errorPayment.Image = ((System.Drawing.Image) (resources.GetObject("_errorPayment.Image")));
            this._errorPayment.Location = new System.Drawing.Point(240, 228);
            this._errorPayment.Name = "_errorPayment";
            this._errorPayment.Size = new System.Drawing.Size(20, 20);
            this._errorPayment.TabIndex = 57;
            this._errorPayment.TabStop = false;
            this._errorPayment.Visible = false;
            // 
            // _errorHolidays
            // 
            this._errorHolidays.Image = ((System.Drawing.Image) (resources.GetObject("_errorHolidays.Image")));
            this._errorHolidays.Location = new System.Drawing.Point(380, 194);
            this._errorHolidays.Name = "_errorHolidays";
            this._errorHolidays.Size = new System.Drawing.Size(20, 20);
            this._errorHolidays.TabIndex = 56;
            this._errorHolidays.TabStop = false;
            this._errorHolidays.Visible = false;
            // 
            // _errorHours
            // 
            this._errorHours.Image = ((System.Drawing.Image) (resources.GetObject("_errorHours.Image")));
            this._errorHours.Location = new System.Drawing.Point(210, 194);
            this._errorHours.Name = "_errorHours";
            this._errorHours.Size = new System.Drawing.Size(20, 20);
            this._errorHours.TabIndex = 55;
            this._errorHours.TabStop = false;
            this._errorHours.Visible = false;
            // 
            // _labelShowInCalendar
            // 
            this._labelShowInCalendar.Location = new System.Drawing.Point(10, 264);
            this._labelShowInCalendar.Name = "_labelShowInCalendar";
            this._labelShowInCalendar.Size = new System.Drawing.Size(140, 30);
            this._labelShowInCalendar.TabIndex = 54;
            this._labelShowInCalendar.Text = "Kalendermodus";
            this._labelShowInCalendar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _rbPanelCalendarMode
            // 
            this._rbPanelCalendarMode.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbPrivateCalendar,
        this._rbTeamCalendar,
        this._rbCalendarOff};
            this._rbPanelCalendarMode.Controls.Add(this._rbPrivateCalendar);
            this._rbPanelCalendarMode.Controls.Add(this._rbTeamCalendar);
            this._rbPanelCalendarMode.Controls.Add(this._rbCalendarOff);
            this._rbPanelCalendarMode.Location = new System.Drawing.Point(160, 264);
            this._rbPanelCalendarMode.Name = "_rbPanelCalendarMode";
            this._rbPanelCalendarMode.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this._rbPanelCalendarMode.SelectedIndex = -1;
            this._rbPanelCalendarMode.Size = new System.Drawing.Size(120, 30);
            this._rbPanelCalendarMode.TabIndex = 53;
            this._rbPanelCalendarMode.Text = "_filterPanel";
            // 
            // _rbPrivateCalendar
            // 
            this._rbPrivateCalendar.AlwaysShowChecked = false;
            this._rbPrivateCalendar.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbPrivateCalendar.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Calendar;
            this._rbPrivateCalendar.CheckedImage = ((System.Drawing.Image) (resources.GetObject("_rbPrivateCalendar.CheckedImage")));
            this._rbPrivateCalendar.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbPrivateCalendar.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbPrivateCalendar.Image = ((System.Drawing.Image) (resources.GetObject("_rbPrivateCalendar.Image")));
            this._rbPrivateCalendar.ImageId = "icon_showcalendarprivate";
            this._rbPrivateCalendar.Location = new System.Drawing.Point(0, 0);
            this._rbPrivateCalendar.Name = "_rbPrivateCalendar";
            this._rbPrivateCalendar.OverImage = null;
            this._rbPrivateCalendar.ProcessGlobalKeyEvents = true;
            this._rbPrivateCalendar.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this._rbPrivateCalendar.ShowText = false;
            this._rbPrivateCalendar.Size = new System.Drawing.Size(40, 30);
            this._rbPrivateCalendar.TabIndex = 0;
            this._rbPrivateCalendar.Text = "Privat";
            this._rbPrivateCalendar.UseVisualStyleBackColor = true;
            this._rbPrivateCalendar.CheckedChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _rbTeamCalendar
            // 
            this._rbTeamCalendar.AlwaysShowChecked = false;
            this._rbTeamCalendar.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbTeamCalendar.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Calendar;
            this._rbTeamCalendar.CheckedImage = ((System.Drawing.Image) (resources.GetObject("_rbTeamCalendar.CheckedImage")));
            this._rbTeamCalendar.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbTeamCalendar.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbTeamCalendar.Image = ((System.Drawing.Image) (resources.GetObject("_rbTeamCalendar.Image")));
            this._rbTeamCalendar.ImageId = "icon_showcalendarteam";
            this._rbTeamCalendar.Location = new System.Drawing.Point(40, 0);
            this._rbTeamCalendar.Name = "_rbTeamCalendar";
            this._rbTeamCalendar.OverImage = ((System.Drawing.Image) (resources.GetObject("_rbTeamCalendar.OverImage")));
            this._rbTeamCalendar.ProcessGlobalKeyEvents = true;
            this._rbTeamCalendar.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this._rbTeamCalendar.ShowText = false;
            this._rbTeamCalendar.Size = new System.Drawing.Size(40, 30);
            this._rbTeamCalendar.TabIndex = 1;
            this._rbTeamCalendar.Text = "Team";
            this._rbTeamCalendar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbTeamCalendar.UseVisualStyleBackColor = true;
            this._rbTeamCalendar.CheckedChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _rbCalendarOff
            // 
            this._rbCalendarOff.AlwaysShowChecked = false;
            this._rbCalendarOff.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbCalendarOff.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Calendar;
            this._rbCalendarOff.CheckedImage = ((System.Drawing.Image) (resources.GetObject("_rbCalendarOff.CheckedImage")));
            this._rbCalendarOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbCalendarOff.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbCalendarOff.Image = ((System.Drawing.Image) (resources.GetObject("_rbCalendarOff.Image")));
            this._rbCalendarOff.ImageId = "icon_showcalendaroff";
            this._rbCalendarOff.Location = new System.Drawing.Point(80, 0);
            this._rbCalendarOff.Name = "_rbCalendarOff";
            this._rbCalendarOff.OverImage = null;
            this._rbCalendarOff.ProcessGlobalKeyEvents = true;
            this._rbCalendarOff.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this._rbCalendarOff.ShowText = false;
            this._rbCalendarOff.Size = new System.Drawing.Size(40, 30);
            this._rbCalendarOff.TabIndex = 79;
            this._rbCalendarOff.Text = "Aus";
            this._rbCalendarOff.UseVisualStyleBackColor = true;
            // 
            // _labelPay
            // 
            this._labelPay.Location = new System.Drawing.Point(10, 228);
            this._labelPay.Name = "_labelPay";
            this._labelPay.Size = new System.Drawing.Size(140, 20);
            this._labelPay.TabIndex = 42;
            this._labelPay.Text = "Gehalt (€)";
            this._labelPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelHoliday
            // 
            this._labelHoliday.Location = new System.Drawing.Point(224, 194);
            this._labelHoliday.Name = "_labelHoliday";
            this._labelHoliday.Size = new System.Drawing.Size(100, 20);
            this._labelHoliday.TabIndex = 41;
            this._labelHoliday.Text = "Urlaubstage";
            this._labelHoliday.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelHours
            // 
            this._labelHours.Location = new System.Drawing.Point(10, 194);
            this._labelHours.Name = "_labelHours";
            this._labelHours.Size = new System.Drawing.Size(140, 20);
            this._labelHours.TabIndex = 40;
            this._labelHours.Text = "Stunden / Woche";
            this._labelHours.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textPay
            // 
            this._textPay.BackColor = System.Drawing.SystemColors.Window;
            this._textPay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textPay.Location = new System.Drawing.Point(160, 228);
            this._textPay.Name = "_textPay";
            this._textPay.Size = new System.Drawing.Size(70, 23);
            this._textPay.TabIndex = 39;
            this._textPay.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _textHoliday
            // 
            this._textHoliday.BackColor = System.Drawing.SystemColors.Window;
            this._textHoliday.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textHoliday.Location = new System.Drawing.Point(330, 194);
            this._textHoliday.Name = "_textHoliday";
            this._textHoliday.Size = new System.Drawing.Size(40, 23);
            this._textHoliday.TabIndex = 38;
            this._textHoliday.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _textHours
            // 
            this._textHours.BackColor = System.Drawing.SystemColors.Window;
            this._textHours.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textHours.Location = new System.Drawing.Point(160, 194);
            this._textHours.Name = "_textHours";
            this._textHours.Size = new System.Drawing.Size(40, 23);
            this._textHours.TabIndex = 37;
            this._textHours.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _contractType
            // 
            this._contractType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._contractType.FormattingEnabled = true;
            this._contractType.Location = new System.Drawing.Point(160, 104);
            this._contractType.Name = "_contractType";
            this._contractType.Size = new System.Drawing.Size(210, 21);
            this._contractType.TabIndex = 36;
            this._contractType.SelectedIndexChanged += new System.EventHandler(this._contractType_SelectedIndexChanged);
            // 
            // _labelContract
            // 
            this._labelContract.Location = new System.Drawing.Point(10, 104);
            this._labelContract.Name = "_labelContract";
            this._labelContract.Size = new System.Drawing.Size(140, 20);
            this._labelContract.TabIndex = 35;
            this._labelContract.Text = "Arbeitsverhältnis";
            this._labelContract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _dateValidTo
            // 
            this._dateValidTo.Location = new System.Drawing.Point(160, 164);
            this._dateValidTo.Name = "_dateValidTo";
            this._dateValidTo.Size = new System.Drawing.Size(210, 21);
            this._dateValidTo.TabIndex = 34;
            this._dateValidTo.ValueChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _dateValidFrom
            // 
            this._dateValidFrom.Location = new System.Drawing.Point(160, 134);
            this._dateValidFrom.Name = "_dateValidFrom";
            this._dateValidFrom.Size = new System.Drawing.Size(210, 21);
            this._dateValidFrom.TabIndex = 33;
            this._dateValidFrom.ValueChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _labelValidTo
            // 
            this._labelValidTo.Location = new System.Drawing.Point(10, 164);
            this._labelValidTo.Name = "_labelValidTo";
            this._labelValidTo.Size = new System.Drawing.Size(140, 20);
            this._labelValidTo.TabIndex = 32;
            this._labelValidTo.Text = "Vertrag bis";
            this._labelValidTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelValidFrom
            // 
            this._labelValidFrom.Location = new System.Drawing.Point(10, 134);
            this._labelValidFrom.Name = "_labelValidFrom";
            this._labelValidFrom.Size = new System.Drawing.Size(140, 20);
            this._labelValidFrom.TabIndex = 31;
            this._labelValidFrom.Text = "Vertrag von";
            this._labelValidFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pictureBoxPasswordWarn
            // 
            this._pictureBoxPasswordWarn.Image = ((System.Drawing.Image) (resources.GetObject("_pictureBoxPasswordWarn.Image")));
            this._pictureBoxPasswordWarn.Location = new System.Drawing.Point(310, 37);
            this._pictureBoxPasswordWarn.Name = "_pictureBoxPasswordWarn";
            this._pictureBoxPasswordWarn.Size = new System.Drawing.Size(20, 20);
            this._pictureBoxPasswordWarn.TabIndex = 30;
            this._pictureBoxPasswordWarn.TabStop = false;
            this._pictureBoxPasswordWarn.Visible = false;
            // 
            // _pictureBoxUserStateWarn
            // 
            this._pictureBoxUserStateWarn.Image = ((System.Drawing.Image) (resources.GetObject("_pictureBoxUserStateWarn.Image")));
            this._pictureBoxUserStateWarn.Location = new System.Drawing.Point(310, 10);
            this._pictureBoxUserStateWarn.Name = "_pictureBoxUserStateWarn";
            this._pictureBoxUserStateWarn.Size = new System.Drawing.Size(20, 20);
            this._pictureBoxUserStateWarn.TabIndex = 29;
            this._pictureBoxUserStateWarn.TabStop = false;
            this._pictureBoxUserStateWarn.Visible = false;
            // 
            // _checkBoxActive
            // 
            this._checkBoxActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._checkBoxActive.Location = new System.Drawing.Point(40, 68);
            this._checkBoxActive.Name = "_checkBoxActive";
            this._checkBoxActive.Size = new System.Drawing.Size(135, 20);
            this._checkBoxActive.TabIndex = 28;
            this._checkBoxActive.Text = "Teammitglied ist aktiv";
            this._checkBoxActive.UseVisualStyleBackColor = true;
            this._checkBoxActive.CheckedChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _labelPassword
            // 
            this._labelPassword.Location = new System.Drawing.Point(10, 40);
            this._labelPassword.Name = "_labelPassword";
            this._labelPassword.Size = new System.Drawing.Size(140, 20);
            this._labelPassword.TabIndex = 25;
            this._labelPassword.Text = "Passwort";
            this._labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelUserState
            // 
            this._labelUserState.Location = new System.Drawing.Point(10, 10);
            this._labelUserState.Name = "_labelUserState";
            this._labelUserState.Size = new System.Drawing.Size(140, 20);
            this._labelUserState.TabIndex = 24;
            this._labelUserState.Text = "Benutzerstatus";
            this._labelUserState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _comboBoxUserState
            // 
            this._comboBoxUserState.BackColor = System.Drawing.SystemColors.Window;
            this._comboBoxUserState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxUserState.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._comboBoxUserState.FormattingEnabled = true;
            this._comboBoxUserState.Location = new System.Drawing.Point(160, 10);
            this._comboBoxUserState.Name = "_comboBoxUserState";
            this._comboBoxUserState.Size = new System.Drawing.Size(140, 24);
            this._comboBoxUserState.TabIndex = 26;
            this._comboBoxUserState.TextChanged += new System.EventHandler(this._comboBoxUserState_TextChanged);
            // 
            // _textPassword
            // 
            this._textPassword.BackColor = System.Drawing.SystemColors.Window;
            this._textPassword.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._textPassword.Location = new System.Drawing.Point(160, 37);
            this._textPassword.Name = "_textPassword";
            this._textPassword.PasswordChar = '*';
            this._textPassword.Size = new System.Drawing.Size(140, 23);
            this._textPassword.TabIndex = 27;
            this._textPassword.TextChanged += new System.EventHandler(this.GUiDataChanged);
            // 
            // _tabRights
            // 
            this._tabRights.Controls.Add(this.panel3);
            this._tabRights.Controls.Add(this.verticalControlSpace1);
            this._tabRights.Controls.Add(this._spacer);
            this._tabRights.Controls.Add(this._panelRights);
            this._tabRights.Location = new System.Drawing.Point(4, 44);
            this._tabRights.Name = "_tabRights";
            this._tabRights.Size = new System.Drawing.Size(1233, 632);
            this._tabRights.TabIndex = 1;
            this._tabRights.Text = "Rechte";
            this._tabRights.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this._canSeeCustomerDocuments);
            this.panel3.Controls.Add(this._canChangeLocation);
            this.panel3.Controls.Add(this._headlineLocations);
            this.panel3.Controls.Add(this._canDeleteCustomers);
            this.panel3.Controls.Add(this._canEditCustomers);
            this.panel3.Controls.Add(this._canCreateCustomers);
            this.panel3.Controls.Add(this._canEditCustomerCategories);
            this.panel3.Controls.Add(this._headlineCustomers);
            this.panel3.Controls.Add(this._canEditLocations);
            this.panel3.Location = new System.Drawing.Point(460, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(450, 630);
            this.panel3.TabIndex = 3;
            // 
            // _canSeeCustomerDocuments
            // 
            this._canSeeCustomerDocuments.BackColor = System.Drawing.Color.White;
            this._canSeeCustomerDocuments.Controls.Add(this.object_afe54077_a82d_4869_8c74_e858a91d8416);
            this._canSeeCustomerDocuments.Controls.Add(this.evmeVioRadioButtonPanel17);
            this._canSeeCustomerDocuments.Controls.Add(this.evmeVioRadioButtonPanel18);
            this._canSeeCustomerDocuments.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canSeeCustomerDocuments.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canSeeCustomerDocuments.Label = "Kann Kundendokumente einsehen";
            this._canSeeCustomerDocuments.Location = new System.Drawing.Point(0, 230);
            this._canSeeCustomerDocuments.Name = "_canSeeCustomerDocuments";
            this._canSeeCustomerDocuments.Size = new System.Drawing.Size(450, 70);
            this._canSeeCustomerDocuments.TabIndex = 15;
            this._canSeeCustomerDocuments.Value = false;
            this._canSeeCustomerDocuments.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // object_afe54077_a82d_4869_8c74_e858a91d8416
            // 
            this.object_afe54077_a82d_4869_8c74_e858a91d8416.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.object_afe54077_a82d_4869_8c74_e858a91d8416.Buttons = null;
            this.object_afe54077_a82d_4869_8c74_e858a91d8416.Location = new System.Drawing.Point(320, 10);
            this.object_afe54077_a82d_4869_8c74_e858a91d8416.Name = "object_afe54077_a82d_4869_8c74_e858a91d8416";
            this.object_afe54077_a82d_4869_8c74_e858a91d8416.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.object_afe54077_a82d_4869_8c74_e858a91d8416.SelectedIndex = -1;
            this.object_afe54077_a82d_4869_8c74_e858a91d8416.Size = new System.Drawing.Size(110, 50);
            this.object_afe54077_a82d_4869_8c74_e858a91d8416.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel17
            // 
            this.evmeVioRadioButtonPanel17.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel17.Buttons = null;
            this.evmeVioRadioButtonPanel17.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel17.Name = "evmeVioRadioButtonPanel17";
            this.evmeVioRadioButtonPanel17.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel17.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel17.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel17.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel18
            // 
            this.evmeVioRadioButtonPanel18.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel18.Buttons = null;
            this.evmeVioRadioButtonPanel18.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel18.Name = "evmeVioRadioButtonPanel18";
            this.evmeVioRadioButtonPanel18.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel18.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel18.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel18.TabIndex = 2;
            // 
            // _canChangeLocation
            // 
            this._canChangeLocation.BackColor = System.Drawing.Color.White;
            this._canChangeLocation.Controls.Add(this.object_241bf689_6e0b_42dd_985a_79942f36ce0b);
            this._canChangeLocation.Controls.Add(this.evmeVioRadioButtonPanel15);
            this._canChangeLocation.Controls.Add(this.evmeVioRadioButtonPanel16);
            this._canChangeLocation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canChangeLocation.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canChangeLocation.Label = "Kann andere Standorte einsehen";
            this._canChangeLocation.Location = new System.Drawing.Point(0, 460);
            this._canChangeLocation.Name = "_canChangeLocation";
            this._canChangeLocation.Size = new System.Drawing.Size(450, 70);
            this._canChangeLocation.TabIndex = 14;
            this._canChangeLocation.Value = false;
            this._canChangeLocation.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // object_241bf689_6e0b_42dd_985a_79942f36ce0b
            // 
            this.object_241bf689_6e0b_42dd_985a_79942f36ce0b.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.object_241bf689_6e0b_42dd_985a_79942f36ce0b.Buttons = null;
            this.object_241bf689_6e0b_42dd_985a_79942f36ce0b.Location = new System.Drawing.Point(320, 10);
            this.object_241bf689_6e0b_42dd_985a_79942f36ce0b.Name = "object_241bf689_6e0b_42dd_985a_79942f36ce0b";
            this.object_241bf689_6e0b_42dd_985a_79942f36ce0b.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.object_241bf689_6e0b_42dd_985a_79942f36ce0b.SelectedIndex = -1;
            this.object_241bf689_6e0b_42dd_985a_79942f36ce0b.Size = new System.Drawing.Size(110, 50);
            this.object_241bf689_6e0b_42dd_985a_79942f36ce0b.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel15
            // 
            this.evmeVioRadioButtonPanel15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel15.Buttons = null;
            this.evmeVioRadioButtonPanel15.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel15.Name = "evmeVioRadioButtonPanel15";
            this.evmeVioRadioButtonPanel15.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel15.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel15.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel15.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel16
            // 
            this.evmeVioRadioButtonPanel16.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel16.Buttons = null;
            this.evmeVioRadioButtonPanel16.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel16.Name = "evmeVioRadioButtonPanel16";
            this.evmeVioRadioButtonPanel16.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel16.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel16.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel16.TabIndex = 2;
            // 
            // _headlineLocations
            // 
            this._headlineLocations.Location = new System.Drawing.Point(0, 370);
            this._headlineLocations.Name = "_headlineLocations";
            this._headlineLocations.Size = new System.Drawing.Size(450, 20);
            this._headlineLocations.TabIndex = 13;
            this._headlineLocations.Text = "Standorte";
            // 
            // _canDeleteCustomers
            // 
            this._canDeleteCustomers.BackColor = System.Drawing.Color.White;
            this._canDeleteCustomers.Controls.Add(this.object_2dd7251e_2152_4a3d_8bba_373764dca3bc);
            this._canDeleteCustomers.Controls.Add(this.evmeVioRadioButtonPanel11);
            this._canDeleteCustomers.Controls.Add(this.evmeVioRadioButtonPanel12);
            this._canDeleteCustomers.Controls.Add(this.evmeVioRadioButtonPanel13);
            this._canDeleteCustomers.Controls.Add(this.evmeVioRadioButtonPanel14);
            this._canDeleteCustomers.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canDeleteCustomers.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canDeleteCustomers.Label = "Kann Kunden löschen";
            this._canDeleteCustomers.Location = new System.Drawing.Point(0, 160);
            this._canDeleteCustomers.Name = "_canDeleteCustomers";
            this._canDeleteCustomers.Size = new System.Drawing.Size(450, 70);
            this._canDeleteCustomers.TabIndex = 12;
            this._canDeleteCustomers.Value = false;
            this._canDeleteCustomers.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // object_2dd7251e_2152_4a3d_8bba_373764dca3bc
            // 
            this.object_2dd7251e_2152_4a3d_8bba_373764dca3bc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.object_2dd7251e_2152_4a3d_8bba_373764dca3bc.Buttons = null;
            this.object_2dd7251e_2152_4a3d_8bba_373764dca3bc.Location = new System.Drawing.Point(320, 10);
            this.object_2dd7251e_2152_4a3d_8bba_373764dca3bc.Name = "object_2dd7251e_2152_4a3d_8bba_373764dca3bc";
            this.object_2dd7251e_2152_4a3d_8bba_373764dca3bc.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.object_2dd7251e_2152_4a3d_8bba_373764dca3bc.SelectedIndex = -1;
            this.object_2dd7251e_2152_4a3d_8bba_373764dca3bc.Size = new System.Drawing.Size(110, 50);
            this.object_2dd7251e_2152_4a3d_8bba_373764dca3bc.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel11
            // 
            this.evmeVioRadioButtonPanel11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel11.Buttons = null;
            this.evmeVioRadioButtonPanel11.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel11.Name = "evmeVioRadioButtonPanel11";
            this.evmeVioRadioButtonPanel11.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel11.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel11.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel11.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel12
            // 
            this.evmeVioRadioButtonPanel12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel12.Buttons = null;
            this.evmeVioRadioButtonPanel12.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel12.Name = "evmeVioRadioButtonPanel12";
            this.evmeVioRadioButtonPanel12.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel12.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel12.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel12.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel13
            // 
            this.evmeVioRadioButtonPanel13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel13.Buttons = null;
            this.evmeVioRadioButtonPanel13.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel13.Name = "evmeVioRadioButtonPanel13";
            this.evmeVioRadioButtonPanel13.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel13.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel13.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel13.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel14
            // 
            this.evmeVioRadioButtonPanel14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel14.Buttons = null;
            this.evmeVioRadioButtonPanel14.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel14.Name = "evmeVioRadioButtonPanel14";
            this.evmeVioRadioButtonPanel14.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel14.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel14.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel14.TabIndex = 2;
            // 
            // _canEditCustomers
            // 
            this._canEditCustomers.BackColor = System.Drawing.Color.White;
            this._canEditCustomers.Controls.Add(this.object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc);
            this._canEditCustomers.Controls.Add(this.evmeVioRadioButtonPanel8);
            this._canEditCustomers.Controls.Add(this.evmeVioRadioButtonPanel9);
            this._canEditCustomers.Controls.Add(this.evmeVioRadioButtonPanel10);
            this._canEditCustomers.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canEditCustomers.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canEditCustomers.Label = "Kann Kunden bearbeiten";
            this._canEditCustomers.Location = new System.Drawing.Point(0, 90);
            this._canEditCustomers.Name = "_canEditCustomers";
            this._canEditCustomers.Size = new System.Drawing.Size(450, 70);
            this._canEditCustomers.TabIndex = 11;
            this._canEditCustomers.Value = false;
            this._canEditCustomers.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc
            // 
            this.object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc.Buttons = null;
            this.object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc.Location = new System.Drawing.Point(320, 10);
            this.object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc.Name = "object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc";
            this.object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc.SelectedIndex = -1;
            this.object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc.Size = new System.Drawing.Size(110, 50);
            this.object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel8
            // 
            this.evmeVioRadioButtonPanel8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel8.Buttons = null;
            this.evmeVioRadioButtonPanel8.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel8.Name = "evmeVioRadioButtonPanel8";
            this.evmeVioRadioButtonPanel8.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel8.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel8.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel8.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel9
            // 
            this.evmeVioRadioButtonPanel9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel9.Buttons = null;
            this.evmeVioRadioButtonPanel9.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel9.Name = "evmeVioRadioButtonPanel9";
            this.evmeVioRadioButtonPanel9.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel9.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel9.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel9.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel10
            // 
            this.evmeVioRadioButtonPanel10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel10.Buttons = null;
            this.evmeVioRadioButtonPanel10.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel10.Name = "evmeVioRadioButtonPanel10";
            this.evmeVioRadioButtonPanel10.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel10.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel10.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel10.TabIndex = 2;
            // 
            // _canCreateCustomers
            // 
            this._canCreateCustomers.BackColor = System.Drawing.Color.White;
            this._canCreateCustomers.Controls.Add(this.object_400f3949_012b_4da0_b660_fa60320e91dc);
            this._canCreateCustomers.Controls.Add(this.evmeVioRadioButtonPanel6);
            this._canCreateCustomers.Controls.Add(this.evmeVioRadioButtonPanel7);
            this._canCreateCustomers.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canCreateCustomers.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canCreateCustomers.Label = "Kann Kunden anlegen";
            this._canCreateCustomers.Location = new System.Drawing.Point(0, 20);
            this._canCreateCustomers.Name = "_canCreateCustomers";
            this._canCreateCustomers.Size = new System.Drawing.Size(450, 70);
            this._canCreateCustomers.TabIndex = 10;
            this._canCreateCustomers.Value = false;
            this._canCreateCustomers.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // object_400f3949_012b_4da0_b660_fa60320e91dc
            // 
            this.object_400f3949_012b_4da0_b660_fa60320e91dc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.object_400f3949_012b_4da0_b660_fa60320e91dc.Buttons = null;
            this.object_400f3949_012b_4da0_b660_fa60320e91dc.Location = new System.Drawing.Point(320, 10);
            this.object_400f3949_012b_4da0_b660_fa60320e91dc.Name = "object_400f3949_012b_4da0_b660_fa60320e91dc";
            this.object_400f3949_012b_4da0_b660_fa60320e91dc.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.object_400f3949_012b_4da0_b660_fa60320e91dc.SelectedIndex = -1;
            this.object_400f3949_012b_4da0_b660_fa60320e91dc.Size = new System.Drawing.Size(110, 50);
            this.object_400f3949_012b_4da0_b660_fa60320e91dc.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel6
            // 
            this.evmeVioRadioButtonPanel6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel6.Buttons = null;
            this.evmeVioRadioButtonPanel6.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel6.Name = "evmeVioRadioButtonPanel6";
            this.evmeVioRadioButtonPanel6.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel6.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel6.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel6.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel7
            // 
            this.evmeVioRadioButtonPanel7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel7.Buttons = null;
            this.evmeVioRadioButtonPanel7.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel7.Name = "evmeVioRadioButtonPanel7";
            this.evmeVioRadioButtonPanel7.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel7.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel7.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel7.TabIndex = 2;
            // 
            // _canEditCustomerCategories
            // 
            this._canEditCustomerCategories.BackColor = System.Drawing.Color.White;
            this._canEditCustomerCategories.Controls.Add(this.evmeVioRadioButtonPanel4);
            this._canEditCustomerCategories.Controls.Add(this.evmeVioRadioButtonPanel5);
            this._canEditCustomerCategories.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canEditCustomerCategories.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canEditCustomerCategories.Label = "Kann Kundenprofile bearbeiten";
            this._canEditCustomerCategories.Location = new System.Drawing.Point(0, 300);
            this._canEditCustomerCategories.Name = "_canEditCustomerCategories";
            this._canEditCustomerCategories.Size = new System.Drawing.Size(450, 70);
            this._canEditCustomerCategories.TabIndex = 9;
            this._canEditCustomerCategories.Value = false;
            this._canEditCustomerCategories.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // evmeVioRadioButtonPanel4
            // 
            this.evmeVioRadioButtonPanel4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel4.Buttons = null;
            this.evmeVioRadioButtonPanel4.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel4.Name = "evmeVioRadioButtonPanel4";
            this.evmeVioRadioButtonPanel4.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel4.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel4.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel4.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel5
            // 
            this.evmeVioRadioButtonPanel5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel5.Buttons = null;
            this.evmeVioRadioButtonPanel5.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel5.Name = "evmeVioRadioButtonPanel5";
            this.evmeVioRadioButtonPanel5.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel5.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel5.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel5.TabIndex = 2;
            // 
            // _headlineCustomers
            // 
            this._headlineCustomers.Location = new System.Drawing.Point(0, 0);
            this._headlineCustomers.Name = "_headlineCustomers";
            this._headlineCustomers.Size = new System.Drawing.Size(450, 20);
            this._headlineCustomers.TabIndex = 8;
            this._headlineCustomers.Text = "Kunden";
            // 
            // _canEditLocations
            // 
            this._canEditLocations.BackColor = System.Drawing.Color.White;
            this._canEditLocations.Controls.Add(this.object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1);
            this._canEditLocations.Controls.Add(this.evmeVioRadioButtonPanel3);
            this._canEditLocations.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canEditLocations.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canEditLocations.Label = "Kann Standorte bearbeiten";
            this._canEditLocations.Location = new System.Drawing.Point(0, 390);
            this._canEditLocations.Name = "_canEditLocations";
            this._canEditLocations.Size = new System.Drawing.Size(450, 70);
            this._canEditLocations.TabIndex = 8;
            this._canEditLocations.Value = false;
            this._canEditLocations.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1
            // 
            this.object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1.Buttons = null;
            this.object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1.Location = new System.Drawing.Point(320, 10);
            this.object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1.Name = "object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1";
            this.object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1.SelectedIndex = -1;
            this.object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1.Size = new System.Drawing.Size(110, 50);
            this.object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel3
            // 
            this.evmeVioRadioButtonPanel3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel3.Buttons = null;
            this.evmeVioRadioButtonPanel3.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel3.Name = "evmeVioRadioButtonPanel3";
            this.evmeVioRadioButtonPanel3.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel3.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel3.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel3.TabIndex = 2;
            // 
            // verticalControlSpace1
            // 
            this.verticalControlSpace1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace1.Location = new System.Drawing.Point(910, 1);
            this.verticalControlSpace1.Name = "verticalControlSpace1";
            this.verticalControlSpace1.Size = new System.Drawing.Size(10, 630);
            this.verticalControlSpace1.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.SpacerWithShadow;
            this.verticalControlSpace1.TabIndex = 2;
            this.verticalControlSpace1.Text = "verticalControlSpace1";
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(450, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 630);
            this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.SpacerWithShadow;
            this._spacer.TabIndex = 1;
            this._spacer.Text = "verticalControlSpace1";
            // 
            // _panelRights
            // 
            this._panelRights.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)));
            this._panelRights.Controls.Add(this._canAutoUpdate);
            this._panelRights.Controls.Add(this._headlineBackoffice);
            this._panelRights.Controls.Add(this._canEditInvoices);
            this._panelRights.Controls.Add(this._headlineSettings);
            this._panelRights.Controls.Add(this._headlineTeam);
            this._panelRights.Controls.Add(this._headlineCheckWorkout);
            this._panelRights.Controls.Add(this._canEditProperties);
            this._panelRights.Controls.Add(this._canOrganizeTeam);
            this._panelRights.Controls.Add(this._canEditTeam);
            this._panelRights.Controls.Add(this._canEditWorkouts);
            this._panelRights.Controls.Add(this._canEditCheckUps);
            this._panelRights.Location = new System.Drawing.Point(0, 0);
            this._panelRights.Name = "_panelRights";
            this._panelRights.Size = new System.Drawing.Size(450, 630);
            this._panelRights.TabIndex = 0;
            // 
            // _canAutoUpdate
            // 
            this._canAutoUpdate.BackColor = System.Drawing.Color.White;
            this._canAutoUpdate.Controls.Add(this.object_fae085b4_6992_48e8_be32_25cb5044c6b7);
            this._canAutoUpdate.Controls.Add(this.evmeVioRadioButtonPanel20);
            this._canAutoUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canAutoUpdate.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canAutoUpdate.Label = "Kann Autoupdate initiieren";
            this._canAutoUpdate.Location = new System.Drawing.Point(0, 500);
            this._canAutoUpdate.Name = "_canAutoUpdate";
            this._canAutoUpdate.Size = new System.Drawing.Size(450, 70);
            this._canAutoUpdate.TabIndex = 10;
            this._canAutoUpdate.Value = false;
            this._canAutoUpdate.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // object_fae085b4_6992_48e8_be32_25cb5044c6b7
            // 
            this.object_fae085b4_6992_48e8_be32_25cb5044c6b7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.object_fae085b4_6992_48e8_be32_25cb5044c6b7.Buttons = null;
            this.object_fae085b4_6992_48e8_be32_25cb5044c6b7.Location = new System.Drawing.Point(320, 10);
            this.object_fae085b4_6992_48e8_be32_25cb5044c6b7.Name = "object_fae085b4_6992_48e8_be32_25cb5044c6b7";
            this.object_fae085b4_6992_48e8_be32_25cb5044c6b7.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.object_fae085b4_6992_48e8_be32_25cb5044c6b7.SelectedIndex = -1;
            this.object_fae085b4_6992_48e8_be32_25cb5044c6b7.Size = new System.Drawing.Size(110, 50);
            this.object_fae085b4_6992_48e8_be32_25cb5044c6b7.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel20
            // 
            this.evmeVioRadioButtonPanel20.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel20.Buttons = null;
            this.evmeVioRadioButtonPanel20.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel20.Name = "evmeVioRadioButtonPanel20";
            this.evmeVioRadioButtonPanel20.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel20.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel20.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel20.TabIndex = 2;
            // 
            // _headlineBackoffice
            // 
            this._headlineBackoffice.Location = new System.Drawing.Point(0, 320);
            this._headlineBackoffice.Name = "_headlineBackoffice";
            this._headlineBackoffice.Size = new System.Drawing.Size(450, 20);
            this._headlineBackoffice.TabIndex = 9;
            this._headlineBackoffice.Text = "Backoffice";
            this._headlineBackoffice.Click += new System.EventHandler(this.headlineLabel1_Click);
            // 
            // _canEditInvoices
            // 
            this._canEditInvoices.BackColor = System.Drawing.Color.White;
            this._canEditInvoices.Controls.Add(this.object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97);
            this._canEditInvoices.Controls.Add(this.evmeVioRadioButtonPanel19);
            this._canEditInvoices.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canEditInvoices.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canEditInvoices.Label = "Kann Rechnungen schreiben";
            this._canEditInvoices.Location = new System.Drawing.Point(0, 340);
            this._canEditInvoices.Name = "_canEditInvoices";
            this._canEditInvoices.Size = new System.Drawing.Size(450, 70);
            this._canEditInvoices.TabIndex = 8;
            this._canEditInvoices.Value = false;
            this._canEditInvoices.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97
            // 
            this.object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97.Buttons = null;
            this.object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97.Location = new System.Drawing.Point(320, 10);
            this.object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97.Name = "object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97";
            this.object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97.SelectedIndex = -1;
            this.object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97.Size = new System.Drawing.Size(110, 50);
            this.object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel19
            // 
            this.evmeVioRadioButtonPanel19.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel19.Buttons = null;
            this.evmeVioRadioButtonPanel19.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel19.Name = "evmeVioRadioButtonPanel19";
            this.evmeVioRadioButtonPanel19.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel19.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel19.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel19.TabIndex = 2;
            // 
            // _headlineSettings
            // 
            this._headlineSettings.Location = new System.Drawing.Point(0, 410);
            this._headlineSettings.Name = "_headlineSettings";
            this._headlineSettings.Size = new System.Drawing.Size(450, 20);
            this._headlineSettings.TabIndex = 7;
            this._headlineSettings.Text = "Programmeinstellungen";
            // 
            // _headlineTeam
            // 
            this._headlineTeam.Location = new System.Drawing.Point(0, 160);
            this._headlineTeam.Name = "_headlineTeam";
            this._headlineTeam.Size = new System.Drawing.Size(450, 20);
            this._headlineTeam.TabIndex = 6;
            this._headlineTeam.Text = "Team / Planung";
            // 
            // _headlineCheckWorkout
            // 
            this._headlineCheckWorkout.Location = new System.Drawing.Point(0, 0);
            this._headlineCheckWorkout.Name = "_headlineCheckWorkout";
            this._headlineCheckWorkout.Size = new System.Drawing.Size(450, 20);
            this._headlineCheckWorkout.TabIndex = 5;
            this._headlineCheckWorkout.Text = "Check-Up / Trainingsplanung";
            // 
            // _canEditProperties
            // 
            this._canEditProperties.BackColor = System.Drawing.Color.White;
            this._canEditProperties.Controls.Add(this.evmeVioRadioButtonPanel2);
            this._canEditProperties.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canEditProperties.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canEditProperties.Label = "Kann Einstellungen ändern";
            this._canEditProperties.Location = new System.Drawing.Point(0, 430);
            this._canEditProperties.Name = "_canEditProperties";
            this._canEditProperties.Size = new System.Drawing.Size(450, 70);
            this._canEditProperties.TabIndex = 4;
            this._canEditProperties.Value = false;
            this._canEditProperties.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // evmeVioRadioButtonPanel2
            // 
            this.evmeVioRadioButtonPanel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel2.Buttons = null;
            this.evmeVioRadioButtonPanel2.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel2.Name = "evmeVioRadioButtonPanel2";
            this.evmeVioRadioButtonPanel2.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel2.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel2.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel2.TabIndex = 2;
            // 
            // _canOrganizeTeam
            // 
            this._canOrganizeTeam.BackColor = System.Drawing.Color.White;
            this._canOrganizeTeam.Controls.Add(this.evmeVioRadioButtonPanel1);
            this._canOrganizeTeam.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canOrganizeTeam.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canOrganizeTeam.Label = "Kann planen (Arbeitszeiten/Termine)";
            this._canOrganizeTeam.Location = new System.Drawing.Point(0, 180);
            this._canOrganizeTeam.Name = "_canOrganizeTeam";
            this._canOrganizeTeam.Size = new System.Drawing.Size(450, 70);
            this._canOrganizeTeam.TabIndex = 3;
            this._canOrganizeTeam.Value = false;
            this._canOrganizeTeam.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // evmeVioRadioButtonPanel1
            // 
            this.evmeVioRadioButtonPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel1.Buttons = null;
            this.evmeVioRadioButtonPanel1.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel1.Name = "evmeVioRadioButtonPanel1";
            this.evmeVioRadioButtonPanel1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.evmeVioRadioButtonPanel1.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel1.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel1.TabIndex = 2;
            // 
            // _canEditTeam
            // 
            this._canEditTeam.BackColor = System.Drawing.Color.White;
            this._canEditTeam.Controls.Add(this.object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495);
            this._canEditTeam.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canEditTeam.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canEditTeam.Label = "Kann Teammitglieder bearbeiten";
            this._canEditTeam.Location = new System.Drawing.Point(0, 250);
            this._canEditTeam.Name = "_canEditTeam";
            this._canEditTeam.Size = new System.Drawing.Size(450, 70);
            this._canEditTeam.TabIndex = 2;
            this._canEditTeam.Value = false;
            this._canEditTeam.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495
            // 
            this.object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495.Buttons = null;
            this.object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495.Location = new System.Drawing.Point(320, 10);
            this.object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495.Name = "object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495";
            this.object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this.object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495.SelectedIndex = -1;
            this.object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495.Size = new System.Drawing.Size(110, 50);
            this.object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495.TabIndex = 2;
            // 
            // _canEditWorkouts
            // 
            this._canEditWorkouts.BackColor = System.Drawing.Color.White;
            this._canEditWorkouts.Controls.Add(this._buttonPanel);
            this._canEditWorkouts.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canEditWorkouts.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canEditWorkouts.Label = "Kann Trainingspläne schreiben";
            this._canEditWorkouts.Location = new System.Drawing.Point(0, 90);
            this._canEditWorkouts.Name = "_canEditWorkouts";
            this._canEditWorkouts.Size = new System.Drawing.Size(450, 70);
            this._canEditWorkouts.TabIndex = 1;
            this._canEditWorkouts.Value = false;
            this._canEditWorkouts.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._buttonPanel.Buttons = null;
            this._buttonPanel.Location = new System.Drawing.Point(320, 10);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.AlwaysNotChecked;
            this._buttonPanel.SelectedIndex = -1;
            this._buttonPanel.Size = new System.Drawing.Size(110, 50);
            this._buttonPanel.TabIndex = 2;
            // 
            // _canEditCheckUps
            // 
            this._canEditCheckUps.BackColor = System.Drawing.Color.White;
            this._canEditCheckUps.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._canEditCheckUps.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this._canEditCheckUps.Label = "Kann Check-Ups durchführen";
            this._canEditCheckUps.Location = new System.Drawing.Point(0, 20);
            this._canEditCheckUps.Name = "_canEditCheckUps";
            this._canEditCheckUps.Size = new System.Drawing.Size(450, 70);
            this._canEditCheckUps.TabIndex = 0;
            this._canEditCheckUps.Value = false;
            this._canEditCheckUps.ValueChanged += new System.EventHandler(this.RightsValueChanged);
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Controls.Add(this._buttonCancel);
            this.bottomPanel1.Controls.Add(this._buttonOk);
            this.bottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel1.Location = new System.Drawing.Point(0, 690);
            this.bottomPanel1.Name = "bottomPanel1";
            this.bottomPanel1.Size = new System.Drawing.Size(1281, 60);
            this.bottomPanel1.TabIndex = 32;
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Flat;
            this._buttonCancel.CenterText = false;
            this._buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._buttonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCancel.Image = ((System.Drawing.Image) (resources.GetObject("_buttonCancel.Image")));
            this._buttonCancel.ImageId = "icon_cancel";
            this._buttonCancel.IsSelected = false;
            this._buttonCancel.Location = new System.Drawing.Point(1035, 10);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.ProcessGlobalKeyEvents = true;
            this._buttonCancel.Size = new System.Drawing.Size(120, 40);
            this._buttonCancel.TabIndex = 28;
            this._buttonCancel.Text = "Abbrechen";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // _buttonOk
            // 
            this._buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._buttonOk.CenterText = false;
            this._buttonOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = ((System.Drawing.Image) (resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(1165, 9);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(90, 40);
            this._buttonOk.TabIndex = 27;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
            // 
            // TeamMemberDataForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._tabData);
            this.Controls.Add(this.bottomPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.Name = "TeamMemberDataForm";
            this.Size = new System.Drawing.Size(1281, 750);
            this._tabData.ResumeLayout(false);
            this._tabMainData.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this._pictureBoxNameWarn)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._pictureBoxAdressWarn)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._pictureBoxGivenNameWarn)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox4)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this._errorPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._errorHolidays)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._errorHours)).EndInit();
            this._rbPanelCalendarMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this._pictureBoxPasswordWarn)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._pictureBoxUserStateWarn)).EndInit();
            this._tabRights.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this._canSeeCustomerDocuments.ResumeLayout(false);
            this._canChangeLocation.ResumeLayout(false);
            this._canDeleteCustomers.ResumeLayout(false);
            this._canEditCustomers.ResumeLayout(false);
            this._canCreateCustomers.ResumeLayout(false);
            this._canEditCustomerCategories.ResumeLayout(false);
            this._canEditLocations.ResumeLayout(false);
            this._panelRights.ResumeLayout(false);
            this._canAutoUpdate.ResumeLayout(false);
            this._canEditInvoices.ResumeLayout(false);
            this._canEditProperties.ResumeLayout(false);
            this._canOrganizeTeam.ResumeLayout(false);
            this._canEditTeam.ResumeLayout(false);
            this._canEditWorkouts.ResumeLayout(false);
            this.bottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
