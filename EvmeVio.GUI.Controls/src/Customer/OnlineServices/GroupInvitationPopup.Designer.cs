namespace EvmeVio.GUI.Controls.Customer.OnlineServices
{
    using Localization;
    using System;
    using System.Windows.Forms;
    using EvmeVio.GUI.Style;
    using EvmeVio.Application;
    using EvmeVio.Localization;
    using EvmeVio.Application.DataObjects;
    using EvmeVio.GUI.Controls.Common;
    
    
    public partial class GroupInvitationPopup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupInvitationPopup));
            this.labelHeadline = new System.Windows.Forms.Label();
            this._cgbLanvaRio3 = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.progressBarInvitation = new System.Windows.Forms.ProgressBar();
            this.labelCurrentCredits = new System.Windows.Forms.Label();
            this.buttonBuyCredits = new System.Windows.Forms.Button();
            this.webBrowserQRCode = new System.Windows.Forms.WebBrowser();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.pictureBoxHandyPic = new System.Windows.Forms.PictureBox();
            this.sYesNoCC_LanvaRioV3Pro = new EvmeVio.GUI.Controls.Configuration.SmallYesNoConfigurationControl();
            this.evmeVioRadioButton3 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton4 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.sYesNoCC_LanvaRioV3 = new EvmeVio.GUI.Controls.Configuration.SmallYesNoConfigurationControl();
            this.evmeVioRadioButton7 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton9 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.sYesNoCC_OnlineServices = new EvmeVio.GUI.Controls.Configuration.SmallYesNoConfigurationControl();
            this.buttonInvite = new System.Windows.Forms.Button();
            this._labelHint = new System.Windows.Forms.Label();
            this.labelFlags = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.evmeVioRadioButton13 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton15 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton5 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton6 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.evmeVioRadioButton8 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton12 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.linkLabelOrderCredits = new System.Windows.Forms.LinkLabel();
            this._cgbLanvaRio3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHandyPic)).BeginInit();
            this.sYesNoCC_LanvaRioV3Pro.SuspendLayout();
            this.sYesNoCC_LanvaRioV3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHeadline
            // 
            this.labelHeadline.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeadline.Location = new System.Drawing.Point(3, 8);
            this.labelHeadline.Name = "labelHeadline";
            this.labelHeadline.Size = new System.Drawing.Size(783, 27);
            this.labelHeadline.TabIndex = 48;
            this.labelHeadline.Text = "evmevio Online-Dienste";
            this.labelHeadline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _cgbLanvaRio3
            // 
            this._cgbLanvaRio3.BackColor = System.Drawing.Color.White;
            this._cgbLanvaRio3.Clickable = true;
            this._cgbLanvaRio3.Controls.Add(this.progressBarInvitation);
            this._cgbLanvaRio3.Controls.Add(this.labelCurrentCredits);
            this._cgbLanvaRio3.Controls.Add(this.buttonBuyCredits);
            this._cgbLanvaRio3.Controls.Add(this.webBrowserQRCode);
            this._cgbLanvaRio3.Controls.Add(this.buttonHelp);
            this._cgbLanvaRio3.Controls.Add(this.pictureBoxHandyPic);
            this._cgbLanvaRio3.Controls.Add(this.sYesNoCC_LanvaRioV3Pro);
            this._cgbLanvaRio3.Controls.Add(this.sYesNoCC_LanvaRioV3);
            this._cgbLanvaRio3.Controls.Add(this.sYesNoCC_OnlineServices);
            this._cgbLanvaRio3.Controls.Add(this.buttonInvite);
            this._cgbLanvaRio3.Controls.Add(this._labelHint);
            this._cgbLanvaRio3.Controls.Add(this.labelFlags);
            this._cgbLanvaRio3.Controls.Add(this.labelStatus);
            this._cgbLanvaRio3.DrawLine = true;
            this._cgbLanvaRio3.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._cgbLanvaRio3.Location = new System.Drawing.Point(2, 30);
            this._cgbLanvaRio3.Name = "_cgbLanvaRio3";
            this._cgbLanvaRio3.Size = new System.Drawing.Size(784, 508);
            this._cgbLanvaRio3.TabIndex = 36;
            this._cgbLanvaRio3.TabStop = false;
            this._cgbLanvaRio3.Text = "lanvario 3 Anbindung";
            // 
            // progressBarInvitation
            // 
            this.progressBarInvitation.Location = new System.Drawing.Point(43, 376);
            this.progressBarInvitation.Name = "progressBarInvitation";
            this.progressBarInvitation.Size = new System.Drawing.Size(447, 23);
            this.progressBarInvitation.TabIndex = 54;
            this.progressBarInvitation.Visible = false;
            // 
            // labelCurrentCredits
            // 
            this.labelCurrentCredits.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelCurrentCredits.Location = new System.Drawing.Point(497, 426);
            this.labelCurrentCredits.Name = "labelCurrentCredits";
            this.labelCurrentCredits.Size = new System.Drawing.Size(275, 26);
            this.labelCurrentCredits.TabIndex = 53;
            this.labelCurrentCredits.Text = "verfügbare Credits:";
            this.labelCurrentCredits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonBuyCredits
            // 
            this.buttonBuyCredits.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonBuyCredits.Location = new System.Drawing.Point(497, 454);
            this.buttonBuyCredits.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBuyCredits.Name = "buttonBuyCredits";
            this.buttonBuyCredits.Size = new System.Drawing.Size(275, 33);
            this.buttonBuyCredits.TabIndex = 52;
            this.buttonBuyCredits.Text = "Credits kaufen";
            this.buttonBuyCredits.UseVisualStyleBackColor = true;
            this.buttonBuyCredits.Click += new System.EventHandler(this.buttonBuyCredits_Click);
            // 
            // webBrowserQRCode
            // 
            this.webBrowserQRCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserQRCode.Location = new System.Drawing.Point(497, 27);
            this.webBrowserQRCode.Margin = new System.Windows.Forms.Padding(0);
            this.webBrowserQRCode.MinimumSize = new System.Drawing.Size(13, 13);
            this.webBrowserQRCode.Name = "webBrowserQRCode";
            this.webBrowserQRCode.ScriptErrorsSuppressed = true;
            this.webBrowserQRCode.ScrollBarsEnabled = false;
            this.webBrowserQRCode.Size = new System.Drawing.Size(275, 341);
            this.webBrowserQRCode.TabIndex = 51;
            this.webBrowserQRCode.Visible = false;
            this.webBrowserQRCode.WebBrowserShortcutsEnabled = false;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonHelp.Location = new System.Drawing.Point(351, 454);
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(2);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(139, 33);
            this.buttonHelp.TabIndex = 50;
            this.buttonHelp.Text = "Hilfe";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Visible = false;
            // 
            // pictureBoxHandyPic
            // 
            this.pictureBoxHandyPic.Image = global::EvmeVio.GUI.Controls.Properties.Resources.lanvario_iphone;
            this.pictureBoxHandyPic.Location = new System.Drawing.Point(524, 27);
            this.pictureBoxHandyPic.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxHandyPic.Name = "pictureBoxHandyPic";
            this.pictureBoxHandyPic.Size = new System.Drawing.Size(240, 341);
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
            this.sYesNoCC_LanvaRioV3Pro.Location = new System.Drawing.Point(31, 289);
            this.sYesNoCC_LanvaRioV3Pro.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.sYesNoCC_LanvaRioV3Pro.Name = "sYesNoCC_LanvaRioV3Pro";
            this.sYesNoCC_LanvaRioV3Pro.Size = new System.Drawing.Size(450, 42);
            this.sYesNoCC_LanvaRioV3Pro.TabIndex = 46;
            this.sYesNoCC_LanvaRioV3Pro.Value = false;
            this.sYesNoCC_LanvaRioV3Pro.Visible = false;
            this.sYesNoCC_LanvaRioV3Pro.ValueChanged += new System.EventHandler(this.OnlineServices_ValueChanged);
            // 
            // evmeVioRadioButton3
            // 
            this.evmeVioRadioButton3.AlwaysShowChecked = false;
            this.evmeVioRadioButton3.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton3.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this.evmeVioRadioButton3.CheckedImage = null;
            this.evmeVioRadioButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton3.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton3.ImageId = null;
            this.evmeVioRadioButton3.Location = new System.Drawing.Point(319, 5);
            this.evmeVioRadioButton3.Name = "evmeVioRadioButton3";
            this.evmeVioRadioButton3.OverImage = null;
            this.evmeVioRadioButton3.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton3.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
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
            this.evmeVioRadioButton4.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this.evmeVioRadioButton4.Checked = true;
            this.evmeVioRadioButton4.CheckedImage = null;
            this.evmeVioRadioButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton4.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton4.ImageId = null;
            this.evmeVioRadioButton4.Location = new System.Drawing.Point(374, 5);
            this.evmeVioRadioButton4.Name = "evmeVioRadioButton4";
            this.evmeVioRadioButton4.OverImage = null;
            this.evmeVioRadioButton4.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton4.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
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
            this.sYesNoCC_LanvaRioV3.Controls.Add(this.evmeVioRadioButton7);
            this.sYesNoCC_LanvaRioV3.Controls.Add(this.evmeVioRadioButton9);
            this.sYesNoCC_LanvaRioV3.Label = "lanvario V3";
            this.sYesNoCC_LanvaRioV3.Location = new System.Drawing.Point(31, 244);
            this.sYesNoCC_LanvaRioV3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.sYesNoCC_LanvaRioV3.Name = "sYesNoCC_LanvaRioV3";
            this.sYesNoCC_LanvaRioV3.Size = new System.Drawing.Size(450, 42);
            this.sYesNoCC_LanvaRioV3.TabIndex = 45;
            this.sYesNoCC_LanvaRioV3.Value = false;
            this.sYesNoCC_LanvaRioV3.ValueChanged += new System.EventHandler(this.OnlineServices_ValueChanged);
            // 
            // evmeVioRadioButton7
            // 
            this.evmeVioRadioButton7.AlwaysShowChecked = false;
            this.evmeVioRadioButton7.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton7.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this.evmeVioRadioButton7.CheckedImage = null;
            this.evmeVioRadioButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton7.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton7.ImageId = null;
            this.evmeVioRadioButton7.Location = new System.Drawing.Point(319, 5);
            this.evmeVioRadioButton7.Name = "evmeVioRadioButton7";
            this.evmeVioRadioButton7.OverImage = null;
            this.evmeVioRadioButton7.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton7.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
            this.evmeVioRadioButton7.ShowText = true;
            this.evmeVioRadioButton7.Size = new System.Drawing.Size(55, 30);
            this.evmeVioRadioButton7.TabIndex = 2;
            this.evmeVioRadioButton7.Text = "Ja";
            this.evmeVioRadioButton7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.evmeVioRadioButton7.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton9
            // 
            this.evmeVioRadioButton9.AlwaysShowChecked = false;
            this.evmeVioRadioButton9.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton9.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this.evmeVioRadioButton9.Checked = true;
            this.evmeVioRadioButton9.CheckedImage = null;
            this.evmeVioRadioButton9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton9.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton9.ImageId = null;
            this.evmeVioRadioButton9.Location = new System.Drawing.Point(374, 5);
            this.evmeVioRadioButton9.Name = "evmeVioRadioButton9";
            this.evmeVioRadioButton9.OverImage = null;
            this.evmeVioRadioButton9.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton9.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
            this.evmeVioRadioButton9.ShowText = true;
            this.evmeVioRadioButton9.Size = new System.Drawing.Size(55, 30);
            this.evmeVioRadioButton9.TabIndex = 3;
            this.evmeVioRadioButton9.TabStop = true;
            this.evmeVioRadioButton9.Text = "Nein";
            this.evmeVioRadioButton9.UseVisualStyleBackColor = true;
            // 
            // sYesNoCC_OnlineServices
            // 
            this.sYesNoCC_OnlineServices.BackColor = System.Drawing.Color.White;
            this.sYesNoCC_OnlineServices.Label = "Online Terminbuchung";
            this.sYesNoCC_OnlineServices.Location = new System.Drawing.Point(31, 203);
            this.sYesNoCC_OnlineServices.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.sYesNoCC_OnlineServices.Name = "sYesNoCC_OnlineServices";
            this.sYesNoCC_OnlineServices.Size = new System.Drawing.Size(450, 42);
            this.sYesNoCC_OnlineServices.TabIndex = 44;
            this.sYesNoCC_OnlineServices.Value = false;
            this.sYesNoCC_OnlineServices.ValueChanged += new System.EventHandler(this.OnlineServices_ValueChanged);
            // 
            // buttonInvite
            // 
            this.buttonInvite.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonInvite.Location = new System.Drawing.Point(43, 454);
            this.buttonInvite.Margin = new System.Windows.Forms.Padding(2);
            this.buttonInvite.Name = "buttonInvite";
            this.buttonInvite.Size = new System.Drawing.Size(300, 33);
            this.buttonInvite.TabIndex = 43;
            this.buttonInvite.Text = "Einladungen versenden...";
            this.buttonInvite.UseVisualStyleBackColor = true;
            this.buttonInvite.Click += new System.EventHandler(this.buttonInvite_Click);
            // 
            // _labelHint
            // 
            this._labelHint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHint.Location = new System.Drawing.Point(6, 27);
            this._labelHint.Name = "_labelHint";
            this._labelHint.Size = new System.Drawing.Size(489, 35);
            this._labelHint.TabIndex = 37;
            this._labelHint.Text = "Für die Nutzung von lanvario V3 und dem Online-Buchungstool benötigt der Kunde " +
    "einen Account:";
            // 
            // labelFlags
            // 
            this.labelFlags.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelFlags.Location = new System.Drawing.Point(348, 390);
            this.labelFlags.Name = "labelFlags";
            this.labelFlags.Size = new System.Drawing.Size(161, 52);
            this.labelFlags.TabIndex = 49;
            this.labelFlags.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelStatus
            // 
            this.labelStatus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelStatus.Location = new System.Drawing.Point(40, 70);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(418, 107);
            this.labelStatus.TabIndex = 47;
            this.labelStatus.Text = "Mehrere Kunden einladen...";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelStatus.Click += new System.EventHandler(this.labelV3AccountStatus_Click);
            // 
            // evmeVioRadioButton13
            // 
            this.evmeVioRadioButton13.AlwaysShowChecked = false;
            this.evmeVioRadioButton13.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton13.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this.evmeVioRadioButton13.CheckedImage = null;
            this.evmeVioRadioButton13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton13.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton13.ImageId = null;
            this.evmeVioRadioButton13.Location = new System.Drawing.Point(319, 5);
            this.evmeVioRadioButton13.Name = "evmeVioRadioButton13";
            this.evmeVioRadioButton13.OverImage = null;
            this.evmeVioRadioButton13.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton13.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
            this.evmeVioRadioButton13.ShowText = true;
            this.evmeVioRadioButton13.Size = new System.Drawing.Size(55, 30);
            this.evmeVioRadioButton13.TabIndex = 2;
            this.evmeVioRadioButton13.Text = "Ja";
            this.evmeVioRadioButton13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.evmeVioRadioButton13.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton15
            // 
            this.evmeVioRadioButton15.AlwaysShowChecked = false;
            this.evmeVioRadioButton15.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton15.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this.evmeVioRadioButton15.Checked = true;
            this.evmeVioRadioButton15.CheckedImage = null;
            this.evmeVioRadioButton15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton15.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton15.ImageId = null;
            this.evmeVioRadioButton15.Location = new System.Drawing.Point(374, 5);
            this.evmeVioRadioButton15.Name = "evmeVioRadioButton15";
            this.evmeVioRadioButton15.OverImage = null;
            this.evmeVioRadioButton15.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton15.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
            this.evmeVioRadioButton15.ShowText = true;
            this.evmeVioRadioButton15.Size = new System.Drawing.Size(55, 30);
            this.evmeVioRadioButton15.TabIndex = 3;
            this.evmeVioRadioButton15.TabStop = true;
            this.evmeVioRadioButton15.Text = "Nein";
            this.evmeVioRadioButton15.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton5
            // 
            this.evmeVioRadioButton5.AlwaysShowChecked = false;
            this.evmeVioRadioButton5.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton5.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this.evmeVioRadioButton5.CheckedImage = null;
            this.evmeVioRadioButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton5.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton5.ImageId = null;
            this.evmeVioRadioButton5.Location = new System.Drawing.Point(319, 5);
            this.evmeVioRadioButton5.Name = "evmeVioRadioButton5";
            this.evmeVioRadioButton5.OverImage = null;
            this.evmeVioRadioButton5.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton5.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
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
            this.evmeVioRadioButton6.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this.evmeVioRadioButton6.Checked = true;
            this.evmeVioRadioButton6.CheckedImage = null;
            this.evmeVioRadioButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton6.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton6.ImageId = null;
            this.evmeVioRadioButton6.Location = new System.Drawing.Point(374, 5);
            this.evmeVioRadioButton6.Name = "evmeVioRadioButton6";
            this.evmeVioRadioButton6.OverImage = null;
            this.evmeVioRadioButton6.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton6.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
            this.evmeVioRadioButton6.ShowText = true;
            this.evmeVioRadioButton6.Size = new System.Drawing.Size(55, 30);
            this.evmeVioRadioButton6.TabIndex = 3;
            this.evmeVioRadioButton6.TabStop = true;
            this.evmeVioRadioButton6.Text = "Nein";
            this.evmeVioRadioButton6.UseVisualStyleBackColor = true;
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this._buttonCancel.CenterText = false;
            this._buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
            this._buttonCancel.ImageId = "icon_cancel";
            this._buttonCancel.IsSelected = false;
            this._buttonCancel.Location = new System.Drawing.Point(568, 548);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.ProcessGlobalKeyEvents = true;
            this._buttonCancel.Size = new System.Drawing.Size(120, 40);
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
            this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.RoundedAndShadowed;
            this._buttonOk.CenterText = false;
            this._buttonOk.Enabled = false;
            this._buttonOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(694, 548);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(90, 40);
            this._buttonOk.SuppressHotkeyDisplay = false;
            this._buttonOk.TabIndex = 32;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this._buttonOk_Click);
            // 
            // evmeVioRadioButton8
            // 
            this.evmeVioRadioButton8.AlwaysShowChecked = false;
            this.evmeVioRadioButton8.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton8.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this.evmeVioRadioButton8.CheckedImage = null;
            this.evmeVioRadioButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton8.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton8.ImageId = null;
            this.evmeVioRadioButton8.Location = new System.Drawing.Point(239, 6);
            this.evmeVioRadioButton8.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton8.Name = "evmeVioRadioButton8";
            this.evmeVioRadioButton8.OverImage = null;
            this.evmeVioRadioButton8.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton8.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
            this.evmeVioRadioButton8.ShowText = true;
            this.evmeVioRadioButton8.Size = new System.Drawing.Size(41, 24);
            this.evmeVioRadioButton8.TabIndex = 2;
            this.evmeVioRadioButton8.Text = "Ja";
            this.evmeVioRadioButton8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.evmeVioRadioButton8.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton12
            // 
            this.evmeVioRadioButton12.AlwaysShowChecked = false;
            this.evmeVioRadioButton12.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton12.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this.evmeVioRadioButton12.CheckedImage = null;
            this.evmeVioRadioButton12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton12.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton12.ImageId = null;
            this.evmeVioRadioButton12.Location = new System.Drawing.Point(280, 6);
            this.evmeVioRadioButton12.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton12.Name = "evmeVioRadioButton12";
            this.evmeVioRadioButton12.OverImage = null;
            this.evmeVioRadioButton12.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton12.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
            this.evmeVioRadioButton12.ShowText = true;
            this.evmeVioRadioButton12.Size = new System.Drawing.Size(41, 24);
            this.evmeVioRadioButton12.TabIndex = 3;
            this.evmeVioRadioButton12.Text = "Nein";
            this.evmeVioRadioButton12.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton1
            // 
            this.evmeVioRadioButton1.AlwaysShowChecked = false;
            this.evmeVioRadioButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton1.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this.evmeVioRadioButton1.CheckedImage = null;
            this.evmeVioRadioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton1.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton1.ImageId = null;
            this.evmeVioRadioButton1.Location = new System.Drawing.Point(239, 6);
            this.evmeVioRadioButton1.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton1.Name = "evmeVioRadioButton1";
            this.evmeVioRadioButton1.OverImage = null;
            this.evmeVioRadioButton1.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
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
            this.evmeVioRadioButton2.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this.evmeVioRadioButton2.CheckedImage = null;
            this.evmeVioRadioButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton2.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton2.ImageId = null;
            this.evmeVioRadioButton2.Location = new System.Drawing.Point(280, 6);
            this.evmeVioRadioButton2.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton2.Name = "evmeVioRadioButton2";
            this.evmeVioRadioButton2.OverImage = null;
            this.evmeVioRadioButton2.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton2.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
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
            this._rbYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this._rbYes.CheckedImage = null;
            this._rbYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbYes.ImageId = null;
            this._rbYes.Location = new System.Drawing.Point(239, 6);
            this._rbYes.Margin = new System.Windows.Forms.Padding(2);
            this._rbYes.Name = "_rbYes";
            this._rbYes.OverImage = null;
            this._rbYes.ProcessGlobalKeyEvents = true;
            this._rbYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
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
            this._rbNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Rectangled;
            this._rbNo.CheckedImage = null;
            this._rbNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbNo.ImageId = null;
            this._rbNo.Location = new System.Drawing.Point(280, 6);
            this._rbNo.Margin = new System.Windows.Forms.Padding(2);
            this._rbNo.Name = "_rbNo";
            this._rbNo.OverImage = null;
            this._rbNo.ProcessGlobalKeyEvents = true;
            this._rbNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.RoundedAndShadowed;
            this._rbNo.ShowText = true;
            this._rbNo.Size = new System.Drawing.Size(41, 24);
            this._rbNo.TabIndex = 3;
            this._rbNo.Text = "Nein";
            this._rbNo.UseVisualStyleBackColor = true;
            // 
            // linkLabelOrderCredits
            // 
            this.linkLabelOrderCredits.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOrderCredits.Location = new System.Drawing.Point(526, 406);
            this.linkLabelOrderCredits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.linkLabelOrderCredits.Name = "linkLabelOrderCredits";
            this.linkLabelOrderCredits.Size = new System.Drawing.Size(240, 29);
            this.linkLabelOrderCredits.TabIndex = 50;
            this.linkLabelOrderCredits.TabStop = true;
            this.linkLabelOrderCredits.Text = "linkLabel1";
            this.linkLabelOrderCredits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabelOrderCredits.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOrderCredits_LinkClicked);
            // 
            // GroupInvitationPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._cgbLanvaRio3);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonOk);
            this.Controls.Add(this.linkLabelOrderCredits);
            this.Controls.Add(this.labelHeadline);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "GroupInvitationPopup";
            this.Size = new System.Drawing.Size(790, 593);
            this._cgbLanvaRio3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHandyPic)).EndInit();
            this.sYesNoCC_LanvaRioV3Pro.ResumeLayout(false);
            this.sYesNoCC_LanvaRioV3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label labelHeadline;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _cgbLanvaRio3;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCancel;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
        private System.Windows.Forms.Label labelStatus;
        private Label _labelHint;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton4;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton3;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton9;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton7;
        private Label labelFlags;
        private PictureBox pictureBoxHandyPic;
        private Controls.Configuration.SmallYesNoConfigurationControl sYesNoCC_LanvaRioV3Pro;
        private Controls.Configuration.SmallYesNoConfigurationControl sYesNoCC_LanvaRioV3;
        private Controls.Configuration.SmallYesNoConfigurationControl sYesNoCC_OnlineServices;
        private Button buttonInvite;
        private WebBrowser webBrowserQRCode;
        private Button buttonHelp;
        private LinkLabel linkLabelOrderCredits;
        private Button buttonBuyCredits;
        private Label labelCurrentCredits;
        private Style.Controls.EvmeVioRadioButton _rbNo;
        private Style.Controls.EvmeVioRadioButton _rbYes;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton2;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton1;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton12;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton8;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton6;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton5;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton15;
        private Style.Controls.EvmeVioRadioButton evmeVioRadioButton13;
        private ProgressBar progressBarInvitation;
    }
}
