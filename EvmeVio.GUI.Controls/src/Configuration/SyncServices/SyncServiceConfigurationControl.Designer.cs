namespace EvmeVio.GUI.Controls.Configuration.SyncServices
    {
    partial class SyncServiceConfigurationControl
        {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this._scrollingPanel = new System.Windows.Forms.Panel();
            this._contentPanel = new System.Windows.Forms.Panel();
            this.cGBKioskMode = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.labelKioskMode = new System.Windows.Forms.Label();
            this._rbpKioskOnOff = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbKioskActiveYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbKioskActiveNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioToolbarButtonActivateKiosk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.contentGroupBoxTeamMemberConnection = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.labelCalendarColor = new System.Windows.Forms.Label();
            this._smallColorConfigurationControl = new SmallColorConfigurationControl();
            this.oskTextBoxExternalCalendarName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelExternalCalendarId = new System.Windows.Forms.Label();
            this.contentGroupBox1 = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.evmeVioToolbarButton1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.contentGroupBoxCredentials = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.evmeVioToolbarButtonRequestAccess = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._oskTextBoxValidationMessage = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.evmeVioToolbarButtonAuthorize = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._tbToken = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelToken = new System.Windows.Forms.Label();
            this._tbApplicationId = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelApplicationId = new System.Windows.Forms.Label();
            this._groupConnection = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.evmeVioToolbarButtonSyncWithThisMachine = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.oskTextBoxMachineNameForSync = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._tbSyncURL = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelEndpointURL = new System.Windows.Forms.Label();
            this._labelActivateSyncServices = new System.Windows.Forms.Label();
            this._rbpActivate = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbAPIActiveYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbAPIActiveNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbEnableSyncYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbEnableSyncNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbFeedbackReminderYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbFeedbackReminderNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbChatReminderYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbChatReminderNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbAppointmentReminderYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbAppointmentReminderNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbProcessTrainingFeedbacksYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbProcessTrainingFeedbacksNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbProcessChatsYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbProcessChatsNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbProcessAppointmentsYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbProcessAppointmentsNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.evmeVioToolBar2 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._spacer = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._infoBrowser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this._scrollingPanel.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this.cGBKioskMode.SuspendLayout();
            this._rbpKioskOnOff.SuspendLayout();
            this.contentGroupBoxTeamMemberConnection.SuspendLayout();
            this.contentGroupBox1.SuspendLayout();
            this.contentGroupBoxCredentials.SuspendLayout();
            this._groupConnection.SuspendLayout();
            this._rbpActivate.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scrollingPanel
            // 
            this._scrollingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._scrollingPanel.AutoScroll = true;
            this._scrollingPanel.Controls.Add(this._contentPanel);
            this._scrollingPanel.Location = new System.Drawing.Point(3, 66);
            this._scrollingPanel.Name = "_scrollingPanel";
            this._scrollingPanel.Size = new System.Drawing.Size(394, 501);
            this._scrollingPanel.TabIndex = 73;
            // 
            // _contentPanel
            // 
            this._contentPanel.Controls.Add(this.cGBKioskMode);
            this._contentPanel.Controls.Add(this.contentGroupBoxTeamMemberConnection);
            this._contentPanel.Controls.Add(this.contentGroupBox1);
            this._contentPanel.Controls.Add(this.contentGroupBoxCredentials);
            this._contentPanel.Controls.Add(this._groupConnection);
            this._contentPanel.Controls.Add(this._labelActivateSyncServices);
            this._contentPanel.Controls.Add(this._rbpActivate);
            this._contentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._contentPanel.Location = new System.Drawing.Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(394, 840);
            this._contentPanel.TabIndex = 0;
            // 
            // cGBKioskMode
            // 
            this.cGBKioskMode.Clickable = true;
            this.cGBKioskMode.Controls.Add(this.labelKioskMode);
            this.cGBKioskMode.Controls.Add(this._rbpKioskOnOff);
            this.cGBKioskMode.Controls.Add(this.evmeVioToolbarButtonActivateKiosk);
            this.cGBKioskMode.DrawLine = true;
            this.cGBKioskMode.HeadlineFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cGBKioskMode.Location = new System.Drawing.Point(3, 519);
            this.cGBKioskMode.Name = "cGBKioskMode";
            this.cGBKioskMode.Size = new System.Drawing.Size(370, 112);
            this.cGBKioskMode.TabIndex = 87;
            this.cGBKioskMode.TabStop = false;
            this.cGBKioskMode.Text = "Kiosk-Modus";
            // 
            // labelKioskMode
            // 
            this.labelKioskMode.Location = new System.Drawing.Point(16, 35);
            this.labelKioskMode.Name = "labelKioskMode";
            this.labelKioskMode.Size = new System.Drawing.Size(229, 23);
            this.labelKioskMode.TabIndex = 88;
            this.labelKioskMode.Text = "Kiosk Modus erlauben";
            // 
            // _rbpKioskOnOff
            // 
            this._rbpKioskOnOff.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbKioskActiveYes,
        this._rbKioskActiveNo};
            this._rbpKioskOnOff.Controls.Add(this._rbKioskActiveYes);
            this._rbpKioskOnOff.Controls.Add(this._rbKioskActiveNo);
            this._rbpKioskOnOff.Location = new System.Drawing.Point(251, 29);
            this._rbpKioskOnOff.Name = "_rbpKioskOnOff";
            this._rbpKioskOnOff.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbpKioskOnOff.SelectedIndex = -1;
            this._rbpKioskOnOff.Size = new System.Drawing.Size(104, 30);
            this._rbpKioskOnOff.TabIndex = 88;
            this._rbpKioskOnOff.Text = "_radioButtonsEnableSync";
            // 
            // _rbKioskActiveYes
            // 
            this._rbKioskActiveYes.AlwaysShowChecked = false;
            this._rbKioskActiveYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbKioskActiveYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbKioskActiveYes.CheckedImage = null;
            this._rbKioskActiveYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbKioskActiveYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbKioskActiveYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbKioskActiveYes.ImageId = null;
            this._rbKioskActiveYes.Location = new System.Drawing.Point(0, 0);
            this._rbKioskActiveYes.Name = "_rbKioskActiveYes";
            this._rbKioskActiveYes.OverImage = null;
            this._rbKioskActiveYes.ProcessGlobalKeyEvents = true;
            this._rbKioskActiveYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbKioskActiveYes.ShowText = true;
            this._rbKioskActiveYes.Size = new System.Drawing.Size(52, 30);
            this._rbKioskActiveYes.TabIndex = 0;
            this._rbKioskActiveYes.TabStop = true;
            this._rbKioskActiveYes.Text = "Ja";
            this._rbKioskActiveYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbKioskActiveYes.UseVisualStyleBackColor = true;
            this._rbKioskActiveYes.CheckedChanged += new System.EventHandler(this._rbKioskActiveYes_CheckedChanged);
            // 
            // _rbKioskActiveNo
            // 
            this._rbKioskActiveNo.AlwaysShowChecked = false;
            this._rbKioskActiveNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbKioskActiveNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbKioskActiveNo.CheckedImage = null;
            this._rbKioskActiveNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbKioskActiveNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbKioskActiveNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbKioskActiveNo.ImageId = null;
            this._rbKioskActiveNo.Location = new System.Drawing.Point(52, 0);
            this._rbKioskActiveNo.Name = "_rbKioskActiveNo";
            this._rbKioskActiveNo.OverImage = null;
            this._rbKioskActiveNo.ProcessGlobalKeyEvents = true;
            this._rbKioskActiveNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbKioskActiveNo.ShowText = true;
            this._rbKioskActiveNo.Size = new System.Drawing.Size(52, 30);
            this._rbKioskActiveNo.TabIndex = 1;
            this._rbKioskActiveNo.TabStop = true;
            this._rbKioskActiveNo.Text = "Nein";
            this._rbKioskActiveNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbKioskActiveNo.UseVisualStyleBackColor = true;
            this._rbKioskActiveNo.CheckedChanged += new System.EventHandler(this._rbKioskActiveYes_CheckedChanged);
            // 
            // evmeVioToolbarButtonActivateKiosk
            // 
            this.evmeVioToolbarButtonActivateKiosk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonActivateKiosk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this.evmeVioToolbarButtonActivateKiosk.CenterText = false;
            this.evmeVioToolbarButtonActivateKiosk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonActivateKiosk.ImageId = null;
            this.evmeVioToolbarButtonActivateKiosk.IsSelected = false;
            this.evmeVioToolbarButtonActivateKiosk.Location = new System.Drawing.Point(204, 69);
            this.evmeVioToolbarButtonActivateKiosk.Name = "evmeVioToolbarButtonActivateKiosk";
            this.evmeVioToolbarButtonActivateKiosk.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonActivateKiosk.Size = new System.Drawing.Size(151, 31);
            this.evmeVioToolbarButtonActivateKiosk.SuppressHotkeyDisplay = false;
            this.evmeVioToolbarButtonActivateKiosk.TabIndex = 87;
            this.evmeVioToolbarButtonActivateKiosk.Text = "Aktivierungscode...";
            this.evmeVioToolbarButtonActivateKiosk.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButtonActivateKiosk.Click += new System.EventHandler(this.evmeVioTBActivateKiosk_Click);
            // 
            // contentGroupBoxTeamMemberConnection
            // 
            this.contentGroupBoxTeamMemberConnection.Clickable = true;
            this.contentGroupBoxTeamMemberConnection.Controls.Add(this.labelCalendarColor);
            this.contentGroupBoxTeamMemberConnection.Controls.Add(this._smallColorConfigurationControl);
            this.contentGroupBoxTeamMemberConnection.Controls.Add(this.oskTextBoxExternalCalendarName);
            this.contentGroupBoxTeamMemberConnection.Controls.Add(this.labelExternalCalendarId);
            this.contentGroupBoxTeamMemberConnection.DrawLine = true;
            this.contentGroupBoxTeamMemberConnection.HeadlineFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contentGroupBoxTeamMemberConnection.Location = new System.Drawing.Point(1, 694);
            this.contentGroupBoxTeamMemberConnection.Name = "contentGroupBoxTeamMemberConnection";
            this.contentGroupBoxTeamMemberConnection.Size = new System.Drawing.Size(370, 137);
            this.contentGroupBoxTeamMemberConnection.TabIndex = 77;
            this.contentGroupBoxTeamMemberConnection.TabStop = false;
            this.contentGroupBoxTeamMemberConnection.Text = "Kalender-Verknüpfung";
            // 
            // labelCalendarColor
            // 
            this.labelCalendarColor.Enabled = false;
            this.labelCalendarColor.Location = new System.Drawing.Point(42, 78);
            this.labelCalendarColor.Name = "labelCalendarColor";
            this.labelCalendarColor.Size = new System.Drawing.Size(93, 30);
            this.labelCalendarColor.TabIndex = 90;
            this.labelCalendarColor.Text = "Kalenderfarbe";
            this.labelCalendarColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _smallColorConfigurationControl
            // 
            this._smallColorConfigurationControl.Enabled = false;
            this._smallColorConfigurationControl.Location = new System.Drawing.Point(136, 59);
            this._smallColorConfigurationControl.Name = "_smallColorConfigurationControl";
            this._smallColorConfigurationControl.SelectedColor = System.Drawing.Color.Black;
            this._smallColorConfigurationControl.Size = new System.Drawing.Size(70, 70);
            this._smallColorConfigurationControl.TabIndex = 89;
            // 
            // oskTextBoxExternalCalendarName
            // 
            this.oskTextBoxExternalCalendarName.BackColor = System.Drawing.SystemColors.Window;
            this.oskTextBoxExternalCalendarName.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oskTextBoxExternalCalendarName.Location = new System.Drawing.Point(145, 30);
            this.oskTextBoxExternalCalendarName.Name = "oskTextBoxExternalCalendarName";
            this.oskTextBoxExternalCalendarName.Size = new System.Drawing.Size(212, 23);
            this.oskTextBoxExternalCalendarName.TabIndex = 88;
            this.oskTextBoxExternalCalendarName.Click += new System.EventHandler(this.oskTextBoxExternalCalendarName_Click);
            this.oskTextBoxExternalCalendarName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.oskTextBoxExternalCalendarName_KeyDown);
            // 
            // labelExternalCalendarId
            // 
            this.labelExternalCalendarId.Location = new System.Drawing.Point(6, 20);
            this.labelExternalCalendarId.Name = "labelExternalCalendarId";
            this.labelExternalCalendarId.Size = new System.Drawing.Size(129, 41);
            this.labelExternalCalendarId.TabIndex = 87;
            this.labelExternalCalendarId.Text = "Online-Kalender Verknüpfung";
            this.labelExternalCalendarId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // contentGroupBox1
            // 
            this.contentGroupBox1.Clickable = true;
            this.contentGroupBox1.Controls.Add(this.evmeVioToolbarButton1);
            this.contentGroupBox1.DrawLine = true;
            this.contentGroupBox1.HeadlineFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contentGroupBox1.Location = new System.Drawing.Point(1, 635);
            this.contentGroupBox1.Name = "contentGroupBox1";
            this.contentGroupBox1.Size = new System.Drawing.Size(370, 55);
            this.contentGroupBox1.TabIndex = 76;
            this.contentGroupBox1.TabStop = false;
            this.contentGroupBox1.Text = "Log-Information";
            // 
            // evmeVioToolbarButton1
            // 
            this.evmeVioToolbarButton1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButton1.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this.evmeVioToolbarButton1.CenterText = false;
            this.evmeVioToolbarButton1.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButton1.ImageId = null;
            this.evmeVioToolbarButton1.IsSelected = false;
            this.evmeVioToolbarButton1.Location = new System.Drawing.Point(206, 15);
            this.evmeVioToolbarButton1.Name = "evmeVioToolbarButton1";
            this.evmeVioToolbarButton1.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButton1.Size = new System.Drawing.Size(151, 31);
            this.evmeVioToolbarButton1.SuppressHotkeyDisplay = false;
            this.evmeVioToolbarButton1.TabIndex = 86;
            this.evmeVioToolbarButton1.Text = "Log anzeigen...";
            this.evmeVioToolbarButton1.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButton1.Click += new System.EventHandler(this.evmeVioToolbarButton1_Click);
            // 
            // contentGroupBoxCredentials
            // 
            this.contentGroupBoxCredentials.Clickable = true;
            this.contentGroupBoxCredentials.Controls.Add(this.evmeVioToolbarButtonRequestAccess);
            this.contentGroupBoxCredentials.Controls.Add(this._oskTextBoxValidationMessage);
            this.contentGroupBoxCredentials.Controls.Add(this.evmeVioToolbarButtonAuthorize);
            this.contentGroupBoxCredentials.Controls.Add(this._tbToken);
            this.contentGroupBoxCredentials.Controls.Add(this._labelToken);
            this.contentGroupBoxCredentials.Controls.Add(this._tbApplicationId);
            this.contentGroupBoxCredentials.Controls.Add(this._labelApplicationId);
            this.contentGroupBoxCredentials.DrawLine = true;
            this.contentGroupBoxCredentials.HeadlineFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contentGroupBoxCredentials.Location = new System.Drawing.Point(1, 240);
            this.contentGroupBoxCredentials.Name = "contentGroupBoxCredentials";
            this.contentGroupBoxCredentials.Size = new System.Drawing.Size(370, 277);
            this.contentGroupBoxCredentials.TabIndex = 76;
            this.contentGroupBoxCredentials.TabStop = false;
            this.contentGroupBoxCredentials.Text = "Autorisierungsinformationen";
            // 
            // evmeVioToolbarButtonRequestAccess
            // 
            this.evmeVioToolbarButtonRequestAccess.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonRequestAccess.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this.evmeVioToolbarButtonRequestAccess.CenterText = false;
            this.evmeVioToolbarButtonRequestAccess.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonRequestAccess.ImageId = null;
            this.evmeVioToolbarButtonRequestAccess.IsSelected = false;
            this.evmeVioToolbarButtonRequestAccess.Location = new System.Drawing.Point(21, 193);
            this.evmeVioToolbarButtonRequestAccess.Name = "evmeVioToolbarButtonRequestAccess";
            this.evmeVioToolbarButtonRequestAccess.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonRequestAccess.Size = new System.Drawing.Size(151, 31);
            this.evmeVioToolbarButtonRequestAccess.SuppressHotkeyDisplay = false;
            this.evmeVioToolbarButtonRequestAccess.TabIndex = 86;
            this.evmeVioToolbarButtonRequestAccess.Text = "Lizenz freischalten...";
            this.evmeVioToolbarButtonRequestAccess.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButtonRequestAccess.Visible = false;
            this.evmeVioToolbarButtonRequestAccess.Click += new System.EventHandler(this.evmeVioToolbarButtonRequestAccess_Click);
            // 
            // _oskTextBoxValidationMessage
            // 
            this._oskTextBoxValidationMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._oskTextBoxValidationMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._oskTextBoxValidationMessage.Location = new System.Drawing.Point(21, 230);
            this._oskTextBoxValidationMessage.Multiline = true;
            this._oskTextBoxValidationMessage.Name = "_oskTextBoxValidationMessage";
            this._oskTextBoxValidationMessage.Size = new System.Drawing.Size(336, 41);
            this._oskTextBoxValidationMessage.TabIndex = 85;
            this._oskTextBoxValidationMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // evmeVioToolbarButtonAuthorize
            // 
            this.evmeVioToolbarButtonAuthorize.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonAuthorize.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this.evmeVioToolbarButtonAuthorize.CenterText = false;
            this.evmeVioToolbarButtonAuthorize.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonAuthorize.ImageId = null;
            this.evmeVioToolbarButtonAuthorize.IsSelected = false;
            this.evmeVioToolbarButtonAuthorize.Location = new System.Drawing.Point(206, 193);
            this.evmeVioToolbarButtonAuthorize.Name = "evmeVioToolbarButtonAuthorize";
            this.evmeVioToolbarButtonAuthorize.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonAuthorize.Size = new System.Drawing.Size(151, 31);
            this.evmeVioToolbarButtonAuthorize.SuppressHotkeyDisplay = false;
            this.evmeVioToolbarButtonAuthorize.TabIndex = 84;
            this.evmeVioToolbarButtonAuthorize.Text = "Dienst autorisieren...";
            this.evmeVioToolbarButtonAuthorize.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButtonAuthorize.Click += new System.EventHandler(this.evmeVioToolbarButtonAuthorize_Click);
            // 
            // _tbToken
            // 
            this._tbToken.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbToken.Location = new System.Drawing.Point(21, 96);
            this._tbToken.Multiline = true;
            this._tbToken.Name = "_tbToken";
            this._tbToken.Size = new System.Drawing.Size(336, 91);
            this._tbToken.TabIndex = 83;
            this._tbToken.Click += new System.EventHandler(this._tbToken_Click);
            this._tbToken.TextChanged += new System.EventHandler(this._tbToken_TextChanged);
            // 
            // _labelToken
            // 
            this._labelToken.AutoSize = true;
            this._labelToken.Location = new System.Drawing.Point(18, 80);
            this._labelToken.Name = "_labelToken";
            this._labelToken.Size = new System.Drawing.Size(47, 16);
            this._labelToken.TabIndex = 82;
            this._labelToken.Text = "Token";
            // 
            // _tbApplicationId
            // 
            this._tbApplicationId.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbApplicationId.Location = new System.Drawing.Point(21, 50);
            this._tbApplicationId.Name = "_tbApplicationId";
            this._tbApplicationId.Size = new System.Drawing.Size(336, 23);
            this._tbApplicationId.TabIndex = 81;
            this._tbApplicationId.TextChanged += new System.EventHandler(this._tbApplicationId_TextChanged);
            // 
            // _labelApplicationId
            // 
            this._labelApplicationId.AutoSize = true;
            this._labelApplicationId.Location = new System.Drawing.Point(18, 29);
            this._labelApplicationId.Name = "_labelApplicationId";
            this._labelApplicationId.Size = new System.Drawing.Size(91, 16);
            this._labelApplicationId.TabIndex = 80;
            this._labelApplicationId.Text = "Application ID";
            // 
            // _groupConnection
            // 
            this._groupConnection.Clickable = true;
            this._groupConnection.Controls.Add(this.evmeVioToolbarButtonSyncWithThisMachine);
            this._groupConnection.Controls.Add(this.oskTextBoxMachineNameForSync);
            this._groupConnection.Controls.Add(this.label1);
            this._groupConnection.Controls.Add(this._tbSyncURL);
            this._groupConnection.Controls.Add(this._labelEndpointURL);
            this._groupConnection.DrawLine = true;
            this._groupConnection.HeadlineFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupConnection.Location = new System.Drawing.Point(1, 45);
            this._groupConnection.Name = "_groupConnection";
            this._groupConnection.Size = new System.Drawing.Size(370, 189);
            this._groupConnection.TabIndex = 75;
            this._groupConnection.TabStop = false;
            this._groupConnection.Text = "Verbindungseinstellungen";
            // 
            // evmeVioToolbarButtonSyncWithThisMachine
            // 
            this.evmeVioToolbarButtonSyncWithThisMachine.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonSyncWithThisMachine.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this.evmeVioToolbarButtonSyncWithThisMachine.CenterText = false;
            this.evmeVioToolbarButtonSyncWithThisMachine.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonSyncWithThisMachine.ImageId = null;
            this.evmeVioToolbarButtonSyncWithThisMachine.IsSelected = false;
            this.evmeVioToolbarButtonSyncWithThisMachine.Location = new System.Drawing.Point(17, 140);
            this.evmeVioToolbarButtonSyncWithThisMachine.Name = "evmeVioToolbarButtonSyncWithThisMachine";
            this.evmeVioToolbarButtonSyncWithThisMachine.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonSyncWithThisMachine.Size = new System.Drawing.Size(189, 31);
            this.evmeVioToolbarButtonSyncWithThisMachine.SuppressHotkeyDisplay = false;
            this.evmeVioToolbarButtonSyncWithThisMachine.TabIndex = 87;
            this.evmeVioToolbarButtonSyncWithThisMachine.Text = "Diesen Rechner verwenden";
            this.evmeVioToolbarButtonSyncWithThisMachine.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButtonSyncWithThisMachine.Click += new System.EventHandler(this.evmeVioToolbarButtonSyncWithThisMachine_Click);
            // 
            // oskTextBoxMachineNameForSync
            // 
            this.oskTextBoxMachineNameForSync.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oskTextBoxMachineNameForSync.Location = new System.Drawing.Point(17, 110);
            this.oskTextBoxMachineNameForSync.Name = "oskTextBoxMachineNameForSync";
            this.oskTextBoxMachineNameForSync.ReadOnly = true;
            this.oskTextBoxMachineNameForSync.Size = new System.Drawing.Size(336, 23);
            this.oskTextBoxMachineNameForSync.TabIndex = 76;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(262, 16);
            this.label1.TabIndex = 75;
            this.label1.Text = "Der Datenabgleich wird abgewickelt durch:";
            // 
            // _tbSyncURL
            // 
            this._tbSyncURL.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSyncURL.Location = new System.Drawing.Point(17, 50);
            this._tbSyncURL.Name = "_tbSyncURL";
            this._tbSyncURL.ReadOnly = true;
            this._tbSyncURL.Size = new System.Drawing.Size(336, 23);
            this._tbSyncURL.TabIndex = 74;
            this._tbSyncURL.TextChanged += new System.EventHandler(this._tbSyncURL_TextChanged);
            // 
            // _labelEndpointURL
            // 
            this._labelEndpointURL.AutoSize = true;
            this._labelEndpointURL.Location = new System.Drawing.Point(14, 25);
            this._labelEndpointURL.Name = "_labelEndpointURL";
            this._labelEndpointURL.Size = new System.Drawing.Size(208, 16);
            this._labelEndpointURL.TabIndex = 73;
            this._labelEndpointURL.Text = "Synchronisations-Endpunkt (URL)";
            // 
            // _labelActivateSyncServices
            // 
            this._labelActivateSyncServices.AutoSize = true;
            this._labelActivateSyncServices.Location = new System.Drawing.Point(15, 9);
            this._labelActivateSyncServices.Name = "_labelActivateSyncServices";
            this._labelActivateSyncServices.Size = new System.Drawing.Size(241, 16);
            this._labelActivateSyncServices.TabIndex = 56;
            this._labelActivateSyncServices.Text = "evmevio Synchronisation aktivieren";
            // 
            // _rbpActivate
            // 
            this._rbpActivate.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbAPIActiveYes,
        this._rbAPIActiveNo};
            this._rbpActivate.Controls.Add(this._rbAPIActiveYes);
            this._rbpActivate.Controls.Add(this._rbAPIActiveNo);
            this._rbpActivate.Location = new System.Drawing.Point(265, 2);
            this._rbpActivate.Name = "_rbpActivate";
            this._rbpActivate.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbpActivate.SelectedIndex = -1;
            this._rbpActivate.Size = new System.Drawing.Size(104, 30);
            this._rbpActivate.TabIndex = 55;
            this._rbpActivate.Text = "_radioButtonsEnableSync";
            // 
            // _rbAPIActiveYes
            // 
            this._rbAPIActiveYes.AlwaysShowChecked = false;
            this._rbAPIActiveYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbAPIActiveYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbAPIActiveYes.CheckedImage = null;
            this._rbAPIActiveYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbAPIActiveYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbAPIActiveYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbAPIActiveYes.ImageId = null;
            this._rbAPIActiveYes.Location = new System.Drawing.Point(0, 0);
            this._rbAPIActiveYes.Name = "_rbAPIActiveYes";
            this._rbAPIActiveYes.OverImage = null;
            this._rbAPIActiveYes.ProcessGlobalKeyEvents = true;
            this._rbAPIActiveYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbAPIActiveYes.ShowText = true;
            this._rbAPIActiveYes.Size = new System.Drawing.Size(52, 30);
            this._rbAPIActiveYes.TabIndex = 0;
            this._rbAPIActiveYes.TabStop = true;
            this._rbAPIActiveYes.Text = "Ja";
            this._rbAPIActiveYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbAPIActiveYes.UseVisualStyleBackColor = true;
            this._rbAPIActiveYes.CheckedChanged += new System.EventHandler(this._rbAPIActiveYes_CheckedChanged);
            // 
            // _rbAPIActiveNo
            // 
            this._rbAPIActiveNo.AlwaysShowChecked = false;
            this._rbAPIActiveNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbAPIActiveNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbAPIActiveNo.CheckedImage = null;
            this._rbAPIActiveNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbAPIActiveNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbAPIActiveNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbAPIActiveNo.ImageId = null;
            this._rbAPIActiveNo.Location = new System.Drawing.Point(52, 0);
            this._rbAPIActiveNo.Name = "_rbAPIActiveNo";
            this._rbAPIActiveNo.OverImage = null;
            this._rbAPIActiveNo.ProcessGlobalKeyEvents = true;
            this._rbAPIActiveNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbAPIActiveNo.ShowText = true;
            this._rbAPIActiveNo.Size = new System.Drawing.Size(52, 30);
            this._rbAPIActiveNo.TabIndex = 1;
            this._rbAPIActiveNo.TabStop = true;
            this._rbAPIActiveNo.Text = "Nein";
            this._rbAPIActiveNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbAPIActiveNo.UseVisualStyleBackColor = true;
            this._rbAPIActiveNo.CheckedChanged += new System.EventHandler(this._rbAPIActiveYes_CheckedChanged);
            // 
            // _rbEnableSyncYes
            // 
            this._rbEnableSyncYes.AlwaysShowChecked = false;
            this._rbEnableSyncYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbEnableSyncYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbEnableSyncYes.CheckedImage = null;
            this._rbEnableSyncYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbEnableSyncYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbEnableSyncYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbEnableSyncYes.ImageId = null;
            this._rbEnableSyncYes.Location = new System.Drawing.Point(0, 0);
            this._rbEnableSyncYes.Name = "_rbEnableSyncYes";
            this._rbEnableSyncYes.OverImage = null;
            this._rbEnableSyncYes.ProcessGlobalKeyEvents = true;
            this._rbEnableSyncYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbEnableSyncYes.ShowText = true;
            this._rbEnableSyncYes.Size = new System.Drawing.Size(52, 30);
            this._rbEnableSyncYes.TabIndex = 0;
            this._rbEnableSyncYes.TabStop = true;
            this._rbEnableSyncYes.Text = "Ja";
            this._rbEnableSyncYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbEnableSyncYes.UseVisualStyleBackColor = true;
            // 
            // _rbEnableSyncNo
            // 
            this._rbEnableSyncNo.AlwaysShowChecked = false;
            this._rbEnableSyncNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbEnableSyncNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbEnableSyncNo.CheckedImage = null;
            this._rbEnableSyncNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbEnableSyncNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbEnableSyncNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbEnableSyncNo.ImageId = null;
            this._rbEnableSyncNo.Location = new System.Drawing.Point(52, 0);
            this._rbEnableSyncNo.Name = "_rbEnableSyncNo";
            this._rbEnableSyncNo.OverImage = null;
            this._rbEnableSyncNo.ProcessGlobalKeyEvents = true;
            this._rbEnableSyncNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbEnableSyncNo.ShowText = true;
            this._rbEnableSyncNo.Size = new System.Drawing.Size(52, 30);
            this._rbEnableSyncNo.TabIndex = 1;
            this._rbEnableSyncNo.TabStop = true;
            this._rbEnableSyncNo.Text = "Nein";
            this._rbEnableSyncNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbEnableSyncNo.UseVisualStyleBackColor = true;
            // 
            // _rbFeedbackReminderYes
            // 
            this._rbFeedbackReminderYes.AlwaysShowChecked = false;
            this._rbFeedbackReminderYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbFeedbackReminderYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbFeedbackReminderYes.CheckedImage = null;
            this._rbFeedbackReminderYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbFeedbackReminderYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbFeedbackReminderYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbFeedbackReminderYes.ImageId = null;
            this._rbFeedbackReminderYes.Location = new System.Drawing.Point(0, 0);
            this._rbFeedbackReminderYes.Name = "_rbFeedbackReminderYes";
            this._rbFeedbackReminderYes.OverImage = null;
            this._rbFeedbackReminderYes.ProcessGlobalKeyEvents = true;
            this._rbFeedbackReminderYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbFeedbackReminderYes.ShowText = true;
            this._rbFeedbackReminderYes.Size = new System.Drawing.Size(52, 30);
            this._rbFeedbackReminderYes.TabIndex = 0;
            this._rbFeedbackReminderYes.TabStop = true;
            this._rbFeedbackReminderYes.Text = "Ja";
            this._rbFeedbackReminderYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbFeedbackReminderYes.UseVisualStyleBackColor = true;
            // 
            // _rbFeedbackReminderNo
            // 
            this._rbFeedbackReminderNo.AlwaysShowChecked = false;
            this._rbFeedbackReminderNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbFeedbackReminderNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbFeedbackReminderNo.CheckedImage = null;
            this._rbFeedbackReminderNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbFeedbackReminderNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbFeedbackReminderNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbFeedbackReminderNo.ImageId = null;
            this._rbFeedbackReminderNo.Location = new System.Drawing.Point(52, 0);
            this._rbFeedbackReminderNo.Name = "_rbFeedbackReminderNo";
            this._rbFeedbackReminderNo.OverImage = null;
            this._rbFeedbackReminderNo.ProcessGlobalKeyEvents = true;
            this._rbFeedbackReminderNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbFeedbackReminderNo.ShowText = true;
            this._rbFeedbackReminderNo.Size = new System.Drawing.Size(52, 30);
            this._rbFeedbackReminderNo.TabIndex = 1;
            this._rbFeedbackReminderNo.TabStop = true;
            this._rbFeedbackReminderNo.Text = "Nein";
            this._rbFeedbackReminderNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbFeedbackReminderNo.UseVisualStyleBackColor = true;
            // 
            // _rbChatReminderYes
            // 
            this._rbChatReminderYes.AlwaysShowChecked = false;
            this._rbChatReminderYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbChatReminderYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbChatReminderYes.CheckedImage = null;
            this._rbChatReminderYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbChatReminderYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbChatReminderYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbChatReminderYes.ImageId = null;
            this._rbChatReminderYes.Location = new System.Drawing.Point(0, 0);
            this._rbChatReminderYes.Name = "_rbChatReminderYes";
            this._rbChatReminderYes.OverImage = null;
            this._rbChatReminderYes.ProcessGlobalKeyEvents = true;
            this._rbChatReminderYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbChatReminderYes.ShowText = true;
            this._rbChatReminderYes.Size = new System.Drawing.Size(52, 30);
            this._rbChatReminderYes.TabIndex = 0;
            this._rbChatReminderYes.TabStop = true;
            this._rbChatReminderYes.Text = "Ja";
            this._rbChatReminderYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbChatReminderYes.UseVisualStyleBackColor = true;
            // 
            // _rbChatReminderNo
            // 
            this._rbChatReminderNo.AlwaysShowChecked = false;
            this._rbChatReminderNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbChatReminderNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbChatReminderNo.CheckedImage = null;
            this._rbChatReminderNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbChatReminderNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbChatReminderNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbChatReminderNo.ImageId = null;
            this._rbChatReminderNo.Location = new System.Drawing.Point(52, 0);
            this._rbChatReminderNo.Name = "_rbChatReminderNo";
            this._rbChatReminderNo.OverImage = null;
            this._rbChatReminderNo.ProcessGlobalKeyEvents = true;
            this._rbChatReminderNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbChatReminderNo.ShowText = true;
            this._rbChatReminderNo.Size = new System.Drawing.Size(52, 30);
            this._rbChatReminderNo.TabIndex = 1;
            this._rbChatReminderNo.TabStop = true;
            this._rbChatReminderNo.Text = "Nein";
            this._rbChatReminderNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbChatReminderNo.UseVisualStyleBackColor = true;
            // 
            // _rbAppointmentReminderYes
            // 
            this._rbAppointmentReminderYes.AlwaysShowChecked = false;
            this._rbAppointmentReminderYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbAppointmentReminderYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbAppointmentReminderYes.CheckedImage = null;
            this._rbAppointmentReminderYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbAppointmentReminderYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbAppointmentReminderYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbAppointmentReminderYes.ImageId = null;
            this._rbAppointmentReminderYes.Location = new System.Drawing.Point(0, 0);
            this._rbAppointmentReminderYes.Name = "_rbAppointmentReminderYes";
            this._rbAppointmentReminderYes.OverImage = null;
            this._rbAppointmentReminderYes.ProcessGlobalKeyEvents = true;
            this._rbAppointmentReminderYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbAppointmentReminderYes.ShowText = true;
            this._rbAppointmentReminderYes.Size = new System.Drawing.Size(52, 30);
            this._rbAppointmentReminderYes.TabIndex = 0;
            this._rbAppointmentReminderYes.TabStop = true;
            this._rbAppointmentReminderYes.Text = "Ja";
            this._rbAppointmentReminderYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbAppointmentReminderYes.UseVisualStyleBackColor = true;
            // 
            // _rbAppointmentReminderNo
            // 
            this._rbAppointmentReminderNo.AlwaysShowChecked = false;
            this._rbAppointmentReminderNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbAppointmentReminderNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbAppointmentReminderNo.CheckedImage = null;
            this._rbAppointmentReminderNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbAppointmentReminderNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbAppointmentReminderNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbAppointmentReminderNo.ImageId = null;
            this._rbAppointmentReminderNo.Location = new System.Drawing.Point(52, 0);
            this._rbAppointmentReminderNo.Name = "_rbAppointmentReminderNo";
            this._rbAppointmentReminderNo.OverImage = null;
            this._rbAppointmentReminderNo.ProcessGlobalKeyEvents = true;
            this._rbAppointmentReminderNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbAppointmentReminderNo.ShowText = true;
            this._rbAppointmentReminderNo.Size = new System.Drawing.Size(52, 30);
            this._rbAppointmentReminderNo.TabIndex = 1;
            this._rbAppointmentReminderNo.TabStop = true;
            this._rbAppointmentReminderNo.Text = "Nein";
            this._rbAppointmentReminderNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbAppointmentReminderNo.UseVisualStyleBackColor = true;
            // 
            // _rbProcessTrainingFeedbacksYes
            // 
            this._rbProcessTrainingFeedbacksYes.AlwaysShowChecked = false;
            this._rbProcessTrainingFeedbacksYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbProcessTrainingFeedbacksYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbProcessTrainingFeedbacksYes.CheckedImage = null;
            this._rbProcessTrainingFeedbacksYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbProcessTrainingFeedbacksYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbProcessTrainingFeedbacksYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbProcessTrainingFeedbacksYes.ImageId = null;
            this._rbProcessTrainingFeedbacksYes.Location = new System.Drawing.Point(0, 0);
            this._rbProcessTrainingFeedbacksYes.Name = "_rbProcessTrainingFeedbacksYes";
            this._rbProcessTrainingFeedbacksYes.OverImage = null;
            this._rbProcessTrainingFeedbacksYes.ProcessGlobalKeyEvents = true;
            this._rbProcessTrainingFeedbacksYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbProcessTrainingFeedbacksYes.ShowText = true;
            this._rbProcessTrainingFeedbacksYes.Size = new System.Drawing.Size(52, 30);
            this._rbProcessTrainingFeedbacksYes.TabIndex = 0;
            this._rbProcessTrainingFeedbacksYes.TabStop = true;
            this._rbProcessTrainingFeedbacksYes.Text = "Ja";
            this._rbProcessTrainingFeedbacksYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbProcessTrainingFeedbacksYes.UseVisualStyleBackColor = true;
            // 
            // _rbProcessTrainingFeedbacksNo
            // 
            this._rbProcessTrainingFeedbacksNo.AlwaysShowChecked = false;
            this._rbProcessTrainingFeedbacksNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbProcessTrainingFeedbacksNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbProcessTrainingFeedbacksNo.CheckedImage = null;
            this._rbProcessTrainingFeedbacksNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbProcessTrainingFeedbacksNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbProcessTrainingFeedbacksNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbProcessTrainingFeedbacksNo.ImageId = null;
            this._rbProcessTrainingFeedbacksNo.Location = new System.Drawing.Point(52, 0);
            this._rbProcessTrainingFeedbacksNo.Name = "_rbProcessTrainingFeedbacksNo";
            this._rbProcessTrainingFeedbacksNo.OverImage = null;
            this._rbProcessTrainingFeedbacksNo.ProcessGlobalKeyEvents = true;
            this._rbProcessTrainingFeedbacksNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbProcessTrainingFeedbacksNo.ShowText = true;
            this._rbProcessTrainingFeedbacksNo.Size = new System.Drawing.Size(52, 30);
            this._rbProcessTrainingFeedbacksNo.TabIndex = 1;
            this._rbProcessTrainingFeedbacksNo.TabStop = true;
            this._rbProcessTrainingFeedbacksNo.Text = "Nein";
            this._rbProcessTrainingFeedbacksNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbProcessTrainingFeedbacksNo.UseVisualStyleBackColor = true;
            // 
            // _rbProcessChatsYes
            // 
            this._rbProcessChatsYes.AlwaysShowChecked = false;
            this._rbProcessChatsYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbProcessChatsYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbProcessChatsYes.CheckedImage = null;
            this._rbProcessChatsYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbProcessChatsYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbProcessChatsYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbProcessChatsYes.ImageId = null;
            this._rbProcessChatsYes.Location = new System.Drawing.Point(0, 0);
            this._rbProcessChatsYes.Name = "_rbProcessChatsYes";
            this._rbProcessChatsYes.OverImage = null;
            this._rbProcessChatsYes.ProcessGlobalKeyEvents = true;
            this._rbProcessChatsYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbProcessChatsYes.ShowText = true;
            this._rbProcessChatsYes.Size = new System.Drawing.Size(52, 30);
            this._rbProcessChatsYes.TabIndex = 0;
            this._rbProcessChatsYes.TabStop = true;
            this._rbProcessChatsYes.Text = "Ja";
            this._rbProcessChatsYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbProcessChatsYes.UseVisualStyleBackColor = true;
            // 
            // _rbProcessChatsNo
            // 
            this._rbProcessChatsNo.AlwaysShowChecked = false;
            this._rbProcessChatsNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbProcessChatsNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbProcessChatsNo.CheckedImage = null;
            this._rbProcessChatsNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbProcessChatsNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbProcessChatsNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbProcessChatsNo.ImageId = null;
            this._rbProcessChatsNo.Location = new System.Drawing.Point(52, 0);
            this._rbProcessChatsNo.Name = "_rbProcessChatsNo";
            this._rbProcessChatsNo.OverImage = null;
            this._rbProcessChatsNo.ProcessGlobalKeyEvents = true;
            this._rbProcessChatsNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbProcessChatsNo.ShowText = true;
            this._rbProcessChatsNo.Size = new System.Drawing.Size(52, 30);
            this._rbProcessChatsNo.TabIndex = 1;
            this._rbProcessChatsNo.TabStop = true;
            this._rbProcessChatsNo.Text = "Nein";
            this._rbProcessChatsNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbProcessChatsNo.UseVisualStyleBackColor = true;
            // 
            // _rbProcessAppointmentsYes
            // 
            this._rbProcessAppointmentsYes.AlwaysShowChecked = false;
            this._rbProcessAppointmentsYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbProcessAppointmentsYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbProcessAppointmentsYes.CheckedImage = null;
            this._rbProcessAppointmentsYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbProcessAppointmentsYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbProcessAppointmentsYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbProcessAppointmentsYes.ImageId = null;
            this._rbProcessAppointmentsYes.Location = new System.Drawing.Point(0, 0);
            this._rbProcessAppointmentsYes.Name = "_rbProcessAppointmentsYes";
            this._rbProcessAppointmentsYes.OverImage = null;
            this._rbProcessAppointmentsYes.ProcessGlobalKeyEvents = true;
            this._rbProcessAppointmentsYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbProcessAppointmentsYes.ShowText = true;
            this._rbProcessAppointmentsYes.Size = new System.Drawing.Size(52, 30);
            this._rbProcessAppointmentsYes.TabIndex = 0;
            this._rbProcessAppointmentsYes.TabStop = true;
            this._rbProcessAppointmentsYes.Text = "Ja";
            this._rbProcessAppointmentsYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbProcessAppointmentsYes.UseVisualStyleBackColor = true;
            // 
            // _rbProcessAppointmentsNo
            // 
            this._rbProcessAppointmentsNo.AlwaysShowChecked = false;
            this._rbProcessAppointmentsNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbProcessAppointmentsNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbProcessAppointmentsNo.CheckedImage = null;
            this._rbProcessAppointmentsNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbProcessAppointmentsNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbProcessAppointmentsNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbProcessAppointmentsNo.ImageId = null;
            this._rbProcessAppointmentsNo.Location = new System.Drawing.Point(52, 0);
            this._rbProcessAppointmentsNo.Name = "_rbProcessAppointmentsNo";
            this._rbProcessAppointmentsNo.OverImage = null;
            this._rbProcessAppointmentsNo.ProcessGlobalKeyEvents = true;
            this._rbProcessAppointmentsNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Toggle;
            this._rbProcessAppointmentsNo.ShowText = true;
            this._rbProcessAppointmentsNo.Size = new System.Drawing.Size(52, 30);
            this._rbProcessAppointmentsNo.TabIndex = 1;
            this._rbProcessAppointmentsNo.TabStop = true;
            this._rbProcessAppointmentsNo.Text = "Nein";
            this._rbProcessAppointmentsNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbProcessAppointmentsNo.UseVisualStyleBackColor = true;
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = true;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(397, 60);
            this.evmeVioToolBar1.TabIndex = 78;
            // 
            // evmeVioToolBar2
            // 
            this.evmeVioToolBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evmeVioToolBar2.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolBar2.DrawBackground = true;
            this.evmeVioToolBar2.DrawBottomLine = true;
            this.evmeVioToolBar2.Location = new System.Drawing.Point(403, 0);
            this.evmeVioToolBar2.Name = "evmeVioToolBar2";
            this.evmeVioToolBar2.Size = new System.Drawing.Size(716, 60);
            this.evmeVioToolBar2.TabIndex = 79;
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(398, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 598);
            this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Line;
            this._spacer.TabIndex = 81;
            // 
            // _infoBrowser
            // 
            this._infoBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._infoBrowser.DocumentText = "";
            this._infoBrowser.Location = new System.Drawing.Point(412, 65);
            this._infoBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this._infoBrowser.Name = "_infoBrowser";
            this._infoBrowser.Padding = new System.Windows.Forms.Padding(30);
            this._infoBrowser.Size = new System.Drawing.Size(705, 501);
            this._infoBrowser.TabIndex = 82;
            // 
            // SyncServiceConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._infoBrowser);
            this.Controls.Add(this._spacer);
            this.Controls.Add(this.evmeVioToolBar2);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Controls.Add(this._scrollingPanel);
            this.Name = "SyncServiceConfigurationControl";
            this.Size = new System.Drawing.Size(1122, 570);
            this._scrollingPanel.ResumeLayout(false);
            this._contentPanel.ResumeLayout(false);
            this._contentPanel.PerformLayout();
            this.cGBKioskMode.ResumeLayout(false);
            this._rbpKioskOnOff.ResumeLayout(false);
            this.contentGroupBoxTeamMemberConnection.ResumeLayout(false);
            this.contentGroupBoxTeamMemberConnection.PerformLayout();
            this.contentGroupBox1.ResumeLayout(false);
            this.contentGroupBoxCredentials.ResumeLayout(false);
            this.contentGroupBoxCredentials.PerformLayout();
            this._groupConnection.ResumeLayout(false);
            this._groupConnection.PerformLayout();
            this._rbpActivate.ResumeLayout(false);
            this.ResumeLayout(false);

            }

        #endregion

        private System.Windows.Forms.Panel _scrollingPanel;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbAPIActiveYes;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbAPIActiveNo;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbEnableSyncYes;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbEnableSyncNo;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbFeedbackReminderYes;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbFeedbackReminderNo;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbChatReminderYes;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbChatReminderNo;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbAppointmentReminderYes;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbAppointmentReminderNo;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbProcessTrainingFeedbacksYes;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbProcessTrainingFeedbacksNo;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbProcessChatsYes;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbProcessChatsNo;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbProcessAppointmentsYes;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbProcessAppointmentsNo;
        private System.Windows.Forms.Panel _contentPanel;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupConnection;
        private System.Windows.Forms.Label _labelActivateSyncServices;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _rbpActivate;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbSyncURL;
        private System.Windows.Forms.Label _labelEndpointURL;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar2;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace _spacer;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox contentGroupBoxCredentials;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonAuthorize;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbToken;
        private System.Windows.Forms.Label _labelToken;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbApplicationId;
        private System.Windows.Forms.Label _labelApplicationId;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _oskTextBoxValidationMessage;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox contentGroupBox1;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButton1;
        private EvmeVio.GUI.Controls.Common.InformationBrowserView _infoBrowser;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox contentGroupBoxTeamMemberConnection;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxExternalCalendarName;
        private System.Windows.Forms.Label labelExternalCalendarId;
        private System.Windows.Forms.Label labelCalendarColor;
        private SmallColorConfigurationControl _smallColorConfigurationControl;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonRequestAccess;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonActivateKiosk;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonSyncWithThisMachine;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxMachineNameForSync;
        private System.Windows.Forms.Label label1;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox cGBKioskMode;
        private System.Windows.Forms.Label labelKioskMode;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _rbpKioskOnOff;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbKioskActiveYes;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbKioskActiveNo;
        }
    }
