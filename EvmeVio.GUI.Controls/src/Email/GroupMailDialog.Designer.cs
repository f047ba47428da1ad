namespace EvmeVio.GUI.Controls.Email
{
    partial class GroupMailDialog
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupMailDialog));
            this.contentGroupBoxMessage = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.oskTextBoxPDFDokument = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.buttonAddPDF = new System.Windows.Forms.Button();
            this._labelComboBoxPlaceholder = new System.Windows.Forms.Label();
            this._comboBoxPlaceHolder = new System.Windows.Forms.ComboBox();
            this.oskTextBoxHeadline = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelMessageHeadline = new System.Windows.Forms.Label();
            this._labelContentPlaceholder = new System.Windows.Forms.Label();
            this.oskTextBoxMessageContent = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._comboBoxDeliveryMethod = new System.Windows.Forms.ComboBox();
            this._labelDeliveryMethod = new System.Windows.Forms.Label();
            this._customerListViewRecipients = new EvmeVio.GUI.Controls.Customer.CustomerListView();
            this.checkBoxOnlyMarketing = new System.Windows.Forms.CheckBox();
            this.contentGroupBoxDeliveryOptions = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.labelReportTo = new System.Windows.Forms.Label();
            this.oskTextBoxReportAdress = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelReplyAdress = new System.Windows.Forms.Label();
            this.oskTextBoxReplyTo = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.labelLegalNotice = new System.Windows.Forms.Label();
            this.checkBoxLegalCheck = new System.Windows.Forms.CheckBox();
            this.textBoxSMTPInfo = new System.Windows.Forms.TextBox();
            this.labelSMTPInfo = new System.Windows.Forms.Label();
            this.labelSender = new System.Windows.Forms.Label();
            this.oskTextBoxSender = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.buttonSendPreview = new System.Windows.Forms.Button();
            this.contentGroupBoxRecipients = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.progressBarChatJobProgress = new System.Windows.Forms.ProgressBar();
            this._buttonSendMessage = new System.Windows.Forms.Button();
            this._buttonClose = new System.Windows.Forms.Button();
            this.groupBoxHorizontalLine = new System.Windows.Forms.GroupBox();
            this.contentGroupBoxMessage.SuspendLayout();
            this.contentGroupBoxDeliveryOptions.SuspendLayout();
            this.contentGroupBoxRecipients.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentGroupBoxMessage
            // 
            this.contentGroupBoxMessage.Clickable = true;
            this.contentGroupBoxMessage.Controls.Add(this.oskTextBoxPDFDokument);
            this.contentGroupBoxMessage.Controls.Add(this.buttonAddPDF);
            this.contentGroupBoxMessage.Controls.Add(this._labelComboBoxPlaceholder);
            this.contentGroupBoxMessage.Controls.Add(this._comboBoxPlaceHolder);
            this.contentGroupBoxMessage.Controls.Add(this.oskTextBoxHeadline);
            this.contentGroupBoxMessage.Controls.Add(this.labelMessageHeadline);
            this.contentGroupBoxMessage.Controls.Add(this._labelContentPlaceholder);
            this.contentGroupBoxMessage.Controls.Add(this.oskTextBoxMessageContent);
            this.contentGroupBoxMessage.DrawLine = true;
            this.contentGroupBoxMessage.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.contentGroupBoxMessage.Location = new System.Drawing.Point(12, 12);
            this.contentGroupBoxMessage.Name = "contentGroupBoxMessage";
            this.contentGroupBoxMessage.Size = new System.Drawing.Size(503, 257);
            this.contentGroupBoxMessage.TabIndex = 0;
            this.contentGroupBoxMessage.TabStop = false;
            this.contentGroupBoxMessage.Text = "Nachricht";
            // 
            // oskTextBoxPDFDokument
            // 
            this.oskTextBoxPDFDokument.Enabled = false;
            this.oskTextBoxPDFDokument.Location = new System.Drawing.Point(175, 232);
            this.oskTextBoxPDFDokument.Name = "oskTextBoxPDFDokument";
            this.oskTextBoxPDFDokument.Size = new System.Drawing.Size(321, 20);
            this.oskTextBoxPDFDokument.TabIndex = 26;
            this.oskTextBoxPDFDokument.Visible = false;
            // 
            // buttonAddPDF
            // 
            this.buttonAddPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddPDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddPDF.Location = new System.Drawing.Point(6, 227);
            this.buttonAddPDF.Name = "buttonAddPDF";
            this.buttonAddPDF.Size = new System.Drawing.Size(164, 30);
            this.buttonAddPDF.TabIndex = 25;
            this.buttonAddPDF.Text = "PDF-Dokument anhängen";
            this.buttonAddPDF.UseVisualStyleBackColor = true;
            this.buttonAddPDF.Visible = false;
            this.buttonAddPDF.Click += new System.EventHandler(this.buttonAddPDF_Click);
            // 
            // _labelComboBoxPlaceholder
            // 
            this._labelComboBoxPlaceholder.Location = new System.Drawing.Point(266, 85);
            this._labelComboBoxPlaceholder.Name = "_labelComboBoxPlaceholder";
            this._labelComboBoxPlaceholder.Size = new System.Drawing.Size(104, 13);
            this._labelComboBoxPlaceholder.TabIndex = 9;
            this._labelComboBoxPlaceholder.Text = "Platzhalter:";
            this._labelComboBoxPlaceholder.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _comboBoxPlaceHolder
            // 
            this._comboBoxPlaceHolder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._comboBoxPlaceHolder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._comboBoxPlaceHolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxPlaceHolder.FormattingEnabled = true;
            this._comboBoxPlaceHolder.Location = new System.Drawing.Point(376, 81);
            this._comboBoxPlaceHolder.Name = "_comboBoxPlaceHolder";
            this._comboBoxPlaceHolder.Size = new System.Drawing.Size(121, 21);
            this._comboBoxPlaceHolder.TabIndex = 8;
            this._comboBoxPlaceHolder.SelectedIndexChanged += new System.EventHandler(this._comboBoxPlaceHolder_SelectedIndexChanged);
            // 
            // oskTextBoxHeadline
            // 
            this.oskTextBoxHeadline.Location = new System.Drawing.Point(6, 38);
            this.oskTextBoxHeadline.Multiline = true;
            this.oskTextBoxHeadline.Name = "oskTextBoxHeadline";
            this.oskTextBoxHeadline.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.oskTextBoxHeadline.Size = new System.Drawing.Size(491, 32);
            this.oskTextBoxHeadline.TabIndex = 7;
            // 
            // labelMessageHeadline
            // 
            this.labelMessageHeadline.AutoSize = true;
            this.labelMessageHeadline.Location = new System.Drawing.Point(3, 22);
            this.labelMessageHeadline.Name = "labelMessageHeadline";
            this.labelMessageHeadline.Size = new System.Drawing.Size(38, 13);
            this.labelMessageHeadline.TabIndex = 6;
            this.labelMessageHeadline.Text = "Betreff";
            // 
            // _labelContentPlaceholder
            // 
            this._labelContentPlaceholder.AutoSize = true;
            this._labelContentPlaceholder.Location = new System.Drawing.Point(3, 87);
            this._labelContentPlaceholder.Name = "_labelContentPlaceholder";
            this._labelContentPlaceholder.Size = new System.Drawing.Size(220, 13);
            this._labelContentPlaceholder.TabIndex = 5;
            this._labelContentPlaceholder.Text = "Text im Platzhalter \"{content}\" (Html zulässig)";
            // 
            // oskTextBoxMessageContent
            // 
            this.oskTextBoxMessageContent.Location = new System.Drawing.Point(6, 108);
            this.oskTextBoxMessageContent.Multiline = true;
            this.oskTextBoxMessageContent.Name = "oskTextBoxMessageContent";
            this.oskTextBoxMessageContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.oskTextBoxMessageContent.Size = new System.Drawing.Size(491, 116);
            this.oskTextBoxMessageContent.TabIndex = 4;
            // 
            // _comboBoxDeliveryMethod
            // 
            this._comboBoxDeliveryMethod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._comboBoxDeliveryMethod.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._comboBoxDeliveryMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxDeliveryMethod.FormattingEnabled = true;
            this._comboBoxDeliveryMethod.Location = new System.Drawing.Point(290, 22);
            this._comboBoxDeliveryMethod.Name = "_comboBoxDeliveryMethod";
            this._comboBoxDeliveryMethod.Size = new System.Drawing.Size(207, 21);
            this._comboBoxDeliveryMethod.TabIndex = 0;
            this._comboBoxDeliveryMethod.SelectedIndexChanged += new System.EventHandler(this._comboBoxDeliveryMethod_SelectedIndexChanged);
            // 
            // _labelDeliveryMethod
            // 
            this._labelDeliveryMethod.Location = new System.Drawing.Point(6, 25);
            this._labelDeliveryMethod.Name = "_labelDeliveryMethod";
            this._labelDeliveryMethod.Size = new System.Drawing.Size(278, 18);
            this._labelDeliveryMethod.TabIndex = 1;
            this._labelDeliveryMethod.Text = "Versandart";
            this._labelDeliveryMethod.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _customerListViewRecipients
            // 
            this._customerListViewRecipients.Appointment = null;
            this._customerListViewRecipients.CreateCustomerDelegate = null;
            this._customerListViewRecipients.CurrentLocation = null;
            this._customerListViewRecipients.Customers = new EvmeVio.Application.DataObjects.Customer[] {
        };
            this._customerListViewRecipients.EditButtonText = "Mitglieder bearbeiten";
            this._customerListViewRecipients.EditMode = false;
            this._customerListViewRecipients.FinishAfterAddCustomers = false;
            this._customerListViewRecipients.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._customerListViewRecipients.Location = new System.Drawing.Point(6, 16);
            this._customerListViewRecipients.Name = "_customerListViewRecipients";
            this._customerListViewRecipients.SearchResultItemWidth = 100;
            this._customerListViewRecipients.Size = new System.Drawing.Size(432, 554);
            this._customerListViewRecipients.TabIndex = 2;
            // 
            // checkBoxOnlyMarketing
            // 
            this.checkBoxOnlyMarketing.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            this.checkBoxOnlyMarketing.Location = new System.Drawing.Point(6, 51);
            this.checkBoxOnlyMarketing.Name = "checkBoxOnlyMarketing";
            this.checkBoxOnlyMarketing.Size = new System.Drawing.Size(299, 20);
            this.checkBoxOnlyMarketing.TabIndex = 3;
            this.checkBoxOnlyMarketing.Text = "Versand nur an Kunden mit Erlaubnis für Marketing-Email";
            this.checkBoxOnlyMarketing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxOnlyMarketing.UseVisualStyleBackColor = true;
            // 
            // contentGroupBoxDeliveryOptions
            // 
            this.contentGroupBoxDeliveryOptions.Clickable = true;
            this.contentGroupBoxDeliveryOptions.Controls.Add(this.labelReportTo);
            this.contentGroupBoxDeliveryOptions.Controls.Add(this.oskTextBoxReportAdress);
            this.contentGroupBoxDeliveryOptions.Controls.Add(this.labelReplyAdress);
            this.contentGroupBoxDeliveryOptions.Controls.Add(this.oskTextBoxReplyTo);
            this.contentGroupBoxDeliveryOptions.Controls.Add(this.labelLegalNotice);
            this.contentGroupBoxDeliveryOptions.Controls.Add(this.checkBoxLegalCheck);
            this.contentGroupBoxDeliveryOptions.Controls.Add(this.textBoxSMTPInfo);
            this.contentGroupBoxDeliveryOptions.Controls.Add(this.labelSMTPInfo);
            this.contentGroupBoxDeliveryOptions.Controls.Add(this.labelSender);
            this.contentGroupBoxDeliveryOptions.Controls.Add(this.oskTextBoxSender);
            this.contentGroupBoxDeliveryOptions.Controls.Add(this._comboBoxDeliveryMethod);
            this.contentGroupBoxDeliveryOptions.Controls.Add(this._labelDeliveryMethod);
            this.contentGroupBoxDeliveryOptions.Controls.Add(this.checkBoxOnlyMarketing);
            this.contentGroupBoxDeliveryOptions.DrawLine = true;
            this.contentGroupBoxDeliveryOptions.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.contentGroupBoxDeliveryOptions.Location = new System.Drawing.Point(12, 275);
            this.contentGroupBoxDeliveryOptions.Name = "contentGroupBoxDeliveryOptions";
            this.contentGroupBoxDeliveryOptions.Size = new System.Drawing.Size(503, 313);
            this.contentGroupBoxDeliveryOptions.TabIndex = 5;
            this.contentGroupBoxDeliveryOptions.TabStop = false;
            this.contentGroupBoxDeliveryOptions.Text = "Versandoptionen";
            // 
            // labelReportTo
            // 
            this.labelReportTo.Location = new System.Drawing.Point(6, 128);
            this.labelReportTo.Name = "labelReportTo";
            this.labelReportTo.Size = new System.Drawing.Size(278, 18);
            this.labelReportTo.TabIndex = 13;
            this.labelReportTo.Text = "Versandreport senden an";
            this.labelReportTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // oskTextBoxReportAdress
            // 
            this.oskTextBoxReportAdress.Location = new System.Drawing.Point(290, 125);
            this.oskTextBoxReportAdress.Name = "oskTextBoxReportAdress";
            this.oskTextBoxReportAdress.Size = new System.Drawing.Size(207, 20);
            this.oskTextBoxReportAdress.TabIndex = 12;
            // 
            // labelReplyAdress
            // 
            this.labelReplyAdress.Location = new System.Drawing.Point(6, 102);
            this.labelReplyAdress.Name = "labelReplyAdress";
            this.labelReplyAdress.Size = new System.Drawing.Size(278, 18);
            this.labelReplyAdress.TabIndex = 11;
            this.labelReplyAdress.Text = "Antwort an";
            this.labelReplyAdress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // oskTextBoxReplyTo
            // 
            this.oskTextBoxReplyTo.Location = new System.Drawing.Point(290, 99);
            this.oskTextBoxReplyTo.Name = "oskTextBoxReplyTo";
            this.oskTextBoxReplyTo.Size = new System.Drawing.Size(207, 20);
            this.oskTextBoxReplyTo.TabIndex = 10;
            // 
            // labelLegalNotice
            // 
            this.labelLegalNotice.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLegalNotice.Location = new System.Drawing.Point(6, 218);
            this.labelLegalNotice.Name = "labelLegalNotice";
            this.labelLegalNotice.Size = new System.Drawing.Size(491, 59);
            this.labelLegalNotice.TabIndex = 9;
            this.labelLegalNotice.Text = "Ich bestätige, die Nachricht sorgfältig geprüft zu haben und veranlasse den Versa" +
    "nd in meinem Auftrag im Rahmen der allgemeinen Bestimmungen zum Nachrichtenvers" +
    "and.";
            // 
            // checkBoxLegalCheck
            // 
            this.checkBoxLegalCheck.AutoSize = true;
            this.checkBoxLegalCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLegalCheck.Location = new System.Drawing.Point(9, 282);
            this.checkBoxLegalCheck.Name = "checkBoxLegalCheck";
            this.checkBoxLegalCheck.Size = new System.Drawing.Size(144, 22);
            this.checkBoxLegalCheck.TabIndex = 8;
            this.checkBoxLegalCheck.Text = "Auftrag bestätigen";
            this.checkBoxLegalCheck.UseVisualStyleBackColor = true;
            this.checkBoxLegalCheck.CheckedChanged += new System.EventHandler(this.checkBoxLegalCheck_CheckedChanged);
            // 
            // textBoxSMTPInfo
            // 
            this.textBoxSMTPInfo.Enabled = false;
            this.textBoxSMTPInfo.Location = new System.Drawing.Point(6, 173);
            this.textBoxSMTPInfo.Multiline = true;
            this.textBoxSMTPInfo.Name = "textBoxSMTPInfo";
            this.textBoxSMTPInfo.Size = new System.Drawing.Size(491, 39);
            this.textBoxSMTPInfo.TabIndex = 7;
            // 
            // labelSMTPInfo
            // 
            this.labelSMTPInfo.Location = new System.Drawing.Point(6, 152);
            this.labelSMTPInfo.Name = "labelSMTPInfo";
            this.labelSMTPInfo.Size = new System.Drawing.Size(491, 19);
            this.labelSMTPInfo.TabIndex = 6;
            this.labelSMTPInfo.Text = "SMTP-Account (Es wird der im Einstellungsbereich hinterlegte Account verwendet):";
            // 
            // labelSender
            // 
            this.labelSender.Location = new System.Drawing.Point(6, 77);
            this.labelSender.Name = "labelSender";
            this.labelSender.Size = new System.Drawing.Size(278, 18);
            this.labelSender.TabIndex = 5;
            this.labelSender.Text = "Absender (muss zum SMTP-Account passen)";
            this.labelSender.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // oskTextBoxSender
            // 
            this.oskTextBoxSender.Location = new System.Drawing.Point(290, 74);
            this.oskTextBoxSender.Name = "oskTextBoxSender";
            this.oskTextBoxSender.Size = new System.Drawing.Size(207, 20);
            this.oskTextBoxSender.TabIndex = 4;
            this.oskTextBoxSender.TextChanged += new System.EventHandler(this.oskTextBoxSender_TextChanged);
            // 
            // buttonSendPreview
            // 
            this.buttonSendPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSendPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSendPreview.Location = new System.Drawing.Point(12, 629);
            this.buttonSendPreview.Name = "buttonSendPreview";
            this.buttonSendPreview.Size = new System.Drawing.Size(305, 46);
            this.buttonSendPreview.TabIndex = 21;
            this.buttonSendPreview.Text = "Vorschau senden an";
            this.buttonSendPreview.UseVisualStyleBackColor = true;
            this.buttonSendPreview.Click += new System.EventHandler(this.buttonSendPreview_Click);
            // 
            // contentGroupBoxRecipients
            // 
            this.contentGroupBoxRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contentGroupBoxRecipients.Clickable = true;
            this.contentGroupBoxRecipients.Controls.Add(this._customerListViewRecipients);
            this.contentGroupBoxRecipients.DrawLine = true;
            this.contentGroupBoxRecipients.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.contentGroupBoxRecipients.Location = new System.Drawing.Point(532, 12);
            this.contentGroupBoxRecipients.Name = "contentGroupBoxRecipients";
            this.contentGroupBoxRecipients.Size = new System.Drawing.Size(444, 576);
            this.contentGroupBoxRecipients.TabIndex = 22;
            this.contentGroupBoxRecipients.TabStop = false;
            this.contentGroupBoxRecipients.Text = "Empfänger";
            // 
            // progressBarChatJobProgress
            // 
            this.progressBarChatJobProgress.Location = new System.Drawing.Point(12, 597);
            this.progressBarChatJobProgress.Name = "progressBarChatJobProgress";
            this.progressBarChatJobProgress.Size = new System.Drawing.Size(964, 19);
            this.progressBarChatJobProgress.TabIndex = 23;
            // 
            // _buttonSendMessage
            // 
            this._buttonSendMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._buttonSendMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonSendMessage.Location = new System.Drawing.Point(715, 629);
            this._buttonSendMessage.Name = "_buttonSendMessage";
            this._buttonSendMessage.Size = new System.Drawing.Size(137, 46);
            this._buttonSendMessage.TabIndex = 24;
            this._buttonSendMessage.Text = "Jetzt senden";
            this._buttonSendMessage.UseVisualStyleBackColor = true;
            this._buttonSendMessage.Click += new System.EventHandler(this.evmeVioToolbarButtonSendMessage_Click);
            // 
            // _buttonClose
            // 
            this._buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonClose.Location = new System.Drawing.Point(863, 629);
            this._buttonClose.Name = "_buttonClose";
            this._buttonClose.Size = new System.Drawing.Size(111, 46);
            this._buttonClose.TabIndex = 25;
            this._buttonClose.Text = "Schließen";
            this._buttonClose.UseVisualStyleBackColor = true;
            this._buttonClose.Click += new System.EventHandler(this.evmeVioToolbarButtonCancel_Click);
            // 
            // groupBoxHorizontalLine
            // 
            this.groupBoxHorizontalLine.Location = new System.Drawing.Point(0, 619);
            this.groupBoxHorizontalLine.Name = "groupBoxHorizontalLine";
            this.groupBoxHorizontalLine.Size = new System.Drawing.Size(990, 5);
            this.groupBoxHorizontalLine.TabIndex = 26;
            this.groupBoxHorizontalLine.TabStop = false;
            // 
            // GroupMailDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(983, 681);
            this.Controls.Add(this.groupBoxHorizontalLine);
            this.Controls.Add(this._buttonClose);
            this.Controls.Add(this._buttonSendMessage);
            this.Controls.Add(this.progressBarChatJobProgress);
            this.Controls.Add(this.contentGroupBoxRecipients);
            this.Controls.Add(this.buttonSendPreview);
            this.Controls.Add(this.contentGroupBoxDeliveryOptions);
            this.Controls.Add(this.contentGroupBoxMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GroupMailDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GroupMailDialog";
            this.contentGroupBoxMessage.ResumeLayout(false);
            this.contentGroupBoxMessage.PerformLayout();
            this.contentGroupBoxDeliveryOptions.ResumeLayout(false);
            this.contentGroupBoxDeliveryOptions.PerformLayout();
            this.contentGroupBoxRecipients.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Common.ContentGroupBox contentGroupBoxMessage;
        private System.Windows.Forms.Label _labelContentPlaceholder;
        private Customer.CustomerListView _customerListViewRecipients;
        private System.Windows.Forms.ComboBox _comboBoxDeliveryMethod;
        private System.Windows.Forms.Label _labelDeliveryMethod;
        private System.Windows.Forms.CheckBox checkBoxOnlyMarketing;
        private Common.ContentGroupBox contentGroupBoxDeliveryOptions;
        private System.Windows.Forms.Label labelLegalNotice;
        private System.Windows.Forms.CheckBox checkBoxLegalCheck;
        private System.Windows.Forms.TextBox textBoxSMTPInfo;
        private System.Windows.Forms.Label labelSMTPInfo;
        private System.Windows.Forms.Label labelSender;
        private TouchControls.OskTextBox oskTextBoxSender;
        private System.Windows.Forms.Button buttonSendPreview;
        private TouchControls.OskTextBox oskTextBoxMessageContent;
        private System.Windows.Forms.Label labelReplyAdress;
        private TouchControls.OskTextBox oskTextBoxReplyTo;
        private TouchControls.OskTextBox oskTextBoxHeadline;
        private System.Windows.Forms.Label labelMessageHeadline;
        private System.Windows.Forms.Label labelReportTo;
        private TouchControls.OskTextBox oskTextBoxReportAdress;
        private Common.ContentGroupBox contentGroupBoxRecipients;
        private System.Windows.Forms.ProgressBar progressBarChatJobProgress;
        private System.Windows.Forms.Button _buttonSendMessage;
        private System.Windows.Forms.Button _buttonClose;
        private System.Windows.Forms.Label _labelComboBoxPlaceholder;
        private System.Windows.Forms.ComboBox _comboBoxPlaceHolder;
        private System.Windows.Forms.GroupBox groupBoxHorizontalLine;
        private TouchControls.OskTextBox oskTextBoxPDFDokument;
        private System.Windows.Forms.Button buttonAddPDF;
    }
}
