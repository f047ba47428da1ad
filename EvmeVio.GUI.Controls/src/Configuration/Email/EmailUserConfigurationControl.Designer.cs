#region Using

using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Tabbing;
using EvmeVio.GUI.Style.Controls.Toolbar;

#endregion

namespace EvmeVio.GUI.Controls.Configuration.Email
{
    partial class EmailUserConfigurationControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose ( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._evmeVioToolPanel = new EvmeVioToolBar();
            this.ciButtonTabControl1 = new EvmeVioTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this._cbLogInCustomerHistory = new System.Windows.Forms.CheckBox();
            this._cbSendHtml = new System.Windows.Forms.CheckBox();
            this._labelEmailTestResult = new System.Windows.Forms.Label();
            this._buttonSendTestEmail = new System.Windows.Forms.Button();
            this._infoBrowser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
            this._textBoxTimeout = new OskTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._checkBoxSsl = new System.Windows.Forms.CheckBox();
            this._labelDefaultSenderAddress = new System.Windows.Forms.Label();
            this._checkBoxUseMailAddressFromLicense = new System.Windows.Forms.CheckBox();
            this._textBoxPort = new OskTextBox();
            this._labelServerPort = new System.Windows.Forms.Label();
            this._labelSenderAddress = new System.Windows.Forms.Label();
            this._textBoxManuallyEnteredSenderAddress = new OskTextBox();
            this._labelServerAddress = new System.Windows.Forms.Label();
            this._labelUsername = new System.Windows.Forms.Label();
            this._labelPassword = new System.Windows.Forms.Label();
            this._textBoxServerAddress = new OskTextBox();
            this._textBoxUserName = new OskTextBox();
            this._textBoxPassword = new OskTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this._textBoxSalutationEmpty = new OskTextBox();
            this._labelSalutationEmpty = new System.Windows.Forms.Label();
            this._textBoxSalutationDiverse = new OskTextBox();
            this._labelSalutationDiverse = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this._listTemplates = new EvmeVioListBox();
            this.verticalControlSpace1 = new VerticalControlSpace();
            this.verticalControlSpace2 = new VerticalControlSpace();
            this._comboBoxPlaceholder = new System.Windows.Forms.ComboBox();
            this._labelPlaceholder = new System.Windows.Forms.Label();
            this._labelBody = new System.Windows.Forms.Label();
            this._textBoxSubject = new OskTextBox();
            this._labelSubject = new System.Windows.Forms.Label();
            this._textBoxBody = new OskTextBox();
            this._radioButtonPanelTemplates = new EvmeVioTabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this._textBoxSalutationFemale = new OskTextBox();
            this._textBoxSalutationMale = new OskTextBox();
            this._labelSalutationFemale = new System.Windows.Forms.Label();
            this._labelSalutationMale = new System.Windows.Forms.Label();
            this.evmeVioToolBar2 = new EvmeVioToolBar();
            this._openFileDialogLoadHtml = new System.Windows.Forms.OpenFileDialog();
            this._buttonLoadHTML = new System.Windows.Forms.Button();
            this.ciButtonTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this._radioButtonPanelTemplates.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(830, 60);
            this._evmeVioToolPanel.TabIndex = 42;
            // 
            // ciButtonTabControl1
            // 
            this.ciButtonTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ciButtonTabControl1.Controls.Add(this.tabPage1);
            this.ciButtonTabControl1.Controls.Add(this.tabPage2);
            this.ciButtonTabControl1.ItemSize = new System.Drawing.Size(145, 40);
            this.ciButtonTabControl1.Location = new System.Drawing.Point(40, 60);
            this.ciButtonTabControl1.Name = "ciButtonTabControl1";
            this.ciButtonTabControl1.SelectedIndex = 0;
            this.ciButtonTabControl1.Size = new System.Drawing.Size(790, 640);
            this.ciButtonTabControl1.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this._cbLogInCustomerHistory);
            this.tabPage1.Controls.Add(this._cbSendHtml);
            this.tabPage1.Controls.Add(this._labelEmailTestResult);
            this.tabPage1.Controls.Add(this._buttonSendTestEmail);
            this.tabPage1.Controls.Add(this._infoBrowser);
            this.tabPage1.Controls.Add(this._textBoxTimeout);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this._checkBoxSsl);
            this.tabPage1.Controls.Add(this._labelDefaultSenderAddress);
            this.tabPage1.Controls.Add(this._checkBoxUseMailAddressFromLicense);
            this.tabPage1.Controls.Add(this._textBoxPort);
            this.tabPage1.Controls.Add(this._labelServerPort);
            this.tabPage1.Controls.Add(this._labelSenderAddress);
            this.tabPage1.Controls.Add(this._textBoxManuallyEnteredSenderAddress);
            this.tabPage1.Controls.Add(this._labelServerAddress);
            this.tabPage1.Controls.Add(this._labelUsername);
            this.tabPage1.Controls.Add(this._labelPassword);
            this.tabPage1.Controls.Add(this._textBoxServerAddress);
            this.tabPage1.Controls.Add(this._textBoxUserName);
            this.tabPage1.Controls.Add(this._textBoxPassword);
            this.tabPage1.Location = new System.Drawing.Point(4, 44);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(782, 592);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Server Konfiguration";
            // 
            // _cbLogInCustomerHistory
            // 
            this._cbLogInCustomerHistory.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cbLogInCustomerHistory.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cbLogInCustomerHistory.Location = new System.Drawing.Point(4, 320);
            this._cbLogInCustomerHistory.Name = "_cbLogInCustomerHistory";
            this._cbLogInCustomerHistory.Size = new System.Drawing.Size(180, 19);
            this._cbLogInCustomerHistory.TabIndex = 34;
            this._cbLogInCustomerHistory.Text = "Versand in Historie loggen";
            this._cbLogInCustomerHistory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cbLogInCustomerHistory.UseVisualStyleBackColor = true;
            // 
            // _cbSendHtml
            // 
            this._cbSendHtml.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cbSendHtml.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cbSendHtml.Location = new System.Drawing.Point(4, 290);
            this._cbSendHtml.Name = "_cbSendHtml";
            this._cbSendHtml.Size = new System.Drawing.Size(180, 19);
            this._cbSendHtml.TabIndex = 33;
            this._cbSendHtml.Text = "Emails als Html senden";
            this._cbSendHtml.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cbSendHtml.UseVisualStyleBackColor = true;
            // 
            // _labelEmailTestResult
            // 
            this._labelEmailTestResult.ForeColor = System.Drawing.SystemColors.GrayText;
            this._labelEmailTestResult.Location = new System.Drawing.Point(13, 395);
            this._labelEmailTestResult.Name = "_labelEmailTestResult";
            this._labelEmailTestResult.Size = new System.Drawing.Size(357, 192);
            this._labelEmailTestResult.TabIndex = 32;
            // 
            // _buttonSendTestEmail
            // 
            this._buttonSendTestEmail.Location = new System.Drawing.Point(170, 350);
            this._buttonSendTestEmail.Name = "_buttonSendTestEmail";
            this._buttonSendTestEmail.Size = new System.Drawing.Size(200, 37);
            this._buttonSendTestEmail.TabIndex = 31;
            this._buttonSendTestEmail.Text = "Test-Email senden";
            this._buttonSendTestEmail.UseVisualStyleBackColor = true;
            this._buttonSendTestEmail.Click += new System.EventHandler(this._buttonSendTestEmail_Click);
            // 
            // _infoBrowser
            // 
            this._infoBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._infoBrowser.Location = new System.Drawing.Point(390, 10);
            this._infoBrowser.Name = "_infoBrowser";
            this._infoBrowser.Padding = new System.Windows.Forms.Padding(30);
            this._infoBrowser.Size = new System.Drawing.Size(380, 570);
            this._infoBrowser.TabIndex = 30;
            // 
            // _textBoxTimeout
            // 
            this._textBoxTimeout.Location = new System.Drawing.Point(170, 260);
            this._textBoxTimeout.Name = "_textBoxTimeout";
            this._textBoxTimeout.Size = new System.Drawing.Size(120, 21);
            this._textBoxTimeout.TabIndex = 29;
            this._textBoxTimeout.Text = "60";
            this._textBoxTimeout.TextChanged += new System.EventHandler(this.EnableTestButton);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(10, 260);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.TabIndex = 28;
            this.label1.Text = "Timeout (sek.)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _checkBoxSsl
            // 
            this._checkBoxSsl.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._checkBoxSsl.ForeColor = System.Drawing.SystemColors.ControlText;
            this._checkBoxSsl.Location = new System.Drawing.Point(4, 160);
            this._checkBoxSsl.Name = "_checkBoxSsl";
            this._checkBoxSsl.Size = new System.Drawing.Size(180, 20);
            this._checkBoxSsl.TabIndex = 27;
            this._checkBoxSsl.Text = "SSL verwenden";
            this._checkBoxSsl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._checkBoxSsl.UseVisualStyleBackColor = true;
            this._checkBoxSsl.CheckedChanged += new System.EventHandler(this.EnableTestButton);
            // 
            // _labelDefaultSenderAddress
            // 
            this._labelDefaultSenderAddress.ForeColor = System.Drawing.SystemColors.GrayText;
            this._labelDefaultSenderAddress.Location = new System.Drawing.Point(195, 200);
            this._labelDefaultSenderAddress.Name = "_labelDefaultSenderAddress";
            this._labelDefaultSenderAddress.Size = new System.Drawing.Size(164, 20);
            this._labelDefaultSenderAddress.TabIndex = 26;
            this._labelDefaultSenderAddress.Text = "Standard Absender nutzen";
            this._labelDefaultSenderAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _checkBoxUseMailAddressFromLicense
            // 
            this._checkBoxUseMailAddressFromLicense.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._checkBoxUseMailAddressFromLicense.ForeColor = System.Drawing.SystemColors.ControlText;
            this._checkBoxUseMailAddressFromLicense.Location = new System.Drawing.Point(4, 200);
            this._checkBoxUseMailAddressFromLicense.Name = "_checkBoxUseMailAddressFromLicense";
            this._checkBoxUseMailAddressFromLicense.Size = new System.Drawing.Size(180, 20);
            this._checkBoxUseMailAddressFromLicense.TabIndex = 25;
            this._checkBoxUseMailAddressFromLicense.Text = "Standard Absender nutzen";
            this._checkBoxUseMailAddressFromLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._checkBoxUseMailAddressFromLicense.UseVisualStyleBackColor = true;
            this._checkBoxUseMailAddressFromLicense.CheckedChanged += new System.EventHandler(this.CheckBoxDefaultMailAddressCheckedChanged);
            // 
            // _textBoxPort
            // 
            this._textBoxPort.Location = new System.Drawing.Point(170, 60);
            this._textBoxPort.Name = "_textBoxPort";
            this._textBoxPort.Size = new System.Drawing.Size(120, 21);
            this._textBoxPort.TabIndex = 24;
            this._textBoxPort.Text = "25";
            this._textBoxPort.TextChanged += new System.EventHandler(this.EnableTestButton);
            // 
            // _labelServerPort
            // 
            this._labelServerPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelServerPort.Location = new System.Drawing.Point(10, 60);
            this._labelServerPort.Name = "_labelServerPort";
            this._labelServerPort.Size = new System.Drawing.Size(150, 20);
            this._labelServerPort.TabIndex = 23;
            this._labelServerPort.Text = "Port";
            this._labelServerPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelSenderAddress
            // 
            this._labelSenderAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelSenderAddress.Location = new System.Drawing.Point(10, 230);
            this._labelSenderAddress.Name = "_labelSenderAddress";
            this._labelSenderAddress.Size = new System.Drawing.Size(150, 20);
            this._labelSenderAddress.TabIndex = 22;
            this._labelSenderAddress.Text = "Alternativer Absender";
            this._labelSenderAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxManuallyEnteredSenderAddress
            // 
            this._textBoxManuallyEnteredSenderAddress.Enabled = false;
            this._textBoxManuallyEnteredSenderAddress.Location = new System.Drawing.Point(170, 230);
            this._textBoxManuallyEnteredSenderAddress.Name = "_textBoxManuallyEnteredSenderAddress";
            this._textBoxManuallyEnteredSenderAddress.Size = new System.Drawing.Size(200, 21);
            this._textBoxManuallyEnteredSenderAddress.TabIndex = 21;
            this._textBoxManuallyEnteredSenderAddress.TextChanged += new System.EventHandler(this.EnableTestButton);
            // 
            // _labelServerAddress
            // 
            this._labelServerAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelServerAddress.Location = new System.Drawing.Point(10, 30);
            this._labelServerAddress.Name = "_labelServerAddress";
            this._labelServerAddress.Size = new System.Drawing.Size(150, 20);
            this._labelServerAddress.TabIndex = 15;
            this._labelServerAddress.Text = "SMTP Server";
            this._labelServerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelUsername
            // 
            this._labelUsername.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelUsername.Location = new System.Drawing.Point(10, 100);
            this._labelUsername.Name = "_labelUsername";
            this._labelUsername.Size = new System.Drawing.Size(150, 20);
            this._labelUsername.TabIndex = 16;
            this._labelUsername.Text = "Benutzername";
            this._labelUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelPassword
            // 
            this._labelPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelPassword.Location = new System.Drawing.Point(10, 130);
            this._labelPassword.Name = "_labelPassword";
            this._labelPassword.Size = new System.Drawing.Size(150, 20);
            this._labelPassword.TabIndex = 17;
            this._labelPassword.Text = "Passwort";
            this._labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxServerAddress
            // 
            this._textBoxServerAddress.Location = new System.Drawing.Point(170, 30);
            this._textBoxServerAddress.Name = "_textBoxServerAddress";
            this._textBoxServerAddress.Size = new System.Drawing.Size(200, 21);
            this._textBoxServerAddress.TabIndex = 18;
            this._textBoxServerAddress.TextChanged += new System.EventHandler(this.EnableTestButton);
            // 
            // _textBoxUserName
            // 
            this._textBoxUserName.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxUserName.Location = new System.Drawing.Point(170, 100);
            this._textBoxUserName.Name = "_textBoxUserName";
            this._textBoxUserName.Size = new System.Drawing.Size(200, 22);
            this._textBoxUserName.TabIndex = 19;
            this._textBoxUserName.TextChanged += new System.EventHandler(this.EnableTestButton);
            // 
            // _textBoxPassword
            // 
            this._textBoxPassword.Location = new System.Drawing.Point(170, 130);
            this._textBoxPassword.Name = "_textBoxPassword";
            this._textBoxPassword.Size = new System.Drawing.Size(200, 21);
            this._textBoxPassword.TabIndex = 20;
            this._textBoxPassword.UseSystemPasswordChar = true;
            this._textBoxPassword.TextChanged += new System.EventHandler(this.EnableTestButton);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this._textBoxSalutationEmpty);
            this.tabPage2.Controls.Add(this._labelSalutationEmpty);
            this.tabPage2.Controls.Add(this._textBoxSalutationDiverse);
            this.tabPage2.Controls.Add(this._labelSalutationDiverse);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Controls.Add(this._radioButtonPanelTemplates);
            this.tabPage2.Controls.Add(this._textBoxSalutationFemale);
            this.tabPage2.Controls.Add(this._textBoxSalutationMale);
            this.tabPage2.Controls.Add(this._labelSalutationFemale);
            this.tabPage2.Controls.Add(this._labelSalutationMale);
            this.tabPage2.Controls.Add(this.evmeVioToolBar2);
            this.tabPage2.Location = new System.Drawing.Point(4, 44);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(782, 592);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Vorlagen";
            // 
            // _textBoxSalutationEmpty
            // 
            this._textBoxSalutationEmpty.Location = new System.Drawing.Point(160, 99);
            this._textBoxSalutationEmpty.Name = "_textBoxSalutationEmpty";
            this._textBoxSalutationEmpty.Size = new System.Drawing.Size(200, 21);
            this._textBoxSalutationEmpty.TabIndex = 48;
            // 
            // _labelSalutationEmpty
            // 
            this._labelSalutationEmpty.Location = new System.Drawing.Point(10, 99);
            this._labelSalutationEmpty.Name = "_labelSalutationEmpty";
            this._labelSalutationEmpty.Size = new System.Drawing.Size(140, 20);
            this._labelSalutationEmpty.TabIndex = 47;
            this._labelSalutationEmpty.Text = "Anrede leer/neutral";
            this._labelSalutationEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxSalutationDiverse
            // 
            this._textBoxSalutationDiverse.Location = new System.Drawing.Point(160, 72);
            this._textBoxSalutationDiverse.Name = "_textBoxSalutationDiverse";
            this._textBoxSalutationDiverse.Size = new System.Drawing.Size(200, 21);
            this._textBoxSalutationDiverse.TabIndex = 46;
            // 
            // _labelSalutationDiverse
            // 
            this._labelSalutationDiverse.Location = new System.Drawing.Point(10, 72);
            this._labelSalutationDiverse.Name = "_labelSalutationDiverse";
            this._labelSalutationDiverse.Size = new System.Drawing.Size(140, 20);
            this._labelSalutationDiverse.TabIndex = 45;
            this._labelSalutationDiverse.Text = "Anrede Divers";
            this._labelSalutationDiverse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this._buttonLoadHTML);
            this.panel1.Controls.Add(this._listTemplates);
            this.panel1.Controls.Add(this.verticalControlSpace1);
            this.panel1.Controls.Add(this.verticalControlSpace2);
            this.panel1.Controls.Add(this._comboBoxPlaceholder);
            this.panel1.Controls.Add(this._labelPlaceholder);
            this.panel1.Controls.Add(this._labelBody);
            this.panel1.Controls.Add(this._textBoxSubject);
            this.panel1.Controls.Add(this._labelSubject);
            this.panel1.Controls.Add(this._textBoxBody);
            this.panel1.Location = new System.Drawing.Point(0, 197);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(780, 393);
            this.panel1.TabIndex = 42;
            // 
            // _listTemplates
            // 
            this._listTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._listTemplates.BackColor = System.Drawing.Color.White;
            this._listTemplates.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._listTemplates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listTemplates.FocusOnMouseOver = false;
            this._listTemplates.FormattingEnabled = true;
            this._listTemplates.IntegralHeight = false;
            this._listTemplates.ItemHeight = 40;
            this._listTemplates.Location = new System.Drawing.Point(0, 0);
            this._listTemplates.Name = "_listTemplates";
            this._listTemplates.ShowHiddenItems = false;
            this._listTemplates.Size = new System.Drawing.Size(209, 393);
            this._listTemplates.TabIndex = 48;
            this._listTemplates.SelectedIndexChanged += new System.EventHandler(this.ListTemplatesSelectedIndexChanged);
            // 
            // verticalControlSpace1
            // 
            this.verticalControlSpace1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace1.Location = new System.Drawing.Point(0, 0);
            this.verticalControlSpace1.Name = "verticalControlSpace1";
            this.verticalControlSpace1.Size = new System.Drawing.Size(10, 393);
            this.verticalControlSpace1.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Left;
            this.verticalControlSpace1.TabIndex = 50;
            this.verticalControlSpace1.Text = "verticalControlSpace1";
            // 
            // verticalControlSpace2
            // 
            this.verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace2.Location = new System.Drawing.Point(210, 0);
            this.verticalControlSpace2.Name = "verticalControlSpace2";
            this.verticalControlSpace2.Size = new System.Drawing.Size(10, 393);
            this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Right;
            this.verticalControlSpace2.TabIndex = 49;
            this.verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // _comboBoxPlaceholder
            // 
            this._comboBoxPlaceholder.DisplayMember = "Title";
            this._comboBoxPlaceholder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxPlaceholder.FormattingEnabled = true;
            this._comboBoxPlaceholder.Location = new System.Drawing.Point(540, 40);
            this._comboBoxPlaceholder.Name = "_comboBoxPlaceholder";
            this._comboBoxPlaceholder.Size = new System.Drawing.Size(121, 21);
            this._comboBoxPlaceholder.TabIndex = 47;
            this._comboBoxPlaceholder.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPlaceholderSelectedIndexChanged);
            // 
            // _labelPlaceholder
            // 
            this._labelPlaceholder.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelPlaceholder.Location = new System.Drawing.Point(430, 44);
            this._labelPlaceholder.Name = "_labelPlaceholder";
            this._labelPlaceholder.Size = new System.Drawing.Size(100, 20);
            this._labelPlaceholder.TabIndex = 46;
            this._labelPlaceholder.Text = "Platzhalter einfügen";
            this._labelPlaceholder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelBody
            // 
            this._labelBody.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelBody.Location = new System.Drawing.Point(260, 40);
            this._labelBody.Name = "_labelBody";
            this._labelBody.Size = new System.Drawing.Size(60, 20);
            this._labelBody.TabIndex = 45;
            this._labelBody.Text = "Nachricht";
            this._labelBody.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _textBoxSubject
            // 
            this._textBoxSubject.Location = new System.Drawing.Point(319, 10);
            this._textBoxSubject.Name = "_textBoxSubject";
            this._textBoxSubject.Size = new System.Drawing.Size(341, 21);
            this._textBoxSubject.TabIndex = 42;
            // 
            // _labelSubject
            // 
            this._labelSubject.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelSubject.Location = new System.Drawing.Point(259, 10);
            this._labelSubject.Name = "_labelSubject";
            this._labelSubject.Size = new System.Drawing.Size(51, 20);
            this._labelSubject.TabIndex = 44;
            this._labelSubject.Text = "Betreff";
            this._labelSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _textBoxBody
            // 
            this._textBoxBody.AcceptsReturn = true;
            this._textBoxBody.AcceptsTab = true;
            this._textBoxBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textBoxBody.Location = new System.Drawing.Point(260, 70);
            this._textBoxBody.Multiline = true;
            this._textBoxBody.Name = "_textBoxBody";
            this._textBoxBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textBoxBody.Size = new System.Drawing.Size(482, 283);
            this._textBoxBody.TabIndex = 43;
            // 
            // _radioButtonPanelTemplates
            // 
            this._radioButtonPanelTemplates.Controls.Add(this.tabPage3);
            this._radioButtonPanelTemplates.Controls.Add(this.tabPage4);
            this._radioButtonPanelTemplates.ItemSize = new System.Drawing.Size(73, 40);
            this._radioButtonPanelTemplates.Location = new System.Drawing.Point(0, 127);
            this._radioButtonPanelTemplates.Name = "_radioButtonPanelTemplates";
            this._radioButtonPanelTemplates.SelectedIndex = 0;
            this._radioButtonPanelTemplates.Size = new System.Drawing.Size(780, 48);
            this._radioButtonPanelTemplates.TabIndex = 26;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 44);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(772, 0);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 44);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(772, 0);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // _textBoxSalutationFemale
            // 
            this._textBoxSalutationFemale.Location = new System.Drawing.Point(160, 45);
            this._textBoxSalutationFemale.Name = "_textBoxSalutationFemale";
            this._textBoxSalutationFemale.Size = new System.Drawing.Size(200, 21);
            this._textBoxSalutationFemale.TabIndex = 17;
            // 
            // _textBoxSalutationMale
            // 
            this._textBoxSalutationMale.Location = new System.Drawing.Point(160, 15);
            this._textBoxSalutationMale.Name = "_textBoxSalutationMale";
            this._textBoxSalutationMale.Size = new System.Drawing.Size(200, 21);
            this._textBoxSalutationMale.TabIndex = 16;
            // 
            // _labelSalutationFemale
            // 
            this._labelSalutationFemale.Location = new System.Drawing.Point(10, 45);
            this._labelSalutationFemale.Name = "_labelSalutationFemale";
            this._labelSalutationFemale.Size = new System.Drawing.Size(140, 20);
            this._labelSalutationFemale.TabIndex = 15;
            this._labelSalutationFemale.Text = "Anrede Weiblich";
            this._labelSalutationFemale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelSalutationMale
            // 
            this._labelSalutationMale.Location = new System.Drawing.Point(10, 15);
            this._labelSalutationMale.Name = "_labelSalutationMale";
            this._labelSalutationMale.Size = new System.Drawing.Size(140, 20);
            this._labelSalutationMale.TabIndex = 14;
            this._labelSalutationMale.Text = "Anrede Männlich";
            this._labelSalutationMale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // evmeVioToolBar2
            // 
            this.evmeVioToolBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evmeVioToolBar2.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolBar2.DrawBackground = true;
            this.evmeVioToolBar2.DrawBottomLine = false;
            this.evmeVioToolBar2.Location = new System.Drawing.Point(0, 177);
            this.evmeVioToolBar2.Name = "evmeVioToolBar2";
            this.evmeVioToolBar2.Size = new System.Drawing.Size(780, 20);
            this.evmeVioToolBar2.TabIndex = 44;
            // 
            // _openFileDialogLoadHtml
            // 
            this._openFileDialogLoadHtml.DefaultExt = "html";
            this._openFileDialogLoadHtml.Filter = "HTML-Dateien|*.htm| HTM-Dateien|*.html|Text-Dateien|*.txt";
            // 
            // _buttonLoadHTML
            // 
            this._buttonLoadHTML.Location = new System.Drawing.Point(676, 10);
            this._buttonLoadHTML.Name = "_buttonLoadHTML";
            this._buttonLoadHTML.Size = new System.Drawing.Size(66, 51);
            this._buttonLoadHTML.TabIndex = 51;
            this._buttonLoadHTML.Text = "HTML laden";
            this._buttonLoadHTML.UseVisualStyleBackColor = true;
            this._buttonLoadHTML.Click += new System.EventHandler(this._buttonLoadHTML_Click);
            // 
            // EmailUserConfigurationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this.ciButtonTabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EmailUserConfigurationControl";
            this.Size = new System.Drawing.Size(830, 700);
            this.ciButtonTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this._radioButtonPanelTemplates.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ImageList imageList1;
        private EvmeVioTabControl ciButtonTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox _checkBoxSsl;
        private System.Windows.Forms.Label _labelDefaultSenderAddress;
        private System.Windows.Forms.CheckBox _checkBoxUseMailAddressFromLicense;
        private OskTextBox _textBoxPort;
        private System.Windows.Forms.Label _labelServerPort;
        private System.Windows.Forms.Label _labelSenderAddress;
        private OskTextBox _textBoxManuallyEnteredSenderAddress;
        private System.Windows.Forms.Label _labelServerAddress;
        private System.Windows.Forms.Label _labelUsername;
        private System.Windows.Forms.Label _labelPassword;
        private OskTextBox _textBoxServerAddress;
        private OskTextBox _textBoxUserName;
        private OskTextBox _textBoxPassword;
        private EvmeVioToolBar _evmeVioToolPanel;
        private EvmeVioTabControl _radioButtonPanelTemplates;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private OskTextBox _textBoxSalutationFemale;
        private OskTextBox _textBoxSalutationMale;
        private System.Windows.Forms.Label _labelSalutationFemale;
        private System.Windows.Forms.Label _labelSalutationMale;
        private System.Windows.Forms.Panel panel1;
        private VerticalControlSpace verticalControlSpace2;
        private EvmeVioListBox _listTemplates;
        private System.Windows.Forms.ComboBox _comboBoxPlaceholder;
        private System.Windows.Forms.Label _labelPlaceholder;
        private System.Windows.Forms.Label _labelBody;
        private OskTextBox _textBoxSubject;
        private System.Windows.Forms.Label _labelSubject;
        private OskTextBox _textBoxBody;
        private VerticalControlSpace verticalControlSpace1;
        private EvmeVioToolBar evmeVioToolBar2;
        private OskTextBox _textBoxTimeout;
        private System.Windows.Forms.Label label1;
        private InformationBrowserView _infoBrowser;
        private System.Windows.Forms.Button _buttonSendTestEmail;
        private System.Windows.Forms.Label _labelEmailTestResult;
        private System.Windows.Forms.CheckBox _cbSendHtml;
        private System.Windows.Forms.Button _buttonLoadHTML;
        private System.Windows.Forms.OpenFileDialog _openFileDialogLoadHtml;
        private System.Windows.Forms.CheckBox _cbLogInCustomerHistory;
        private OskTextBox _textBoxSalutationEmpty;
        private System.Windows.Forms.Label _labelSalutationEmpty;
        private OskTextBox _textBoxSalutationDiverse;
        private System.Windows.Forms.Label _labelSalutationDiverse;
    }
}
