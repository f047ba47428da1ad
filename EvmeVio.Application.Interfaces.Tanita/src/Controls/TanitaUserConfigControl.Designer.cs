namespace EvmeVio.Application.Interfaces.Tanita.Controls
{
    partial class TanitaUserConfigControl
    {
        /// <summary>
        /// Designer-Variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox _cbProtocols;
        private SerialPortConfigControl _serialPortConfigControl;
        private System.Windows.Forms.Label _lProtocoltypes;
        private System.Windows.Forms.CheckBox checkBoxActivate;
        private System.Windows.Forms.Button buttonScan;
        private global::EvmeVio.GUI.Controls.Common.FilledGroupBox _groupConfig;
        private global::EvmeVio.GUI.Controls.Common.InformationBrowserView _infoBrowser;
        private global::EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
  

        /// <summary>
        /// Clean up all used ressources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonScan = new System.Windows.Forms.Button();
            this._lProtocoltypes = new System.Windows.Forms.Label();
            this._serialPortConfigControl = new EvmeVio.Application.Interfaces.Tanita.Controls.SerialPortConfigControl();
            this._cbProtocols = new System.Windows.Forms.ComboBox();
            this.checkBoxActivate = new System.Windows.Forms.CheckBox();
            this._groupConfig = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._infoBrowser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._groupConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonScan
            // 
            this.buttonScan.Location = new System.Drawing.Point(307, 60);
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.Size = new System.Drawing.Size(76, 45);
            this.buttonScan.TabIndex = 4;
            this.buttonScan.Text = "Scan";
            this.buttonScan.UseVisualStyleBackColor = true;
            this.buttonScan.Visible = false;
            this.buttonScan.Click += new System.EventHandler(this.ButtonScanClick);
            // 
            // _lProtocoltypes
            // 
            this._lProtocoltypes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lProtocoltypes.Location = new System.Drawing.Point(44, 32);
            this._lProtocoltypes.Name = "_lProtocoltypes";
            this._lProtocoltypes.Size = new System.Drawing.Size(134, 18);
            this._lProtocoltypes.TabIndex = 2;
            this._lProtocoltypes.Text = "Protokolltyp:";
            this._lProtocoltypes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _serialPortConfigControl
            // 
            this._serialPortConfigControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._serialPortConfigControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._serialPortConfigControl.Location = new System.Drawing.Point(9, 70);
            this._serialPortConfigControl.Name = "_serialPortConfigControl";
            this._serialPortConfigControl.Size = new System.Drawing.Size(338, 56);
            this._serialPortConfigControl.TabIndex = 1;
            // 
            // _cbProtocols
            // 
            this._cbProtocols.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbProtocols.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbProtocols.FormattingEnabled = true;
            this._cbProtocols.Location = new System.Drawing.Point(200, 32);
            this._cbProtocols.Name = "_cbProtocols";
            this._cbProtocols.Size = new System.Drawing.Size(142, 21);
            this._cbProtocols.TabIndex = 0;
            this._cbProtocols.SelectedIndexChanged += new System.EventHandler(this.CbProtocolsSelectedIndexChanged);
            // 
            // checkBoxActivate
            // 
            this.checkBoxActivate.AutoSize = true;
            this.checkBoxActivate.Location = new System.Drawing.Point(40, 70);
            this.checkBoxActivate.Name = "checkBoxActivate";
            this.checkBoxActivate.Size = new System.Drawing.Size(157, 17);
            this.checkBoxActivate.TabIndex = 3;
            this.checkBoxActivate.Text = "Tanita Schnittstelle ist aktiv";
            this.checkBoxActivate.UseVisualStyleBackColor = true;
            this.checkBoxActivate.CheckedChanged+=new System.EventHandler(this.CheckBoxActivateCheckedChanged);
         
            // 
            // _groupConfig
            // 
            this._groupConfig.BackColor = System.Drawing.Color.White;
            this._groupConfig.Collapsible = false;
            this._groupConfig.Controls.Add(this._cbProtocols);
            this._groupConfig.Controls.Add(this._serialPortConfigControl);
            this._groupConfig.Controls.Add(this._lProtocoltypes);
            this._groupConfig.Enabled = false;
            this._groupConfig.FillWidth = -1;
            this._groupConfig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupConfig.GroupBackColor = System.Drawing.Color.White;
            this._groupConfig.GroupBackColorLight = System.Drawing.Color.White;
            this._groupConfig.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._groupConfig.IsCollapsed = false;
            this._groupConfig.Location = new System.Drawing.Point(41, 115);
            this._groupConfig.Name = "_groupConfig";
            this._groupConfig.NotCollapsedHeight = 0;
            this._groupConfig.Size = new System.Drawing.Size(354, 135);
            this._groupConfig.TabIndex = 5;
            this._groupConfig.TabStop = false;
            this._groupConfig.Text = "EINSTELLUNGEN";
            // 
            // _infoBrowser
            // 
            this._infoBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._infoBrowser.DocumentText = "";
            this._infoBrowser.Location = new System.Drawing.Point(401, 66);
            this._infoBrowser.Name = "_infoBrowser";
            this._infoBrowser.Padding = new System.Windows.Forms.Padding(30);
            this._infoBrowser.Size = new System.Drawing.Size(506, 371);
            this._infoBrowser.TabIndex = 18;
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
            this._evmeVioToolPanel.TabIndex = 44;
            // 
            // TanitaUserConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._infoBrowser);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this.buttonScan);
            this.Controls.Add(this._groupConfig);
            this.Controls.Add(this.checkBoxActivate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TanitaUserConfigControl";
            this.Size = new System.Drawing.Size(906, 440);
            this._groupConfig.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
