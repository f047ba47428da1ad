namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class EditAppointmentWindow
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _labelNoParticipants;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private System.Windows.Forms.Label _labelTitle;
        private System.Windows.Forms.Label _labelIteration;
        private System.Windows.Forms.ComboBox _comboBoxIteration;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBoxNotes;
        private System.Windows.Forms.Label _labelNotes;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBoxTitle;
        private System.Windows.Forms.Label _labelDate;
        private System.Windows.Forms.Label _labelWarning;
        private System.Windows.Forms.Label _labelTo;
        private System.Windows.Forms.Label _labelFrom;
        private System.Windows.Forms.DateTimePicker _dateTimePickerTo;
        private System.Windows.Forms.DateTimePicker _dateTimePickerFrom;
        private System.Windows.Forms.DateTimePicker _dateTimePickerDay;
        private System.Windows.Forms.Label _labelCategory;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBoxParticipated;
        private System.Windows.Forms.Label _labelParticipated;
        private System.Windows.Forms.CheckBox _checkBoxFinished;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBoxCategory;
        private System.Windows.Forms.Panel _panelElements;
        private EvmeVio.GUI.Controls.Customer.CustomerListView _customerListSelection;
        private System.Windows.Forms.Label _labelResource;
        private System.Windows.Forms.ComboBox _comboBoxResource;
        private System.Windows.Forms.Label _labelTeamMember;
        private System.Windows.Forms.ComboBox _comboBoxTeamMember;
        private System.Windows.Forms.PictureBox _pictureBoxWarning;
        private System.Windows.Forms.Panel _panelWarning;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace2;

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
            this._labelNoParticipants = new System.Windows.Forms.Label();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this._labelWarning = new System.Windows.Forms.Label();
            this._labelTitle = new System.Windows.Forms.Label();
            this._labelIteration = new System.Windows.Forms.Label();
            this._comboBoxIteration = new System.Windows.Forms.ComboBox();
            this._textBoxNotes = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelNotes = new System.Windows.Forms.Label();
            this._textBoxTitle = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelDate = new System.Windows.Forms.Label();
            this._labelTo = new System.Windows.Forms.Label();
            this._labelFrom = new System.Windows.Forms.Label();
            this._dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this._dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this._dateTimePickerDay = new System.Windows.Forms.DateTimePicker();
            this._labelCategory = new System.Windows.Forms.Label();
            this._textBoxParticipated = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelParticipated = new System.Windows.Forms.Label();
            this._checkBoxFinished = new System.Windows.Forms.CheckBox();
            this._textBoxCategory = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._panelElements = new System.Windows.Forms.Panel();
            this.verticalControlSpace2 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._labelTeamMember = new System.Windows.Forms.Label();
            this._comboBoxTeamMember = new System.Windows.Forms.ComboBox();
            this._labelResource = new System.Windows.Forms.Label();
            this._comboBoxResource = new System.Windows.Forms.ComboBox();
            this._customerListSelection = new EvmeVio.GUI.Controls.Customer.CustomerListView();
            this._panelWarning = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxWarning)).BeginInit();
            this._panelElements.SuspendLayout();
            this._panelWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // _labelNoParticipants
            // 
            this._labelNoParticipants.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._labelNoParticipants.BackColor = System.Drawing.Color.Transparent;
            this._labelNoParticipants.Font = new System.Drawing.Font("Tahoma", 12F);
            this._labelNoParticipants.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this._labelNoParticipants.Location = new System.Drawing.Point(280, 310);
            this._labelNoParticipants.Name = "_labelNoParticipants";
            this._labelNoParticipants.Size = new System.Drawing.Size(460, 247);
            this._labelNoParticipants.TabIndex = 29;
            this._labelNoParticipants.Text = "Diesem Termintyp können keine Teilnehmer zugeordnet werden";
            this._labelNoParticipants.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(280, 60);
            this._evmeVioToolPanel.TabIndex = 38;
            // 
            // _pictureBoxWarning
            // 
            this._pictureBoxWarning.Image = global::EvmeVio.GUI.Controls.Properties.Resources.bullet_error;
            this._pictureBoxWarning.Location = new System.Drawing.Point(10, 5);
            this._pictureBoxWarning.Name = "_pictureBoxWarning";
            this._pictureBoxWarning.Size = new System.Drawing.Size(20, 20);
            this._pictureBoxWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBoxWarning.TabIndex = 107;
            this._pictureBoxWarning.TabStop = false;
            // 
            // _labelWarning
            // 
            this._labelWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._labelWarning.ForeColor = System.Drawing.Color.DarkRed;
            this._labelWarning.Location = new System.Drawing.Point(30, 5);
            this._labelWarning.Name = "_labelWarning";
            this._labelWarning.Size = new System.Drawing.Size(690, 20);
            this._labelWarning.TabIndex = 82;
            this._labelWarning.Text = "Enddatum befindet sich vor dem Startdatum";
            this._labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelTitle
            // 
            this._labelTitle.BackColor = System.Drawing.Color.Transparent;
            this._labelTitle.Location = new System.Drawing.Point(10, 10);
            this._labelTitle.Name = "_labelTitle";
            this._labelTitle.Size = new System.Drawing.Size(100, 20);
            this._labelTitle.TabIndex = 57;
            this._labelTitle.Text = "Titel";
            this._labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelIteration
            // 
            this._labelIteration.Location = new System.Drawing.Point(10, 280);
            this._labelIteration.Name = "_labelIteration";
            this._labelIteration.Size = new System.Drawing.Size(100, 20);
            this._labelIteration.TabIndex = 87;
            this._labelIteration.Text = "Wiederholung";
            this._labelIteration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _comboBoxIteration
            // 
            this._comboBoxIteration.DisplayMember = "DisplayText";
            this._comboBoxIteration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxIteration.FormattingEnabled = true;
            this._comboBoxIteration.Location = new System.Drawing.Point(10, 300);
            this._comboBoxIteration.Name = "_comboBoxIteration";
            this._comboBoxIteration.Size = new System.Drawing.Size(250, 21);
            this._comboBoxIteration.TabIndex = 6;
            this._comboBoxIteration.ValueMember = "Item";
            this._comboBoxIteration.SelectedIndexChanged += new System.EventHandler(this.ComboBoxIterationSelectedIndexChanged);
            // 
            // _textBoxNotes
            // 
            this._textBoxNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this._textBoxNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._textBoxNotes.Location = new System.Drawing.Point(10, 450);
            this._textBoxNotes.Multiline = true;
            this._textBoxNotes.Name = "_textBoxNotes";
            this._textBoxNotes.Size = new System.Drawing.Size(250, 70);
            this._textBoxNotes.TabIndex = 7;
            // 
            // _labelNotes
            // 
            this._labelNotes.Location = new System.Drawing.Point(10, 430);
            this._labelNotes.Name = "_labelNotes";
            this._labelNotes.Size = new System.Drawing.Size(100, 20);
            this._labelNotes.TabIndex = 84;
            this._labelNotes.Text = "Notizen";
            this._labelNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _textBoxTitle
            // 
            this._textBoxTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._textBoxTitle.Enabled = false;
            this._textBoxTitle.Location = new System.Drawing.Point(10, 30);
            this._textBoxTitle.Name = "_textBoxTitle";
            this._textBoxTitle.Size = new System.Drawing.Size(250, 21);
            this._textBoxTitle.TabIndex = 1;
            // 
            // _labelDate
            // 
            this._labelDate.Location = new System.Drawing.Point(10, 100);
            this._labelDate.Name = "_labelDate";
            this._labelDate.Size = new System.Drawing.Size(100, 20);
            this._labelDate.TabIndex = 76;
            this._labelDate.Text = "Datum";
            this._labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelTo
            // 
            this._labelTo.Location = new System.Drawing.Point(10, 200);
            this._labelTo.Name = "_labelTo";
            this._labelTo.Size = new System.Drawing.Size(100, 20);
            this._labelTo.TabIndex = 77;
            this._labelTo.Text = "bis";
            this._labelTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelFrom
            // 
            this._labelFrom.Location = new System.Drawing.Point(10, 150);
            this._labelFrom.Name = "_labelFrom";
            this._labelFrom.Size = new System.Drawing.Size(100, 20);
            this._labelFrom.TabIndex = 81;
            this._labelFrom.Text = "von";
            this._labelFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _dateTimePickerTo
            // 
            this._dateTimePickerTo.Enabled = false;
            this._dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this._dateTimePickerTo.Location = new System.Drawing.Point(10, 220);
            this._dateTimePickerTo.Name = "_dateTimePickerTo";
            this._dateTimePickerTo.ShowUpDown = true;
            this._dateTimePickerTo.Size = new System.Drawing.Size(250, 21);
            this._dateTimePickerTo.TabIndex = 3;
            this._dateTimePickerTo.ValueChanged += new System.EventHandler(this.DateTimePickerToValueChanged);
            // 
            // _dateTimePickerFrom
            // 
            this._dateTimePickerFrom.Enabled = false;
            this._dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this._dateTimePickerFrom.Location = new System.Drawing.Point(10, 170);
            this._dateTimePickerFrom.Name = "_dateTimePickerFrom";
            this._dateTimePickerFrom.ShowUpDown = true;
            this._dateTimePickerFrom.Size = new System.Drawing.Size(250, 21);
            this._dateTimePickerFrom.TabIndex = 3;
            this._dateTimePickerFrom.ValueChanged += new System.EventHandler(this.DateTimePickerFromValueChanged);
            // 
            // _dateTimePickerDay
            // 
            this._dateTimePickerDay.Enabled = false;
            this._dateTimePickerDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateTimePickerDay.Location = new System.Drawing.Point(10, 120);
            this._dateTimePickerDay.Name = "_dateTimePickerDay";
            this._dateTimePickerDay.Size = new System.Drawing.Size(250, 21);
            this._dateTimePickerDay.TabIndex = 2;
            this._dateTimePickerDay.ValueChanged += new System.EventHandler(this.DateTimePickerDayValueChanged);
            // 
            // _labelCategory
            // 
            this._labelCategory.BackColor = System.Drawing.Color.Transparent;
            this._labelCategory.Location = new System.Drawing.Point(10, 50);
            this._labelCategory.Name = "_labelCategory";
            this._labelCategory.Size = new System.Drawing.Size(190, 20);
            this._labelCategory.TabIndex = 88;
            this._labelCategory.Text = "Kategorie";
            this._labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _textBoxParticipated
            // 
            this._textBoxParticipated.Location = new System.Drawing.Point(200, 250);
            this._textBoxParticipated.Name = "_textBoxParticipated";
            this._textBoxParticipated.Size = new System.Drawing.Size(60, 21);
            this._textBoxParticipated.TabIndex = 5;
            // 
            // _labelParticipated
            // 
            this._labelParticipated.Location = new System.Drawing.Point(130, 250);
            this._labelParticipated.Name = "_labelParticipated";
            this._labelParticipated.Size = new System.Drawing.Size(70, 20);
            this._labelParticipated.TabIndex = 97;
            this._labelParticipated.Text = "Teilnehmer";
            this._labelParticipated.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _checkBoxFinished
            // 
            this._checkBoxFinished.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._checkBoxFinished.Location = new System.Drawing.Point(10, 250);
            this._checkBoxFinished.Name = "_checkBoxFinished";
            this._checkBoxFinished.Size = new System.Drawing.Size(110, 20);
            this._checkBoxFinished.TabIndex = 4;
            this._checkBoxFinished.Text = "Abgeschlossen";
            this._checkBoxFinished.UseVisualStyleBackColor = true;
            this._checkBoxFinished.CheckedChanged += new System.EventHandler(this.CheckBoxFinishedCheckedChanged);
            // 
            // _textBoxCategory
            // 
            this._textBoxCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._textBoxCategory.Location = new System.Drawing.Point(10, 70);
            this._textBoxCategory.Name = "_textBoxCategory";
            this._textBoxCategory.ReadOnly = true;
            this._textBoxCategory.Size = new System.Drawing.Size(250, 21);
            this._textBoxCategory.TabIndex = 99;
            // 
            // _panelElements
            // 
            this._panelElements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this._panelElements.Controls.Add(this.verticalControlSpace2);
            this._panelElements.Controls.Add(this._textBoxTitle);
            this._panelElements.Controls.Add(this._labelCategory);
            this._panelElements.Controls.Add(this._labelTeamMember);
            this._panelElements.Controls.Add(this._labelTitle);
            this._panelElements.Controls.Add(this._comboBoxTeamMember);
            this._panelElements.Controls.Add(this._evmeVioToolPanel);
            this._panelElements.Controls.Add(this._textBoxCategory);
            this._panelElements.Controls.Add(this._labelResource);
            this._panelElements.Controls.Add(this._comboBoxResource);
            this._panelElements.Controls.Add(this._labelDate);
            this._panelElements.Controls.Add(this._dateTimePickerDay);
            this._panelElements.Controls.Add(this._textBoxParticipated);
            this._panelElements.Controls.Add(this._dateTimePickerFrom);
            this._panelElements.Controls.Add(this._labelParticipated);
            this._panelElements.Controls.Add(this._dateTimePickerTo);
            this._panelElements.Controls.Add(this._checkBoxFinished);
            this._panelElements.Controls.Add(this._labelFrom);
            this._panelElements.Controls.Add(this._labelTo);
            this._panelElements.Controls.Add(this._labelIteration);
            this._panelElements.Controls.Add(this._comboBoxIteration);
            this._panelElements.Controls.Add(this._textBoxNotes);
            this._panelElements.Controls.Add(this._labelNotes);
            this._panelElements.Location = new System.Drawing.Point(0, 30);
            this._panelElements.Name = "_panelElements";
            this._panelElements.Size = new System.Drawing.Size(280, 530);
            this._panelElements.TabIndex = 100;
            // 
            // verticalControlSpace2
            // 
            this.verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace2.Location = new System.Drawing.Point(270, 0);
            this.verticalControlSpace2.Name = "verticalControlSpace2";
            this.verticalControlSpace2.Size = new System.Drawing.Size(10, 531);
            this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.VerticalRight;
            this.verticalControlSpace2.TabIndex = 106;
            this.verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // _labelTeamMember
            // 
            this._labelTeamMember.Location = new System.Drawing.Point(10, 380);
            this._labelTeamMember.Name = "_labelTeamMember";
            this._labelTeamMember.Size = new System.Drawing.Size(100, 20);
            this._labelTeamMember.TabIndex = 105;
            this._labelTeamMember.Text = "TeamMember";
            this._labelTeamMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _comboBoxTeamMember
            // 
            this._comboBoxTeamMember.DisplayMember = "DisplayName";
            this._comboBoxTeamMember.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxTeamMember.FormattingEnabled = true;
            this._comboBoxTeamMember.Location = new System.Drawing.Point(10, 400);
            this._comboBoxTeamMember.Name = "_comboBoxTeamMember";
            this._comboBoxTeamMember.Size = new System.Drawing.Size(250, 21);
            this._comboBoxTeamMember.TabIndex = 104;
            this._comboBoxTeamMember.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTeamMemberSelectedIndexChanged);
            // 
            // _labelResource
            // 
            this._labelResource.Location = new System.Drawing.Point(10, 330);
            this._labelResource.Name = "_labelResource";
            this._labelResource.Size = new System.Drawing.Size(100, 20);
            this._labelResource.TabIndex = 99;
            this._labelResource.Text = "Ressource";
            this._labelResource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _comboBoxResource
            // 
            this._comboBoxResource.DisplayMember = "Title";
            this._comboBoxResource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxResource.FormattingEnabled = true;
            this._comboBoxResource.Location = new System.Drawing.Point(10, 350);
            this._comboBoxResource.Name = "_comboBoxResource";
            this._comboBoxResource.Size = new System.Drawing.Size(250, 21);
            this._comboBoxResource.TabIndex = 98;
            this._comboBoxResource.SelectedIndexChanged += new System.EventHandler(this.ComboBoxResourceSelectedIndexChanged);
            // 
            // _customerListSelection
            // 
            this._customerListSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._customerListSelection.CreateCustomerDelegate = null;
            this._customerListSelection.CurrentLocation = null;
            this._customerListSelection.Customers = new EvmeVio.Application.DataObjects.Customer[0];
            this._customerListSelection.EditButtonText = "Mitglieder bearbeiten";
            this._customerListSelection.EditMode = false;
            this._customerListSelection.FinishAfterAddCustomers = true;
            this._customerListSelection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._customerListSelection.Location = new System.Drawing.Point(280, 30);
            this._customerListSelection.Name = "_customerListSelection";
            this._customerListSelection.SearchResultItemWidth = 100;
            this._customerListSelection.Size = new System.Drawing.Size(460, 530);
            this._customerListSelection.TabIndex = 101;
            this._customerListSelection.CustomersAdded += new EvmeVio.GUI.Controls.Customer.CustomersEventHandler(this.CustomerListSelectionCustomersAdded);
            this._customerListSelection.CustomersDeleted += new EvmeVio.GUI.Controls.Customer.CustomersEventHandler(this.CustomerListSelectionCustomerRemoved);
            // 
            // _panelWarning
            // 
            this._panelWarning.BackColor = System.Drawing.SystemColors.Info;
            this._panelWarning.Controls.Add(this._pictureBoxWarning);
            this._panelWarning.Controls.Add(this._labelWarning);
            this._panelWarning.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelWarning.Location = new System.Drawing.Point(0, 0);
            this._panelWarning.Name = "_panelWarning";
            this._panelWarning.Size = new System.Drawing.Size(740, 30);
            this._panelWarning.TabIndex = 108;
            this._panelWarning.Visible = false;
            // 
            // EditAppointmentWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._panelWarning);
            this.Controls.Add(this._customerListSelection);
            this.Controls.Add(this._panelElements);
            this.Controls.Add(this._labelNoParticipants);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "EditAppointmentWindow";
            this.Size = new System.Drawing.Size(740, 560);
            this.Load += new System.EventHandler(this.EditAppointmentWindowLoad);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxWarning)).EndInit();
            this._panelElements.ResumeLayout(false);
            this._panelElements.PerformLayout();
            this._panelWarning.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
