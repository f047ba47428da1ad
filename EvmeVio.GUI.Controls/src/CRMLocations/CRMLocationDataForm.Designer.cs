namespace EvmeVio.GUI.Controls.CRMLocations
{
	partial class CRMLocationDataForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRMLocationDataForm));
			this.scrollPanel = new System.Windows.Forms.FlowLayoutPanel();
			this._groupAddress = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
			this._pictureErrorName = new System.Windows.Forms.PictureBox();
			this._textName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelName = new System.Windows.Forms.Label();
			this._textCity = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelCity = new System.Windows.Forms.Label();
			this._textZip = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelZip = new System.Windows.Forms.Label();
			this._textAddress1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelAddress = new System.Windows.Forms.Label();
			this._groupContact = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
			this._textInternet = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelInternet = new System.Windows.Forms.Label();
			this._textPersonName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelPersonName = new System.Windows.Forms.Label();
			this._textEmail = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelEmail = new System.Windows.Forms.Label();
			this._textPhone = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelPhone = new System.Windows.Forms.Label();
			this._groupInfo = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
			this._textPNumber = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelPNumber = new System.Windows.Forms.Label();
			this._textMapping = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelMapping = new System.Windows.Forms.Label();
			this._linkSyntaxHelp = new System.Windows.Forms.LinkLabel();
			this._cbCategories = new System.Windows.Forms.ComboBox();
			this._labelStandardProfile = new System.Windows.Forms.Label();
			this._labelOther = new System.Windows.Forms.Label();
			this._textOther = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._gbOnlineServiceLocationOverride = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
			this.labelAuthorizationFailMessage = new System.Windows.Forms.Label();
			this.labelOnlineOverrideHint = new System.Windows.Forms.Label();
			this.evmeVioToolbarButtonAuthorize = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._tbToken = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this.labelToken = new System.Windows.Forms.Label();
			this._tbApplicationId = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this.labelApplicationId = new System.Windows.Forms.Label();
			this._groupColor = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this._pictureColor = new System.Windows.Forms.PictureBox();
			this._saveDataWorker = new System.ComponentModel.BackgroundWorker();
			this._colorDialog = new System.Windows.Forms.ColorDialog();
			this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
			this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._tabControl = new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
			this._tabStandortdaten = new System.Windows.Forms.TabPage();
			this._tabStruktur = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this._listTaetigkeiten = new EvmeVio.GUI.Controls.Common.StrukturListe();
			this._listPositionen = new EvmeVio.GUI.Controls.Common.StrukturListe();
			this.scrollPanel.SuspendLayout();
			this._groupAddress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._pictureErrorName)).BeginInit();
			this._groupContact.SuspendLayout();
			this._groupInfo.SuspendLayout();
			this._gbOnlineServiceLocationOverride.SuspendLayout();
			this._groupColor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._pictureColor)).BeginInit();
			this.evmeVioToolBar1.SuspendLayout();
			this._tabControl.SuspendLayout();
			this._tabStandortdaten.SuspendLayout();
			this._tabStruktur.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// scrollPanel
			// 
			this.scrollPanel.AutoScroll = true;
			this.scrollPanel.Controls.Add(this._groupAddress);
			this.scrollPanel.Controls.Add(this._groupContact);
			this.scrollPanel.Controls.Add(this._groupInfo);
			this.scrollPanel.Controls.Add(this._gbOnlineServiceLocationOverride);
			this.scrollPanel.Controls.Add(this._groupColor);
			this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollPanel.Location = new System.Drawing.Point(3, 3);
			this.scrollPanel.Name = "scrollPanel";
			this.scrollPanel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.scrollPanel.Size = new System.Drawing.Size(1360, 656);
			this.scrollPanel.TabIndex = 3;
			// 
			// _groupAddress
			// 
			this._groupAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._groupAddress.BackColor = System.Drawing.Color.White;
			this._groupAddress.Clickable = true;
			this._groupAddress.Controls.Add(this._pictureErrorName);
			this._groupAddress.Controls.Add(this._textName);
			this._groupAddress.Controls.Add(this._labelName);
			this._groupAddress.Controls.Add(this._textCity);
			this._groupAddress.Controls.Add(this._labelCity);
			this._groupAddress.Controls.Add(this._textZip);
			this._groupAddress.Controls.Add(this._labelZip);
			this._groupAddress.Controls.Add(this._textAddress1);
			this._groupAddress.Controls.Add(this._labelAddress);
			this._groupAddress.DrawLine = true;
			this._groupAddress.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._groupAddress.Location = new System.Drawing.Point(3, 13);
			this._groupAddress.Name = "_groupAddress";
			this._groupAddress.Size = new System.Drawing.Size(650, 183);
			this._groupAddress.TabIndex = 1;
			this._groupAddress.TabStop = false;
			this._groupAddress.Text = "Standortdaten";
			// 
			// _pictureErrorName
			// 
			this._pictureErrorName.Image = global::EvmeVio.GUI.Controls.Properties.Resources.error;
			this._pictureErrorName.Location = new System.Drawing.Point(593, 27);
			this._pictureErrorName.Name = "_pictureErrorName";
			this._pictureErrorName.Size = new System.Drawing.Size(20, 20);
			this._pictureErrorName.TabIndex = 16;
			this._pictureErrorName.TabStop = false;
			this._pictureErrorName.Visible = false;
			// 
			// _textName
			// 
			this._textName.BackColor = System.Drawing.SystemColors.Window;
			this._textName.CausesValidation = false;
			this._textName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textName.Location = new System.Drawing.Point(160, 25);
			this._textName.Name = "_textName";
			this._textName.Size = new System.Drawing.Size(427, 23);
			this._textName.TabIndex = 1;
			// 
			// _labelName
			// 
			this._labelName.Location = new System.Drawing.Point(7, 25);
			this._labelName.Name = "_labelName";
			this._labelName.Size = new System.Drawing.Size(144, 23);
			this._labelName.TabIndex = 13;
			this._labelName.Text = "Name";
			this._labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _textCity
			// 
			this._textCity.BackColor = System.Drawing.SystemColors.Window;
			this._textCity.CausesValidation = false;
			this._textCity.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textCity.Location = new System.Drawing.Point(159, 123);
			this._textCity.Name = "_textCity";
			this._textCity.Size = new System.Drawing.Size(428, 23);
			this._textCity.TabIndex = 4;
			// 
			// _labelCity
			// 
			this._labelCity.Location = new System.Drawing.Point(6, 125);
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
			this._textZip.Location = new System.Drawing.Point(160, 94);
			this._textZip.Name = "_textZip";
			this._textZip.Size = new System.Drawing.Size(47, 23);
			this._textZip.TabIndex = 3;
			// 
			// _labelZip
			// 
			this._labelZip.Location = new System.Drawing.Point(6, 96);
			this._labelZip.Name = "_labelZip";
			this._labelZip.Size = new System.Drawing.Size(144, 18);
			this._labelZip.TabIndex = 10;
			this._labelZip.Text = "Postleitzahl";
			this._labelZip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _textAddress1
			// 
			this._textAddress1.BackColor = System.Drawing.SystemColors.Window;
			this._textAddress1.CausesValidation = false;
			this._textAddress1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textAddress1.Location = new System.Drawing.Point(160, 65);
			this._textAddress1.Name = "_textAddress1";
			this._textAddress1.Size = new System.Drawing.Size(427, 23);
			this._textAddress1.TabIndex = 2;
			// 
			// _labelAddress
			// 
			this._labelAddress.Location = new System.Drawing.Point(6, 67);
			this._labelAddress.Name = "_labelAddress";
			this._labelAddress.Size = new System.Drawing.Size(144, 18);
			this._labelAddress.TabIndex = 7;
			this._labelAddress.Text = "Anschrift";
			this._labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _groupContact
			// 
			this._groupContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._groupContact.BackColor = System.Drawing.Color.White;
			this._groupContact.Clickable = true;
			this._groupContact.Controls.Add(this._textInternet);
			this._groupContact.Controls.Add(this._labelInternet);
			this._groupContact.Controls.Add(this._textPersonName);
			this._groupContact.Controls.Add(this._labelPersonName);
			this._groupContact.Controls.Add(this._textEmail);
			this._groupContact.Controls.Add(this._labelEmail);
			this._groupContact.Controls.Add(this._textPhone);
			this._groupContact.Controls.Add(this._labelPhone);
			this._groupContact.DrawLine = true;
			this._groupContact.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._groupContact.Location = new System.Drawing.Point(659, 13);
			this._groupContact.Name = "_groupContact";
			this._groupContact.Size = new System.Drawing.Size(650, 183);
			this._groupContact.TabIndex = 2;
			this._groupContact.TabStop = false;
			this._groupContact.Text = "Kontaktperson";
			// 
			// _textInternet
			// 
			this._textInternet.BackColor = System.Drawing.SystemColors.Window;
			this._textInternet.CausesValidation = false;
			this._textInternet.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textInternet.Location = new System.Drawing.Point(159, 123);
			this._textInternet.Name = "_textInternet";
			this._textInternet.Size = new System.Drawing.Size(444, 23);
			this._textInternet.TabIndex = 4;
			// 
			// _labelInternet
			// 
			this._labelInternet.Location = new System.Drawing.Point(6, 125);
			this._labelInternet.Name = "_labelInternet";
			this._labelInternet.Size = new System.Drawing.Size(144, 18);
			this._labelInternet.TabIndex = 15;
			this._labelInternet.Text = "Internet";
			this._labelInternet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _textPersonName
			// 
			this._textPersonName.BackColor = System.Drawing.SystemColors.Window;
			this._textPersonName.CausesValidation = false;
			this._textPersonName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textPersonName.Location = new System.Drawing.Point(159, 25);
			this._textPersonName.Name = "_textPersonName";
			this._textPersonName.Size = new System.Drawing.Size(444, 23);
			this._textPersonName.TabIndex = 1;
			// 
			// _labelPersonName
			// 
			this._labelPersonName.Location = new System.Drawing.Point(6, 27);
			this._labelPersonName.Name = "_labelPersonName";
			this._labelPersonName.Size = new System.Drawing.Size(144, 18);
			this._labelPersonName.TabIndex = 13;
			this._labelPersonName.Text = "Name";
			this._labelPersonName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _textEmail
			// 
			this._textEmail.BackColor = System.Drawing.SystemColors.Window;
			this._textEmail.CausesValidation = false;
			this._textEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textEmail.Location = new System.Drawing.Point(159, 94);
			this._textEmail.Name = "_textEmail";
			this._textEmail.Size = new System.Drawing.Size(181, 23);
			this._textEmail.TabIndex = 3;
			// 
			// _labelEmail
			// 
			this._labelEmail.Location = new System.Drawing.Point(6, 96);
			this._labelEmail.Name = "_labelEmail";
			this._labelEmail.Size = new System.Drawing.Size(144, 18);
			this._labelEmail.TabIndex = 12;
			this._labelEmail.Text = "Email";
			this._labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _textPhone
			// 
			this._textPhone.BackColor = System.Drawing.SystemColors.Window;
			this._textPhone.CausesValidation = false;
			this._textPhone.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textPhone.Location = new System.Drawing.Point(159, 65);
			this._textPhone.Name = "_textPhone";
			this._textPhone.Size = new System.Drawing.Size(181, 23);
			this._textPhone.TabIndex = 2;
			// 
			// _labelPhone
			// 
			this._labelPhone.Location = new System.Drawing.Point(6, 67);
			this._labelPhone.Name = "_labelPhone";
			this._labelPhone.Size = new System.Drawing.Size(144, 18);
			this._labelPhone.TabIndex = 7;
			this._labelPhone.Text = "Telefon";
			this._labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _groupInfo
			// 
			this._groupInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._groupInfo.BackColor = System.Drawing.Color.White;
			this._groupInfo.Clickable = true;
			this._groupInfo.Controls.Add(this._textPNumber);
			this._groupInfo.Controls.Add(this._labelPNumber);
			this._groupInfo.Controls.Add(this._textMapping);
			this._groupInfo.Controls.Add(this._labelMapping);
			this._groupInfo.Controls.Add(this._linkSyntaxHelp);
			this._groupInfo.Controls.Add(this._cbCategories);
			this._groupInfo.Controls.Add(this._labelStandardProfile);
			this._groupInfo.Controls.Add(this._labelOther);
			this._groupInfo.Controls.Add(this._textOther);
			this._groupInfo.DrawLine = true;
			this._groupInfo.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._groupInfo.Location = new System.Drawing.Point(3, 202);
			this._groupInfo.Name = "_groupInfo";
			this._groupInfo.Size = new System.Drawing.Size(650, 326);
			this._groupInfo.TabIndex = 3;
			this._groupInfo.TabStop = false;
			this._groupInfo.Text = "Weitere Informationen";
			// 
			// _textPNumber
			// 
			this._textPNumber.BackColor = System.Drawing.SystemColors.Window;
			this._textPNumber.CausesValidation = false;
			this._textPNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textPNumber.Location = new System.Drawing.Point(159, 96);
			this._textPNumber.Name = "_textPNumber";
			this._textPNumber.Size = new System.Drawing.Size(427, 23);
			this._textPNumber.TabIndex = 31;
			// 
			// _labelPNumber
			// 
			this._labelPNumber.Location = new System.Drawing.Point(5, 85);
			this._labelPNumber.Name = "_labelPNumber";
			this._labelPNumber.Size = new System.Drawing.Size(144, 44);
			this._labelPNumber.TabIndex = 30;
			this._labelPNumber.Text = "P-Nummer";
			this._labelPNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _textMapping
			// 
			this._textMapping.BackColor = System.Drawing.SystemColors.Window;
			this._textMapping.CausesValidation = false;
			this._textMapping.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textMapping.Location = new System.Drawing.Point(160, 59);
			this._textMapping.Name = "_textMapping";
			this._textMapping.Size = new System.Drawing.Size(427, 23);
			this._textMapping.TabIndex = 29;
			// 
			// _labelMapping
			// 
			this._labelMapping.Location = new System.Drawing.Point(6, 48);
			this._labelMapping.Name = "_labelMapping";
			this._labelMapping.Size = new System.Drawing.Size(144, 44);
			this._labelMapping.TabIndex = 28;
			this._labelMapping.Text = "Standort ID\r\ndes Schnittstellenpartners";
			this._labelMapping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _linkSyntaxHelp
			// 
			this._linkSyntaxHelp.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
			this._linkSyntaxHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._linkSyntaxHelp.AutoSize = true;
			this._linkSyntaxHelp.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
			this._linkSyntaxHelp.Location = new System.Drawing.Point(160, 308);
			this._linkSyntaxHelp.Name = "_linkSyntaxHelp";
			this._linkSyntaxHelp.Size = new System.Drawing.Size(154, 13);
			this._linkSyntaxHelp.TabIndex = 26;
			this._linkSyntaxHelp.TabStop = true;
			this._linkSyntaxHelp.Text = "Hinweise zur Textformatierung";
			this._linkSyntaxHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkSyntaxHelp_LinkClicked);
			// 
			// _cbCategories
			// 
			this._cbCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbCategories.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cbCategories.FormattingEnabled = true;
			this._cbCategories.Location = new System.Drawing.Point(160, 22);
			this._cbCategories.Name = "_cbCategories";
			this._cbCategories.Size = new System.Drawing.Size(314, 24);
			this._cbCategories.TabIndex = 1;
			// 
			// _labelStandardProfile
			// 
			this._labelStandardProfile.Location = new System.Drawing.Point(6, 23);
			this._labelStandardProfile.Name = "_labelStandardProfile";
			this._labelStandardProfile.Size = new System.Drawing.Size(144, 18);
			this._labelStandardProfile.TabIndex = 24;
			this._labelStandardProfile.Text = "Standardprofil";
			this._labelStandardProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _labelOther
			// 
			this._labelOther.Location = new System.Drawing.Point(9, 135);
			this._labelOther.Name = "_labelOther";
			this._labelOther.Size = new System.Drawing.Size(144, 18);
			this._labelOther.TabIndex = 17;
			this._labelOther.Text = "Sonstiges";
			this._labelOther.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _textOther
			// 
			this._textOther.AcceptsReturn = true;
			this._textOther.BackColor = System.Drawing.SystemColors.Window;
			this._textOther.CausesValidation = false;
			this._textOther.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textOther.Location = new System.Drawing.Point(159, 133);
			this._textOther.Multiline = true;
			this._textOther.Name = "_textOther";
			this._textOther.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._textOther.Size = new System.Drawing.Size(428, 165);
			this._textOther.TabIndex = 2;
			// 
			// _gbOnlineServiceLocationOverride
			// 
			this._gbOnlineServiceLocationOverride.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._gbOnlineServiceLocationOverride.BackColor = System.Drawing.Color.White;
			this._gbOnlineServiceLocationOverride.Clickable = true;
			this._gbOnlineServiceLocationOverride.Controls.Add(this.labelAuthorizationFailMessage);
			this._gbOnlineServiceLocationOverride.Controls.Add(this.labelOnlineOverrideHint);
			this._gbOnlineServiceLocationOverride.Controls.Add(this.evmeVioToolbarButtonAuthorize);
			this._gbOnlineServiceLocationOverride.Controls.Add(this._tbToken);
			this._gbOnlineServiceLocationOverride.Controls.Add(this.labelToken);
			this._gbOnlineServiceLocationOverride.Controls.Add(this._tbApplicationId);
			this._gbOnlineServiceLocationOverride.Controls.Add(this.labelApplicationId);
			this._gbOnlineServiceLocationOverride.DrawLine = true;
			this._gbOnlineServiceLocationOverride.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._gbOnlineServiceLocationOverride.Location = new System.Drawing.Point(659, 202);
			this._gbOnlineServiceLocationOverride.Name = "_gbOnlineServiceLocationOverride";
			this._gbOnlineServiceLocationOverride.Size = new System.Drawing.Size(650, 286);
			this._gbOnlineServiceLocationOverride.TabIndex = 5;
			this._gbOnlineServiceLocationOverride.TabStop = false;
			this._gbOnlineServiceLocationOverride.Text = "Online-System Accountzuordnung";
			// 
			// labelAuthorizationFailMessage
			// 
			this.labelAuthorizationFailMessage.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAuthorizationFailMessage.Location = new System.Drawing.Point(159, 219);
			this.labelAuthorizationFailMessage.Name = "labelAuthorizationFailMessage";
			this.labelAuthorizationFailMessage.Size = new System.Drawing.Size(444, 56);
			this.labelAuthorizationFailMessage.TabIndex = 87;
			this.labelAuthorizationFailMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelOnlineOverrideHint
			// 
			this.labelOnlineOverrideHint.Location = new System.Drawing.Point(6, 22);
			this.labelOnlineOverrideHint.Name = "labelOnlineOverrideHint";
			this.labelOnlineOverrideHint.Size = new System.Drawing.Size(597, 40);
			this.labelOnlineOverrideHint.TabIndex = 86;
			this.labelOnlineOverrideHint.Text = "Nutzen Sie dies nur...";
			// 
			// evmeVioToolbarButtonAuthorize
			// 
			this.evmeVioToolbarButtonAuthorize.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.evmeVioToolbarButtonAuthorize.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
			this.evmeVioToolbarButtonAuthorize.CenterText = false;
			this.evmeVioToolbarButtonAuthorize.GlobalShortCut = System.Windows.Forms.Keys.None;
			this.evmeVioToolbarButtonAuthorize.ImageId = null;
			this.evmeVioToolbarButtonAuthorize.IsSelected = false;
			this.evmeVioToolbarButtonAuthorize.Location = new System.Drawing.Point(452, 185);
			this.evmeVioToolbarButtonAuthorize.Name = "evmeVioToolbarButtonAuthorize";
			this.evmeVioToolbarButtonAuthorize.ProcessGlobalKeyEvents = true;
			this.evmeVioToolbarButtonAuthorize.Size = new System.Drawing.Size(151, 31);
			this.evmeVioToolbarButtonAuthorize.TabIndex = 85;
			this.evmeVioToolbarButtonAuthorize.Text = "Dienst autorisieren...";
			this.evmeVioToolbarButtonAuthorize.UseVisualStyleBackColor = true;
			this.evmeVioToolbarButtonAuthorize.Click += new System.EventHandler(this.evmeVioToolbarButtonAuthorize_Click);
			// 
			// _tbToken
			// 
			this._tbToken.BackColor = System.Drawing.SystemColors.Window;
			this._tbToken.CausesValidation = false;
			this._tbToken.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbToken.Location = new System.Drawing.Point(159, 101);
			this._tbToken.Multiline = true;
			this._tbToken.Name = "_tbToken";
			this._tbToken.Size = new System.Drawing.Size(444, 78);
			this._tbToken.TabIndex = 32;
			this._tbToken.TextChanged += new System.EventHandler(this._tbToken_TextChanged);
			// 
			// labelToken
			// 
			this.labelToken.Location = new System.Drawing.Point(6, 103);
			this.labelToken.Name = "labelToken";
			this.labelToken.Size = new System.Drawing.Size(144, 18);
			this.labelToken.TabIndex = 31;
			this.labelToken.Text = "Token";
			this.labelToken.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _tbApplicationId
			// 
			this._tbApplicationId.BackColor = System.Drawing.SystemColors.Window;
			this._tbApplicationId.CausesValidation = false;
			this._tbApplicationId.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbApplicationId.Location = new System.Drawing.Point(159, 72);
			this._tbApplicationId.Name = "_tbApplicationId";
			this._tbApplicationId.Size = new System.Drawing.Size(444, 23);
			this._tbApplicationId.TabIndex = 30;
			// 
			// labelApplicationId
			// 
			this.labelApplicationId.Location = new System.Drawing.Point(6, 74);
			this.labelApplicationId.Name = "labelApplicationId";
			this.labelApplicationId.Size = new System.Drawing.Size(144, 18);
			this.labelApplicationId.TabIndex = 16;
			this.labelApplicationId.Text = "ApplicationId des Standorts";
			this.labelApplicationId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _groupColor
			// 
			this._groupColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._groupColor.BackColor = System.Drawing.Color.White;
			this._groupColor.Clickable = true;
			this._groupColor.Controls.Add(this.label1);
			this._groupColor.Controls.Add(this._pictureColor);
			this._groupColor.DrawLine = true;
			this._groupColor.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._groupColor.Location = new System.Drawing.Point(3, 534);
			this._groupColor.Name = "_groupColor";
			this._groupColor.Size = new System.Drawing.Size(650, 183);
			this._groupColor.TabIndex = 4;
			this._groupColor.TabStop = false;
			this._groupColor.Text = "Farbzuordnung";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 18);
			this.label1.TabIndex = 16;
			this.label1.Text = "Farbe";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _pictureColor
			// 
			this._pictureColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this._pictureColor.Location = new System.Drawing.Point(159, 41);
			this._pictureColor.Name = "_pictureColor";
			this._pictureColor.Size = new System.Drawing.Size(72, 70);
			this._pictureColor.TabIndex = 0;
			this._pictureColor.TabStop = false;
			this._pictureColor.Click += new System.EventHandler(this._pictureColor_Click);
			// 
			// _saveDataWorker
			// 
			this._saveDataWorker.WorkerReportsProgress = true;
			this._saveDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SaveDataWorkerDoWork);
			this._saveDataWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.SaveDataWorkerProgressChanged);
			this._saveDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SaveDataWorkerRunWorkerCompleted);
			// 
			// evmeVioToolBar1
			// 
			this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.evmeVioToolBar1.Controls.Add(this._buttonCancel);
			this.evmeVioToolBar1.Controls.Add(this._buttonOk);
			this.evmeVioToolBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.evmeVioToolBar1.DrawBackground = true;
			this.evmeVioToolBar1.DrawBottomLine = false;
			this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 714);
			this.evmeVioToolBar1.Name = "evmeVioToolBar1";
			this.evmeVioToolBar1.Size = new System.Drawing.Size(1374, 60);
			this.evmeVioToolBar1.TabIndex = 4;
			// 
			// _buttonCancel
			// 
			this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._buttonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Cancel;
			this._buttonCancel.CenterText = false;
			this._buttonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
			this._buttonCancel.ImageId = "icon_cancel";
			this._buttonCancel.IsSelected = false;
			this._buttonCancel.Location = new System.Drawing.Point(1098, 10);
			this._buttonCancel.Name = "_buttonCancel";
			this._buttonCancel.ProcessGlobalKeyEvents = true;
			this._buttonCancel.Size = new System.Drawing.Size(120, 40);
			this._buttonCancel.TabIndex = 1;
			this._buttonCancel.Text = "Abbrechen";
			this._buttonCancel.UseVisualStyleBackColor = true;
			this._buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
			// 
			// _buttonOk
			// 
			this._buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Okay;
			this._buttonOk.CenterText = false;
			this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
			this._buttonOk.ImageId = "icon_okay";
			this._buttonOk.IsSelected = false;
			this._buttonOk.Location = new System.Drawing.Point(1238, 10);
			this._buttonOk.Name = "_buttonOk";
			this._buttonOk.ProcessGlobalKeyEvents = true;
			this._buttonOk.Size = new System.Drawing.Size(110, 40);
			this._buttonOk.TabIndex = 0;
			this._buttonOk.Text = "Ok";
			this._buttonOk.UseVisualStyleBackColor = true;
			this._buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
			// 
			// _tabControl
			// 
			this._tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._tabControl.Controls.Add(this._tabStandortdaten);
			this._tabControl.Controls.Add(this._tabStruktur);
			this._tabControl.ItemSize = new System.Drawing.Size(73, 40);
			this._tabControl.Location = new System.Drawing.Point(0, 3);
			this._tabControl.Name = "_tabControl";
			this._tabControl.SelectedIndex = 0;
			this._tabControl.Size = new System.Drawing.Size(1374, 710);
			this._tabControl.TabIndex = 5;
			// 
			// _tabStandortdaten
			// 
			this._tabStandortdaten.Controls.Add(this.scrollPanel);
			this._tabStandortdaten.Location = new System.Drawing.Point(4, 44);
			this._tabStandortdaten.Name = "_tabStandortdaten";
			this._tabStandortdaten.Padding = new System.Windows.Forms.Padding(3);
			this._tabStandortdaten.Size = new System.Drawing.Size(1366, 662);
			this._tabStandortdaten.TabIndex = 0;
			this._tabStandortdaten.Text = "Standortdaten";
			this._tabStandortdaten.UseVisualStyleBackColor = true;
			// 
			// _tabStruktur
			// 
			this._tabStruktur.Controls.Add(this.tableLayoutPanel1);
			this._tabStruktur.Location = new System.Drawing.Point(4, 44);
			this._tabStruktur.Name = "_tabStruktur";
			this._tabStruktur.Padding = new System.Windows.Forms.Padding(3);
			this._tabStruktur.Size = new System.Drawing.Size(1366, 662);
			this._tabStruktur.TabIndex = 1;
			this._tabStruktur.Text = "Strukturierung";
			this._tabStruktur.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this._listTaetigkeiten, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this._listPositionen, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1360, 656);
			this.tableLayoutPanel1.TabIndex = 4;
			// 
			// _listTaetigkeiten
			// 
			this._listTaetigkeiten.BackColor = System.Drawing.Color.White;
			this._listTaetigkeiten.Dock = System.Windows.Forms.DockStyle.Fill;
			this._listTaetigkeiten.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._listTaetigkeiten.Headline = "Tätigkeiten";
			this._listTaetigkeiten.Location = new System.Drawing.Point(3, 3);
			this._listTaetigkeiten.Name = "_listTaetigkeiten";
			this._listTaetigkeiten.Size = new System.Drawing.Size(674, 650);
			this._listTaetigkeiten.TabIndex = 3;
			this._listTaetigkeiten.Values = new string[0];
			// 
			// _listPositionen
			// 
			this._listPositionen.BackColor = System.Drawing.Color.White;
			this._listPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
			this._listPositionen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._listPositionen.Headline = "Positionen";
			this._listPositionen.Location = new System.Drawing.Point(683, 3);
			this._listPositionen.Name = "_listPositionen";
			this._listPositionen.Size = new System.Drawing.Size(674, 650);
			this._listPositionen.TabIndex = 2;
			this._listPositionen.Values = new string[0];
			// 
			// CRMLocationDataForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this._tabControl);
			this.Controls.Add(this.evmeVioToolBar1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "CRMLocationDataForm";
			this.Size = new System.Drawing.Size(1374, 774);
			this.scrollPanel.ResumeLayout(false);
			this._groupAddress.ResumeLayout(false);
			this._groupAddress.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._pictureErrorName)).EndInit();
			this._groupContact.ResumeLayout(false);
			this._groupContact.PerformLayout();
			this._groupInfo.ResumeLayout(false);
			this._groupInfo.PerformLayout();
			this._gbOnlineServiceLocationOverride.ResumeLayout(false);
			this._gbOnlineServiceLocationOverride.PerformLayout();
			this._groupColor.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._pictureColor)).EndInit();
			this.evmeVioToolBar1.ResumeLayout(false);
			this._tabControl.ResumeLayout(false);
			this._tabStandortdaten.ResumeLayout(false);
			this._tabStruktur.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel scrollPanel;
		private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupAddress;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textName;
		private System.Windows.Forms.Label _labelName;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textCity;
		private System.Windows.Forms.Label _labelCity;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textZip;
		private System.Windows.Forms.Label _labelZip;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textAddress1;
		private System.Windows.Forms.Label _labelAddress;
		private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupContact;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textInternet;
		private System.Windows.Forms.Label _labelInternet;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textPersonName;
		private System.Windows.Forms.Label _labelPersonName;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textEmail;
		private System.Windows.Forms.Label _labelEmail;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textPhone;
		private System.Windows.Forms.Label _labelPhone;
		private System.Windows.Forms.PictureBox _pictureErrorName;
		private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupInfo;
		private System.Windows.Forms.Label _labelOther;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textOther;
		private System.ComponentModel.BackgroundWorker _saveDataWorker;
		private System.Windows.Forms.Label _labelStandardProfile;
		private System.Windows.Forms.ComboBox _cbCategories;
		private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupColor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox _pictureColor;
		private System.Windows.Forms.ColorDialog _colorDialog;
		private System.Windows.Forms.LinkLabel _linkSyntaxHelp;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCancel;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textMapping;
		private System.Windows.Forms.Label _labelMapping;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textPNumber;
		private System.Windows.Forms.Label _labelPNumber;
		private EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl _tabControl;
		private System.Windows.Forms.TabPage _tabStandortdaten;
		private System.Windows.Forms.TabPage _tabStruktur;
		private EvmeVio.GUI.Controls.Common.StrukturListe _listPositionen;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private EvmeVio.GUI.Controls.Common.StrukturListe _listTaetigkeiten;
		private EvmeVio.GUI.Controls.Common.ContentGroupBox _gbOnlineServiceLocationOverride;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbToken;
		private System.Windows.Forms.Label labelToken;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbApplicationId;
		private System.Windows.Forms.Label labelApplicationId;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonAuthorize;
		private System.Windows.Forms.Label labelOnlineOverrideHint;
		private System.Windows.Forms.Label labelAuthorizationFailMessage;
	}
}
