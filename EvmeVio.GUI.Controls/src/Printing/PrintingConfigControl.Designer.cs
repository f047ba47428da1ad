namespace EvmeVio.GUI.Controls.Printing
{
  partial class PrintingConfigControl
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
      this._scrolPanel = new System.Windows.Forms.Panel();
      this.groupTitlePage = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
      this._cbPrintTitlePage = new System.Windows.Forms.CheckBox();
      this._groupFooter = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
      this._comboFooter = new System.Windows.Forms.ComboBox();
      this.contentGroupBoxProgress = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
      this._comboBoxProgress = new System.Windows.Forms.ComboBox();
      this._groupLayout = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
      this._preview = new System.Windows.Forms.PictureBox();
      this._labelFont = new System.Windows.Forms.Label();
      this._comboFonts = new System.Windows.Forms.ComboBox();
      this._comboLayout = new System.Windows.Forms.ComboBox();
      this._groupCustomerPrint = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
      this._cbPrintDataBlock = new System.Windows.Forms.CheckBox();
      this._buttonEditChartParams = new System.Windows.Forms.Button();
      this._checkBoxPrintChart = new System.Windows.Forms.CheckBox();
      this._cbMuscleDetails = new System.Windows.Forms.CheckBox();
      this._buttonEditCustomerDisclaimer = new System.Windows.Forms.Button();
      this._cbDisclaimer = new System.Windows.Forms.CheckBox();
      this._cbPrintFigure = new System.Windows.Forms.CheckBox();
      this._cbPrintCustomerDocs = new System.Windows.Forms.CheckBox();
      this._groupAnamnesis = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
      this._buttonEditAnamneseDisclaimer = new System.Windows.Forms.Button();
      this._cbAnamneseDisclaimer = new System.Windows.Forms.CheckBox();
      this._cbPrintAnamnesis = new System.Windows.Forms.CheckBox();
      this._groupCompact = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
      this._cbPrintCompact = new System.Windows.Forms.CheckBox();
      this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
      this._scrolPanel.SuspendLayout();
      this.groupTitlePage.SuspendLayout();
      this._groupFooter.SuspendLayout();
      this.contentGroupBoxProgress.SuspendLayout();
      this._groupLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._preview)).BeginInit();
      this._groupCustomerPrint.SuspendLayout();
      this._groupAnamnesis.SuspendLayout();
      this._groupCompact.SuspendLayout();
      this.SuspendLayout();
      // 
      // _scrolPanel
      // 
      this._scrolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._scrolPanel.AutoScroll = true;
      this._scrolPanel.Controls.Add(this.groupTitlePage);
      this._scrolPanel.Controls.Add(this._groupFooter);
      this._scrolPanel.Controls.Add(this.contentGroupBoxProgress);
      this._scrolPanel.Controls.Add(this._groupLayout);
      this._scrolPanel.Controls.Add(this._groupCustomerPrint);
      this._scrolPanel.Controls.Add(this._groupAnamnesis);
      this._scrolPanel.Controls.Add(this._groupCompact);
      this._scrolPanel.Location = new System.Drawing.Point(0, 60);
      this._scrolPanel.Name = "_scrolPanel";
      this._scrolPanel.Size = new System.Drawing.Size(570, 834);
      this._scrolPanel.TabIndex = 17;
      // 
      // groupTitlePage
      // 
      this.groupTitlePage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupTitlePage.BackColor = System.Drawing.SystemColors.Control;
      this.groupTitlePage.Clickable = true;
      this.groupTitlePage.Controls.Add(this._cbPrintTitlePage);
      this.groupTitlePage.DrawLine = true;
      this.groupTitlePage.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      this.groupTitlePage.Location = new System.Drawing.Point(21, 333);
      this.groupTitlePage.Name = "groupTitlePage";
      this.groupTitlePage.Size = new System.Drawing.Size(528, 50);
      this.groupTitlePage.TabIndex = 16;
      this.groupTitlePage.TabStop = false;
      this.groupTitlePage.Text = "Titelseite";
      // 
      // _cbPrintTitlePage
      // 
      this._cbPrintTitlePage.AutoSize = true;
      this._cbPrintTitlePage.Location = new System.Drawing.Point(20, 23);
      this._cbPrintTitlePage.Name = "_cbPrintTitlePage";
      this._cbPrintTitlePage.Size = new System.Drawing.Size(110, 17);
      this._cbPrintTitlePage.TabIndex = 8;
      this._cbPrintTitlePage.Text = "Titelseite drucken";
      this._cbPrintTitlePage.UseVisualStyleBackColor = true;
      // 
      // _groupFooter
      // 
      this._groupFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._groupFooter.BackColor = System.Drawing.SystemColors.Control;
      this._groupFooter.Clickable = true;
      this._groupFooter.Controls.Add(this._comboFooter);
      this._groupFooter.DrawLine = true;
      this._groupFooter.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      this._groupFooter.Location = new System.Drawing.Point(21, 270);
      this._groupFooter.Name = "_groupFooter";
      this._groupFooter.Size = new System.Drawing.Size(528, 61);
      this._groupFooter.TabIndex = 18;
      this._groupFooter.TabStop = false;
      this._groupFooter.Text = "Fusszeile";
      // 
      // _comboFooter
      // 
      this._comboFooter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._comboFooter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._comboFooter.FormattingEnabled = true;
      this._comboFooter.Location = new System.Drawing.Point(20, 23);
      this._comboFooter.Name = "_comboFooter";
      this._comboFooter.Size = new System.Drawing.Size(361, 24);
      this._comboFooter.TabIndex = 1;
      // 
      // contentGroupBoxProgress
      // 
      this.contentGroupBoxProgress.Clickable = true;
      this.contentGroupBoxProgress.Controls.Add(this._comboBoxProgress);
      this.contentGroupBoxProgress.DrawLine = true;
      this.contentGroupBoxProgress.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      this.contentGroupBoxProgress.Location = new System.Drawing.Point(22, 594);
      this.contentGroupBoxProgress.Name = "contentGroupBoxProgress";
      this.contentGroupBoxProgress.Size = new System.Drawing.Size(527, 55);
      this.contentGroupBoxProgress.TabIndex = 9;
      this.contentGroupBoxProgress.TabStop = false;
      this.contentGroupBoxProgress.Text = "Verlauf";
      // 
      // _comboBoxProgress
      // 
      this._comboBoxProgress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._comboBoxProgress.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this._comboBoxProgress.FormattingEnabled = true;
      this._comboBoxProgress.Location = new System.Drawing.Point(20, 20);
      this._comboBoxProgress.Name = "_comboBoxProgress";
      this._comboBoxProgress.Size = new System.Drawing.Size(361, 24);
      this._comboBoxProgress.TabIndex = 5;
      // 
      // _groupLayout
      // 
      this._groupLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._groupLayout.BackColor = System.Drawing.SystemColors.Control;
      this._groupLayout.Clickable = true;
      this._groupLayout.Controls.Add(this._preview);
      this._groupLayout.Controls.Add(this._labelFont);
      this._groupLayout.Controls.Add(this._comboFonts);
      this._groupLayout.Controls.Add(this._comboLayout);
      this._groupLayout.DrawLine = true;
      this._groupLayout.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      this._groupLayout.Location = new System.Drawing.Point(22, 19);
      this._groupLayout.Name = "_groupLayout";
      this._groupLayout.Size = new System.Drawing.Size(528, 241);
      this._groupLayout.TabIndex = 17;
      this._groupLayout.TabStop = false;
      this._groupLayout.Text = "Drucklayout";
      // 
      // _preview
      // 
      this._preview.BackColor = System.Drawing.Color.White;
      this._preview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this._preview.Location = new System.Drawing.Point(20, 100);
      this._preview.Name = "_preview";
      this._preview.Size = new System.Drawing.Size(510, 135);
      this._preview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this._preview.TabIndex = 4;
      this._preview.TabStop = false;
      // 
      // _labelFont
      // 
      this._labelFont.Location = new System.Drawing.Point(20, 60);
      this._labelFont.Name = "_labelFont";
      this._labelFont.Size = new System.Drawing.Size(120, 23);
      this._labelFont.TabIndex = 3;
      this._labelFont.Text = "Schriftart:";
      this._labelFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _comboFonts
      // 
      this._comboFonts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._comboFonts.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._comboFonts.FormattingEnabled = true;
      this._comboFonts.Location = new System.Drawing.Point(150, 60);
      this._comboFonts.Name = "_comboFonts";
      this._comboFonts.Size = new System.Drawing.Size(231, 24);
      this._comboFonts.TabIndex = 2;
      this._comboFonts.SelectedIndexChanged += new System.EventHandler(this._comboFonts_SelectedIndexChanged);
      // 
      // _comboLayout
      // 
      this._comboLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._comboLayout.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._comboLayout.FormattingEnabled = true;
      this._comboLayout.Location = new System.Drawing.Point(20, 23);
      this._comboLayout.Name = "_comboLayout";
      this._comboLayout.Size = new System.Drawing.Size(361, 24);
      this._comboLayout.TabIndex = 1;
      this._comboLayout.SelectedIndexChanged += new System.EventHandler(this._comboLayout_SelectedIndexChanged);
      // 
      // _groupCustomerPrint
      // 
      this._groupCustomerPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._groupCustomerPrint.BackColor = System.Drawing.SystemColors.Control;
      this._groupCustomerPrint.Clickable = true;
      this._groupCustomerPrint.Controls.Add(this._cbPrintDataBlock);
      this._groupCustomerPrint.Controls.Add(this._buttonEditChartParams);
      this._groupCustomerPrint.Controls.Add(this._checkBoxPrintChart);
      this._groupCustomerPrint.Controls.Add(this._cbMuscleDetails);
      this._groupCustomerPrint.Controls.Add(this._buttonEditCustomerDisclaimer);
      this._groupCustomerPrint.Controls.Add(this._cbDisclaimer);
      this._groupCustomerPrint.Controls.Add(this._cbPrintFigure);
      this._groupCustomerPrint.Controls.Add(this._cbPrintCustomerDocs);
      this._groupCustomerPrint.DrawLine = true;
      this._groupCustomerPrint.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      this._groupCustomerPrint.Location = new System.Drawing.Point(22, 386);
      this._groupCustomerPrint.Name = "_groupCustomerPrint";
      this._groupCustomerPrint.Size = new System.Drawing.Size(528, 202);
      this._groupCustomerPrint.TabIndex = 14;
      this._groupCustomerPrint.TabStop = false;
      this._groupCustomerPrint.Text = "Kundendokumentation";
      // 
      // _cbPrintDataBlock
      // 
      this._cbPrintDataBlock.AutoSize = true;
      this._cbPrintDataBlock.Location = new System.Drawing.Point(251, 69);
      this._cbPrintDataBlock.Name = "_cbPrintDataBlock";
      this._cbPrintDataBlock.Size = new System.Drawing.Size(127, 17);
      this._cbPrintDataBlock.TabIndex = 10;
      this._cbPrintDataBlock.Text = "Stammdaten drucken";
      this._cbPrintDataBlock.UseVisualStyleBackColor = true;
      // 
      // _buttonEditChartParams
      // 
      this._buttonEditChartParams.Enabled = false;
      this._buttonEditChartParams.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._buttonEditChartParams.Location = new System.Drawing.Point(65, 158);
      this._buttonEditChartParams.Name = "_buttonEditChartParams";
      this._buttonEditChartParams.Size = new System.Drawing.Size(316, 33);
      this._buttonEditChartParams.TabIndex = 9;
      this._buttonEditChartParams.Text = "Ausgewählte Verlaufswerte konfigurieren";
      this._buttonEditChartParams.UseVisualStyleBackColor = true;
      this._buttonEditChartParams.Click += new System.EventHandler(this._buttonEditChartParams_Click);
      // 
      // _checkBoxPrintChart
      // 
      this._checkBoxPrintChart.AutoSize = true;
      this._checkBoxPrintChart.Location = new System.Drawing.Point(65, 135);
      this._checkBoxPrintChart.Name = "_checkBoxPrintChart";
      this._checkBoxPrintChart.Size = new System.Drawing.Size(282, 17);
      this._checkBoxPrintChart.TabIndex = 8;
      this._checkBoxPrintChart.Text = "Ausgewählte Werte als Verlauf im Re-Check anzeigen";
      this._checkBoxPrintChart.UseVisualStyleBackColor = true;
      this._checkBoxPrintChart.CheckedChanged += new System.EventHandler(this._checkBoxPrintChart_CheckedChanged);
      // 
      // _cbMuscleDetails
      // 
      this._cbMuscleDetails.AutoSize = true;
      this._cbMuscleDetails.Location = new System.Drawing.Point(251, 46);
      this._cbMuscleDetails.Name = "_cbMuscleDetails";
      this._cbMuscleDetails.Size = new System.Drawing.Size(130, 17);
      this._cbMuscleDetails.TabIndex = 6;
      this._cbMuscleDetails.Text = "Muskeldetails drucken";
      this._cbMuscleDetails.UseVisualStyleBackColor = true;
      // 
      // _buttonEditCustomerDisclaimer
      // 
      this._buttonEditCustomerDisclaimer.Enabled = false;
      this._buttonEditCustomerDisclaimer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._buttonEditCustomerDisclaimer.Location = new System.Drawing.Point(65, 92);
      this._buttonEditCustomerDisclaimer.Name = "_buttonEditCustomerDisclaimer";
      this._buttonEditCustomerDisclaimer.Size = new System.Drawing.Size(316, 33);
      this._buttonEditCustomerDisclaimer.TabIndex = 7;
      this._buttonEditCustomerDisclaimer.Text = "Haftungsausschluss bearbeiten";
      this._buttonEditCustomerDisclaimer.UseVisualStyleBackColor = true;
      this._buttonEditCustomerDisclaimer.Click += new System.EventHandler(this.ButtonEditCustomerDisclaimerClick);
      // 
      // _cbDisclaimer
      // 
      this._cbDisclaimer.AutoSize = true;
      this._cbDisclaimer.Location = new System.Drawing.Point(65, 69);
      this._cbDisclaimer.Name = "_cbDisclaimer";
      this._cbDisclaimer.Size = new System.Drawing.Size(158, 17);
      this._cbDisclaimer.TabIndex = 4;
      this._cbDisclaimer.Text = "Haftungsausschluß drucken";
      this._cbDisclaimer.UseVisualStyleBackColor = true;
      this._cbDisclaimer.CheckedChanged += new System.EventHandler(this.CbDisclaimerCheckedChanged);
      // 
      // _cbPrintFigure
      // 
      this._cbPrintFigure.AutoSize = true;
      this._cbPrintFigure.Location = new System.Drawing.Point(65, 46);
      this._cbPrintFigure.Name = "_cbPrintFigure";
      this._cbPrintFigure.Size = new System.Drawing.Size(170, 17);
      this._cbPrintFigure.TabIndex = 3;
      this._cbPrintFigure.Text = "Grafik der Statusfigur drucken";
      this._cbPrintFigure.UseVisualStyleBackColor = true;
      // 
      // _cbPrintCustomerDocs
      // 
      this._cbPrintCustomerDocs.AutoSize = true;
      this._cbPrintCustomerDocs.Location = new System.Drawing.Point(20, 23);
      this._cbPrintCustomerDocs.Name = "_cbPrintCustomerDocs";
      this._cbPrintCustomerDocs.Size = new System.Drawing.Size(177, 17);
      this._cbPrintCustomerDocs.TabIndex = 2;
      this._cbPrintCustomerDocs.Text = "Kundendokumentation erstellen";
      this._cbPrintCustomerDocs.UseVisualStyleBackColor = true;
      this._cbPrintCustomerDocs.CheckedChanged += new System.EventHandler(this.CbPrintCustomerDocsCheckedChanged);
      // 
      // _groupAnamnesis
      // 
      this._groupAnamnesis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._groupAnamnesis.BackColor = System.Drawing.SystemColors.Control;
      this._groupAnamnesis.Clickable = true;
      this._groupAnamnesis.Controls.Add(this._buttonEditAnamneseDisclaimer);
      this._groupAnamnesis.Controls.Add(this._cbAnamneseDisclaimer);
      this._groupAnamnesis.Controls.Add(this._cbPrintAnamnesis);
      this._groupAnamnesis.DrawLine = true;
      this._groupAnamnesis.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      this._groupAnamnesis.Location = new System.Drawing.Point(22, 710);
      this._groupAnamnesis.Name = "_groupAnamnesis";
      this._groupAnamnesis.Size = new System.Drawing.Size(528, 105);
      this._groupAnamnesis.TabIndex = 16;
      this._groupAnamnesis.TabStop = false;
      this._groupAnamnesis.Text = "Anamnese";
      // 
      // _buttonEditAnamneseDisclaimer
      // 
      this._buttonEditAnamneseDisclaimer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._buttonEditAnamneseDisclaimer.Location = new System.Drawing.Point(65, 66);
      this._buttonEditAnamneseDisclaimer.Name = "_buttonEditAnamneseDisclaimer";
      this._buttonEditAnamneseDisclaimer.Size = new System.Drawing.Size(315, 33);
      this._buttonEditAnamneseDisclaimer.TabIndex = 11;
      this._buttonEditAnamneseDisclaimer.Text = "Haftungsausschluss bearbeiten";
      this._buttonEditAnamneseDisclaimer.UseVisualStyleBackColor = true;
      this._buttonEditAnamneseDisclaimer.Click += new System.EventHandler(this.ButtonEditAnamneseDisclaimerClick);
      // 
      // _cbAnamneseDisclaimer
      // 
      this._cbAnamneseDisclaimer.AutoSize = true;
      this._cbAnamneseDisclaimer.Enabled = false;
      this._cbAnamneseDisclaimer.Location = new System.Drawing.Point(65, 46);
      this._cbAnamneseDisclaimer.Name = "_cbAnamneseDisclaimer";
      this._cbAnamneseDisclaimer.Size = new System.Drawing.Size(158, 17);
      this._cbAnamneseDisclaimer.TabIndex = 10;
      this._cbAnamneseDisclaimer.Text = "Haftungsausschluß drucken";
      this._cbAnamneseDisclaimer.UseVisualStyleBackColor = true;
      this._cbAnamneseDisclaimer.CheckedChanged += new System.EventHandler(this.CbAnamneseDisclaimerCheckedChanged);
      // 
      // _cbPrintAnamnesis
      // 
      this._cbPrintAnamnesis.AutoSize = true;
      this._cbPrintAnamnesis.Location = new System.Drawing.Point(20, 23);
      this._cbPrintAnamnesis.Name = "_cbPrintAnamnesis";
      this._cbPrintAnamnesis.Size = new System.Drawing.Size(191, 17);
      this._cbPrintAnamnesis.TabIndex = 9;
      this._cbPrintAnamnesis.Text = "Anamnesedokumentation erstellen";
      this._cbPrintAnamnesis.UseVisualStyleBackColor = true;
      this._cbPrintAnamnesis.CheckedChanged += new System.EventHandler(this.CbPrintAnamnesisCheckedChanged);
      // 
      // _groupCompact
      // 
      this._groupCompact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._groupCompact.BackColor = System.Drawing.SystemColors.Control;
      this._groupCompact.Clickable = true;
      this._groupCompact.Controls.Add(this._cbPrintCompact);
      this._groupCompact.DrawLine = true;
      this._groupCompact.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
      this._groupCompact.Location = new System.Drawing.Point(22, 658);
      this._groupCompact.Name = "_groupCompact";
      this._groupCompact.Size = new System.Drawing.Size(528, 50);
      this._groupCompact.TabIndex = 15;
      this._groupCompact.TabStop = false;
      this._groupCompact.Text = "Zusammenfassung";
      // 
      // _cbPrintCompact
      // 
      this._cbPrintCompact.AutoSize = true;
      this._cbPrintCompact.Location = new System.Drawing.Point(20, 23);
      this._cbPrintCompact.Name = "_cbPrintCompact";
      this._cbPrintCompact.Size = new System.Drawing.Size(187, 17);
      this._cbPrintCompact.TabIndex = 8;
      this._cbPrintCompact.Text = "Zusammenfassungsseite erstellen";
      this._cbPrintCompact.UseVisualStyleBackColor = true;
      // 
      // _evmeVioToolPanel
      // 
      this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this._evmeVioToolPanel.DrawBackground = true;
      this._evmeVioToolPanel.DrawBottomLine = false;
      this._evmeVioToolPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
      this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
      this._evmeVioToolPanel.Size = new System.Drawing.Size(570, 60);
      this._evmeVioToolPanel.TabIndex = 44;
      // 
      // PrintingConfigControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this._evmeVioToolPanel);
      this.Controls.Add(this._scrolPanel);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "PrintingConfigControl";
      this.Size = new System.Drawing.Size(570, 904);
      this._scrolPanel.ResumeLayout(false);
      this.groupTitlePage.ResumeLayout(false);
      this.groupTitlePage.PerformLayout();
      this._groupFooter.ResumeLayout(false);
      this.contentGroupBoxProgress.ResumeLayout(false);
      this._groupLayout.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._preview)).EndInit();
      this._groupCustomerPrint.ResumeLayout(false);
      this._groupCustomerPrint.PerformLayout();
      this._groupAnamnesis.ResumeLayout(false);
      this._groupAnamnesis.PerformLayout();
      this._groupCompact.ResumeLayout(false);
      this._groupCompact.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupCustomerPrint;
    private System.Windows.Forms.CheckBox _cbPrintFigure;
    private System.Windows.Forms.CheckBox _cbPrintCustomerDocs;
    private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupCompact;
    private System.Windows.Forms.CheckBox _cbPrintCompact;
    private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupAnamnesis;
    private System.Windows.Forms.CheckBox _cbPrintAnamnesis;
    private System.Windows.Forms.Panel _scrolPanel;
    private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupLayout;
    private System.Windows.Forms.ComboBox _comboLayout;
    private System.Windows.Forms.Button _buttonEditCustomerDisclaimer;
    private System.Windows.Forms.CheckBox _cbDisclaimer;
    private System.Windows.Forms.Button _buttonEditAnamneseDisclaimer;
    private System.Windows.Forms.CheckBox _cbAnamneseDisclaimer;
    private System.Windows.Forms.CheckBox _cbMuscleDetails;
    private System.Windows.Forms.ComboBox _comboBoxProgress;
    private EvmeVio.GUI.Controls.Common.ContentGroupBox contentGroupBoxProgress;
    private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupFooter;
    private System.Windows.Forms.ComboBox _comboFooter;
    private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
    private System.Windows.Forms.Label _labelFont;
    private System.Windows.Forms.ComboBox _comboFonts;
    private System.Windows.Forms.PictureBox _preview;
    private System.Windows.Forms.Button _buttonEditChartParams;
    private System.Windows.Forms.CheckBox _checkBoxPrintChart;
    private System.Windows.Forms.CheckBox _cbPrintDataBlock;
    private EvmeVio.GUI.Controls.Common.ContentGroupBox groupTitlePage;
    private System.Windows.Forms.CheckBox _cbPrintTitlePage;
  }
}
