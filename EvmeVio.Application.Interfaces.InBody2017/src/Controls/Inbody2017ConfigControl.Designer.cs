namespace EvmeVio.Application.Interfaces.InBody2017.Controls {
    partial class Inbody2017ConfigControl {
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.buttonScan = new System.Windows.Forms.Button();
            this._infoBrowser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._groupConfig = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._groupBoxSerialPort = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._cbCOMPorts = new System.Windows.Forms.ComboBox();
            this._lComPort = new System.Windows.Forms.Label();
            this.checkBoxActivate = new System.Windows.Forms.CheckBox();
            this._groupConfig.SuspendLayout();
            this._groupBoxSerialPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonScan
            // 
            this.buttonScan.Location = new System.Drawing.Point(307, 60);
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.Size = new System.Drawing.Size(76, 45);
            this.buttonScan.TabIndex = 46;
            this.buttonScan.Text = "Scan";
            this.buttonScan.UseVisualStyleBackColor = true;
            this.buttonScan.Visible = false;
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
            this._groupConfig.Controls.Add(this._groupBoxSerialPort);
            this._groupConfig.FillWidth = -1;
            this._groupConfig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._groupConfig.GroupBackColor = System.Drawing.Color.White;
            this._groupConfig.GroupBackColorLight = System.Drawing.Color.White;
            this._groupConfig.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._groupConfig.IsCollapsed = false;
            this._groupConfig.Location = new System.Drawing.Point(41, 115);
            this._groupConfig.Name = "_groupConfig";
            this._groupConfig.NotCollapsedHeight = 0;
            this._groupConfig.Size = new System.Drawing.Size(354, 135);
            this._groupConfig.TabIndex = 47;
            this._groupConfig.TabStop = false;
            this._groupConfig.Text = "EINSTELLUNGEN";
            // 
            // _groupBoxSerialPort
            // 
            this._groupBoxSerialPort.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupBoxSerialPort.Clickable = true;
            this._groupBoxSerialPort.Controls.Add(this._cbCOMPorts);
            this._groupBoxSerialPort.Controls.Add(this._lComPort);
            this._groupBoxSerialPort.DrawLine = true;
            this._groupBoxSerialPort.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupBoxSerialPort.Location = new System.Drawing.Point(6, 29);
            this._groupBoxSerialPort.Name = "_groupBoxSerialPort";
            this._groupBoxSerialPort.Size = new System.Drawing.Size(347, 50);
            this._groupBoxSerialPort.TabIndex = 4;
            this._groupBoxSerialPort.TabStop = false;
            this._groupBoxSerialPort.Text = "Serielle Schnittstelle";
            // 
            // _cbCOMPorts
            // 
            this._cbCOMPorts.AccessibleName = "ComPortSelection";
            this._cbCOMPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbCOMPorts.FormattingEnabled = true;
            this._cbCOMPorts.Location = new System.Drawing.Point(188, 24);
            this._cbCOMPorts.Name = "_cbCOMPorts";
            this._cbCOMPorts.Size = new System.Drawing.Size(142, 21);
            this._cbCOMPorts.TabIndex = 2;
            // 
            // _lComPort
            // 
            this._lComPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lComPort.AutoSize = true;
            this._lComPort.Location = new System.Drawing.Point(105, 27);
            this._lComPort.Name = "_lComPort";
            this._lComPort.Size = new System.Drawing.Size(64, 13);
            this._lComPort.TabIndex = 1;
            this._lComPort.Text = "COM-Port:";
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
            // Inbody2017ConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.buttonScan);
            this.Controls.Add(this._infoBrowser);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._groupConfig);
            this.Controls.Add(this.checkBoxActivate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "Inbody2017ConfigControl";
            this.Size = new System.Drawing.Size(906, 440);
            this._groupConfig.ResumeLayout(false);
            this._groupBoxSerialPort.ResumeLayout(false);
            this._groupBoxSerialPort.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Button buttonScan;
        private EvmeVio.GUI.Controls.Common.InformationBrowserView _infoBrowser;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private EvmeVio.GUI.Controls.Common.FilledGroupBox _groupConfig;
        private System.Windows.Forms.CheckBox checkBoxActivate;
        private GUI.Controls.Common.ContentGroupBox _groupBoxSerialPort;
        private System.Windows.Forms.ComboBox _cbCOMPorts;
        private System.Windows.Forms.Label _lComPort;

        #endregion
    }
}
