namespace EvmeVio.GUI.Controls.Configuration {
    partial class ConfigurationActionControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._headline = new System.Windows.Forms.Label();
            this._controlPanel = new System.Windows.Forms.Panel();
            this._topBar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._configItems = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.verticalControlSpace2 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._saveDataWorker = new System.ComponentModel.BackgroundWorker();
            this._controlPanel.SuspendLayout();
            this._evmeVioToolPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _headline
            // 
            this._headline.BackColor = System.Drawing.Color.Transparent;
            this._headline.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._headline.Location = new System.Drawing.Point(10, 10);
            this._headline.Name = "_headline";
            this._headline.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._headline.Size = new System.Drawing.Size(230, 41);
            this._headline.TabIndex = 0;
            this._headline.Text = "Test";
            this._headline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _controlPanel
            // 
            this._controlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._controlPanel.Controls.Add(this._topBar);
            this._controlPanel.Location = new System.Drawing.Point(260, 0);
            this._controlPanel.Name = "_controlPanel";
            this._controlPanel.Size = new System.Drawing.Size(496, 499);
            this._controlPanel.TabIndex = 30;
            // 
            // _topBar
            // 
            this._topBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._topBar.DrawBackground = true;
            this._topBar.DrawBottomLine = false;
            this._topBar.Location = new System.Drawing.Point(0, 0);
            this._topBar.Name = "_topBar";
            this._topBar.Size = new System.Drawing.Size(500, 60);
            this._topBar.TabIndex = 0;
            // 
            // _configItems
            // 
            this._configItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._configItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._configItems.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._configItems.FormattingEnabled = true;
            this._configItems.IntegralHeight = false;
            this._configItems.ItemHeight = 40;
            this._configItems.Location = new System.Drawing.Point(0, 60);
            this._configItems.Name = "_configItems";
            this._configItems.Size = new System.Drawing.Size(250, 438);
            this._configItems.TabIndex = 31;
            this._configItems.SelectedIndexChanged += new System.EventHandler(this.ConfigItemsSelectedIndexChanged);
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.Controls.Add(this._headline);
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = true;
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(250, 60);
            this._evmeVioToolPanel.TabIndex = 40;
            // 
            // verticalControlSpace2
            // 
            this.verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace2.Location = new System.Drawing.Point(250, 0);
            this.verticalControlSpace2.Name = "verticalControlSpace2";
            this.verticalControlSpace2.Size = new System.Drawing.Size(10, 500);
            this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Manage;
            this.verticalControlSpace2.TabIndex = 42;
            this.verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // _saveDataWorker
            // 
            this._saveDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._saveDataWorker_DoWork);
            this._saveDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._saveDataWorker_RunWorkerCompleted);
            // 
            // ConfigurationActionControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.verticalControlSpace2);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._configItems);
            this.Controls.Add(this._controlPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ConfigurationActionControl";
            this.Size = new System.Drawing.Size(755, 498);
            this._controlPanel.ResumeLayout(false);
            this._evmeVioToolPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _controlPanel;
        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _configItems;
        private System.Windows.Forms.Label _headline;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace2;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _topBar;
        private System.ComponentModel.BackgroundWorker _saveDataWorker;
    }
}
