namespace EvmeVio.GUI.Controls.Customer.OnlineServices
{
	partial class OnlineServicePopup
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineServicePopup));
            this.labelHeadline = new System.Windows.Forms.Label();
            this._cgbLanvaRio3 = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.sYesNoCC_KioskAccess = new EvmeVio.GUI.Controls.Configuration.SmallYesNoConfigurationControl();
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton5 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton6 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.labelCurrentCredits = new System.Windows.Forms.Label();
            this.buttonBuyCredits = new System.Windows.Forms.Button();
            this.webBrowserQRCode = new System.Windows.Forms.WebBrowser();
            this.buttonGetQRCode = new System.Windows.Forms.Button();
            this.pictureBoxHandyPic = new System.Windows.Forms.PictureBox();
            this.sYesNoCC_LanvaRioV3Pro = new EvmeVio.GUI.Controls.Configuration.SmallYesNoConfigurationControl();
            this.evmeVioRadioButton3 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton4 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.sYesNoCC_LanvaRioV3 = new EvmeVio.GUI.Controls.Configuration.SmallYesNoConfigurationControl();
            this.object_307dbbe7_f245_4a58_b624_949017e993bb = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.sYesNoCC_OnlineServices = new EvmeVio.GUI.Controls.Configuration.SmallYesNoConfigurationControl();
            this.buttonExtendedFunctions = new System.Windows.Forms.Button();
            this.osktb_Email = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelEmail = new System.Windows.Forms.Label();
            this._labelHint = new System.Windows.Forms.Label();
            this._buttonUpdateServices = new System.Windows.Forms.Button();
            this.labelFlags = new System.Windows.Forms.Label();
            this.buttonSendInvitation = new System.Windows.Forms.Button();
            this.labelV3AccountStatus = new System.Windows.Forms.Label();
            this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.linkLabelOrderCredits = new System.Windows.Forms.LinkLabel();
            this._cgbLanvaRio3.SuspendLayout();
            this.sYesNoCC_KioskAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHandyPic)).BeginInit();
            this.sYesNoCC_LanvaRioV3Pro.SuspendLayout();
            this.sYesNoCC_LanvaRioV3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHeadline
            // 
            this.labelHeadline.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelHeadline.Location = new System.Drawing.Point(4, 12);
            this.labelHeadline.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHeadline.Name = "labelHeadline";
            this.labelHeadline.Size = new System.Drawing.Size(1174, 40);
            this.labelHeadline.TabIndex = 48;
            this.labelHeadline.Text = "evmevio Online-Dienste";
            this.labelHeadline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _cgbLanvaRio3
            // 
            this._cgbLanvaRio3.BackColor = System.Drawing.Color.White;
            this._cgbLanvaRio3.Clickable = true;
            this._cgbLanvaRio3.Controls.Add(this.buttonHelp);
            this._cgbLanvaRio3.Controls.Add(this.sYesNoCC_KioskAccess);
            this._cgbLanvaRio3.Controls.Add(this.labelCurrentCredits);
            this._cgbLanvaRio3.Controls.Add(this.buttonBuyCredits);
            this._cgbLanvaRio3.Controls.Add(this.webBrowserQRCode);
            this._cgbLanvaRio3.Controls.Add(this.buttonGetQRCode);
            this._cgbLanvaRio3.Controls.Add(this.pictureBoxHandyPic);
            this._cgbLanvaRio3.Controls.Add(this.sYesNoCC_LanvaRioV3Pro);
            this._cgbLanvaRio3.Controls.Add(this.sYesNoCC_LanvaRioV3);
            this._cgbLanvaRio3.Controls.Add(this.sYesNoCC_OnlineServices);
            this._cgbLanvaRio3.Controls.Add(this.buttonExtendedFunctions);
            this._cgbLanvaRio3.Controls.Add(this.osktb_Email);
            this._cgbLanvaRio3.Controls.Add(this._labelEmail);
            this._cgbLanvaRio3.Controls.Add(this._labelHint);
            this._cgbLanvaRio3.Controls.Add(this._buttonUpdateServices);
            this._cgbLanvaRio3.Controls.Add(this.labelFlags);
            this._cgbLanvaRio3.Controls.Add(this.buttonSendInvitation);
            this._cgbLanvaRio3.Controls.Add(this.labelV3AccountStatus);
            this._cgbLanvaRio3.DrawLine = true;
            this._cgbLanvaRio3.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._cgbLanvaRio3.Location = new System.Drawing.Point(3, 45);
            this._cgbLanvaRio3.Margin = new System.Windows.Forms.Padding(4);
            this._cgbLanvaRio3.Name = "_cgbLanvaRio3";
            this._cgbLanvaRio3.Padding = new System.Windows.Forms.Padding(4);
            this._cgbLanvaRio3.Size = new System.Drawing.Size(1176, 762);
            this._cgbLanvaRio3.TabIndex = 36;
            this._cgbLanvaRio3.TabStop = false;
            this._cgbLanvaRio3.Text = "lanvario 3 Anbindung";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonHelp.Location = new System.Drawing.Point(526, 585);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(208, 69);
            this.buttonHelp.TabIndex = 56;
            this.buttonHelp.Text = "Hilfe aufrufen";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // sYesNoCC_KioskAccess
            // 
            this.sYesNoCC_KioskAccess.BackColor = System.Drawing.Color.White;
            this.sYesNoCC_KioskAccess.Controls.Add(this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6);
            this.sYesNoCC_KioskAccess.Controls.Add(this.object_db65a641_b478_4c28_aa2e_4760b49b34e5);
            this.sYesNoCC_KioskAccess.Controls.Add(this.evmeVioRadioButton5);
            this.sYesNoCC_KioskAccess.Controls.Add(this.evmeVioRadioButton6);
            this.sYesNoCC_KioskAccess.Label = "Kiosk-Account";
            this.sYesNoCC_KioskAccess.Location = new System.Drawing.Point(46, 430);
            this.sYesNoCC_KioskAccess.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.sYesNoCC_KioskAccess.Name = "sYesNoCC_KioskAccess";
            this.sYesNoCC_KioskAccess.Size = new System.Drawing.Size(675, 63);
            this.sYesNoCC_KioskAccess.TabIndex = 55;
            this.sYesNoCC_KioskAccess.Value = false;
            this.sYesNoCC_KioskAccess.ValueChanged += new System.EventHandler(this.sYesNoCC_KioskAccess_ValueChanged);
            // 
            // object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6
            // 
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.AlwaysShowChecked = false;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.Appearance = System.Windows.Forms.Appearance.Button;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.CheckedImage = null;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.ImageId = null;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.Location = new System.Drawing.Point(319, 5);
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.Name = "object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6";
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.OverImage = null;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.ProcessGlobalKeyEvents = true;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.ShowText = true;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.Size = new System.Drawing.Size(55, 30);
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.TabIndex = 2;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.Text = "Ja";
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6.UseVisualStyleBackColor = true;
            // 
            // object_db65a641_b478_4c28_aa2e_4760b49b34e5
            // 
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.AlwaysShowChecked = false;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.Appearance = System.Windows.Forms.Appearance.Button;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.Checked = true;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.CheckedImage = null;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.ImageId = null;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.Location = new System.Drawing.Point(374, 5);
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.Name = "object_db65a641_b478_4c28_aa2e_4760b49b34e5";
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.OverImage = null;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.ProcessGlobalKeyEvents = true;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.ShowText = true;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.Size = new System.Drawing.Size(55, 30);
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.TabIndex = 3;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.TabStop = true;
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.Text = "Nein";
            this.object_db65a641_b478_4c28_aa2e_4760b49b34e5.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton5
            // 
            this.evmeVioRadioButton5.AlwaysShowChecked = false;
            this.evmeVioRadioButton5.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton5.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this.evmeVioRadioButton5.CheckedImage = null;
            this.evmeVioRadioButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton5.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton5.ImageId = null;
            this.evmeVioRadioButton5.Location = new System.Drawing.Point(319, 5);
            this.evmeVioRadioButton5.Name = "evmeVioRadioButton5";
            this.evmeVioRadioButton5.OverImage = null;
            this.evmeVioRadioButton5.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton5.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this.evmeVioRadioButton5.ShowText = true;
            this.evmeVioRadioButton5.Size = new System.Drawing.Size(55, 30);
            this.evmeVioRadioButton5.TabIndex = 2;
            this.evmeVioRadioButton5.Text = "Ja";
            this.evmeVioRadioButton5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.evmeVioRadioButton5.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton6
            // 
            this.evmeVioRadioButton6.AlwaysShowChecked = false;
            this.evmeVioRadioButton6.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton6.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this.evmeVioRadioButton6.Checked = true;
            this.evmeVioRadioButton6.CheckedImage = null;
            this.evmeVioRadioButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton6.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton6.ImageId = null;
            this.evmeVioRadioButton6.Location = new System.Drawing.Point(374, 5);
            this.evmeVioRadioButton6.Name = "evmeVioRadioButton6";
            this.evmeVioRadioButton6.OverImage = null;
            this.evmeVioRadioButton6.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton6.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this.evmeVioRadioButton6.ShowText = true;
            this.evmeVioRadioButton6.Size = new System.Drawing.Size(55, 30);
            this.evmeVioRadioButton6.TabIndex = 3;
            this.evmeVioRadioButton6.TabStop = true;
            this.evmeVioRadioButton6.Text = "Nein";
            this.evmeVioRadioButton6.UseVisualStyleBackColor = true;
            // 
            // labelCurrentCredits
            // 
            this.labelCurrentCredits.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelCurrentCredits.Location = new System.Drawing.Point(746, 639);
            this.labelCurrentCredits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCurrentCredits.Name = "labelCurrentCredits";
            this.labelCurrentCredits.Size = new System.Drawing.Size(412, 39);
            this.labelCurrentCredits.TabIndex = 53;
            this.labelCurrentCredits.Text = "verfügbare Credits:";
            this.labelCurrentCredits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonBuyCredits
            // 
            this.buttonBuyCredits.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonBuyCredits.Location = new System.Drawing.Point(746, 681);
            this.buttonBuyCredits.Name = "buttonBuyCredits";
            this.buttonBuyCredits.Size = new System.Drawing.Size(412, 50);
            this.buttonBuyCredits.TabIndex = 52;
            this.buttonBuyCredits.Text = "Credits kaufen";
            this.buttonBuyCredits.UseVisualStyleBackColor = true;
            this.buttonBuyCredits.Click += new System.EventHandler(this.buttonBuyCredits_Click);
            // 
            // webBrowserQRCode
            // 
            this.webBrowserQRCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserQRCode.Location = new System.Drawing.Point(746, 40);
            this.webBrowserQRCode.Margin = new System.Windows.Forms.Padding(0);
            this.webBrowserQRCode.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserQRCode.Name = "webBrowserQRCode";
            this.webBrowserQRCode.ScriptErrorsSuppressed = true;
            this.webBrowserQRCode.ScrollBarsEnabled = false;
            this.webBrowserQRCode.Size = new System.Drawing.Size(412, 512);
            this.webBrowserQRCode.TabIndex = 51;
            this.webBrowserQRCode.Visible = false;
            this.webBrowserQRCode.WebBrowserShortcutsEnabled = false;
            // 
            // buttonGetQRCode
            // 
            this.buttonGetQRCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonGetQRCode.Location = new System.Drawing.Point(526, 681);
            this.buttonGetQRCode.Name = "buttonGetQRCode";
            this.buttonGetQRCode.Size = new System.Drawing.Size(208, 50);
            this.buttonGetQRCode.TabIndex = 50;
            this.buttonGetQRCode.Text = "Zugangs Code";
            this.buttonGetQRCode.UseVisualStyleBackColor = true;
            this.buttonGetQRCode.Click += new System.EventHandler(this.buttonGetQRCode_Click);
            // 
            // pictureBoxHandyPic
            // 
            this.pictureBoxHandyPic.Image = global::EvmeVio.GUI.Controls.Properties.Resources.lanvario_iphone;
            this.pictureBoxHandyPic.Location = new System.Drawing.Point(786, 40);
            this.pictureBoxHandyPic.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxHandyPic.Name = "pictureBoxHandyPic";
            this.pictureBoxHandyPic.Size = new System.Drawing.Size(360, 512);
            this.pictureBoxHandyPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxHandyPic.TabIndex = 48;
            this.pictureBoxHandyPic.TabStop = false;
            // 
            // sYesNoCC_LanvaRioV3Pro
            // 
            this.sYesNoCC_LanvaRioV3Pro.BackColor = System.Drawing.Color.White;
            this.sYesNoCC_LanvaRioV3Pro.Controls.Add(this.evmeVioRadioButton3);
            this.sYesNoCC_LanvaRioV3Pro.Controls.Add(this.evmeVioRadioButton4);
            this.sYesNoCC_LanvaRioV3Pro.Label = "LanvaRio V3 Pro Addon";
            this.sYesNoCC_LanvaRioV3Pro.Location = new System.Drawing.Point(46, 512);
            this.sYesNoCC_LanvaRioV3Pro.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.sYesNoCC_LanvaRioV3Pro.Name = "sYesNoCC_LanvaRioV3Pro";
            this.sYesNoCC_LanvaRioV3Pro.Size = new System.Drawing.Size(675, 63);
            this.sYesNoCC_LanvaRioV3Pro.TabIndex = 46;
            this.sYesNoCC_LanvaRioV3Pro.Value = false;
            this.sYesNoCC_LanvaRioV3Pro.Visible = false;
            this.sYesNoCC_LanvaRioV3Pro.ValueChanged += new System.EventHandler(this.OnlineServices_ValueChanged);
            // 
            // evmeVioRadioButton3
            // 
            this.evmeVioRadioButton3.AlwaysShowChecked = false;
            this.evmeVioRadioButton3.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton3.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this.evmeVioRadioButton3.CheckedImage = null;
            this.evmeVioRadioButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton3.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton3.ImageId = null;
            this.evmeVioRadioButton3.Location = new System.Drawing.Point(319, 5);
            this.evmeVioRadioButton3.Name = "evmeVioRadioButton3";
            this.evmeVioRadioButton3.OverImage = null;
            this.evmeVioRadioButton3.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton3.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this.evmeVioRadioButton3.ShowText = true;
            this.evmeVioRadioButton3.Size = new System.Drawing.Size(55, 30);
            this.evmeVioRadioButton3.TabIndex = 2;
            this.evmeVioRadioButton3.Text = "Ja";
            this.evmeVioRadioButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.evmeVioRadioButton3.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton4
            // 
            this.evmeVioRadioButton4.AlwaysShowChecked = false;
            this.evmeVioRadioButton4.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton4.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this.evmeVioRadioButton4.Checked = true;
            this.evmeVioRadioButton4.CheckedImage = null;
            this.evmeVioRadioButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton4.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton4.ImageId = null;
            this.evmeVioRadioButton4.Location = new System.Drawing.Point(374, 5);
            this.evmeVioRadioButton4.Name = "evmeVioRadioButton4";
            this.evmeVioRadioButton4.OverImage = null;
            this.evmeVioRadioButton4.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton4.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this.evmeVioRadioButton4.ShowText = true;
            this.evmeVioRadioButton4.Size = new System.Drawing.Size(55, 30);
            this.evmeVioRadioButton4.TabIndex = 3;
            this.evmeVioRadioButton4.TabStop = true;
            this.evmeVioRadioButton4.Text = "Nein";
            this.evmeVioRadioButton4.UseVisualStyleBackColor = true;
            // 
            // sYesNoCC_LanvaRioV3
            // 
            this.sYesNoCC_LanvaRioV3.BackColor = System.Drawing.Color.White;
            this.sYesNoCC_LanvaRioV3.Controls.Add(this.object_307dbbe7_f245_4a58_b624_949017e993bb);
            this.sYesNoCC_LanvaRioV3.Controls.Add(this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea);
            this.sYesNoCC_LanvaRioV3.Label = "lanvario V3";
            this.sYesNoCC_LanvaRioV3.Location = new System.Drawing.Point(46, 366);
            this.sYesNoCC_LanvaRioV3.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.sYesNoCC_LanvaRioV3.Name = "sYesNoCC_LanvaRioV3";
            this.sYesNoCC_LanvaRioV3.Size = new System.Drawing.Size(675, 63);
            this.sYesNoCC_LanvaRioV3.TabIndex = 45;
            this.sYesNoCC_LanvaRioV3.Value = false;
            this.sYesNoCC_LanvaRioV3.ValueChanged += new System.EventHandler(this.OnlineServices_ValueChanged);
            // 
            // object_307dbbe7_f245_4a58_b624_949017e993bb
            // 
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.AlwaysShowChecked = false;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.Appearance = System.Windows.Forms.Appearance.Button;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.CheckedImage = null;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.ImageId = null;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.Location = new System.Drawing.Point(319, 5);
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.Name = "object_307dbbe7_f245_4a58_b624_949017e993bb";
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.OverImage = null;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.ProcessGlobalKeyEvents = true;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.ShowText = true;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.Size = new System.Drawing.Size(55, 30);
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.TabIndex = 2;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.Text = "Ja";
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.object_307dbbe7_f245_4a58_b624_949017e993bb.UseVisualStyleBackColor = true;
            // 
            // object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea
            // 
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.AlwaysShowChecked = false;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.Appearance = System.Windows.Forms.Appearance.Button;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.Checked = true;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.CheckedImage = null;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.Cursor = System.Windows.Forms.Cursors.Hand;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.ImageId = null;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.Location = new System.Drawing.Point(374, 5);
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.Name = "object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea";
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.OverImage = null;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.ProcessGlobalKeyEvents = true;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.ShowText = true;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.Size = new System.Drawing.Size(55, 30);
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.TabIndex = 3;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.TabStop = true;
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.Text = "Nein";
            this.object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea.UseVisualStyleBackColor = true;
            // 
            // sYesNoCC_OnlineServices
            // 
            this.sYesNoCC_OnlineServices.BackColor = System.Drawing.Color.White;
            this.sYesNoCC_OnlineServices.Label = "Online Terminbuchung";
            this.sYesNoCC_OnlineServices.Location = new System.Drawing.Point(46, 304);
            this.sYesNoCC_OnlineServices.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.sYesNoCC_OnlineServices.Name = "sYesNoCC_OnlineServices";
            this.sYesNoCC_OnlineServices.Size = new System.Drawing.Size(675, 63);
            this.sYesNoCC_OnlineServices.TabIndex = 44;
            this.sYesNoCC_OnlineServices.Value = false;
            this.sYesNoCC_OnlineServices.ValueChanged += new System.EventHandler(this.OnlineServices_ValueChanged);
            // 
            // buttonExtendedFunctions
            // 
            this.buttonExtendedFunctions.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonExtendedFunctions.Location = new System.Drawing.Point(64, 681);
            this.buttonExtendedFunctions.Name = "buttonExtendedFunctions";
            this.buttonExtendedFunctions.Size = new System.Drawing.Size(450, 50);
            this.buttonExtendedFunctions.TabIndex = 43;
            this.buttonExtendedFunctions.Text = "Erweiterte Funktionen...";
            this.buttonExtendedFunctions.UseVisualStyleBackColor = true;
            this.buttonExtendedFunctions.Click += new System.EventHandler(this.ButtonExtendedFunctions_Click);
            // 
            // osktb_Email
            // 
            this.osktb_Email.Enabled = false;
            this.osktb_Email.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.osktb_Email.Location = new System.Drawing.Point(64, 141);
            this.osktb_Email.Margin = new System.Windows.Forms.Padding(4);
            this.osktb_Email.Name = "osktb_Email";
            this.osktb_Email.Size = new System.Drawing.Size(448, 31);
            this.osktb_Email.TabIndex = 42;
            this.osktb_Email.TextChanged += new System.EventHandler(this.osktb_Email_TextChanged);
            // 
            // _labelEmail
            // 
            this._labelEmail.AutoSize = true;
            this._labelEmail.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this._labelEmail.Location = new System.Drawing.Point(60, 112);
            this._labelEmail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelEmail.Name = "_labelEmail";
            this._labelEmail.Size = new System.Drawing.Size(136, 24);
            this._labelEmail.TabIndex = 41;
            this._labelEmail.Text = "Email-Adresse";
            // 
            // _labelHint
            // 
            this._labelHint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._labelHint.Location = new System.Drawing.Point(9, 40);
            this._labelHint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelHint.Name = "_labelHint";
            this._labelHint.Size = new System.Drawing.Size(734, 52);
            this._labelHint.TabIndex = 37;
            this._labelHint.Text = "Für die Nutzung von lanvario V3 und dem Online-Buchungstool benötigt der Kunde e" +
    "inen Account:";
            // 
            // _buttonUpdateServices
            // 
            this._buttonUpdateServices.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this._buttonUpdateServices.Location = new System.Drawing.Point(64, 585);
            this._buttonUpdateServices.Name = "_buttonUpdateServices";
            this._buttonUpdateServices.Size = new System.Drawing.Size(450, 69);
            this._buttonUpdateServices.TabIndex = 36;
            this._buttonUpdateServices.Text = "Dienste aktualisieren";
            this._buttonUpdateServices.UseVisualStyleBackColor = true;
            this._buttonUpdateServices.Click += new System.EventHandler(this.buttonUpdateServices_Click);
            // 
            // labelFlags
            // 
            this.labelFlags.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelFlags.Location = new System.Drawing.Point(522, 585);
            this.labelFlags.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFlags.Name = "labelFlags";
            this.labelFlags.Size = new System.Drawing.Size(242, 78);
            this.labelFlags.TabIndex = 49;
            this.labelFlags.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSendInvitation
            // 
            this.buttonSendInvitation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonSendInvitation.Location = new System.Drawing.Point(525, 138);
            this.buttonSendInvitation.Name = "buttonSendInvitation";
            this.buttonSendInvitation.Size = new System.Drawing.Size(210, 39);
            this.buttonSendInvitation.TabIndex = 54;
            this.buttonSendInvitation.Text = "Einladung senden\r\n";
            this.buttonSendInvitation.UseVisualStyleBackColor = true;
            this.buttonSendInvitation.Click += new System.EventHandler(this.buttonSendInvitation_Click);
            // 
            // labelV3AccountStatus
            // 
            this.labelV3AccountStatus.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelV3AccountStatus.Location = new System.Drawing.Point(60, 183);
            this.labelV3AccountStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelV3AccountStatus.Name = "labelV3AccountStatus";
            this.labelV3AccountStatus.Size = new System.Drawing.Size(627, 102);
            this.labelV3AccountStatus.TabIndex = 47;
            this.labelV3AccountStatus.Text = "Account-Status";
            this.labelV3AccountStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelV3AccountStatus.Click += new System.EventHandler(this.labelV3AccountStatus_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonCancel;
            this._buttonCancel.CenterText = false;
            this._buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._buttonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
            this._buttonCancel.ImageId = "icon_cancel";
            this._buttonCancel.IsSelected = false;
            this._buttonCancel.Location = new System.Drawing.Point(852, 822);
            this._buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.ProcessGlobalKeyEvents = true;
            this._buttonCancel.Size = new System.Drawing.Size(180, 60);
            this._buttonCancel.SuppressHotkeyDisplay = false;
            this._buttonCancel.TabIndex = 33;
            this._buttonCancel.Text = "Abbrechen";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // _buttonOk
            // 
            this._buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonOk;
            this._buttonOk.CenterText = false;
            this._buttonOk.Enabled = false;
            this._buttonOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(1041, 822);
            this._buttonOk.Margin = new System.Windows.Forms.Padding(4);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(135, 60);
            this._buttonOk.SuppressHotkeyDisplay = false;
            this._buttonOk.TabIndex = 32;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this._buttonOk_Click);
            // 
            // object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7
            // 
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.AlwaysShowChecked = false;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.Appearance = System.Windows.Forms.Appearance.Button;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.CheckedImage = null;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.ImageId = null;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.Location = new System.Drawing.Point(239, 6);
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.Margin = new System.Windows.Forms.Padding(2);
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.Name = "object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7";
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.OverImage = null;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.ProcessGlobalKeyEvents = true;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.ShowText = true;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.Size = new System.Drawing.Size(41, 24);
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.TabIndex = 2;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.Text = "Ja";
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7.UseVisualStyleBackColor = true;
            // 
            // object_08e6f131_6839_4cbd_804e_f0ba33a83da8
            // 
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.AlwaysShowChecked = false;
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.Appearance = System.Windows.Forms.Appearance.Button;
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.CheckedImage = null;
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.ImageId = null;
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.Location = new System.Drawing.Point(280, 6);
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.Margin = new System.Windows.Forms.Padding(2);
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.Name = "object_08e6f131_6839_4cbd_804e_f0ba33a83da8";
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.OverImage = null;
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.ProcessGlobalKeyEvents = true;
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.ShowText = true;
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.Size = new System.Drawing.Size(41, 24);
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.TabIndex = 3;
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.Text = "Nein";
            this.object_08e6f131_6839_4cbd_804e_f0ba33a83da8.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton1
            // 
            this.evmeVioRadioButton1.AlwaysShowChecked = false;
            this.evmeVioRadioButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton1.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this.evmeVioRadioButton1.CheckedImage = null;
            this.evmeVioRadioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton1.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton1.ImageId = null;
            this.evmeVioRadioButton1.Location = new System.Drawing.Point(239, 6);
            this.evmeVioRadioButton1.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton1.Name = "evmeVioRadioButton1";
            this.evmeVioRadioButton1.OverImage = null;
            this.evmeVioRadioButton1.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this.evmeVioRadioButton1.ShowText = true;
            this.evmeVioRadioButton1.Size = new System.Drawing.Size(41, 24);
            this.evmeVioRadioButton1.TabIndex = 2;
            this.evmeVioRadioButton1.Text = "Ja";
            this.evmeVioRadioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.evmeVioRadioButton1.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton2
            // 
            this.evmeVioRadioButton2.AlwaysShowChecked = false;
            this.evmeVioRadioButton2.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton2.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this.evmeVioRadioButton2.CheckedImage = null;
            this.evmeVioRadioButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton2.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton2.ImageId = null;
            this.evmeVioRadioButton2.Location = new System.Drawing.Point(280, 6);
            this.evmeVioRadioButton2.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton2.Name = "evmeVioRadioButton2";
            this.evmeVioRadioButton2.OverImage = null;
            this.evmeVioRadioButton2.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton2.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this.evmeVioRadioButton2.ShowText = true;
            this.evmeVioRadioButton2.Size = new System.Drawing.Size(41, 24);
            this.evmeVioRadioButton2.TabIndex = 3;
            this.evmeVioRadioButton2.Text = "Nein";
            this.evmeVioRadioButton2.UseVisualStyleBackColor = true;
            // 
            // _rbYes
            // 
            this._rbYes.AlwaysShowChecked = false;
            this._rbYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this._rbYes.CheckedImage = null;
            this._rbYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbYes.ImageId = null;
            this._rbYes.Location = new System.Drawing.Point(239, 6);
            this._rbYes.Margin = new System.Windows.Forms.Padding(2);
            this._rbYes.Name = "_rbYes";
            this._rbYes.OverImage = null;
            this._rbYes.ProcessGlobalKeyEvents = true;
            this._rbYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this._rbYes.ShowText = true;
            this._rbYes.Size = new System.Drawing.Size(41, 24);
            this._rbYes.TabIndex = 2;
            this._rbYes.Text = "Ja";
            this._rbYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbYes.UseVisualStyleBackColor = true;
            // 
            // _rbNo
            // 
            this._rbNo.AlwaysShowChecked = false;
            this._rbNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonHidden;
            this._rbNo.CheckedImage = null;
            this._rbNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbNo.ImageId = null;
            this._rbNo.Location = new System.Drawing.Point(280, 6);
            this._rbNo.Margin = new System.Windows.Forms.Padding(2);
            this._rbNo.Name = "_rbNo";
            this._rbNo.OverImage = null;
            this._rbNo.ProcessGlobalKeyEvents = true;
            this._rbNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RadioButtonToggle;
            this._rbNo.ShowText = true;
            this._rbNo.Size = new System.Drawing.Size(41, 24);
            this._rbNo.TabIndex = 3;
            this._rbNo.Text = "Nein";
            this._rbNo.UseVisualStyleBackColor = true;
            // 
            // linkLabelOrderCredits
            // 
            this.linkLabelOrderCredits.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.linkLabelOrderCredits.Location = new System.Drawing.Point(789, 609);
            this.linkLabelOrderCredits.Name = "linkLabelOrderCredits";
            this.linkLabelOrderCredits.Size = new System.Drawing.Size(360, 44);
            this.linkLabelOrderCredits.TabIndex = 50;
            this.linkLabelOrderCredits.TabStop = true;
            this.linkLabelOrderCredits.Text = "linkLabel1";
            this.linkLabelOrderCredits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabelOrderCredits.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOrderCredits_LinkClicked);
            // 
            // OnlineServicePopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._cgbLanvaRio3);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonOk);
            this.Controls.Add(this.linkLabelOrderCredits);
            this.Controls.Add(this.labelHeadline);
            this.Name = "OnlineServicePopup";
            this.Size = new System.Drawing.Size(1185, 890);
            this._cgbLanvaRio3.ResumeLayout(false);
            this._cgbLanvaRio3.PerformLayout();
            this.sYesNoCC_KioskAccess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHandyPic)).EndInit();
            this.sYesNoCC_LanvaRioV3Pro.ResumeLayout(false);
            this.sYesNoCC_LanvaRioV3.ResumeLayout(false);
            this.ResumeLayout(false);

		}

	    #endregion

        private Common.ContentGroupBox _cgbLanvaRio3;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCancel;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
        private System.Windows.Forms.Button _buttonUpdateServices;
        private System.Windows.Forms.Label _labelHint;
        private Style.Controls.EvmeVioRadioButton object_224d89c2_68ef_4dc7_aa37_e4d9a8717cc7;
        private Style.Controls.EvmeVioRadioButton object_08e6f131_6839_4cbd_804e_f0ba33a83da8;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton1;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton2;
        private Style.Controls.EvmeVioRadioButton _rbYes;
        private Style.Controls.EvmeVioRadioButton _rbNo;
        private TouchControls.OskTextBox osktb_Email;
        private System.Windows.Forms.Label _labelEmail;
        private System.Windows.Forms.Label labelV3AccountStatus;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton3;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton4;
        private Style.Controls.EvmeVioRadioButton object_307dbbe7_f245_4a58_b624_949017e993bb;
        private Style.Controls.EvmeVioRadioButton object_57ff3454_9cdb_4bcc_8bf9_e727447f7bea;
        private System.Windows.Forms.Label labelHeadline;
        private System.Windows.Forms.Label labelFlags;
        private System.Windows.Forms.Button buttonBuyCredits;
        private System.Windows.Forms.WebBrowser webBrowserQRCode;
        private System.Windows.Forms.Button buttonGetQRCode;
        private System.Windows.Forms.PictureBox pictureBoxHandyPic;
        private Configuration.SmallYesNoConfigurationControl sYesNoCC_LanvaRioV3Pro;
        private Configuration.SmallYesNoConfigurationControl sYesNoCC_LanvaRioV3;
        private Configuration.SmallYesNoConfigurationControl sYesNoCC_OnlineServices;
        private System.Windows.Forms.Button buttonExtendedFunctions;
        private System.Windows.Forms.LinkLabel linkLabelOrderCredits;
        private System.Windows.Forms.Label labelCurrentCredits;
        private System.Windows.Forms.Button buttonSendInvitation;
        private Configuration.SmallYesNoConfigurationControl sYesNoCC_KioskAccess;
        private Style.Controls.EvmeVioRadioButton object_082ab188_1ac0_44a2_a32b_83d23b9c1ce6;
        private Style.Controls.EvmeVioRadioButton object_db65a641_b478_4c28_aa2e_4760b49b34e5;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton5;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton6;
        private System.Windows.Forms.Button buttonHelp;
    }
}
