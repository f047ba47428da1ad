namespace EvmeVio.Installation.DataImport.GUI
{
    public class RunImportControl : System.Windows.Forms.UserControl, IImportCallback
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public event System.EventHandler ImportCompleted;

        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupConfig;
        private System.Windows.Forms.Label _importText;
        private System.Windows.Forms.PictureBox _pbTonus;
        private System.Windows.Forms.ProgressBar _progressBar;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbLog;
        private System.ComponentModel.BackgroundWorker _runImportWorker;

        private delegate void AddLogTextDelegate(string text);
        private delegate void ProgressNextStepDelegate();


        /// <summary>
        /// call add log text control safe
        /// </summary>
        public void AddLogText(string text)
        {
            if (this.InvokeRequired)
                this.Invoke(new AddLogTextDelegate(RunAddLogText), new object[] { text });
            else
                RunAddLogText(text);
        }

        private void RunAddLogText(string text)
        {
            this._tbLog.AppendText(text + "\r\n");
        }
 
        public void ProgressNextStep()
        {
            if (this.InvokeRequired)
                this.Invoke(new ProgressNextStepDelegate(RunProgressNextStep));
            else
                RunProgressNextStep();
        }

        public void RunProgressNextStep()
        {
            this._progressBar.PerformStep();
        }


        public RunImportControl()
        {
            InitializeComponent();
        }



        public void RunImport()
        {
            ImportConfiguration configuration = ConfigurationImport.CurrentConfiguration;
            if (configuration.ImportSteps > 0)
            {
                this._progressBar.Minimum = 0;
                this._progressBar.Maximum = configuration.ImportSteps;
                this._progressBar.Value = 0;
                this._progressBar.Step = 1;
                this._runImportWorker.RunWorkerAsync();
            }
            else
            {
                this._progressBar.Minimum = 0;
                this._progressBar.Maximum = 1;
                this._progressBar.Value = 1;
 
                Finish();
            }
        }

        private void _runImportWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ImportConfiguration configuration = ConfigurationImport.CurrentConfiguration;

            if (configuration.ImportCheckTemplates)
            {
                AddLogText("---------------------------------------------------");
                AddLogText("       Checkvorlagen");
                AddLogText("---------------------------------------------------");
                ConfigurationImport.ImportCheckTemplates(this);
                AddLogText("");
                ProgressNextStep();
            }

            if (configuration.ImportErnaehrungsanamnese)
            {
                AddLogText("---------------------------------------------------");
                AddLogText("       Ernährungsanamnese");
                AddLogText("---------------------------------------------------");
                ConfigurationImport.ImportErnaehrungsAnamnese(this);
                AddLogText("");
                ProgressNextStep();
            }


            if (configuration.ImportSozialanamnese)
            {
                AddLogText("---------------------------------------------------");
                AddLogText("       Sozialnamnese");
                AddLogText("---------------------------------------------------");
                ConfigurationImport.ImportDynamischeAnamnese(this);
                AddLogText("");
                ProgressNextStep();
            }

            if (configuration.ImportExercisePools)
            {
                AddLogText("---------------------------------------------------");
                AddLogText("       Interner Übungspool");
                AddLogText("---------------------------------------------------");
                ConfigurationImport.ImportSystemExercises(this);
                AddLogText("");
                ProgressNextStep();
            }

            if (configuration.ImportUserpool)
            {
                AddLogText("---------------------------------------------------");
                AddLogText("       Benutzer Übungspool");
                AddLogText("---------------------------------------------------");
                ConfigurationImport.ImportUserExercises(this);
                AddLogText("");
                ProgressNextStep();
            }

            AddLogText("---------------------------------------------------");
            AddLogText("       Lizenzdaten");
            AddLogText("---------------------------------------------------");
            ConfigurationImport.ImportLicense(this);
            AddLogText("");
            ProgressNextStep();
        }

        private void _runImportWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The error is shown in the log; the finish button still comes on, so the dialog can
            // be closed.
            if (e.Error != null)
            {
                AddLogText(e.Error.ToString());
            }
            Finish();
        }

        private void Finish()
        {
            if (ImportCompleted != null)
                ImportCompleted(this, new System.EventArgs());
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunImportControl));
            this._groupConfig = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this._tbLog = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._importText = new System.Windows.Forms.Label();
            this._pbTonus = new System.Windows.Forms.PictureBox();
            this._runImportWorker = new System.ComponentModel.BackgroundWorker();
            this._groupConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbTonus)).BeginInit();
            this.SuspendLayout();
            // 
            // _groupConfig
            // 
            this._groupConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupConfig.BackColor = System.Drawing.Color.White;
            this._groupConfig.Clickable = true;
            this._groupConfig.Controls.Add(this._progressBar);
            this._groupConfig.Controls.Add(this._tbLog);
            this._groupConfig.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupConfig.Location = new System.Drawing.Point(17, 12);
            this._groupConfig.Name = "_groupConfig";
            this._groupConfig.Size = new System.Drawing.Size(591, 259);
            this._groupConfig.TabIndex = 13;
            this._groupConfig.TabStop = false;
            this._groupConfig.Text = "evmevio Datenimport";
            // 
            // _progressBar
            // 
            this._progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._progressBar.Location = new System.Drawing.Point(6, 234);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(579, 23);
            this._progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this._progressBar.TabIndex = 1;
            // 
            // _tbLog
            // 
            this._tbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbLog.Location = new System.Drawing.Point(6, 19);
            this._tbLog.Multiline = true;
            this._tbLog.Name = "_tbLog";
            this._tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbLog.Size = new System.Drawing.Size(579, 211);
            this._tbLog.TabIndex = 0;
            // 
            // _importText
            // 
            this._importText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._importText.Location = new System.Drawing.Point(14, 277);
            this._importText.Name = "_importText";
            this._importText.Size = new System.Drawing.Size(475, 86);
            this._importText.TabIndex = 16;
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
            this._pbTonus.TabIndex = 15;
            this._pbTonus.TabStop = false;
            // 
            // _runImportWorker
            // 
            this._runImportWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._runImportWorker_DoWork);
            this._runImportWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._runImportWorker_RunWorkerCompleted);
            // 
            // RunImportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._importText);
            this.Controls.Add(this._pbTonus);
            this.Controls.Add(this._groupConfig);
            this.Name = "RunImportControl";
            this.Size = new System.Drawing.Size(628, 374);
            this._groupConfig.ResumeLayout(false);
            this._groupConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbTonus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
