namespace EvmeVio.GUI.Workout.Scheduling
{
    partial class PeriodDataControl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this._colorPicker = new System.Windows.Forms.ColorDialog();
            this._buttonDetail = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._group = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._tbMiscItemTextEnd = new System.Windows.Forms.TextBox();
            this._tbMiscItemTextStart = new System.Windows.Forms.TextBox();
            this._cbItemTypeEnd = new System.Windows.Forms.ComboBox();
            this._cbItemTypeStart = new System.Windows.Forms.ComboBox();
            this.checkBoxCreateEndReminder = new System.Windows.Forms.CheckBox();
            this.checkBoxCreateStartReminder = new System.Windows.Forms.CheckBox();
            this._buttonBegin = new System.Windows.Forms.Button();
            this._buttonSameDay = new System.Windows.Forms.Button();
            this._labelStart = new System.Windows.Forms.Label();
            this._buttonAdd3 = new System.Windows.Forms.Button();
            this._dateTimeStart = new System.Windows.Forms.DateTimePicker();
            this._buttonAdd2 = new System.Windows.Forms.Button();
            this._buttonAdd1 = new System.Windows.Forms.Button();
            this._buttonToday = new System.Windows.Forms.Button();
            this._labelToDate = new System.Windows.Forms.Label();
            this._dateTimeEnd = new System.Windows.Forms.DateTimePicker();
            this._groupTitle = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._colorPanel = new System.Windows.Forms.Panel();
            this._labelGoal = new System.Windows.Forms.Label();
            this._labelColor = new System.Windows.Forms.Label();
            this._tbGoal = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbTitle = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelTitle = new System.Windows.Forms.Label();
            this._panelSelection = new System.Windows.Forms.Panel();
            this.evmeVioToolbarButtonEmptySchedule = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.evmeVioToolbarButtonTemplate = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._group.SuspendLayout();
            this._groupTitle.SuspendLayout();
            this._panelSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // _buttonDetail
            // 
            this._buttonDetail.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonDetail.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._buttonDetail.CenterText = false;
            this._buttonDetail.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonDetail.ImageId = "icon_calendar";
            this._buttonDetail.IsSelected = true;
            this._buttonDetail.Location = new System.Drawing.Point(120, 313);
            this._buttonDetail.Name = "_buttonDetail";
            this._buttonDetail.ProcessGlobalKeyEvents = true;
            this._buttonDetail.Size = new System.Drawing.Size(140, 40);
            this._buttonDetail.SuppressHotkeyDisplay = false;
            this._buttonDetail.TabIndex = 60;
            this._buttonDetail.Text = "Detailplanung";
            this._buttonDetail.UseVisualStyleBackColor = true;
            this._buttonDetail.Visible = false;
            this._buttonDetail.Click += new System.EventHandler(this._buttonDetail_Click);
            // 
            // _group
            // 
            this._group.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._group.Clickable = true;
            this._group.Controls.Add(this._tbMiscItemTextEnd);
            this._group.Controls.Add(this._tbMiscItemTextStart);
            this._group.Controls.Add(this._cbItemTypeEnd);
            this._group.Controls.Add(this._cbItemTypeStart);
            this._group.Controls.Add(this.checkBoxCreateEndReminder);
            this._group.Controls.Add(this.checkBoxCreateStartReminder);
            this._group.Controls.Add(this._buttonBegin);
            this._group.Controls.Add(this._buttonSameDay);
            this._group.Controls.Add(this._labelStart);
            this._group.Controls.Add(this._buttonAdd3);
            this._group.Controls.Add(this._dateTimeStart);
            this._group.Controls.Add(this._buttonAdd2);
            this._group.Controls.Add(this._buttonAdd1);
            this._group.Controls.Add(this._buttonToday);
            this._group.Controls.Add(this._labelToDate);
            this._group.Controls.Add(this._dateTimeEnd);
            this._group.DrawLine = true;
            this._group.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._group.Location = new System.Drawing.Point(0, 95);
            this._group.Name = "_group";
            this._group.Size = new System.Drawing.Size(588, 145);
            this._group.TabIndex = 59;
            this._group.TabStop = false;
            this._group.Text = "Gültigkeit";
            // 
            // _tbMiscItemTextEnd
            // 
            this._tbMiscItemTextEnd.Location = new System.Drawing.Point(302, 117);
            this._tbMiscItemTextEnd.Name = "_tbMiscItemTextEnd";
            this._tbMiscItemTextEnd.Size = new System.Drawing.Size(238, 21);
            this._tbMiscItemTextEnd.TabIndex = 61;
            this._tbMiscItemTextEnd.Visible = false;
            // 
            // _tbMiscItemTextStart
            // 
            this._tbMiscItemTextStart.Location = new System.Drawing.Point(302, 92);
            this._tbMiscItemTextStart.Name = "_tbMiscItemTextStart";
            this._tbMiscItemTextStart.Size = new System.Drawing.Size(238, 21);
            this._tbMiscItemTextStart.TabIndex = 60;
            this._tbMiscItemTextStart.Visible = false;
            // 
            // _cbItemTypeEnd
            // 
            this._cbItemTypeEnd.FormattingEnabled = true;
            this._cbItemTypeEnd.Items.AddRange(new object[] {
            "Erinnerung",
            "Check-Up",
            "Trainingsplan",
            "Sonstiges"});
            this._cbItemTypeEnd.Location = new System.Drawing.Point(150, 117);
            this._cbItemTypeEnd.Name = "_cbItemTypeEnd";
            this._cbItemTypeEnd.Size = new System.Drawing.Size(144, 21);
            this._cbItemTypeEnd.TabIndex = 59;
            this._cbItemTypeEnd.Visible = false;
            this._cbItemTypeEnd.SelectedIndexChanged += new System.EventHandler(this.ReminderItemTypeComboboxSelectedIndexChanged);
            // 
            // _cbItemTypeStart
            // 
            this._cbItemTypeStart.FormattingEnabled = true;
            this._cbItemTypeStart.Items.AddRange(new object[] {
            "Erinnerung",
            "Check-Up",
            "Trainingsplan",
            "Sonstiges"});
            this._cbItemTypeStart.Location = new System.Drawing.Point(150, 91);
            this._cbItemTypeStart.Name = "_cbItemTypeStart";
            this._cbItemTypeStart.Size = new System.Drawing.Size(144, 21);
            this._cbItemTypeStart.TabIndex = 58;
            this._cbItemTypeStart.Visible = false;
            this._cbItemTypeStart.SelectedIndexChanged += new System.EventHandler(this.ReminderItemTypeComboboxSelectedIndexChanged);
            // 
            // checkBoxCreateEndReminder
            // 
            this.checkBoxCreateEndReminder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxCreateEndReminder.Location = new System.Drawing.Point(6, 115);
            this.checkBoxCreateEndReminder.Name = "checkBoxCreateEndReminder";
            this.checkBoxCreateEndReminder.Size = new System.Drawing.Size(134, 24);
            this.checkBoxCreateEndReminder.TabIndex = 57;
            this.checkBoxCreateEndReminder.Text = "Aufgabe am Ende";
            this.checkBoxCreateEndReminder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxCreateEndReminder.UseVisualStyleBackColor = true;
            this.checkBoxCreateEndReminder.CheckedChanged += new System.EventHandler(this.CreateReminderCheckBox_CheckedChanged);
            // 
            // checkBoxCreateStartReminder
            // 
            this.checkBoxCreateStartReminder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxCreateStartReminder.Location = new System.Drawing.Point(6, 89);
            this.checkBoxCreateStartReminder.Name = "checkBoxCreateStartReminder";
            this.checkBoxCreateStartReminder.Size = new System.Drawing.Size(134, 24);
            this.checkBoxCreateStartReminder.TabIndex = 56;
            this.checkBoxCreateStartReminder.Text = "Aufgabe zu Beginn";
            this.checkBoxCreateStartReminder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxCreateStartReminder.UseVisualStyleBackColor = true;
            this.checkBoxCreateStartReminder.CheckedChanged += new System.EventHandler(this.CreateReminderCheckBox_CheckedChanged);
            // 
            // _buttonBegin
            // 
            this._buttonBegin.Enabled = false;
            this._buttonBegin.Image = global::EvmeVio.GUI.Workout.Properties.Resources.calendar_view_day;
            this._buttonBegin.Location = new System.Drawing.Point(302, 22);
            this._buttonBegin.Name = "_buttonBegin";
            this._buttonBegin.Size = new System.Drawing.Size(92, 24);
            this._buttonBegin.TabIndex = 55;
            this._buttonBegin.Text = "Beginn";
            this._buttonBegin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonBegin.UseVisualStyleBackColor = true;
            this._buttonBegin.Click += new System.EventHandler(this._buttonBebin_Click);
            // 
            // _buttonSameDay
            // 
            this._buttonSameDay.Image = global::EvmeVio.GUI.Workout.Properties.Resources.calendar_view_month;
            this._buttonSameDay.Location = new System.Drawing.Point(302, 60);
            this._buttonSameDay.Name = "_buttonSameDay";
            this._buttonSameDay.Size = new System.Drawing.Size(58, 24);
            this._buttonSameDay.TabIndex = 54;
            this._buttonSameDay.Text = "=";
            this._buttonSameDay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonSameDay.UseVisualStyleBackColor = true;
            this._buttonSameDay.Click += new System.EventHandler(this._buttonSameDay_Click);
            // 
            // _labelStart
            // 
            this._labelStart.BackColor = System.Drawing.Color.Transparent;
            this._labelStart.Location = new System.Drawing.Point(60, 25);
            this._labelStart.Name = "_labelStart";
            this._labelStart.Size = new System.Drawing.Size(80, 20);
            this._labelStart.TabIndex = 46;
            this._labelStart.Text = "gültig von:";
            this._labelStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _buttonAdd3
            // 
            this._buttonAdd3.Image = global::EvmeVio.GUI.Workout.Properties.Resources.calendar_view_month;
            this._buttonAdd3.Location = new System.Drawing.Point(480, 60);
            this._buttonAdd3.Name = "_buttonAdd3";
            this._buttonAdd3.Size = new System.Drawing.Size(60, 24);
            this._buttonAdd3.TabIndex = 53;
            this._buttonAdd3.Text = "+6";
            this._buttonAdd3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonAdd3.UseVisualStyleBackColor = true;
            this._buttonAdd3.Click += new System.EventHandler(this._buttonAdd1_Click);
            // 
            // _dateTimeStart
            // 
            this._dateTimeStart.CustomFormat = "dd.MMMM.yyyy";
            this._dateTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._dateTimeStart.Location = new System.Drawing.Point(150, 25);
            this._dateTimeStart.Name = "_dateTimeStart";
            this._dateTimeStart.Size = new System.Drawing.Size(145, 21);
            this._dateTimeStart.TabIndex = 45;
            // 
            // _buttonAdd2
            // 
            this._buttonAdd2.Image = global::EvmeVio.GUI.Workout.Properties.Resources.calendar_view_month;
            this._buttonAdd2.Location = new System.Drawing.Point(420, 60);
            this._buttonAdd2.Name = "_buttonAdd2";
            this._buttonAdd2.Size = new System.Drawing.Size(60, 24);
            this._buttonAdd2.TabIndex = 52;
            this._buttonAdd2.Text = "+3";
            this._buttonAdd2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonAdd2.UseVisualStyleBackColor = true;
            this._buttonAdd2.Click += new System.EventHandler(this._buttonAdd1_Click);
            // 
            // _buttonAdd1
            // 
            this._buttonAdd1.Image = global::EvmeVio.GUI.Workout.Properties.Resources.calendar_view_month;
            this._buttonAdd1.Location = new System.Drawing.Point(360, 60);
            this._buttonAdd1.Name = "_buttonAdd1";
            this._buttonAdd1.Size = new System.Drawing.Size(60, 24);
            this._buttonAdd1.TabIndex = 51;
            this._buttonAdd1.Text = "+1";
            this._buttonAdd1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonAdd1.UseVisualStyleBackColor = true;
            this._buttonAdd1.Click += new System.EventHandler(this._buttonAdd1_Click);
            // 
            // _buttonToday
            // 
            this._buttonToday.Image = global::EvmeVio.GUI.Workout.Properties.Resources.calendar_view_day;
            this._buttonToday.Location = new System.Drawing.Point(400, 23);
            this._buttonToday.Name = "_buttonToday";
            this._buttonToday.Size = new System.Drawing.Size(80, 24);
            this._buttonToday.TabIndex = 47;
            this._buttonToday.Text = "Heute";
            this._buttonToday.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonToday.UseVisualStyleBackColor = true;
            this._buttonToday.Click += new System.EventHandler(this._buttonToday_Click);
            // 
            // _labelToDate
            // 
            this._labelToDate.BackColor = System.Drawing.Color.Transparent;
            this._labelToDate.Location = new System.Drawing.Point(40, 61);
            this._labelToDate.Name = "_labelToDate";
            this._labelToDate.Size = new System.Drawing.Size(100, 20);
            this._labelToDate.TabIndex = 50;
            this._labelToDate.Text = "bis einschließlich:";
            this._labelToDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _dateTimeEnd
            // 
            this._dateTimeEnd.CustomFormat = "dd.MMMM.yyyy";
            this._dateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._dateTimeEnd.Location = new System.Drawing.Point(150, 62);
            this._dateTimeEnd.Name = "_dateTimeEnd";
            this._dateTimeEnd.Size = new System.Drawing.Size(144, 21);
            this._dateTimeEnd.TabIndex = 49;
            // 
            // _groupTitle
            // 
            this._groupTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupTitle.Clickable = true;
            this._groupTitle.Controls.Add(this._colorPanel);
            this._groupTitle.Controls.Add(this._labelGoal);
            this._groupTitle.Controls.Add(this._labelColor);
            this._groupTitle.Controls.Add(this._tbGoal);
            this._groupTitle.Controls.Add(this._tbTitle);
            this._groupTitle.Controls.Add(this._labelTitle);
            this._groupTitle.DrawLine = true;
            this._groupTitle.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupTitle.Location = new System.Drawing.Point(0, 0);
            this._groupTitle.Name = "_groupTitle";
            this._groupTitle.Size = new System.Drawing.Size(588, 90);
            this._groupTitle.TabIndex = 58;
            this._groupTitle.TabStop = false;
            this._groupTitle.Text = "MAKROZYKLUS";
            // 
            // _colorPanel
            // 
            this._colorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._colorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._colorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this._colorPanel.Location = new System.Drawing.Point(500, 22);
            this._colorPanel.Name = "_colorPanel";
            this._colorPanel.Size = new System.Drawing.Size(70, 30);
            this._colorPanel.TabIndex = 48;
            this._colorPanel.Visible = false;
            this._colorPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this._colorPanel_MouseClick);
            // 
            // _labelGoal
            // 
            this._labelGoal.BackColor = System.Drawing.Color.Transparent;
            this._labelGoal.Location = new System.Drawing.Point(20, 60);
            this._labelGoal.Name = "_labelGoal";
            this._labelGoal.Size = new System.Drawing.Size(90, 20);
            this._labelGoal.TabIndex = 50;
            this._labelGoal.Text = "Ziel:";
            this._labelGoal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelColor
            // 
            this._labelColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelColor.BackColor = System.Drawing.Color.Transparent;
            this._labelColor.Location = new System.Drawing.Point(430, 27);
            this._labelColor.Name = "_labelColor";
            this._labelColor.Size = new System.Drawing.Size(60, 20);
            this._labelColor.TabIndex = 47;
            this._labelColor.Text = "Farbe:";
            this._labelColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._labelColor.Visible = false;
            // 
            // _tbGoal
            // 
            this._tbGoal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbGoal.Location = new System.Drawing.Point(120, 60);
            this._tbGoal.Name = "_tbGoal";
            this._tbGoal.Size = new System.Drawing.Size(450, 21);
            this._tbGoal.TabIndex = 49;
            // 
            // _tbTitle
            // 
            this._tbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbTitle.Location = new System.Drawing.Point(120, 27);
            this._tbTitle.Name = "_tbTitle";
            this._tbTitle.Size = new System.Drawing.Size(450, 21);
            this._tbTitle.TabIndex = 48;
            // 
            // _labelTitle
            // 
            this._labelTitle.BackColor = System.Drawing.Color.Transparent;
            this._labelTitle.Location = new System.Drawing.Point(20, 27);
            this._labelTitle.Name = "_labelTitle";
            this._labelTitle.Size = new System.Drawing.Size(90, 20);
            this._labelTitle.TabIndex = 47;
            this._labelTitle.Text = "Titel:";
            this._labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _panelSelection
            // 
            this._panelSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelSelection.Controls.Add(this.evmeVioToolbarButtonEmptySchedule);
            this._panelSelection.Controls.Add(this.evmeVioToolbarButtonTemplate);
            this._panelSelection.Location = new System.Drawing.Point(0, 245);
            this._panelSelection.Name = "_panelSelection";
            this._panelSelection.Size = new System.Drawing.Size(588, 62);
            this._panelSelection.TabIndex = 61;
            // 
            // evmeVioToolbarButtonEmptySchedule
            // 
            this.evmeVioToolbarButtonEmptySchedule.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonEmptySchedule.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioToolbarButtonEmptySchedule.CenterText = true;
            this.evmeVioToolbarButtonEmptySchedule.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonEmptySchedule.ImageId = null;
            this.evmeVioToolbarButtonEmptySchedule.IsSelected = false;
            this.evmeVioToolbarButtonEmptySchedule.Location = new System.Drawing.Point(120, 10);
            this.evmeVioToolbarButtonEmptySchedule.Name = "evmeVioToolbarButtonEmptySchedule";
            this.evmeVioToolbarButtonEmptySchedule.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonEmptySchedule.Size = new System.Drawing.Size(140, 40);
            this.evmeVioToolbarButtonEmptySchedule.SuppressHotkeyDisplay = false;
            this.evmeVioToolbarButtonEmptySchedule.TabIndex = 10;
            this.evmeVioToolbarButtonEmptySchedule.Text = "leerer Trainingsplan";
            this.evmeVioToolbarButtonEmptySchedule.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButtonEmptySchedule.Click += new System.EventHandler(this.evmeVioToolbarButtonEmptySchedule_Click);
            // 
            // evmeVioToolbarButtonTemplate
            // 
            this.evmeVioToolbarButtonTemplate.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonTemplate.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioToolbarButtonTemplate.CenterText = true;
            this.evmeVioToolbarButtonTemplate.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonTemplate.ImageId = null;
            this.evmeVioToolbarButtonTemplate.IsSelected = false;
            this.evmeVioToolbarButtonTemplate.Location = new System.Drawing.Point(266, 10);
            this.evmeVioToolbarButtonTemplate.Name = "evmeVioToolbarButtonTemplate";
            this.evmeVioToolbarButtonTemplate.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonTemplate.Size = new System.Drawing.Size(140, 40);
            this.evmeVioToolbarButtonTemplate.SuppressHotkeyDisplay = false;
            this.evmeVioToolbarButtonTemplate.TabIndex = 11;
            this.evmeVioToolbarButtonTemplate.Text = "Neu von Vorlage";
            this.evmeVioToolbarButtonTemplate.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButtonTemplate.Click += new System.EventHandler(this.EvmeVioToolbarButtonTemplate_Click);
            // 
            // PeriodDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._panelSelection);
            this.Controls.Add(this._buttonDetail);
            this.Controls.Add(this._group);
            this.Controls.Add(this._groupTitle);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "PeriodDataControl";
            this.Size = new System.Drawing.Size(588, 360);
            this._group.ResumeLayout(false);
            this._group.PerformLayout();
            this._groupTitle.ResumeLayout(false);
            this._groupTitle.PerformLayout();
            this._panelSelection.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupTitle;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbTitle;
        private System.Windows.Forms.Label _labelTitle;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _group;
        private System.Windows.Forms.Label _labelStart;
        private System.Windows.Forms.Button _buttonAdd3;
        private System.Windows.Forms.DateTimePicker _dateTimeStart;
        private System.Windows.Forms.Button _buttonAdd2;
        private System.Windows.Forms.Button _buttonAdd1;
        private System.Windows.Forms.Button _buttonToday;
        private System.Windows.Forms.Label _labelToDate;
        private System.Windows.Forms.DateTimePicker _dateTimeEnd;
        private System.Windows.Forms.ColorDialog _colorPicker;
        private System.Windows.Forms.Button _buttonSameDay;
        private System.Windows.Forms.Label _labelGoal;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbGoal;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonDetail;
        private System.Windows.Forms.Panel _colorPanel;
        private System.Windows.Forms.Label _labelColor;
        private System.Windows.Forms.Button _buttonBegin;
        private System.Windows.Forms.CheckBox checkBoxCreateStartReminder;
        private System.Windows.Forms.CheckBox checkBoxCreateEndReminder;
        private System.Windows.Forms.TextBox _tbMiscItemTextEnd;
        private System.Windows.Forms.TextBox _tbMiscItemTextStart;
        private System.Windows.Forms.ComboBox _cbItemTypeEnd;
        private System.Windows.Forms.ComboBox _cbItemTypeStart;
        private System.Windows.Forms.Panel _panelSelection;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonTemplate;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonEmptySchedule;
    }
}
