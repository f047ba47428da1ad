namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class CustomIterationBuilder
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomIterationBuilder));
			this._labelIterationType = new System.Windows.Forms.Label();
			this._comboBoxIterationType = new System.Windows.Forms.ComboBox();
			this._radioButtonNoEnddate = new System.Windows.Forms.RadioButton();
			this._radioButtonEndNumber = new System.Windows.Forms.RadioButton();
			this._radioButtonSelectEnddate = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this._numericUpDownEndDateCount = new System.Windows.Forms.NumericUpDown();
			this._panelHeader = new System.Windows.Forms.Panel();
			this._dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
			this._headlineLabelRange = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
			this._headlineLabelIterationType = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
			this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._buttonSave = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._panelDaily = new EvmeVio.GUI.Controls.CalendarControls.CustomIterationDailyBuilder();
			this._panelWeekly = new EvmeVio.GUI.Controls.CalendarControls.CustomIterationWeeklyBuilder();
			this._panelMonthly = new EvmeVio.GUI.Controls.CalendarControls.CustomIterationMonthlyBuilder();
			this._panelYearly = new EvmeVio.GUI.Controls.CalendarControls.CustomIterationYearlyBuilder();
			((System.ComponentModel.ISupportInitialize)(this._numericUpDownEndDateCount)).BeginInit();
			this.SuspendLayout();
			// 
			// _labelIterationType
			// 
			this._labelIterationType.Location = new System.Drawing.Point(10, 50);
			this._labelIterationType.Name = "_labelIterationType";
			this._labelIterationType.Size = new System.Drawing.Size(100, 20);
			this._labelIterationType.TabIndex = 1;
			this._labelIterationType.Text = "Wiederhole";
			this._labelIterationType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _comboBoxIterationType
			// 
			this._comboBoxIterationType.DisplayMember = "DisplayText";
			this._comboBoxIterationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._comboBoxIterationType.FormattingEnabled = true;
			this._comboBoxIterationType.Items.AddRange(new object[] {
            "Täglich",
            "Wöchentlich",
            "Monatlich",
            "Jährlich"});
			this._comboBoxIterationType.Location = new System.Drawing.Point(120, 50);
			this._comboBoxIterationType.Name = "_comboBoxIterationType";
			this._comboBoxIterationType.Size = new System.Drawing.Size(240, 21);
			this._comboBoxIterationType.TabIndex = 2;
			this._comboBoxIterationType.ValueMember = "Item";
			this._comboBoxIterationType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxIterationTypeSelectedIndexChanged);
			// 
			// _radioButtonNoEnddate
			// 
			this._radioButtonNoEnddate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._radioButtonNoEnddate.AutoSize = true;
			this._radioButtonNoEnddate.Checked = true;
			this._radioButtonNoEnddate.Location = new System.Drawing.Point(10, 652);
			this._radioButtonNoEnddate.Name = "_radioButtonNoEnddate";
			this._radioButtonNoEnddate.Size = new System.Drawing.Size(96, 17);
			this._radioButtonNoEnddate.TabIndex = 22;
			this._radioButtonNoEnddate.TabStop = true;
			this._radioButtonNoEnddate.Text = "Kein Enddatum";
			this._radioButtonNoEnddate.UseVisualStyleBackColor = true;
			// 
			// _radioButtonEndNumber
			// 
			this._radioButtonEndNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._radioButtonEndNumber.AutoSize = true;
			this._radioButtonEndNumber.Location = new System.Drawing.Point(10, 710);
			this._radioButtonEndNumber.Name = "_radioButtonEndNumber";
			this._radioButtonEndNumber.Size = new System.Drawing.Size(60, 17);
			this._radioButtonEndNumber.TabIndex = 23;
			this._radioButtonEndNumber.TabStop = true;
			this._radioButtonEndNumber.Text = "Erstelle";
			this._radioButtonEndNumber.UseVisualStyleBackColor = true;
			this._radioButtonEndNumber.Visible = false;
			this._radioButtonEndNumber.CheckedChanged += new System.EventHandler(this.RadioButtonEndNumberCheckedChanged);
			// 
			// _radioButtonSelectEnddate
			// 
			this._radioButtonSelectEnddate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._radioButtonSelectEnddate.AutoSize = true;
			this._radioButtonSelectEnddate.Location = new System.Drawing.Point(10, 680);
			this._radioButtonSelectEnddate.Name = "_radioButtonSelectEnddate";
			this._radioButtonSelectEnddate.Size = new System.Drawing.Size(95, 17);
			this._radioButtonSelectEnddate.TabIndex = 24;
			this._radioButtonSelectEnddate.TabStop = true;
			this._radioButtonSelectEnddate.Text = "Wiederhole bis";
			this._radioButtonSelectEnddate.UseVisualStyleBackColor = true;
			this._radioButtonSelectEnddate.CheckedChanged += new System.EventHandler(this.RadioButtonSelectEnddateCheckedChanged);
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label5.Location = new System.Drawing.Point(130, 712);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 20);
			this.label5.TabIndex = 6;
			this.label5.Text = "Termine";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label5.Visible = false;
			// 
			// _numericUpDownEndDateCount
			// 
			this._numericUpDownEndDateCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._numericUpDownEndDateCount.Enabled = false;
			this._numericUpDownEndDateCount.Location = new System.Drawing.Point(70, 710);
			this._numericUpDownEndDateCount.Name = "_numericUpDownEndDateCount";
			this._numericUpDownEndDateCount.Size = new System.Drawing.Size(50, 21);
			this._numericUpDownEndDateCount.TabIndex = 5;
			this._numericUpDownEndDateCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._numericUpDownEndDateCount.Visible = false;
			// 
			// _panelHeader
			// 
			this._panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this._panelHeader.Location = new System.Drawing.Point(0, 0);
			this._panelHeader.Name = "_panelHeader";
			this._panelHeader.Size = new System.Drawing.Size(498, 10);
			this._panelHeader.TabIndex = 100;
			// 
			// _dateTimePickerEndDate
			// 
			this._dateTimePickerEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._dateTimePickerEndDate.Enabled = false;
			this._dateTimePickerEndDate.Location = new System.Drawing.Point(120, 677);
			this._dateTimePickerEndDate.Name = "_dateTimePickerEndDate";
			this._dateTimePickerEndDate.Size = new System.Drawing.Size(200, 21);
			this._dateTimePickerEndDate.TabIndex = 103;
			// 
			// _headlineLabelRange
			// 
			this._headlineLabelRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._headlineLabelRange.Location = new System.Drawing.Point(0, 620);
			this._headlineLabelRange.Name = "_headlineLabelRange";
			this._headlineLabelRange.Size = new System.Drawing.Size(500, 23);
			this._headlineLabelRange.TabIndex = 101;
			this._headlineLabelRange.Text = "Bereich";
			// 
			// _headlineLabelIterationType
			// 
			this._headlineLabelIterationType.Location = new System.Drawing.Point(0, 10);
			this._headlineLabelIterationType.Name = "_headlineLabelIterationType";
			this._headlineLabelIterationType.Size = new System.Drawing.Size(500, 23);
			this._headlineLabelIterationType.TabIndex = 102;
			this._headlineLabelIterationType.Text = "Wiederholungsschema";
			// 
			// _buttonCancel
			// 
			this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonBlue;
			this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
			this._buttonCancel.ImageId = "icon_cancel";
			this._buttonCancel.IsSelected = false;
			this._buttonCancel.Location = new System.Drawing.Point(240, 760);
			this._buttonCancel.Name = "_buttonCancel";
			this._buttonCancel.Size = new System.Drawing.Size(120, 40);
			this._buttonCancel.TabIndex = 105;
			this._buttonCancel.Text = "Cancel";
			this._buttonCancel.UseVisualStyleBackColor = true;
			this._buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
			// 
			// _buttonSave
			// 
			this._buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._buttonSave.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ButtonGreen;
			this._buttonSave.Image = ((System.Drawing.Image)(resources.GetObject("_buttonSave.Image")));
			this._buttonSave.ImageId = "icon_okay";
			this._buttonSave.IsSelected = false;
			this._buttonSave.Location = new System.Drawing.Point(370, 760);
			this._buttonSave.Name = "_buttonSave";
			this._buttonSave.Size = new System.Drawing.Size(120, 40);
			this._buttonSave.TabIndex = 104;
			this._buttonSave.Text = "Ok";
			this._buttonSave.UseVisualStyleBackColor = true;
			this._buttonSave.Click += new System.EventHandler(this.ButtonSaveClick);
			// 
			// _panelDaily
			// 
			this._panelDaily.Location = new System.Drawing.Point(0, 80);
			this._panelDaily.Name = "_panelDaily";
			this._panelDaily.Size = new System.Drawing.Size(500, 70);
			this._panelDaily.TabIndex = 106;
			// 
			// _panelWeekly
			// 
			this._panelWeekly.Location = new System.Drawing.Point(0, 150);
			this._panelWeekly.Name = "_panelWeekly";
			this._panelWeekly.Size = new System.Drawing.Size(500, 100);
			this._panelWeekly.TabIndex = 107;
			this._panelWeekly.Visible = false;
			// 
			// _panelMonthly
			// 
			this._panelMonthly.Location = new System.Drawing.Point(0, 250);
			this._panelMonthly.Name = "_panelMonthly";
			this._panelMonthly.Size = new System.Drawing.Size(500, 230);
			this._panelMonthly.TabIndex = 108;
			this._panelMonthly.Visible = false;
			// 
			// _panelYearly
			// 
			this._panelYearly.Location = new System.Drawing.Point(0, 480);
			this._panelYearly.Name = "_panelYearly";
			this._panelYearly.Size = new System.Drawing.Size(500, 130);
			this._panelYearly.TabIndex = 109;
			this._panelYearly.Visible = false;
			// 
			// CustomIterationBuilder
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this._panelYearly);
			this.Controls.Add(this._panelMonthly);
			this.Controls.Add(this._panelWeekly);
			this.Controls.Add(this._panelDaily);
			this.Controls.Add(this._buttonCancel);
			this.Controls.Add(this._buttonSave);
			this.Controls.Add(this._dateTimePickerEndDate);
			this.Controls.Add(this._headlineLabelRange);
			this.Controls.Add(this._headlineLabelIterationType);
			this.Controls.Add(this._panelHeader);
			this.Controls.Add(this.label5);
			this.Controls.Add(this._numericUpDownEndDateCount);
			this.Controls.Add(this._radioButtonSelectEnddate);
			this.Controls.Add(this._radioButtonEndNumber);
			this.Controls.Add(this._radioButtonNoEnddate);
			this.Controls.Add(this._comboBoxIterationType);
			this.Controls.Add(this._labelIterationType);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "CustomIterationBuilder";
			this.Size = new System.Drawing.Size(498, 810);
			((System.ComponentModel.ISupportInitialize)(this._numericUpDownEndDateCount)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _labelIterationType;
        private System.Windows.Forms.ComboBox _comboBoxIterationType;
        private System.Windows.Forms.RadioButton _radioButtonNoEnddate;
        private System.Windows.Forms.RadioButton _radioButtonEndNumber;
        private System.Windows.Forms.RadioButton _radioButtonSelectEnddate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown _numericUpDownEndDateCount;
        private System.Windows.Forms.Panel _panelHeader;
        private EvmeVio.GUI.Style.Controls.HeadlineLabel _headlineLabelRange;
        private EvmeVio.GUI.Style.Controls.HeadlineLabel _headlineLabelIterationType;
        private System.Windows.Forms.DateTimePicker _dateTimePickerEndDate;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCancel;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonSave;
        private CustomIterationDailyBuilder _panelDaily;
        private CustomIterationWeeklyBuilder _panelWeekly;
        private CustomIterationMonthlyBuilder _panelMonthly;
        private CustomIterationYearlyBuilder _panelYearly;
    }
}
