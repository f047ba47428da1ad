namespace EvmeVio.GUI.Controls.Check
{
    partial class CheckInformationForm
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
            this.components = new System.ComponentModel.Container();
            this._buttonStartCheck = new global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._pictureErrorTitle = new System.Windows.Forms.PictureBox();
            this._textTitle = new global::EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelChecktitle = new System.Windows.Forms.Label();
            this._dateCheck = new System.Windows.Forms.DateTimePicker();
            this._labelCheckDate = new System.Windows.Forms.Label();
            this._labelCheckType = new System.Windows.Forms.Label();
            this._createCheckWorker = new System.ComponentModel.BackgroundWorker();
            this._tooltip = new System.Windows.Forms.ToolTip(this.components);
            this._listTemplates = new global::EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._toolbar = new global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._spacer = new global::EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._labelHeadline = new System.Windows.Forms.Label();
            this._labelTemplateLegend = new System.Windows.Forms.Label();
            this._labelCheckUpTemplate = new System.Windows.Forms.Label();
            this._labelDescription = new System.Windows.Forms.Label();
            this._topPanel = new System.Windows.Forms.Panel();
            this.labelTemplateHint = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorTitle)).BeginInit();
            this._toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // _buttonStartCheck
            // 
            this._buttonStartCheck.Action = null;
            this._buttonStartCheck.ButtonFunction = global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Ok;
            this._buttonStartCheck.ButtonStyle = global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Bump;
            this._buttonStartCheck.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonStartCheck.InvertBackground = false;
            this._buttonStartCheck.Location = new System.Drawing.Point(380, 430);
            this._buttonStartCheck.MouseOverImage = null;
            this._buttonStartCheck.Name = "_buttonStartCheck";
            this._buttonStartCheck.RenderBorder = true;
            this._buttonStartCheck.Rounded = true;
            this._buttonStartCheck.Size = new System.Drawing.Size(300, 50);
            this._buttonStartCheck.TabIndex = 29;
            this._buttonStartCheck.Text = "Start";
            this._tooltip.SetToolTip(this._buttonStartCheck, "Starten...");
            this._buttonStartCheck.UseVisualStyleBackColor = true;
            this._buttonStartCheck.Click += new System.EventHandler(this.ButtonStartCheckClick);
            // 
            // _pictureErrorTitle
            // 
            this._pictureErrorTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._pictureErrorTitle.BackColor = System.Drawing.Color.White;
            this._pictureErrorTitle.Image = global::EvmeVio.GUI.Controls.Properties.Resources.error;
            this._pictureErrorTitle.Location = new System.Drawing.Point(660, 160);
            this._pictureErrorTitle.Name = "_pictureErrorTitle";
            this._pictureErrorTitle.Size = new System.Drawing.Size(20, 20);
            this._pictureErrorTitle.TabIndex = 34;
            this._pictureErrorTitle.TabStop = false;
            this._pictureErrorTitle.Visible = false;
            // 
            // _textTitle
            // 
            this._textTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textTitle.Location = new System.Drawing.Point(380, 160);
            this._textTitle.Name = "_textTitle";
            this._textTitle.Size = new System.Drawing.Size(300, 23);
            this._textTitle.TabIndex = 19;
            // 
            // _labelChecktitle
            // 
            this._labelChecktitle.BackColor = System.Drawing.Color.White;
            this._labelChecktitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelChecktitle.Location = new System.Drawing.Point(380, 140);
            this._labelChecktitle.Name = "_labelChecktitle";
            this._labelChecktitle.Size = new System.Drawing.Size(100, 20);
            this._labelChecktitle.TabIndex = 18;
            this._labelChecktitle.Text = "Dokumententitel:";
            this._labelChecktitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._labelChecktitle.Click += new System.EventHandler(this._labelChecktitle_Click);
            // 
            // _dateCheck
            // 
            this._dateCheck.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dateCheck.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dateCheck.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateCheck.Location = new System.Drawing.Point(380, 100);
            this._dateCheck.Name = "_dateCheck";
            this._dateCheck.Size = new System.Drawing.Size(104, 23);
            this._dateCheck.TabIndex = 16;
            this._dateCheck.ValueChanged += new System.EventHandler(this._dateCheck_ValueChanged);
            // 
            // _labelCheckDate
            // 
            this._labelCheckDate.BackColor = System.Drawing.Color.White;
            this._labelCheckDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCheckDate.Location = new System.Drawing.Point(20, 70);
            this._labelCheckDate.Name = "_labelCheckDate";
            this._labelCheckDate.Size = new System.Drawing.Size(125, 20);
            this._labelCheckDate.TabIndex = 15;
            this._labelCheckDate.Text = "Durchgeführt am:";
            this._labelCheckDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelCheckType
            // 
            this._labelCheckType.BackColor = System.Drawing.Color.Transparent;
            this._labelCheckType.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCheckType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._labelCheckType.Location = new System.Drawing.Point(16, 30);
            this._labelCheckType.Name = "_labelCheckType";
            this._labelCheckType.Size = new System.Drawing.Size(300, 25);
            this._labelCheckType.TabIndex = 33;
            this._labelCheckType.Text = "Erstcheck";
            this._labelCheckType.Click += new System.EventHandler(this._labelCheckType_Click);
            // 
            // _createCheckWorker
            // 
            this._createCheckWorker.WorkerReportsProgress = true;
            this._createCheckWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._createCheckWorker_DoWork);
            this._createCheckWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._createCheckWorker_ProgressChanged);
            this._createCheckWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._createCheckWorker_RunWorkerCompleted);
            // 
            // _listTemplates
            // 
            this._listTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this._listTemplates.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._listTemplates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listTemplates.FocusOnMouseOver = false;
            this._listTemplates.FormattingEnabled = true;
            this._listTemplates.Location = new System.Drawing.Point(0, 40);
            this._listTemplates.Name = "_listTemplates";
            this._listTemplates.ShowHiddenItems = false;
            this._listTemplates.Size = new System.Drawing.Size(350, 460);
            this._listTemplates.TabIndex = 34;
            this._listTemplates.SelectedIndexChanged += new System.EventHandler(this._listTemplates_SelectedIndexChanged);
            // 
            // _toolbar
            // 
            this._toolbar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolbar.Controls.Add(this._labelCheckType);
            this._toolbar.Controls.Add(this._labelCheckDate);
            this._toolbar.DrawBackground = true;
            this._toolbar.DrawBottomLine = false;
            this._toolbar.Location = new System.Drawing.Point(360, 10);
            this._toolbar.Name = "_toolbar";
            this._toolbar.Size = new System.Drawing.Size(340, 90);
            this._toolbar.TabIndex = 35;
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(350, 10);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 490);
            this._spacer.SpacerMode = global::EvmeVio.GUI.Style.Controls.SpacerMode.Dotted;
            this._spacer.TabIndex = 36;
            // 
            // _labelHeadline
            // 
            this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHeadline.Location = new System.Drawing.Point(0, 10);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._labelHeadline.Size = new System.Drawing.Size(350, 30);
            this._labelHeadline.TabIndex = 37;
            this._labelHeadline.Text = "Check-Vorlagen";
            this._labelHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelTemplateLegend
            // 
            this._labelTemplateLegend.BackColor = System.Drawing.Color.White;
            this._labelTemplateLegend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTemplateLegend.Location = new System.Drawing.Point(380, 200);
            this._labelTemplateLegend.Name = "_labelTemplateLegend";
            this._labelTemplateLegend.Size = new System.Drawing.Size(125, 20);
            this._labelTemplateLegend.TabIndex = 38;
            this._labelTemplateLegend.Text = "Ausgewählter Check-Up";
            this._labelTemplateLegend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelCheckUpTemplate
            // 
            this._labelCheckUpTemplate.BackColor = System.Drawing.Color.White;
            this._labelCheckUpTemplate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelCheckUpTemplate.Location = new System.Drawing.Point(380, 230);
            this._labelCheckUpTemplate.Name = "_labelCheckUpTemplate";
            this._labelCheckUpTemplate.Size = new System.Drawing.Size(300, 30);
            this._labelCheckUpTemplate.TabIndex = 39;
            this._labelCheckUpTemplate.Text = "Keine Auswahl";
            this._labelCheckUpTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelDescription
            // 
            this._labelDescription.BackColor = System.Drawing.Color.White;
            this._labelDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDescription.Location = new System.Drawing.Point(380, 270);
            this._labelDescription.Name = "_labelDescription";
            this._labelDescription.Size = new System.Drawing.Size(300, 157);
            this._labelDescription.TabIndex = 40;
            this._labelDescription.Text = "Ausgewählter Check-Up";
            // 
            // _topPanel
            // 
            this._topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._topPanel.Location = new System.Drawing.Point(0, 0);
            this._topPanel.Name = "_topPanel";
            this._topPanel.Size = new System.Drawing.Size(700, 10);
            this._topPanel.TabIndex = 41;
            //
            // labelTemplateHint
            //
            this.labelTemplateHint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelTemplateHint.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTemplateHint.Location = new System.Drawing.Point(0, 427);
            this.labelTemplateHint.Name = "labelTemplateHint";
            this.labelTemplateHint.Size = new System.Drawing.Size(350, 70);
            this.labelTemplateHint.TabIndex = 42;
            this.labelTemplateHint.Text = "Eigene Check-Up-Vorlagen erstellen Sie im Einstellungsbereich unter Check-Up.";
            this.labelTemplateHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTemplateHint.Visible = false;
            // 
            // CheckInformationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelTemplateHint);
            this.Controls.Add(this._topPanel);
            this.Controls.Add(this._labelDescription);
            this.Controls.Add(this._labelCheckUpTemplate);
            this.Controls.Add(this._labelTemplateLegend);
            this.Controls.Add(this._labelHeadline);
            this.Controls.Add(this._pictureErrorTitle);
            this.Controls.Add(this._spacer);
            this.Controls.Add(this._textTitle);
            this.Controls.Add(this._labelChecktitle);
            this.Controls.Add(this._listTemplates);
            this.Controls.Add(this._dateCheck);
            this.Controls.Add(this._toolbar);
            this.Controls.Add(this._buttonStartCheck);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CheckInformationForm";
            this.Size = new System.Drawing.Size(700, 500);
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorTitle)).EndInit();
            this._toolbar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _listTemplates;
        private System.Windows.Forms.Label _labelCheckDate;
        private System.Windows.Forms.DateTimePicker _dateCheck;
        private global::EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonStartCheck;
        private global::EvmeVio.GUI.Controls.TouchControls.OskTextBox _textTitle;
        private System.Windows.Forms.Label _labelChecktitle;
        private System.Windows.Forms.Label _labelCheckType;
        private System.Windows.Forms.PictureBox _pictureErrorTitle;
        private System.ComponentModel.BackgroundWorker _createCheckWorker;
        private System.Windows.Forms.ToolTip _tooltip;
        private global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _toolbar;
        private global::EvmeVio.GUI.Style.Controls.VerticalControlSpace _spacer;
        private System.Windows.Forms.Label _labelHeadline;
        private System.Windows.Forms.Label _labelTemplateLegend;
        private System.Windows.Forms.Label _labelCheckUpTemplate;
        private System.Windows.Forms.Label _labelDescription;
        private System.Windows.Forms.Panel _topPanel;
        private System.Windows.Forms.Label labelTemplateHint;
    }
}
