namespace EvmeVio.Installation.DataImport.GUI
{
    public class ConfigurationImportControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SelectEvmeVioFolder configPanel;
        private EvmeVio.GUI.Style.Controls.BottomPanel _bottomPanel;
        private System.Windows.Forms.Button _buttonFinish;
        private System.Windows.Forms.Button _buttonCancel;
        private RunImportControl _runImportPanel;

        public event System.EventHandler ImportCanceled;
        public event System.EventHandler ImportFinished;


        public ConfigurationImportControl()
        {
            InitializeComponent();
        }


        private void configPanel_StartImport(object sender, System.EventArgs e)
        {
            configPanel.Visible = false;
            _runImportPanel.Visible = true;
            _buttonCancel.Enabled = false;
            _runImportPanel.RunImport();
        }

        private void _runImportPanel_ImportCompleted(object sender, System.EventArgs e)
        {
            _buttonFinish.Enabled = true;
            _buttonCancel.Enabled = false;
        }
 

        private void _buttonCancel_Click(object sender, System.EventArgs e)
        {
            if (ImportCanceled != null)
            {
                ImportCanceled(this, new System.EventArgs());
            }
        }

        private void _buttonFinish_Click(object sender, System.EventArgs e)
        {
            if (ImportFinished != null)
            {
                ImportFinished(this, new System.EventArgs());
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
            this._runImportPanel = new EvmeVio.Installation.DataImport.GUI.RunImportControl();
            this._bottomPanel = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this._buttonFinish = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this.configPanel = new EvmeVio.Installation.DataImport.GUI.SelectEvmeVioFolder();
            this._bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _runImportPanel
            // 
            this._runImportPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._runImportPanel.Location = new System.Drawing.Point(3, 40);
            this._runImportPanel.Name = "_runImportPanel";
            this._runImportPanel.Size = new System.Drawing.Size(640, 363);
            this._runImportPanel.TabIndex = 8;
            this._runImportPanel.Visible = false;
            this._runImportPanel.ImportCompleted += new System.EventHandler(this._runImportPanel_ImportCompleted);
            // 
            // _bottomPanel
            // 
            this._bottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._bottomPanel.Controls.Add(this._buttonFinish);
            this._bottomPanel.Controls.Add(this._buttonCancel);
            this._bottomPanel.Location = new System.Drawing.Point(0, 420);
            this._bottomPanel.Name = "_bottomPanel";
            this._bottomPanel.Size = new System.Drawing.Size(646, 50);
            this._bottomPanel.TabIndex = 7;
            // 
            // _buttonFinish
            // 
            this._buttonFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonFinish.Enabled = false;
            this._buttonFinish.Image = global::EvmeVio.Installation.DataImport.Properties.Resources.tick;
            this._buttonFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonFinish.Location = new System.Drawing.Point(530, 10);
            this._buttonFinish.Name = "_buttonFinish";
            this._buttonFinish.Size = new System.Drawing.Size(102, 31);
            this._buttonFinish.TabIndex = 5;
            this._buttonFinish.Text = "Beenden";
            this._buttonFinish.UseVisualStyleBackColor = true;
            this._buttonFinish.Click += new System.EventHandler(this._buttonFinish_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Image = global::EvmeVio.Installation.DataImport.Properties.Resources.cross;
            this._buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCancel.Location = new System.Drawing.Point(14, 10);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(102, 31);
            this._buttonCancel.TabIndex = 4;
            this._buttonCancel.Text = "Abbrechen";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // configPanel
            // 
            this.configPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.configPanel.Location = new System.Drawing.Point(3, 40);
            this.configPanel.Name = "configPanel";
            this.configPanel.Size = new System.Drawing.Size(640, 363);
            this.configPanel.TabIndex = 0;
            this.configPanel.StartImport += new System.EventHandler(this.configPanel_StartImport);
            // 
            // ConfigurationImportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._runImportPanel);
            this.Controls.Add(this._bottomPanel);
            this.Controls.Add(this.configPanel);
            this.Name = "ConfigurationImportControl";
            this.Size = new System.Drawing.Size(646, 470);
            this._bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
