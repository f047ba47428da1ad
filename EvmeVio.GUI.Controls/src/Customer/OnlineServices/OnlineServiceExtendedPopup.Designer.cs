namespace EvmeVio.GUI.Controls.Customer.OnlineServices {
    partial class OnlineServiceExtendedPopup {
        private System.ComponentModel.IContainer components;
        private global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCancel;
        private global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
        private global::EvmeVio.GUI.Controls.Common.ContentGroupBox _cgbLanvaRio3;
        private System.Windows.Forms.Button _buttonChangeEmail;
        private System.Windows.Forms.Label _labelHint;
        private global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton evmeVioRadioButton7;
        private global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton evmeVioRadioButton8;
        private global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton evmeVioRadioButton1;
        private global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton evmeVioRadioButton2;
        private global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbYes;
        private global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbNo;
        private global::EvmeVio.GUI.Controls.TouchControls.OskTextBox osktb_Email;
        private System.Windows.Forms.Label _labelEmail;
        private System.Windows.Forms.Label labelV3AccountStatus;
        private global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton evmeVioRadioButton3;
        private global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton evmeVioRadioButton4;
        private global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton evmeVioRadioButton5;
        private global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton evmeVioRadioButton6;
        private System.Windows.Forms.Label labelHeadline;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineServiceExtendedPopup));
            this.labelHeadline = new System.Windows.Forms.Label();
            this._cgbLanvaRio3 = new global::EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.labelV3AccountStatus = new System.Windows.Forms.Label();
            this.osktb_Email = new global::EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelEmail = new System.Windows.Forms.Label();
            this._labelHint = new System.Windows.Forms.Label();
            this._buttonChangeEmail = new System.Windows.Forms.Button();
            this._buttonCancel = new global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonOk = new global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.evmeVioRadioButton3 = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton4 = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton5 = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton6 = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton7 = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton8 = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton1 = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton2 = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbYes = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbNo = new global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._cgbLanvaRio3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHeadline
            // 
            this.labelHeadline.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeadline.Location = new System.Drawing.Point(3, 0);
            this.labelHeadline.Name = "labelHeadline";
            this.labelHeadline.Size = new System.Drawing.Size(502, 27);
            this.labelHeadline.TabIndex = 48;
            this.labelHeadline.Text = "evmevio Online-Dienste";
            this.labelHeadline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _cgbLanvaRio3
            // 
            this._cgbLanvaRio3.BackColor = System.Drawing.Color.White;
            this._cgbLanvaRio3.Clickable = true;
            this._cgbLanvaRio3.Controls.Add(this.labelV3AccountStatus);
            this._cgbLanvaRio3.Controls.Add(this.osktb_Email);
            this._cgbLanvaRio3.Controls.Add(this._labelEmail);
            this._cgbLanvaRio3.Controls.Add(this._labelHint);
            this._cgbLanvaRio3.Controls.Add(this._buttonChangeEmail);
            this._cgbLanvaRio3.DrawLine = true;
            this._cgbLanvaRio3.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._cgbLanvaRio3.Location = new System.Drawing.Point(2, 30);
            this._cgbLanvaRio3.Name = "_cgbLanvaRio3";
            this._cgbLanvaRio3.Size = new System.Drawing.Size(503, 279);
            this._cgbLanvaRio3.TabIndex = 36;
            this._cgbLanvaRio3.TabStop = false;
            this._cgbLanvaRio3.Text = "Erweiterte Funktionen...";
            // 
            // labelV3AccountStatus
            // 
            this.labelV3AccountStatus.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelV3AccountStatus.Location = new System.Drawing.Point(9, 207);
            this.labelV3AccountStatus.Name = "labelV3AccountStatus";
            this.labelV3AccountStatus.Size = new System.Drawing.Size(488, 63);
            this.labelV3AccountStatus.TabIndex = 47;
            this.labelV3AccountStatus.Text = "Account-Status";
            this.labelV3AccountStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // osktb_Email
            // 
            this.osktb_Email.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.osktb_Email.Location = new System.Drawing.Point(103, 118);
            this.osktb_Email.Name = "osktb_Email";
            this.osktb_Email.Size = new System.Drawing.Size(341, 23);
            this.osktb_Email.TabIndex = 42;
            this.osktb_Email.TextChanged += new System.EventHandler(this.osktb_Email_TextChanged);
            // 
            // _labelEmail
            // 
            this._labelEmail.AutoSize = true;
            this._labelEmail.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this._labelEmail.Location = new System.Drawing.Point(7, 121);
            this._labelEmail.Name = "_labelEmail";
            this._labelEmail.Size = new System.Drawing.Size(90, 16);
            this._labelEmail.TabIndex = 41;
            this._labelEmail.Text = "Email-Adresse";
            // 
            // _labelHint
            // 
            this._labelHint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHint.Location = new System.Drawing.Point(6, 21);
            this._labelHint.Name = "_labelHint";
            this._labelHint.Size = new System.Drawing.Size(489, 89);
            this._labelHint.TabIndex = 37;
            this._labelHint.Text = "Für die Nutzung von lanvario V3 und dem Online-Buchungstool benötigt der Kunde einen Account:";
            // 
            // _buttonChangeEmail
            // 
            this._buttonChangeEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this._buttonChangeEmail.Location = new System.Drawing.Point(103, 149);
            this._buttonChangeEmail.Margin = new System.Windows.Forms.Padding(2);
            this._buttonChangeEmail.Name = "_buttonChangeEmail";
            this._buttonChangeEmail.Size = new System.Drawing.Size(300, 46);
            this._buttonChangeEmail.TabIndex = 36;
            this._buttonChangeEmail.Text = "Konto wechseln";
            this._buttonChangeEmail.UseVisualStyleBackColor = true;
            this._buttonChangeEmail.Click += new System.EventHandler(this.buttonChangeEmail_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCancel.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Cancel;
            this._buttonCancel.CenterText = false;
            this._buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
            this._buttonCancel.ImageId = "icon_cancel";
            this._buttonCancel.IsSelected = false;
            this._buttonCancel.Location = new System.Drawing.Point(285, 315);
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
            this._buttonOk.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Ok;
            this._buttonOk.CenterText = false;
            this._buttonOk.Enabled = false;
            this._buttonOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(411, 315);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(90, 40);
            this._buttonOk.SuppressHotkeyDisplay = false;
            this._buttonOk.TabIndex = 32;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this._buttonOk_Click);
            // 
            // evmeVioRadioButton3
            // 
            this.evmeVioRadioButton3.AlwaysShowChecked = false;
            this.evmeVioRadioButton3.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton3.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton3.CheckedImage = null;
            this.evmeVioRadioButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton3.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton3.ImageId = null;
            this.evmeVioRadioButton3.Location = new System.Drawing.Point(319, 5);
            this.evmeVioRadioButton3.Name = "evmeVioRadioButton3";
            this.evmeVioRadioButton3.OverImage = null;
            this.evmeVioRadioButton3.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton3.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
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
            this.evmeVioRadioButton4.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton4.Checked = true;
            this.evmeVioRadioButton4.CheckedImage = null;
            this.evmeVioRadioButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton4.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton4.ImageId = null;
            this.evmeVioRadioButton4.Location = new System.Drawing.Point(374, 5);
            this.evmeVioRadioButton4.Name = "evmeVioRadioButton4";
            this.evmeVioRadioButton4.OverImage = null;
            this.evmeVioRadioButton4.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton4.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButton4.ShowText = true;
            this.evmeVioRadioButton4.Size = new System.Drawing.Size(55, 30);
            this.evmeVioRadioButton4.TabIndex = 3;
            this.evmeVioRadioButton4.TabStop = true;
            this.evmeVioRadioButton4.Text = "Nein";
            this.evmeVioRadioButton4.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton5
            // 
            this.evmeVioRadioButton5.AlwaysShowChecked = false;
            this.evmeVioRadioButton5.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton5.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton5.CheckedImage = null;
            this.evmeVioRadioButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton5.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton5.ImageId = null;
            this.evmeVioRadioButton5.Location = new System.Drawing.Point(319, 5);
            this.evmeVioRadioButton5.Name = "evmeVioRadioButton5";
            this.evmeVioRadioButton5.OverImage = null;
            this.evmeVioRadioButton5.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton5.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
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
            this.evmeVioRadioButton6.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton6.Checked = true;
            this.evmeVioRadioButton6.CheckedImage = null;
            this.evmeVioRadioButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton6.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton6.ImageId = null;
            this.evmeVioRadioButton6.Location = new System.Drawing.Point(374, 5);
            this.evmeVioRadioButton6.Name = "evmeVioRadioButton6";
            this.evmeVioRadioButton6.OverImage = null;
            this.evmeVioRadioButton6.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton6.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButton6.ShowText = true;
            this.evmeVioRadioButton6.Size = new System.Drawing.Size(55, 30);
            this.evmeVioRadioButton6.TabIndex = 3;
            this.evmeVioRadioButton6.TabStop = true;
            this.evmeVioRadioButton6.Text = "Nein";
            this.evmeVioRadioButton6.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton7
            // 
            this.evmeVioRadioButton7.AlwaysShowChecked = false;
            this.evmeVioRadioButton7.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton7.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton7.CheckedImage = null;
            this.evmeVioRadioButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton7.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton7.ImageId = null;
            this.evmeVioRadioButton7.Location = new System.Drawing.Point(239, 6);
            this.evmeVioRadioButton7.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton7.Name = "evmeVioRadioButton7";
            this.evmeVioRadioButton7.OverImage = null;
            this.evmeVioRadioButton7.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton7.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButton7.ShowText = true;
            this.evmeVioRadioButton7.Size = new System.Drawing.Size(41, 24);
            this.evmeVioRadioButton7.TabIndex = 2;
            this.evmeVioRadioButton7.Text = "Ja";
            this.evmeVioRadioButton7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.evmeVioRadioButton7.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton8
            // 
            this.evmeVioRadioButton8.AlwaysShowChecked = false;
            this.evmeVioRadioButton8.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton8.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton8.CheckedImage = null;
            this.evmeVioRadioButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton8.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton8.ImageId = null;
            this.evmeVioRadioButton8.Location = new System.Drawing.Point(280, 6);
            this.evmeVioRadioButton8.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton8.Name = "evmeVioRadioButton8";
            this.evmeVioRadioButton8.OverImage = null;
            this.evmeVioRadioButton8.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton8.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButton8.ShowText = true;
            this.evmeVioRadioButton8.Size = new System.Drawing.Size(41, 24);
            this.evmeVioRadioButton8.TabIndex = 3;
            this.evmeVioRadioButton8.Text = "Nein";
            this.evmeVioRadioButton8.UseVisualStyleBackColor = true;
            // 
            // evmeVioRadioButton1
            // 
            this.evmeVioRadioButton1.AlwaysShowChecked = false;
            this.evmeVioRadioButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton1.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton1.CheckedImage = null;
            this.evmeVioRadioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton1.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton1.ImageId = null;
            this.evmeVioRadioButton1.Location = new System.Drawing.Point(239, 6);
            this.evmeVioRadioButton1.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton1.Name = "evmeVioRadioButton1";
            this.evmeVioRadioButton1.OverImage = null;
            this.evmeVioRadioButton1.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton1.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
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
            this.evmeVioRadioButton2.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton2.CheckedImage = null;
            this.evmeVioRadioButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton2.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton2.ImageId = null;
            this.evmeVioRadioButton2.Location = new System.Drawing.Point(280, 6);
            this.evmeVioRadioButton2.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton2.Name = "evmeVioRadioButton2";
            this.evmeVioRadioButton2.OverImage = null;
            this.evmeVioRadioButton2.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton2.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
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
            this._rbYes.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._rbYes.CheckedImage = null;
            this._rbYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbYes.ImageId = null;
            this._rbYes.Location = new System.Drawing.Point(239, 6);
            this._rbYes.Margin = new System.Windows.Forms.Padding(2);
            this._rbYes.Name = "_rbYes";
            this._rbYes.OverImage = null;
            this._rbYes.ProcessGlobalKeyEvents = true;
            this._rbYes.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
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
            this._rbNo.ButtonStyle = global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._rbNo.CheckedImage = null;
            this._rbNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbNo.ImageId = null;
            this._rbNo.Location = new System.Drawing.Point(280, 6);
            this._rbNo.Margin = new System.Windows.Forms.Padding(2);
            this._rbNo.Name = "_rbNo";
            this._rbNo.OverImage = null;
            this._rbNo.ProcessGlobalKeyEvents = true;
            this._rbNo.RadioButtonStyle = global::EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this._rbNo.ShowText = true;
            this._rbNo.Size = new System.Drawing.Size(41, 24);
            this._rbNo.TabIndex = 3;
            this._rbNo.Text = "Nein";
            this._rbNo.UseVisualStyleBackColor = true;
            // 
            // OnlineServiceExtendedPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelHeadline);
            this.Controls.Add(this._cgbLanvaRio3);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonOk);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "OnlineServiceExtendedPopup";
            this.Size = new System.Drawing.Size(507, 360);
            this._cgbLanvaRio3.ResumeLayout(false);
            this._cgbLanvaRio3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
