namespace EvmeVio.Application.Interfaces.Lookinbody
{
    partial class LookinBodyConfigControl
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Disposes resources used by the control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
			this._infoBrowser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
			this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
			this._groupConfig = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
			this._textHost = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this._tbPath = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelPath = new System.Windows.Forms.Label();
			this._buttonSearch = new System.Windows.Forms.Button();
			this.checkBoxActivate = new System.Windows.Forms.CheckBox();
			this._openDlg = new System.Windows.Forms.OpenFileDialog();
			this._buttonInstallService = new System.Windows.Forms.Button();
			this._labelServiceStatus = new System.Windows.Forms.Label();
			this._groupConfig.SuspendLayout();
			this.SuspendLayout();
			// 
			// _infoBrowser
			// 
			this._infoBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this._infoBrowser.BackColor = System.Drawing.Color.White;
			this._infoBrowser.DocumentText = "";
			this._infoBrowser.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this._infoBrowser.Location = new System.Drawing.Point(400, 50);
			this._infoBrowser.Name = "_infoBrowser";
			this._infoBrowser.Padding = new System.Windows.Forms.Padding(30);
			this._infoBrowser.Size = new System.Drawing.Size(506, 390);
			this._infoBrowser.TabIndex = 48;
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
			this._evmeVioToolPanel.Size = new System.Drawing.Size(906, 60);
			this._evmeVioToolPanel.TabIndex = 49;
			// 
			// _groupConfig
			// 
			this._groupConfig.BackColor = System.Drawing.Color.White;
			this._groupConfig.Collapsible = false;
			this._groupConfig.Controls.Add(this._textHost);
			this._groupConfig.Controls.Add(this.label1);
			this._groupConfig.Controls.Add(this._tbPath);
			this._groupConfig.Controls.Add(this._labelPath);
			this._groupConfig.Controls.Add(this._buttonSearch);
			this._groupConfig.FillWidth = -1;
			this._groupConfig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._groupConfig.GroupBackColor = System.Drawing.Color.White;
			this._groupConfig.GroupBackColorLight = System.Drawing.Color.White;
			this._groupConfig.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
			this._groupConfig.IsCollapsed = false;
			this._groupConfig.Location = new System.Drawing.Point(40, 93);
			this._groupConfig.Name = "_groupConfig";
			this._groupConfig.NotCollapsedHeight = 0;
			this._groupConfig.Size = new System.Drawing.Size(354, 195);
			this._groupConfig.TabIndex = 47;
			this._groupConfig.TabStop = false;
			this._groupConfig.Text = "EINSTELLUNGEN";
			// 
			// _textHost
			// 
			this._textHost.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._textHost.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textHost.Location = new System.Drawing.Point(12, 147);
			this._textHost.Name = "_textHost";
			this._textHost.Size = new System.Drawing.Size(331, 21);
			this._textHost.TabIndex = 12;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(13, 121);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(330, 23);
			this.label1.TabIndex = 11;
			this.label1.Text = "Service-Adresse";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _tbPath
			// 
			this._tbPath.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._tbPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbPath.Location = new System.Drawing.Point(12, 48);
			this._tbPath.Name = "_tbPath";
			this._tbPath.ReadOnly = true;
			this._tbPath.Size = new System.Drawing.Size(331, 21);
			this._tbPath.TabIndex = 10;
			// 
			// _labelPath
			// 
			this._labelPath.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._labelPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelPath.Location = new System.Drawing.Point(13, 22);
			this._labelPath.Name = "_labelPath";
			this._labelPath.Size = new System.Drawing.Size(330, 23);
			this._labelPath.TabIndex = 9;
			this._labelPath.Text = "Pfad zur Lookin\'Body Software";
			this._labelPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _buttonSearch
			// 
			this._buttonSearch.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._buttonSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonSearch.Location = new System.Drawing.Point(233, 75);
			this._buttonSearch.Name = "_buttonSearch";
			this._buttonSearch.Size = new System.Drawing.Size(110, 37);
			this._buttonSearch.TabIndex = 8;
			this._buttonSearch.Text = "Durchsuchen...";
			this._buttonSearch.UseVisualStyleBackColor = true;
			this._buttonSearch.Click += new System.EventHandler(this.ButtonSearchClick);
			// 
			// checkBoxActivate
			// 
			this.checkBoxActivate.AutoSize = true;
			this.checkBoxActivate.Location = new System.Drawing.Point(40, 70);
			this.checkBoxActivate.Name = "checkBoxActivate";
			this.checkBoxActivate.Size = new System.Drawing.Size(162, 17);
			this.checkBoxActivate.TabIndex = 45;
			this.checkBoxActivate.Text = "Inbody-Schnittstelle ist aktiv";
			this.checkBoxActivate.UseVisualStyleBackColor = true;
			this.checkBoxActivate.CheckedChanged += new System.EventHandler(this.checkBoxActivate_CheckedChanged);
			// 
			// _openDlg
			// 
			this._openDlg.DefaultExt = "exe";
			this._openDlg.Filter = "Lookin\'Body|LB120.exe";
			this._openDlg.InitialDirectory = "C:\\Program Files(x86)\\InBody\\Lookin\'Body120";
			// 
			// _buttonInstallService
			// 
			this._buttonInstallService.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonInstallService.Location = new System.Drawing.Point(40, 310);
			this._buttonInstallService.Name = "_buttonInstallService";
			this._buttonInstallService.Size = new System.Drawing.Size(354, 37);
			this._buttonInstallService.TabIndex = 13;
			this._buttonInstallService.Text = "Lookin\'Body Server auf diesem System installieren";
			this._buttonInstallService.UseVisualStyleBackColor = true;
			this._buttonInstallService.Click += new System.EventHandler(this._buttonInstallService_Click);
			// 
			// _labelServiceStatus
			// 
			this._labelServiceStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelServiceStatus.Location = new System.Drawing.Point(40, 350);
			this._labelServiceStatus.Name = "_labelServiceStatus";
			this._labelServiceStatus.Size = new System.Drawing.Size(354, 23);
			this._labelServiceStatus.TabIndex = 13;
			this._labelServiceStatus.Text = "Server-Status";
			this._labelServiceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LookinBodyConfigControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this._labelServiceStatus);
			this.Controls.Add(this._buttonInstallService);
			this.Controls.Add(this._infoBrowser);
			this.Controls.Add(this._evmeVioToolPanel);
			this.Controls.Add(this._groupConfig);
			this.Controls.Add(this.checkBoxActivate);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "LookinBodyConfigControl";
			this.Size = new System.Drawing.Size(906, 440);
			this._groupConfig.ResumeLayout(false);
			this._groupConfig.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        private EvmeVio.GUI.Controls.Common.InformationBrowserView _infoBrowser;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private EvmeVio.GUI.Controls.Common.FilledGroupBox _groupConfig;
        private System.Windows.Forms.CheckBox checkBoxActivate;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textHost;
        private System.Windows.Forms.Label label1;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbPath;
        private System.Windows.Forms.Label _labelPath;
        private System.Windows.Forms.Button _buttonSearch;
        private System.Windows.Forms.OpenFileDialog _openDlg;
        private System.Windows.Forms.Button _buttonInstallService;
        private System.Windows.Forms.Label _labelServiceStatus;
    }
}
