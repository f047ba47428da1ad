namespace EvmeVio.GUI.Workout.Scheduling
{
  partial class NewWorkoutScheduleControl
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

    #region Vom Komponenten-Designer generierter Code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewWorkoutScheduleControl));
      this._panelSelection = new System.Windows.Forms.Panel();
      this._rbCLassicPDFWorkout = new System.Windows.Forms.RadioButton();
      this._rbLanvaRioWorkout = new System.Windows.Forms.RadioButton();
      this.contentGroupBox1 = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
      this._radio2 = new System.Windows.Forms.RadioButton();
      this._radio1 = new System.Windows.Forms.RadioButton();
      this._radio0 = new System.Windows.Forms.RadioButton();
      this._radio3 = new System.Windows.Forms.RadioButton();
      this._groupTitle = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
      this._cbPrintAsTitle = new System.Windows.Forms.CheckBox();
      this._tbTitle = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this.label2 = new System.Windows.Forms.Label();
      this._group = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
      this._buttonSameDay = new System.Windows.Forms.Button();
      this._labelStart = new System.Windows.Forms.Label();
      this._button4M = new System.Windows.Forms.Button();
      this._dateTimeStart = new System.Windows.Forms.DateTimePicker();
      this._button2M = new System.Windows.Forms.Button();
      this._buttonNext = new System.Windows.Forms.Button();
      this._button1M = new System.Windows.Forms.Button();
      this._buttonToday = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this._dateTimeEnd = new System.Windows.Forms.DateTimePicker();
      this.panelStartTrainingplan = new System.Windows.Forms.Panel();
      this.evmeVioToolbarButtonEmptyWorkout = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
      this.evmeVioToolbarButtonWorkoutFromTemplate = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
      this._panelSelection.SuspendLayout();
      this.contentGroupBox1.SuspendLayout();
      this._groupTitle.SuspendLayout();
      this._group.SuspendLayout();
      this.panelStartTrainingplan.SuspendLayout();
      this.SuspendLayout();
      // 
      // _panelSelection
      // 
      this._panelSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this._panelSelection.Controls.Add(this._rbCLassicPDFWorkout);
      this._panelSelection.Controls.Add(this._rbLanvaRioWorkout);
      this._panelSelection.Location = new System.Drawing.Point(0, 0);
      this._panelSelection.Name = "_panelSelection";
      this._panelSelection.Size = new System.Drawing.Size(600, 70);
      this._panelSelection.TabIndex = 60;
      // 
      // _rbCLassicPDFWorkout
      // 
      this._rbCLassicPDFWorkout.Appearance = System.Windows.Forms.Appearance.Button;
      this._rbCLassicPDFWorkout.Cursor = System.Windows.Forms.Cursors.Hand;
      this._rbCLassicPDFWorkout.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._rbCLassicPDFWorkout.Image = ((System.Drawing.Image)(resources.GetObject("_rbCLassicPDFWorkout.Image")));
      this._rbCLassicPDFWorkout.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
      this._rbCLassicPDFWorkout.Location = new System.Drawing.Point(330, 10);
      this._rbCLassicPDFWorkout.Name = "_rbCLassicPDFWorkout";
      this._rbCLassicPDFWorkout.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
      this._rbCLassicPDFWorkout.Size = new System.Drawing.Size(100, 50);
      this._rbCLassicPDFWorkout.TabIndex = 7;
      this._rbCLassicPDFWorkout.Text = "pdf";
      this._rbCLassicPDFWorkout.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this._rbCLassicPDFWorkout.UseVisualStyleBackColor = true;
      // 
      // _rbLanvaRioWorkout
      // 
      this._rbLanvaRioWorkout.Appearance = System.Windows.Forms.Appearance.Button;
      this._rbLanvaRioWorkout.Checked = true;
      this._rbLanvaRioWorkout.Cursor = System.Windows.Forms.Cursors.Hand;
      this._rbLanvaRioWorkout.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._rbLanvaRioWorkout.Image = ((System.Drawing.Image)(resources.GetObject("_rbLanvaRioWorkout.Image")));
      this._rbLanvaRioWorkout.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
      this._rbLanvaRioWorkout.Location = new System.Drawing.Point(224, 10);
      this._rbLanvaRioWorkout.Name = "_rbLanvaRioWorkout";
      this._rbLanvaRioWorkout.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
      this._rbLanvaRioWorkout.Size = new System.Drawing.Size(100, 50);
      this._rbLanvaRioWorkout.TabIndex = 6;
      this._rbLanvaRioWorkout.TabStop = true;
      this._rbLanvaRioWorkout.Text = "lanvario";
      this._rbLanvaRioWorkout.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this._rbLanvaRioWorkout.UseVisualStyleBackColor = true;
      // 
      // contentGroupBox1
      // 
      this.contentGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.contentGroupBox1.Clickable = true;
      this.contentGroupBox1.Controls.Add(this._radio2);
      this.contentGroupBox1.Controls.Add(this._radio1);
      this.contentGroupBox1.Controls.Add(this._radio0);
      this.contentGroupBox1.Controls.Add(this._radio3);
      this.contentGroupBox1.DrawLine = true;
      this.contentGroupBox1.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      this.contentGroupBox1.Location = new System.Drawing.Point(0, 150);
      this.contentGroupBox1.Name = "contentGroupBox1";
      this.contentGroupBox1.Size = new System.Drawing.Size(600, 90);
      this.contentGroupBox1.TabIndex = 59;
      this.contentGroupBox1.TabStop = false;
      this.contentGroupBox1.Text = "Übungslevel";
      // 
      // _radio2
      // 
      this._radio2.Appearance = System.Windows.Forms.Appearance.Button;
      this._radio2.Cursor = System.Windows.Forms.Cursors.Hand;
      this._radio2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._radio2.Image = global::EvmeVio.GUI.Workout.Properties.Resources.exercise_medium;
      this._radio2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
      this._radio2.Location = new System.Drawing.Point(330, 30);
      this._radio2.Name = "_radio2";
      this._radio2.Size = new System.Drawing.Size(100, 50);
      this._radio2.TabIndex = 6;
      this._radio2.Text = "Fortgeschritten";
      this._radio2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this._radio2.UseVisualStyleBackColor = true;
      // 
      // _radio1
      // 
      this._radio1.Appearance = System.Windows.Forms.Appearance.Button;
      this._radio1.Cursor = System.Windows.Forms.Cursors.Hand;
      this._radio1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._radio1.Image = global::EvmeVio.GUI.Workout.Properties.Resources.exercise_easy;
      this._radio1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
      this._radio1.Location = new System.Drawing.Point(224, 30);
      this._radio1.Name = "_radio1";
      this._radio1.Size = new System.Drawing.Size(100, 50);
      this._radio1.TabIndex = 5;
      this._radio1.Text = "fortgeschrittener Anfänger";
      this._radio1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this._radio1.UseVisualStyleBackColor = true;
      // 
      // _radio0
      // 
      this._radio0.Appearance = System.Windows.Forms.Appearance.Button;
      this._radio0.Checked = true;
      this._radio0.Cursor = System.Windows.Forms.Cursors.Hand;
      this._radio0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._radio0.Image = global::EvmeVio.GUI.Workout.Properties.Resources.exercise_easy;
      this._radio0.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
      this._radio0.Location = new System.Drawing.Point(118, 30);
      this._radio0.Name = "_radio0";
      this._radio0.Size = new System.Drawing.Size(100, 50);
      this._radio0.TabIndex = 4;
      this._radio0.TabStop = true;
      this._radio0.Text = "Anfänger";
      this._radio0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this._radio0.UseVisualStyleBackColor = true;
      // 
      // _radio3
      // 
      this._radio3.Appearance = System.Windows.Forms.Appearance.Button;
      this._radio3.Cursor = System.Windows.Forms.Cursors.Hand;
      this._radio3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._radio3.Image = global::EvmeVio.GUI.Workout.Properties.Resources.exercise_hard;
      this._radio3.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
      this._radio3.Location = new System.Drawing.Point(436, 30);
      this._radio3.Name = "_radio3";
      this._radio3.Size = new System.Drawing.Size(100, 50);
      this._radio3.TabIndex = 7;
      this._radio3.TabStop = true;
      this._radio3.Text = "Profi";
      this._radio3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this._radio3.UseVisualStyleBackColor = true;
      // 
      // _groupTitle
      // 
      this._groupTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this._groupTitle.Clickable = true;
      this._groupTitle.Controls.Add(this._cbPrintAsTitle);
      this._groupTitle.Controls.Add(this._tbTitle);
      this._groupTitle.Controls.Add(this.label2);
      this._groupTitle.DrawLine = true;
      this._groupTitle.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      this._groupTitle.Location = new System.Drawing.Point(0, 80);
      this._groupTitle.Name = "_groupTitle";
      this._groupTitle.Size = new System.Drawing.Size(600, 63);
      this._groupTitle.TabIndex = 57;
      this._groupTitle.TabStop = false;
      this._groupTitle.Text = "Trainingsplantitel";
      // 
      // _cbPrintAsTitle
      // 
      this._cbPrintAsTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._cbPrintAsTitle.BackColor = System.Drawing.Color.Transparent;
      this._cbPrintAsTitle.Checked = true;
      this._cbPrintAsTitle.CheckState = System.Windows.Forms.CheckState.Checked;
      this._cbPrintAsTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._cbPrintAsTitle.Location = new System.Drawing.Point(463, 27);
      this._cbPrintAsTitle.Name = "_cbPrintAsTitle";
      this._cbPrintAsTitle.Size = new System.Drawing.Size(100, 23);
      this._cbPrintAsTitle.TabIndex = 52;
      this._cbPrintAsTitle.Text = "Titel drucken";
      this._cbPrintAsTitle.UseVisualStyleBackColor = false;
      this._cbPrintAsTitle.Visible = false;
      // 
      // _tbTitle
      // 
      this._tbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this._tbTitle.Location = new System.Drawing.Point(120, 27);
      this._tbTitle.Name = "_tbTitle";
      this._tbTitle.Size = new System.Drawing.Size(390, 21);
      this._tbTitle.TabIndex = 48;
      // 
      // label2
      // 
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Location = new System.Drawing.Point(20, 27);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(90, 20);
      this.label2.TabIndex = 47;
      this.label2.Text = "Titel:";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _group
      // 
      this._group.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this._group.Clickable = true;
      this._group.Controls.Add(this._buttonSameDay);
      this._group.Controls.Add(this._labelStart);
      this._group.Controls.Add(this._button4M);
      this._group.Controls.Add(this._dateTimeStart);
      this._group.Controls.Add(this._button2M);
      this._group.Controls.Add(this._buttonNext);
      this._group.Controls.Add(this._button1M);
      this._group.Controls.Add(this._buttonToday);
      this._group.Controls.Add(this.label1);
      this._group.Controls.Add(this._dateTimeEnd);
      this._group.DrawLine = true;
      this._group.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      this._group.Location = new System.Drawing.Point(0, 150);
      this._group.Name = "_group";
      this._group.Size = new System.Drawing.Size(600, 100);
      this._group.TabIndex = 54;
      this._group.TabStop = false;
      this._group.Text = "Gültigkeit des neuen Trainingsplans";
      this._group.Visible = false;
      // 
      // _buttonSameDay
      // 
      this._buttonSameDay.Image = global::EvmeVio.GUI.Workout.Properties.Resources.calendar_view_month;
      this._buttonSameDay.Location = new System.Drawing.Point(280, 60);
      this._buttonSameDay.Name = "_buttonSameDay";
      this._buttonSameDay.Size = new System.Drawing.Size(60, 24);
      this._buttonSameDay.TabIndex = 54;
      this._buttonSameDay.Text = "=";
      this._buttonSameDay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._buttonSameDay.UseVisualStyleBackColor = true;
      this._buttonSameDay.Click += new System.EventHandler(this._buttonSameDay_Click);
      // 
      // _labelStart
      // 
      this._labelStart.BackColor = System.Drawing.Color.Transparent;
      this._labelStart.Location = new System.Drawing.Point(30, 25);
      this._labelStart.Name = "_labelStart";
      this._labelStart.Size = new System.Drawing.Size(80, 20);
      this._labelStart.TabIndex = 46;
      this._labelStart.Text = "gültig von:";
      this._labelStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _button4M
      // 
      this._button4M.Image = global::EvmeVio.GUI.Workout.Properties.Resources.calendar_view_month;
      this._button4M.Location = new System.Drawing.Point(460, 60);
      this._button4M.Name = "_button4M";
      this._button4M.Size = new System.Drawing.Size(60, 24);
      this._button4M.TabIndex = 53;
      this._button4M.Text = "+6";
      this._button4M.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._button4M.UseVisualStyleBackColor = true;
      this._button4M.Click += new System.EventHandler(this._button4M_Click);
      // 
      // _dateTimeStart
      // 
      this._dateTimeStart.CustomFormat = "dd.MMMM.yyyy";
      this._dateTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this._dateTimeStart.Location = new System.Drawing.Point(120, 25);
      this._dateTimeStart.Name = "_dateTimeStart";
      this._dateTimeStart.Size = new System.Drawing.Size(145, 21);
      this._dateTimeStart.TabIndex = 45;
      // 
      // _button2M
      // 
      this._button2M.Image = global::EvmeVio.GUI.Workout.Properties.Resources.calendar_view_month;
      this._button2M.Location = new System.Drawing.Point(400, 60);
      this._button2M.Name = "_button2M";
      this._button2M.Size = new System.Drawing.Size(60, 24);
      this._button2M.TabIndex = 52;
      this._button2M.Text = "+3";
      this._button2M.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._button2M.UseVisualStyleBackColor = true;
      this._button2M.Click += new System.EventHandler(this._button2M_Click);
      // 
      // _buttonNext
      // 
      this._buttonNext.Image = global::EvmeVio.GUI.Workout.Properties.Resources.calendar_link;
      this._buttonNext.Location = new System.Drawing.Point(350, 23);
      this._buttonNext.Name = "_buttonNext";
      this._buttonNext.Size = new System.Drawing.Size(97, 24);
      this._buttonNext.TabIndex = 48;
      this._buttonNext.Text = "Anschließend";
      this._buttonNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._buttonNext.UseVisualStyleBackColor = true;
      this._buttonNext.Visible = false;
      this._buttonNext.Click += new System.EventHandler(this._buttonNext_Click);
      // 
      // _button1M
      // 
      this._button1M.Image = global::EvmeVio.GUI.Workout.Properties.Resources.calendar_view_month;
      this._button1M.Location = new System.Drawing.Point(340, 60);
      this._button1M.Name = "_button1M";
      this._button1M.Size = new System.Drawing.Size(60, 24);
      this._button1M.TabIndex = 51;
      this._button1M.Text = "+1";
      this._button1M.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._button1M.UseVisualStyleBackColor = true;
      this._button1M.Click += new System.EventHandler(this._button1M_Click);
      // 
      // _buttonToday
      // 
      this._buttonToday.Image = global::EvmeVio.GUI.Workout.Properties.Resources.calendar_view_day;
      this._buttonToday.Location = new System.Drawing.Point(280, 23);
      this._buttonToday.Name = "_buttonToday";
      this._buttonToday.Size = new System.Drawing.Size(68, 24);
      this._buttonToday.TabIndex = 47;
      this._buttonToday.Text = "Heute";
      this._buttonToday.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._buttonToday.UseVisualStyleBackColor = true;
      this._buttonToday.Click += new System.EventHandler(this._buttonToday_Click);
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Location = new System.Drawing.Point(10, 61);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(100, 20);
      this.label1.TabIndex = 50;
      this.label1.Text = "bis einschließlich:";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _dateTimeEnd
      // 
      this._dateTimeEnd.CustomFormat = "dd.MMMM.yyyy";
      this._dateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this._dateTimeEnd.Location = new System.Drawing.Point(120, 62);
      this._dateTimeEnd.Name = "_dateTimeEnd";
      this._dateTimeEnd.Size = new System.Drawing.Size(144, 21);
      this._dateTimeEnd.TabIndex = 49;
      // 
      // panelStartTrainingplan
      // 
      this.panelStartTrainingplan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.panelStartTrainingplan.Controls.Add(this.evmeVioToolbarButtonEmptyWorkout);
      this.panelStartTrainingplan.Controls.Add(this.evmeVioToolbarButtonWorkoutFromTemplate);
      this.panelStartTrainingplan.Location = new System.Drawing.Point(0, 260);
      this.panelStartTrainingplan.Name = "panelStartTrainingplan";
      this.panelStartTrainingplan.Size = new System.Drawing.Size(600, 70);
      this.panelStartTrainingplan.TabIndex = 61;
      // 
      // evmeVioToolbarButtonEmptyWorkout
      // 
      this.evmeVioToolbarButtonEmptyWorkout.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.evmeVioToolbarButtonEmptyWorkout.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Primary;
      this.evmeVioToolbarButtonEmptyWorkout.CenterText = true;
      this.evmeVioToolbarButtonEmptyWorkout.GlobalShortCut = System.Windows.Forms.Keys.None;
      this.evmeVioToolbarButtonEmptyWorkout.ImageId = null;
      this.evmeVioToolbarButtonEmptyWorkout.IsSelected = false;
      this.evmeVioToolbarButtonEmptyWorkout.Location = new System.Drawing.Point(120, 10);
      this.evmeVioToolbarButtonEmptyWorkout.Name = "evmeVioToolbarButtonEmptyWorkout";
      this.evmeVioToolbarButtonEmptyWorkout.ProcessGlobalKeyEvents = true;
      this.evmeVioToolbarButtonEmptyWorkout.Size = new System.Drawing.Size(200, 50);
      this.evmeVioToolbarButtonEmptyWorkout.SuppressHotkeyDisplay = false;
      this.evmeVioToolbarButtonEmptyWorkout.TabIndex = 8;
      this.evmeVioToolbarButtonEmptyWorkout.Text = "leerer Trainingsplan";
      this.evmeVioToolbarButtonEmptyWorkout.UseVisualStyleBackColor = true;
      this.evmeVioToolbarButtonEmptyWorkout.Click += new System.EventHandler(this.evmeVioToolbarButtonEmptyWorkout_Click);
      // 
      // evmeVioToolbarButtonWorkoutFromTemplate
      // 
      this.evmeVioToolbarButtonWorkoutFromTemplate.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.evmeVioToolbarButtonWorkoutFromTemplate.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Primary;
      this.evmeVioToolbarButtonWorkoutFromTemplate.CenterText = true;
      this.evmeVioToolbarButtonWorkoutFromTemplate.GlobalShortCut = System.Windows.Forms.Keys.None;
      this.evmeVioToolbarButtonWorkoutFromTemplate.ImageId = null;
      this.evmeVioToolbarButtonWorkoutFromTemplate.IsSelected = false;
      this.evmeVioToolbarButtonWorkoutFromTemplate.Location = new System.Drawing.Point(330, 10);
      this.evmeVioToolbarButtonWorkoutFromTemplate.Name = "evmeVioToolbarButtonWorkoutFromTemplate";
      this.evmeVioToolbarButtonWorkoutFromTemplate.ProcessGlobalKeyEvents = true;
      this.evmeVioToolbarButtonWorkoutFromTemplate.Size = new System.Drawing.Size(210, 50);
      this.evmeVioToolbarButtonWorkoutFromTemplate.SuppressHotkeyDisplay = false;
      this.evmeVioToolbarButtonWorkoutFromTemplate.TabIndex = 9;
      this.evmeVioToolbarButtonWorkoutFromTemplate.Text = "Neu von Vorlage";
      this.evmeVioToolbarButtonWorkoutFromTemplate.UseVisualStyleBackColor = true;
      this.evmeVioToolbarButtonWorkoutFromTemplate.Click += new System.EventHandler(this.evmeVioToolbarButtonWorkoutFromTemplate_Click);
      // 
      // NewWorkoutScheduleControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.panelStartTrainingplan);
      this.Controls.Add(this._panelSelection);
      this.Controls.Add(this.contentGroupBox1);
      this.Controls.Add(this._groupTitle);
      this.Controls.Add(this._group);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.Name = "NewWorkoutScheduleControl";
      this.Size = new System.Drawing.Size(600, 336);
      this._panelSelection.ResumeLayout(false);
      this.contentGroupBox1.ResumeLayout(false);
      this._groupTitle.ResumeLayout(false);
      this._groupTitle.PerformLayout();
      this._group.ResumeLayout(false);
      this.panelStartTrainingplan.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Button _buttonToday;
    private System.Windows.Forms.Label _labelStart;
    private System.Windows.Forms.Button _buttonNext;
    private System.Windows.Forms.DateTimePicker _dateTimeStart;
    private System.Windows.Forms.Button _button4M;
    private System.Windows.Forms.Button _button2M;
    private System.Windows.Forms.Button _button1M;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.DateTimePicker _dateTimeEnd;
    private EvmeVio.GUI.Controls.Common.ContentGroupBox _group;
    private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupTitle;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbTitle;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.CheckBox _cbPrintAsTitle;
    private EvmeVio.GUI.Controls.Common.ContentGroupBox contentGroupBox1;
    private System.Windows.Forms.RadioButton _radio2;
    private System.Windows.Forms.RadioButton _radio1;
    private System.Windows.Forms.RadioButton _radio0;
    private System.Windows.Forms.RadioButton _radio3;
    private System.Windows.Forms.Button _buttonSameDay;
    private System.Windows.Forms.Panel _panelSelection;
    private System.Windows.Forms.RadioButton _rbCLassicPDFWorkout;
    private System.Windows.Forms.RadioButton _rbLanvaRioWorkout;
    private System.Windows.Forms.Panel panelStartTrainingplan;
    private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonEmptyWorkout;
    private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonWorkoutFromTemplate;
  }
}
