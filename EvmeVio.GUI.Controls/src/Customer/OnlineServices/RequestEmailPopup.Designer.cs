using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Customer.OnlineServices {
    partial class RequestEmailPopup {

        enum AccountStatus {
			/// <summary>
			/// Verbindung aufgebaut aber Checkakkauntsanfrage fehlgeschlagen
			/// </summary>
			Offline = 0,

			/// <summary>
			/// Verbindung aufgebaut und Account vorhanden
			/// </summary>
			Active = 1,

            /// <summary>
            /// Verbindung aufgebaut und CheclAccount nicht abgeprüft
            /// </summary>
            Unchecked = 2,


            /// <summary>
            /// Verbindung aufgebaut aber CheklAccount nicht erfolgreich
            /// </summary>
            NoAccount = 3,
        }

        [Flags]
        enum CustomerStatusFlags {
            /// <summary>
            /// Es besteht keine Verbindung zum OnlienServiceServer
            /// </summary>
            ServiceOffline = 256,

            /// <summary>
            /// Die licen hat keine Credits
            /// </summary>
            NoCredits = 128,

            /// <summary>
            /// Der Kunde hat eine Adresse benutze die bereits in unserem Account gesetzt ist 
            /// </summary>
            OwnEmailUsed = 64,

            /// <summary>
            /// Es existiert ein Account der einem anderen Kunden bereits verbunden ist.
            /// </summary>
            AccountConnectedWithAnotherCustomer = 32,

            EmailIsInvalid = 16,

            /// <summary>
            /// Die neue Email wurde vom Benutzer geändert
            /// </summary>
            EmailChangedByUser = 8,

            /// <summary>
            /// Fuer die DatenAdresse lässt sich einen bestehenden Account álso User zuordnen
            /// </summary>
            AccountConnected = 4,

            /// <summary>
            /// Für den Kunden existiert bereits eine Emailadresse 
            /// </summary>
            HasAccount = 2,
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestEmailPopup));
            this.labelHeadline = new System.Windows.Forms.Label();
            this._cgbGetEmail = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.checkBoxDontAskAgain = new System.Windows.Forms.CheckBox();
            this.labelV3AccountStatus = new System.Windows.Forms.Label();
            this.osktb_Email = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelEmail = new System.Windows.Forms.Label();
            this._labelHint = new System.Windows.Forms.Label();
            this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.evmeVioRadioButton3 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton4 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton5 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton6 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton7 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton8 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.labelCustomerName = new System.Windows.Forms.Label();
            this._cgbGetEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHeadline
            // 
            this.labelHeadline.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeadline.Location = new System.Drawing.Point(4, 0);
            this.labelHeadline.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHeadline.Name = "labelHeadline";
            this.labelHeadline.Size = new System.Drawing.Size(753, 40);
            this.labelHeadline.TabIndex = 48;
            this.labelHeadline.Text = "evmevio Online-Dienste";
            this.labelHeadline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _cgbGetEmail
            // 
            this._cgbGetEmail.BackColor = System.Drawing.Color.White;
            this._cgbGetEmail.Clickable = true;
            this._cgbGetEmail.Controls.Add(this.labelCustomerName);
            this._cgbGetEmail.Controls.Add(this.checkBoxDontAskAgain);
            this._cgbGetEmail.Controls.Add(this.labelV3AccountStatus);
            this._cgbGetEmail.Controls.Add(this.osktb_Email);
            this._cgbGetEmail.Controls.Add(this._labelEmail);
            this._cgbGetEmail.Controls.Add(this._labelHint);
            this._cgbGetEmail.DrawLine = true;
            this._cgbGetEmail.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._cgbGetEmail.Location = new System.Drawing.Point(3, 45);
            this._cgbGetEmail.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._cgbGetEmail.Name = "_cgbGetEmail";
            this._cgbGetEmail.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._cgbGetEmail.Size = new System.Drawing.Size(754, 360);
            this._cgbGetEmail.TabIndex = 36;
            this._cgbGetEmail.TabStop = false;
            this._cgbGetEmail.Text = "Emailadresse erfassen...";
            // 
            // checkBoxDontAskAgain
            // 
            this.checkBoxDontAskAgain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDontAskAgain.AutoSize = true;
            this.checkBoxDontAskAgain.Location = new System.Drawing.Point(423, 327);
            this.checkBoxDontAskAgain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxDontAskAgain.Name = "checkBoxDontAskAgain";
            this.checkBoxDontAskAgain.Size = new System.Drawing.Size(326, 24);
            this.checkBoxDontAskAgain.TabIndex = 48;
            this.checkBoxDontAskAgain.Text = "Für diese Kundenliste nicht wieder fragen";
            this.checkBoxDontAskAgain.UseVisualStyleBackColor = true;
            // 
            // labelV3AccountStatus
            // 
            this.labelV3AccountStatus.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelV3AccountStatus.Location = new System.Drawing.Point(10, 210);
            this.labelV3AccountStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelV3AccountStatus.Name = "labelV3AccountStatus";
            this.labelV3AccountStatus.Size = new System.Drawing.Size(732, 94);
            this.labelV3AccountStatus.TabIndex = 47;
            this.labelV3AccountStatus.Text = "Account-Status";
            this.labelV3AccountStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // osktb_Email
            // 
            this.osktb_Email.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.osktb_Email.Location = new System.Drawing.Point(158, 148);
            this.osktb_Email.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.osktb_Email.Name = "osktb_Email";
            this.osktb_Email.Size = new System.Drawing.Size(510, 31);
            this.osktb_Email.TabIndex = 42;
            this.osktb_Email.TextChanged += new System.EventHandler(this.osktb_Email_TextChanged);
            // 
            // _labelEmail
            // 
            this._labelEmail.AutoSize = true;
            this._labelEmail.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this._labelEmail.Location = new System.Drawing.Point(14, 153);
            this._labelEmail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelEmail.Name = "_labelEmail";
            this._labelEmail.Size = new System.Drawing.Size(136, 24);
            this._labelEmail.TabIndex = 41;
            this._labelEmail.Text = "Email-Adresse";
            // 
            // _labelHint
            // 
            this._labelHint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHint.Location = new System.Drawing.Point(9, 32);
            this._labelHint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelHint.Name = "_labelHint";
            this._labelHint.Size = new System.Drawing.Size(734, 58);
            this._labelHint.TabIndex = 37;
            this._labelHint.Text = "Für die Einladung zur Nutzung eines lanvario Accounts benötigt der Kunde eine Em" +
    "ail-Adresse.  Bitte hinterlegen Sie eine Emailadresse für:";
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.CancelLight;
            this._buttonCancel.CenterText = false;
            this._buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
            this._buttonCancel.ImageId = "icon_cancel";
            this._buttonCancel.IsSelected = false;
            this._buttonCancel.Location = new System.Drawing.Point(428, 414);
            this._buttonCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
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
            this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Success;
            this._buttonOk.CenterText = false;
            this._buttonOk.Enabled = false;
            this._buttonOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
            this._buttonOk.ImageId = "icon_okay";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(616, 414);
            this._buttonOk.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(135, 60);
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
            this.evmeVioRadioButton3.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton3.CheckedImage = null;
            this.evmeVioRadioButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton3.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton3.ImageId = null;
            this.evmeVioRadioButton3.Location = new System.Drawing.Point(319, 5);
            this.evmeVioRadioButton3.Name = "evmeVioRadioButton3";
            this.evmeVioRadioButton3.OverImage = null;
            this.evmeVioRadioButton3.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton3.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Textual;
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
            this.evmeVioRadioButton4.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton4.Checked = true;
            this.evmeVioRadioButton4.CheckedImage = null;
            this.evmeVioRadioButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton4.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton4.ImageId = null;
            this.evmeVioRadioButton4.Location = new System.Drawing.Point(374, 5);
            this.evmeVioRadioButton4.Name = "evmeVioRadioButton4";
            this.evmeVioRadioButton4.OverImage = null;
            this.evmeVioRadioButton4.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton4.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Textual;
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
            this.evmeVioRadioButton5.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton5.CheckedImage = null;
            this.evmeVioRadioButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton5.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton5.ImageId = null;
            this.evmeVioRadioButton5.Location = new System.Drawing.Point(319, 5);
            this.evmeVioRadioButton5.Name = "evmeVioRadioButton5";
            this.evmeVioRadioButton5.OverImage = null;
            this.evmeVioRadioButton5.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton5.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Textual;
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
            this.evmeVioRadioButton6.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton6.Checked = true;
            this.evmeVioRadioButton6.CheckedImage = null;
            this.evmeVioRadioButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton6.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton6.ImageId = null;
            this.evmeVioRadioButton6.Location = new System.Drawing.Point(374, 5);
            this.evmeVioRadioButton6.Name = "evmeVioRadioButton6";
            this.evmeVioRadioButton6.OverImage = null;
            this.evmeVioRadioButton6.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton6.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Textual;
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
            this.evmeVioRadioButton7.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton7.CheckedImage = null;
            this.evmeVioRadioButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton7.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton7.ImageId = null;
            this.evmeVioRadioButton7.Location = new System.Drawing.Point(239, 6);
            this.evmeVioRadioButton7.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton7.Name = "evmeVioRadioButton7";
            this.evmeVioRadioButton7.OverImage = null;
            this.evmeVioRadioButton7.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton7.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Textual;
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
            this.evmeVioRadioButton8.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton8.CheckedImage = null;
            this.evmeVioRadioButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton8.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton8.ImageId = null;
            this.evmeVioRadioButton8.Location = new System.Drawing.Point(280, 6);
            this.evmeVioRadioButton8.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton8.Name = "evmeVioRadioButton8";
            this.evmeVioRadioButton8.OverImage = null;
            this.evmeVioRadioButton8.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton8.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Textual;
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
            this.evmeVioRadioButton1.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton1.CheckedImage = null;
            this.evmeVioRadioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton1.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton1.ImageId = null;
            this.evmeVioRadioButton1.Location = new System.Drawing.Point(239, 6);
            this.evmeVioRadioButton1.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton1.Name = "evmeVioRadioButton1";
            this.evmeVioRadioButton1.OverImage = null;
            this.evmeVioRadioButton1.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Textual;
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
            this.evmeVioRadioButton2.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioRadioButton2.CheckedImage = null;
            this.evmeVioRadioButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton2.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton2.ImageId = null;
            this.evmeVioRadioButton2.Location = new System.Drawing.Point(280, 6);
            this.evmeVioRadioButton2.Margin = new System.Windows.Forms.Padding(2);
            this.evmeVioRadioButton2.Name = "evmeVioRadioButton2";
            this.evmeVioRadioButton2.OverImage = null;
            this.evmeVioRadioButton2.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton2.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Textual;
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
            this._rbYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._rbYes.CheckedImage = null;
            this._rbYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbYes.ImageId = null;
            this._rbYes.Location = new System.Drawing.Point(239, 6);
            this._rbYes.Margin = new System.Windows.Forms.Padding(2);
            this._rbYes.Name = "_rbYes";
            this._rbYes.OverImage = null;
            this._rbYes.ProcessGlobalKeyEvents = true;
            this._rbYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Textual;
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
            this._rbNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._rbNo.CheckedImage = null;
            this._rbNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbNo.ImageId = null;
            this._rbNo.Location = new System.Drawing.Point(280, 6);
            this._rbNo.Margin = new System.Windows.Forms.Padding(2);
            this._rbNo.Name = "_rbNo";
            this._rbNo.OverImage = null;
            this._rbNo.ProcessGlobalKeyEvents = true;
            this._rbNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Textual;
            this._rbNo.ShowText = true;
            this._rbNo.Size = new System.Drawing.Size(41, 24);
            this._rbNo.TabIndex = 3;
            this._rbNo.Text = "Nein";
            this._rbNo.UseVisualStyleBackColor = true;
            // 
            // labelCustomerName
            // 
            this.labelCustomerName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCustomerName.Location = new System.Drawing.Point(12, 86);
            this.labelCustomerName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCustomerName.Name = "labelCustomerName";
            this.labelCustomerName.Size = new System.Drawing.Size(734, 58);
            this.labelCustomerName.TabIndex = 49;
            this.labelCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RequestEmailPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelHeadline);
            this.Controls.Add(this._cgbGetEmail);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonOk);
            this.Name = "RequestEmailPopup";
            this.Size = new System.Drawing.Size(760, 482);
            this._cgbGetEmail.ResumeLayout(false);
            this._cgbGetEmail.PerformLayout();
            this.ResumeLayout(false);

        }

   
        #endregion

        private System.Timers.Timer checkAccountTimer = new System.Timers.Timer { Interval = 2000, Enabled = false };
        private EvmeVioToolbarButton _buttonCancel;
        private EvmeVioToolbarButton _buttonOk;
        private ContentGroupBox _cgbGetEmail;
        private System.Windows.Forms.Label _labelHint;
        private EvmeVioRadioButton evmeVioRadioButton4;
        private EvmeVioRadioButton evmeVioRadioButton3;
        private EvmeVioRadioButton evmeVioRadioButton6;
        private EvmeVioRadioButton evmeVioRadioButton5;
        private EvmeVioRadioButton evmeVioRadioButton1;
        private EvmeVioRadioButton evmeVioRadioButton2;
        private EvmeVioRadioButton evmeVioRadioButton7;
        private EvmeVioRadioButton evmeVioRadioButton8;
        private EvmeVioRadioButton _rbYes;
        private EvmeVioRadioButton _rbNo;
        private OskTextBox osktb_Email;
        private System.Windows.Forms.Label _labelEmail;
        private Label labelV3AccountStatus;
        private Label labelHeadline;
        private CheckBox checkBoxDontAskAgain;
        private Label labelCustomerName;
    }
}
