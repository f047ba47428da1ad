namespace EvmeVio.GUI.Controls.CalendarControls
{
	partial class EditAppointmentPopup
	{
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
			this._buttonEdit = new System.Windows.Forms.Button();
			this._labelHeadline = new System.Windows.Forms.Label();
			this._internalAppointmentResultsButton = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this.verticalControlSpace2 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
			this._labelCategory = new System.Windows.Forms.Label();
			this._textBoxNotes = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelNotes = new System.Windows.Forms.Label();
			this._checkBoxFinished = new System.Windows.Forms.CheckBox();
			this._labelParticipated = new System.Windows.Forms.Label();
			this._textBoxParticipated = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelCompleteDate = new System.Windows.Forms.Label();
			this._buttonClose = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
			this._labelNoParticipants = new System.Windows.Forms.Label();
			this._customerListSelection = new EvmeVio.GUI.Controls.Customer.CustomerListView();
			this._textBoxPublicNotes = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelPublicNotes = new System.Windows.Forms.Label();
			this._evmeVioToolPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _evmeVioToolPanel
			// 
			this._evmeVioToolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._evmeVioToolPanel.Controls.Add(this._buttonEdit);
			this._evmeVioToolPanel.Controls.Add(this._labelHeadline);
			this._evmeVioToolPanel.DrawBackground = true;
			this._evmeVioToolPanel.DrawBottomLine = false;
			this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
			this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
			this._evmeVioToolPanel.Size = new System.Drawing.Size(750, 60);
			this._evmeVioToolPanel.TabIndex = 39;
			// 
			// _buttonEdit
			// 
			this._buttonEdit.Cursor = System.Windows.Forms.Cursors.Hand;
			this._buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._buttonEdit.Location = new System.Drawing.Point(230, 0);
			this._buttonEdit.Name = "_buttonEdit";
			this._buttonEdit.Size = new System.Drawing.Size(40, 40);
			this._buttonEdit.TabIndex = 43;
			this._buttonEdit.Text = "edit";
			this._buttonEdit.UseVisualStyleBackColor = true;
			this._buttonEdit.Click += new System.EventHandler(this.ButtonEditClick);
			// 
			// _labelHeadline
			// 
			this._labelHeadline.BackColor = System.Drawing.Color.Transparent;
			this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 14F);
			this._labelHeadline.Location = new System.Drawing.Point(10, 10);
			this._labelHeadline.Name = "_labelHeadline";
			this._labelHeadline.Size = new System.Drawing.Size(210, 30);
			this._labelHeadline.TabIndex = 42;
			this._labelHeadline.Text = "[Titel]";
			this._labelHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _internalAppointmentResultsButton
			// 
			this._internalAppointmentResultsButton.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._internalAppointmentResultsButton.ButtonStyle = default(EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle);
			this._internalAppointmentResultsButton.CenterText = false;
			this._internalAppointmentResultsButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._internalAppointmentResultsButton.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._internalAppointmentResultsButton.Image = EvmeVio.GUI.Controls.Properties.Resources.options_18x18;
			this._internalAppointmentResultsButton.ImageId = "icon_cancel";
			this._internalAppointmentResultsButton.IsSelected = false;
			this._internalAppointmentResultsButton.Location = new System.Drawing.Point(640, 0);
			this._internalAppointmentResultsButton.Name = "_internalAppointmentResultsButton";
			this._internalAppointmentResultsButton.ProcessGlobalKeyEvents = true;
			this._internalAppointmentResultsButton.Size = new System.Drawing.Size(110, 40);
			this._internalAppointmentResultsButton.SuppressHotkeyDisplay = false;
			this._internalAppointmentResultsButton.TabIndex = 53;
			this._internalAppointmentResultsButton.Text = "Erfolge";
			this._internalAppointmentResultsButton.UseVisualStyleBackColor = true;
			this._internalAppointmentResultsButton.Click += new System.EventHandler(this.InternalAppointmentResultsButton_Click);
			// 
			// verticalControlSpace2
			// 
			this.verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.verticalControlSpace2.Location = new System.Drawing.Point(270, 1);
			this.verticalControlSpace2.Name = "verticalControlSpace2";
			this.verticalControlSpace2.Size = new System.Drawing.Size(10, 489);
			this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Line;
			this.verticalControlSpace2.TabIndex = 41;
			this.verticalControlSpace2.Text = "verticalControlSpace2";
			// 
			// _labelCategory
			// 
			this._labelCategory.BackColor = System.Drawing.Color.Transparent;
			this._labelCategory.Location = new System.Drawing.Point(10, 70);
			this._labelCategory.Name = "_labelCategory";
			this._labelCategory.Size = new System.Drawing.Size(190, 20);
			this._labelCategory.TabIndex = 76;
			this._labelCategory.Text = "Kategorie: [Category]";
			this._labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _textBoxNotes
			// 
			this._textBoxNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this._textBoxNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._textBoxNotes.Location = new System.Drawing.Point(10, 150);
			this._textBoxNotes.Multiline = true;
			this._textBoxNotes.Name = "_textBoxNotes";
			this._textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._textBoxNotes.Size = new System.Drawing.Size(250, 127);
			this._textBoxNotes.TabIndex = 3;
			this._textBoxNotes.TextChanged += new System.EventHandler(this.TextBoxNotesTextChanged);
			// 
			// _labelNotes
			// 
			this._labelNotes.Location = new System.Drawing.Point(10, 130);
			this._labelNotes.Name = "_labelNotes";
			this._labelNotes.Size = new System.Drawing.Size(100, 20);
			this._labelNotes.TabIndex = 90;
			this._labelNotes.Text = "Notizen";
			this._labelNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _checkBoxFinished
			// 
			this._checkBoxFinished.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._checkBoxFinished.Location = new System.Drawing.Point(10, 100);
			this._checkBoxFinished.Name = "_checkBoxFinished";
			this._checkBoxFinished.Size = new System.Drawing.Size(110, 20);
			this._checkBoxFinished.TabIndex = 1;
			this._checkBoxFinished.Text = "Abgeschlossen";
			this._checkBoxFinished.UseVisualStyleBackColor = true;
			this._checkBoxFinished.CheckedChanged += new System.EventHandler(this.CheckBoxFinishedCheckedChanged);
			// 
			// _labelParticipated
			// 
			this._labelParticipated.Location = new System.Drawing.Point(130, 100);
			this._labelParticipated.Name = "_labelParticipated";
			this._labelParticipated.Size = new System.Drawing.Size(70, 20);
			this._labelParticipated.TabIndex = 94;
			this._labelParticipated.Text = "Participants";
			this._labelParticipated.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _textBoxParticipated
			// 
			this._textBoxParticipated.Location = new System.Drawing.Point(200, 100);
			this._textBoxParticipated.Name = "_textBoxParticipated";
			this._textBoxParticipated.Size = new System.Drawing.Size(60, 21);
			this._textBoxParticipated.TabIndex = 2;
			this._textBoxParticipated.TextChanged += new System.EventHandler(this.TextBoxParticipatedTextChanged);
			// 
			// _labelCompleteDate
			// 
			this._labelCompleteDate.Location = new System.Drawing.Point(10, 50);
			this._labelCompleteDate.Name = "_labelCompleteDate";
			this._labelCompleteDate.Size = new System.Drawing.Size(190, 20);
			this._labelCompleteDate.TabIndex = 96;
			this._labelCompleteDate.Text = "Am [Date] von [Start] bis [End]";
			this._labelCompleteDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _buttonClose
			// 
			this._buttonClose.Action = null;
			this._buttonClose.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Ok;
			this._buttonClose.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Bump;
			this._buttonClose.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonClose.InvertBackground = false;
			this._buttonClose.Location = new System.Drawing.Point(10, 430);
			this._buttonClose.MouseOverImage = null;
			this._buttonClose.Name = "_buttonClose";
			this._buttonClose.RenderBorder = true;
			this._buttonClose.Rounded = true;
			this._buttonClose.Size = new System.Drawing.Size(250, 50);
			this._buttonClose.TabIndex = 5;
			this._buttonClose.Text = "Fertig";
			this._buttonClose.UseVisualStyleBackColor = true;
			this._buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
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
			this._labelNoParticipants.Size = new System.Drawing.Size(470, 177);
			this._labelNoParticipants.TabIndex = 98;
			this._labelNoParticipants.Text = "Diesem Termintyp können keine Teilnehmer zugeordnet werden";
			this._labelNoParticipants.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// _customerListSelection
			// 
			this._customerListSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._customerListSelection.Appointment = null;
			this._customerListSelection.CreateCustomerDelegate = null;
			this._customerListSelection.CurrentLocation = null;
			this._customerListSelection.Customers = new EvmeVio.Application.DataObjects.Customer[0];
			this._customerListSelection.EditButtonText = "Mitglieder bearbeiten";
			this._customerListSelection.EditMode = false;
			this._customerListSelection.FinishAfterAddCustomers = true;
			this._customerListSelection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._customerListSelection.Location = new System.Drawing.Point(280, 0);
			this._customerListSelection.Name = "_customerListSelection";
			this._customerListSelection.SearchResultItemWidth = 100;
			this._customerListSelection.Size = new System.Drawing.Size(470, 490);
			this._customerListSelection.TabIndex = 102;
			this._customerListSelection.CustomersAdded += new EvmeVio.GUI.Controls.Customer.CustomersEventHandler(this.CustomerListSelectionCustomersAdded);
			this._customerListSelection.CustomersDeleted += new EvmeVio.GUI.Controls.Customer.CustomersEventHandler(this.CustomerListSelectionCustomerRemoved);
			this._customerListSelection.ResultsEdited += new System.EventHandler(this.ResultsEdited);
			// 
			// _textBoxPublicNotes
			// 
			this._textBoxPublicNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this._textBoxPublicNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._textBoxPublicNotes.Location = new System.Drawing.Point(11, 300);
			this._textBoxPublicNotes.Multiline = true;
			this._textBoxPublicNotes.Name = "_textBoxPublicNotes";
			this._textBoxPublicNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._textBoxPublicNotes.Size = new System.Drawing.Size(250, 124);
			this._textBoxPublicNotes.TabIndex = 103;
			this._textBoxPublicNotes.TextChanged += new System.EventHandler(this.TextBoxNotesTextChanged);
			// 
			// _labelPublicNotes
			// 
			this._labelPublicNotes.Location = new System.Drawing.Point(11, 280);
			this._labelPublicNotes.Name = "_labelPublicNotes";
			this._labelPublicNotes.Size = new System.Drawing.Size(100, 20);
			this._labelPublicNotes.TabIndex = 104;
			this._labelPublicNotes.Text = "öffentliche Notizen";
			this._labelPublicNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EditAppointmentPopup
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this._textBoxPublicNotes);
			this.Controls.Add(this._labelPublicNotes);
			this.Controls.Add(this._labelNoParticipants);
			this.Controls.Add(this._customerListSelection);
			this.Controls.Add(this._buttonClose);
			this.Controls.Add(this._labelCompleteDate);
			this.Controls.Add(this._textBoxParticipated);
			this.Controls.Add(this._labelParticipated);
			this.Controls.Add(this._checkBoxFinished);
			this.Controls.Add(this.verticalControlSpace2);
			this.Controls.Add(this._textBoxNotes);
			this.Controls.Add(this._labelNotes);
			this.Controls.Add(this._labelCategory);
			this.Controls.Add(this._evmeVioToolPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "EditAppointmentPopup";
			this.Size = new System.Drawing.Size(750, 490);
			this.Load += new System.EventHandler(this.EditAppointmentPopupLoad);
			this._evmeVioToolPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
		private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace2;
		private System.Windows.Forms.Label _labelHeadline;
		private System.Windows.Forms.Button _buttonEdit;
		private System.Windows.Forms.Label _labelCategory;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBoxNotes;
		private System.Windows.Forms.Label _labelNotes;
		private System.Windows.Forms.CheckBox _checkBoxFinished;
		private System.Windows.Forms.Label _labelParticipated;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBoxParticipated;
		private System.Windows.Forms.Label _labelCompleteDate;
		private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonClose;
		private System.Windows.Forms.Label _labelNoParticipants;
		private EvmeVio.GUI.Controls.Customer.CustomerListView _customerListSelection;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _internalAppointmentResultsButton;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBoxPublicNotes;
		private System.Windows.Forms.Label _labelPublicNotes;
	}
}
