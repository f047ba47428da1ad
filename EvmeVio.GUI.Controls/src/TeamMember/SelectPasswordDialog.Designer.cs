namespace EvmeVio.GUI.Controls.TeamMember
{
    partial class SelectPasswordDialog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPasswordDialog));
            this._contentGroupBoxPassword = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._labelContactMCPhone = new System.Windows.Forms.Label();
            this._linkLabel_ContactMCEmail = new System.Windows.Forms.LinkLabel();
            this._labelPasswordSecurity = new System.Windows.Forms.Label();
            this._labelWarning = new System.Windows.Forms.Label();
            this._labelHint = new System.Windows.Forms.Label();
            this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.osktb_passwordCompare = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.osktb_password = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelPasswordCompare = new System.Windows.Forms.Label();
            this._labelPassword = new System.Windows.Forms.Label();
            this._contentGroupBoxPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // _contentGroupBoxPassword
            // 
            this._contentGroupBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._contentGroupBoxPassword.Clickable = true;
            this._contentGroupBoxPassword.Controls.Add(this._labelContactMCPhone);
            this._contentGroupBoxPassword.Controls.Add(this._linkLabel_ContactMCEmail);
            this._contentGroupBoxPassword.Controls.Add(this._labelPasswordSecurity);
            this._contentGroupBoxPassword.Controls.Add(this._labelWarning);
            this._contentGroupBoxPassword.Controls.Add(this._labelHint);
            this._contentGroupBoxPassword.Controls.Add(this._buttonCancel);
            this._contentGroupBoxPassword.Controls.Add(this._buttonOk);
            this._contentGroupBoxPassword.Controls.Add(this.osktb_passwordCompare);
            this._contentGroupBoxPassword.Controls.Add(this.osktb_password);
            this._contentGroupBoxPassword.Controls.Add(this._labelPasswordCompare);
            this._contentGroupBoxPassword.Controls.Add(this._labelPassword);
            this._contentGroupBoxPassword.DrawLine = true;
            this._contentGroupBoxPassword.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._contentGroupBoxPassword.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._contentGroupBoxPassword.Location = new System.Drawing.Point(1, 8);
            this._contentGroupBoxPassword.Name = "_contentGroupBoxPassword";
            this._contentGroupBoxPassword.Size = new System.Drawing.Size(429, 535);
            this._contentGroupBoxPassword.TabIndex = 1;
            this._contentGroupBoxPassword.TabStop = false;
            this._contentGroupBoxPassword.Text = "Benutzerpassword festlegen";
            // 
            // _labelContactMCPhone
            // 
            this._labelContactMCPhone.Location = new System.Drawing.Point(13, 309);
            this._labelContactMCPhone.Name = "_labelContactMCPhone";
            this._labelContactMCPhone.Size = new System.Drawing.Size(410, 114);
            this._labelContactMCPhone.TabIndex = 41;
            this._labelContactMCPhone.Text = "Benötigen Sie Hilfe oder Informationen? \r\nSie erreichen uns unter:\r\n\r\n+49 (0) 1234 56 78 900\r\n\r\noder\r\n";
            this._labelContactMCPhone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _linkLabel_ContactMCEmail
            // 
            this._linkLabel_ContactMCEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this._linkLabel_ContactMCEmail.Location = new System.Drawing.Point(13, 428);
            this._linkLabel_ContactMCEmail.Name = "_linkLabel_ContactMCEmail";
            this._linkLabel_ContactMCEmail.Size = new System.Drawing.Size(410, 23);
            this._linkLabel_ContactMCEmail.TabIndex = 40;
            this._linkLabel_ContactMCEmail.TabStop = true;
            this._linkLabel_ContactMCEmail.Text = "info@vendor.example\r\n";
            this._linkLabel_ContactMCEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._linkLabel_ContactMCEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkLabel_ContactMCEmail_LinkClicked);
            // 
            // _labelPasswordSecurity
            // 
            this._labelPasswordSecurity.AutoSize = true;
            this._labelPasswordSecurity.ForeColor = System.Drawing.Color.Firebrick;
            this._labelPasswordSecurity.Location = new System.Drawing.Point(13, 268);
            this._labelPasswordSecurity.Name = "_labelPasswordSecurity";
            this._labelPasswordSecurity.Size = new System.Drawing.Size(132, 18);
            this._labelPasswordSecurity.TabIndex = 32;
            this._labelPasswordSecurity.Text = "Passwort-Sicherheit";
            // 
            // _labelWarning
            // 
            this._labelWarning.ForeColor = System.Drawing.Color.Firebrick;
            this._labelWarning.Location = new System.Drawing.Point(13, 69);
            this._labelWarning.Name = "_labelWarning";
            this._labelWarning.Size = new System.Drawing.Size(414, 68);
            this._labelWarning.TabIndex = 31;
            this._labelWarning.Text = "Achtung!\r\nWenn Sie dieses Passwort vergessen, verlieren Sie den Zugang zu Ihren Daten!";
            // 
            // _labelHint
            // 
            this._labelHint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHint.Location = new System.Drawing.Point(13, 30);
            this._labelHint.Name = "_labelHint";
            this._labelHint.Size = new System.Drawing.Size(414, 39);
            this._labelHint.TabIndex = 30;
            this._labelHint.Text = "Ihre EvmeVio-Version wurde soeben aktiviert. \r\nSie benötigen nun ein Benutzerpasswort.\r\n";
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Cancel;
            this._buttonCancel.CenterText = false;
            this._buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
            this._buttonCancel.ImageId = "icon_cancel";
            this._buttonCancel.IsSelected = false;
            this._buttonCancel.Location = new System.Drawing.Point(207, 485);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.ProcessGlobalKeyEvents = true;
            this._buttonCancel.Size = new System.Drawing.Size(120, 40);
            this._buttonCancel.TabIndex = 29;
            this._buttonCancel.Text = "Abbrechen";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // _buttonOk
            // 
            this._buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Accept;
            this._buttonOk.CenterText = false;
            this._buttonOk.Enabled = false;
            this._buttonOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(333, 485);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(90, 40);
            this._buttonOk.TabIndex = 28;
            this._buttonOk.Text = "Ok";
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this._buttonOk_Click);
            // 
            // osktb_passwordCompare
            // 
            this.osktb_passwordCompare.Location = new System.Drawing.Point(16, 229);
            this.osktb_passwordCompare.Name = "osktb_passwordCompare";
            this.osktb_passwordCompare.Size = new System.Drawing.Size(407, 26);
            this.osktb_passwordCompare.TabIndex = 3;
            this.osktb_passwordCompare.UseSystemPasswordChar = true;
            this.osktb_passwordCompare.TextChanged += new System.EventHandler(this.osktb_passwordCompare_TextChanged);
            this.osktb_passwordCompare.KeyUp += new System.Windows.Forms.KeyEventHandler(this.osktb_passwordCompare_KeyUp);
            // 
            // osktb_password
            // 
            this.osktb_password.Location = new System.Drawing.Point(16, 170);
            this.osktb_password.Name = "osktb_password";
            this.osktb_password.Size = new System.Drawing.Size(407, 26);
            this.osktb_password.TabIndex = 2;
            this.osktb_password.UseSystemPasswordChar = true;
            this.osktb_password.TextChanged += new System.EventHandler(this.osktb_password_TextChanged);
            // 
            // _labelPasswordCompare
            // 
            this._labelPasswordCompare.AutoSize = true;
            this._labelPasswordCompare.Location = new System.Drawing.Point(13, 208);
            this._labelPasswordCompare.Name = "_labelPasswordCompare";
            this._labelPasswordCompare.Size = new System.Drawing.Size(146, 18);
            this._labelPasswordCompare.TabIndex = 1;
            this._labelPasswordCompare.Text = "Passwort wiederholen";
            // 
            // _labelPassword
            // 
            this._labelPassword.AutoSize = true;
            this._labelPassword.Location = new System.Drawing.Point(16, 141);
            this._labelPassword.Name = "_labelPassword";
            this._labelPassword.Size = new System.Drawing.Size(66, 18);
            this._labelPassword.TabIndex = 0;
            this._labelPassword.Text = "Passwort";
            // 
            // SelectPasswordDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(434, 547);
            this.ControlBox = false;
            this.Controls.Add(this._contentGroupBoxPassword);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectPasswordDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelectPasswordDialog";
            this._contentGroupBoxPassword.ResumeLayout(false);
            this._contentGroupBoxPassword.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label _labelPassword;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _contentGroupBoxPassword;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox osktb_passwordCompare;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox osktb_password;
        private System.Windows.Forms.Label _labelPasswordCompare;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCancel;
        private System.Windows.Forms.Label _labelWarning;
        private System.Windows.Forms.Label _labelHint;
        private System.Windows.Forms.Label _labelPasswordSecurity;
        private System.Windows.Forms.Label _labelContactMCPhone;
        private System.Windows.Forms.LinkLabel _linkLabel_ContactMCEmail;
    }
}
