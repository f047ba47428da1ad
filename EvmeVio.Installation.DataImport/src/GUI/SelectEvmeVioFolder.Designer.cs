namespace EvmeVio.Installation.DataImport.GUI
{
    public class SelectEvmeVioFolder : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.FolderBrowserDialog _selectEvmeVioFolderDlg;
        public event System.EventHandler StartImport;


        private System.Windows.Forms.Label _importText;
        private System.Windows.Forms.PictureBox _pbTonus;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupConfig;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button _buttonSelect;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbPath;
        private System.Windows.Forms.CheckBox _cbErnaehrungsanamnese;
        private System.Windows.Forms.CheckBox _cbSozialanamnese;

        private System.Windows.Forms.CheckBox _cbImportUserpool;
        private System.Windows.Forms.CheckBox _cbImportEvmeVioPool;
        private System.Windows.Forms.CheckBox _cbImportTemplates;
        private System.Windows.Forms.Button _buttonStart;

        public ImportConfiguration Configuration
        {
            get
            {
                return new ImportConfiguration()
                {
                    // evmevio 1.x
                    ImportCheckTemplates = this._cbImportTemplates.Checked,
                    ImportSozialanamnese = this._cbSozialanamnese.Checked,
                    ImportErnaehrungsanamnese = this._cbErnaehrungsanamnese.Checked,
                    ImportExercisePools = this._cbImportEvmeVioPool.Checked,
                    ImportUserpool = this._cbImportUserpool.Checked,
                    EvmeVioPath = this._tbPath.Text
                };
            }
        }
 

        public SelectEvmeVioFolder()
        {
            InitializeComponent();
        }



        private void _buttonStart_Click(object sender, System.EventArgs e)
        {
            if (Validate())
            {
                ConfigurationImport.Configure(Configuration);

                if (StartImport != null)
                    StartImport(this, new System.EventArgs());
            }
        }

        private new bool Validate()
        {
            if (!System.IO.Directory.Exists(this._tbPath.Text))
                return false;

            return true;
        }

 

        private void _buttonSelect_Click(object sender, System.EventArgs e)
        {
            if (this._selectEvmeVioFolderDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                this._tbPath.Text = this._selectEvmeVioFolderDlg.SelectedPath;
            }
        }

 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectEvmeVioFolder));
            this._selectEvmeVioFolderDlg = new System.Windows.Forms.FolderBrowserDialog();
            this._importText = new System.Windows.Forms.Label();
            this._pbTonus = new System.Windows.Forms.PictureBox();
            this._groupConfig = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._buttonStart = new System.Windows.Forms.Button();
            this._cbImportUserpool = new System.Windows.Forms.CheckBox();
            this._cbImportEvmeVioPool = new System.Windows.Forms.CheckBox();
            this._cbImportTemplates = new System.Windows.Forms.CheckBox();
            this._cbErnaehrungsanamnese = new System.Windows.Forms.CheckBox();
            this._cbSozialanamnese = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this._buttonSelect = new System.Windows.Forms.Button();
            this._tbPath = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            ((System.ComponentModel.ISupportInitialize)(this._pbTonus)).BeginInit();
            this._groupConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // _selectEvmeVioFolderDlg
            // 
            this._selectEvmeVioFolderDlg.ShowNewFolderButton = false;
            // 
            // _importText
            // 
            this._importText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._importText.Location = new System.Drawing.Point(14, 277);
            this._importText.Name = "_importText";
            this._importText.Size = new System.Drawing.Size(475, 86);
            this._importText.TabIndex = 14;
            this._importText.Text = resources.GetString("_importText.Text");
            this._importText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pbTonus
            // 
            this._pbTonus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._pbTonus.Image = global::EvmeVio.Installation.DataImport.Properties.Resources.evmevio_import;
            this._pbTonus.Location = new System.Drawing.Point(504, 277);
            this._pbTonus.Name = "_pbTonus";
            this._pbTonus.Size = new System.Drawing.Size(104, 86);
            this._pbTonus.TabIndex = 13;
            this._pbTonus.TabStop = false;
            // 
            // _groupConfig
            // 
            this._groupConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupConfig.BackColor = System.Drawing.Color.White;
            this._groupConfig.Clickable = true;
            this._groupConfig.Controls.Add(this._buttonStart);
            this._groupConfig.Controls.Add(this._cbImportUserpool);
            this._groupConfig.Controls.Add(this._cbImportEvmeVioPool);
            this._groupConfig.Controls.Add(this._cbImportTemplates);
            this._groupConfig.Controls.Add(this._cbErnaehrungsanamnese);
            this._groupConfig.Controls.Add(this._cbSozialanamnese);
            this._groupConfig.Controls.Add(this.label1);
            this._groupConfig.Controls.Add(this._buttonSelect);
            this._groupConfig.Controls.Add(this._tbPath);
            this._groupConfig.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupConfig.Location = new System.Drawing.Point(17, 12);
            this._groupConfig.Name = "_groupConfig";
            this._groupConfig.Size = new System.Drawing.Size(591, 251);
            this._groupConfig.TabIndex = 12;
            this._groupConfig.TabStop = false;
            this._groupConfig.Text = "evmevio Datenimport-Einstellungen";
            // 
            // _buttonStart
            // 
            this._buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonStart.Image = global::EvmeVio.Installation.DataImport.Properties.Resources.play2;
            this._buttonStart.Location = new System.Drawing.Point(309, 91);
            this._buttonStart.Name = "_buttonStart";
            this._buttonStart.Size = new System.Drawing.Size(154, 130);
            this._buttonStart.TabIndex = 8;
            this._buttonStart.Text = "Konfigurationsimport starten";
            this._buttonStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._buttonStart.UseVisualStyleBackColor = true;
            this._buttonStart.Click += new System.EventHandler(this._buttonStart_Click);
            // 
            // _cbImportUserpool
            // 
            this._cbImportUserpool.AutoSize = true;
            this._cbImportUserpool.Checked = true;
            this._cbImportUserpool.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbImportUserpool.Location = new System.Drawing.Point(20, 195);
            this._cbImportUserpool.Name = "_cbImportUserpool";
            this._cbImportUserpool.Size = new System.Drawing.Size(159, 17);
            this._cbImportUserpool.TabIndex = 7;
            this._cbImportUserpool.Text = "eigene Übungen importieren";
            this._cbImportUserpool.UseVisualStyleBackColor = true;
            // 
            // _cbImportEvmeVioPool
            // 
            this._cbImportEvmeVioPool.AutoSize = true;
            this._cbImportEvmeVioPool.Checked = true;
            this._cbImportEvmeVioPool.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbImportEvmeVioPool.Location = new System.Drawing.Point(20, 172);
            this._cbImportEvmeVioPool.Name = "_cbImportEvmeVioPool";
            this._cbImportEvmeVioPool.Size = new System.Drawing.Size(265, 17);
            this._cbImportEvmeVioPool.TabIndex = 6;
            this._cbImportEvmeVioPool.Text = "evmevio Übungspool Einstellungen importieren";
            this._cbImportEvmeVioPool.UseVisualStyleBackColor = true;
            // 
            // _cbImportTemplates
            // 
            this._cbImportTemplates.AutoSize = true;
            this._cbImportTemplates.Checked = true;
            this._cbImportTemplates.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbImportTemplates.Location = new System.Drawing.Point(20, 149);
            this._cbImportTemplates.Name = "_cbImportTemplates";
            this._cbImportTemplates.Size = new System.Drawing.Size(170, 17);
            this._cbImportTemplates.TabIndex = 5;
            this._cbImportTemplates.Text = "CheckUp-Vorlagen importieren";
            this._cbImportTemplates.UseVisualStyleBackColor = true;
            // 
            // _cbErnaehrungsanamnese
            // 
            this._cbErnaehrungsanamnese.AutoSize = true;
            this._cbErnaehrungsanamnese.Checked = true;
            this._cbErnaehrungsanamnese.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbErnaehrungsanamnese.Location = new System.Drawing.Point(20, 126);
            this._cbErnaehrungsanamnese.Name = "_cbErnaehrungsanamnese";
            this._cbErnaehrungsanamnese.Size = new System.Drawing.Size(217, 17);
            this._cbErnaehrungsanamnese.TabIndex = 4;
            this._cbErnaehrungsanamnese.Text = "Ernährungsanamnese Bogen importieren";
            this._cbErnaehrungsanamnese.UseVisualStyleBackColor = true;
            // 
            // _cbSozialanamnese
            // 
            this._cbSozialanamnese.AutoSize = true;
            this._cbSozialanamnese.Checked = true;
            this._cbSozialanamnese.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbSozialanamnese.Location = new System.Drawing.Point(20, 103);
            this._cbSozialanamnese.Name = "_cbSozialanamnese";
            this._cbSozialanamnese.Size = new System.Drawing.Size(191, 17);
            this._cbSozialanamnese.TabIndex = 3;
            this._cbSozialanamnese.Text = "Sozialanamnese Bogen importieren";
            this._cbSozialanamnese.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(199, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Installationsordner von evmevio V1.x";
            // 
            // _buttonSelect
            // 
            this._buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonSelect.Location = new System.Drawing.Point(469, 54);
            this._buttonSelect.Name = "_buttonSelect";
            this._buttonSelect.Size = new System.Drawing.Size(116, 23);
            this._buttonSelect.TabIndex = 1;
            this._buttonSelect.Text = "Durchsuchen...";
            this._buttonSelect.UseVisualStyleBackColor = true;
            this._buttonSelect.Click += new System.EventHandler(this._buttonSelect_Click);
            // 
            // _tbPath
            // 
            this._tbPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbPath.Location = new System.Drawing.Point(20, 56);
            this._tbPath.Name = "_tbPath";
            this._tbPath.Size = new System.Drawing.Size(443, 20);
            this._tbPath.TabIndex = 0;
            this._tbPath.Text = "C:\\Programme\\evmevio";
            // 
            // SelectEvmeVioFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._importText);
            this.Controls.Add(this._pbTonus);
            this.Controls.Add(this._groupConfig);
            this.Name = "SelectEvmeVioFolder";
            this.Size = new System.Drawing.Size(628, 374);
            ((System.ComponentModel.ISupportInitialize)(this._pbTonus)).EndInit();
            this._groupConfig.ResumeLayout(false);
            this._groupConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
