using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Application.Interfaces.GATReader
{
    partial class ConfigurationControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GUI.Controls.Common.FilledGroupBox _groupSignature;
        private System.Windows.Forms.ComboBox _cbDeviceType;
        private System.Windows.Forms.CheckBox _cbActive;
        private OskTextBox _tbAuth;
        private System.Windows.Forms.Label _labelAuth;
        private System.Windows.Forms.Label _labelDevice;
        private GUI.Controls.Common.InformationBrowserView _infoBrowser;
        private System.Windows.Forms.CheckBox _cbBeep;
        private GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupSignature = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._tbAuth = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelAuth = new System.Windows.Forms.Label();
            this._labelDevice = new System.Windows.Forms.Label();
            this._cbDeviceType = new System.Windows.Forms.ComboBox();
            this._cbActive = new System.Windows.Forms.CheckBox();
            this._infoBrowser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
            this._cbBeep = new System.Windows.Forms.CheckBox();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._groupSignature.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupSignature
            // 
            this._groupSignature.Collapsible = false;
            this._groupSignature.Controls.Add(this._tbAuth);
            this._groupSignature.Controls.Add(this._labelAuth);
            this._groupSignature.Controls.Add(this._labelDevice);
            this._groupSignature.Controls.Add(this._cbDeviceType);
            this._groupSignature.Controls.Add(this._cbActive);
            this._groupSignature.FillWidth = -1;
            this._groupSignature.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupSignature.GroupBackColor = System.Drawing.Color.White;
            this._groupSignature.GroupBackColorLight = System.Drawing.Color.White;
            this._groupSignature.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._groupSignature.IsCollapsed = false;
            this._groupSignature.Location = new System.Drawing.Point(40, 67);
            this._groupSignature.Name = "_groupSignature";
            this._groupSignature.NotCollapsedHeight = 0;
            this._groupSignature.Size = new System.Drawing.Size(354, 215);
            this._groupSignature.TabIndex = 14;
            this._groupSignature.TabStop = false;
            this._groupSignature.Text = "GAT WRITER";
            // 
            // _tbAuth
            // 
            this._tbAuth.Enabled = false;
            this._tbAuth.Location = new System.Drawing.Point(24, 162);
            this._tbAuth.Name = "_tbAuth";
            this._tbAuth.Size = new System.Drawing.Size(308, 21);
            this._tbAuth.TabIndex = 4;
            // 
            // _labelAuth
            // 
            this._labelAuth.AutoSize = true;
            this._labelAuth.Enabled = false;
            this._labelAuth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelAuth.Location = new System.Drawing.Point(21, 146);
            this._labelAuth.Name = "_labelAuth";
            this._labelAuth.Size = new System.Drawing.Size(121, 13);
            this._labelAuth.TabIndex = 3;
            this._labelAuth.Text = "Authentifizierungscode:";
            // 
            // _labelDevice
            // 
            this._labelDevice.AutoSize = true;
            this._labelDevice.Enabled = false;
            this._labelDevice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDevice.Location = new System.Drawing.Point(25, 78);
            this._labelDevice.Name = "_labelDevice";
            this._labelDevice.Size = new System.Drawing.Size(38, 13);
            this._labelDevice.TabIndex = 2;
            this._labelDevice.Text = "Gerät:";
            // 
            // _cbDeviceType
            // 
            this._cbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbDeviceType.Enabled = false;
            this._cbDeviceType.FormattingEnabled = true;
            this._cbDeviceType.Items.AddRange(new object[] {
            "GAT_Writer_6000F",
            "GAT_Writer_6000_ISO",
            "GAT_Writer_5200",
            "GAT_Writer_5250",
            "GAT_Writer_5300"});
            this._cbDeviceType.Location = new System.Drawing.Point(24, 95);
            this._cbDeviceType.Name = "_cbDeviceType";
            this._cbDeviceType.Size = new System.Drawing.Size(308, 21);
            this._cbDeviceType.TabIndex = 1;
            // 
            // _cbActive
            // 
            this._cbActive.AutoSize = true;
            this._cbActive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbActive.Location = new System.Drawing.Point(24, 42);
            this._cbActive.Name = "_cbActive";
            this._cbActive.Size = new System.Drawing.Size(129, 17);
            this._cbActive.TabIndex = 0;
            this._cbActive.Text = "GAT Writer aktivieren";
            this._cbActive.UseVisualStyleBackColor = true;
            this._cbActive.CheckedChanged += new System.EventHandler(this.CbActiveCheckedChanged);
            // 
            // _infoBrowser
            // 
            this._infoBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._infoBrowser.DocumentText = "";
            this._infoBrowser.Location = new System.Drawing.Point(400, 50);
            this._infoBrowser.Name = "_infoBrowser";
            this._infoBrowser.Padding = new System.Windows.Forms.Padding(30);
            this._infoBrowser.Size = new System.Drawing.Size(603, 390);
            this._infoBrowser.TabIndex = 24;
            // 
            // _cbBeep
            // 
            this._cbBeep.AutoSize = true;
            this._cbBeep.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbBeep.Location = new System.Drawing.Point(44, 290);
            this._cbBeep.Name = "_cbBeep";
            this._cbBeep.Size = new System.Drawing.Size(151, 17);
            this._cbBeep.TabIndex = 15;
            this._cbBeep.Text = "Ton bei Kundenerkennung";
            this._cbBeep.UseVisualStyleBackColor = true;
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
            this._evmeVioToolPanel.Size = new System.Drawing.Size(1003, 60);
            this._evmeVioToolPanel.TabIndex = 44;
            // 
            // ConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._infoBrowser);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._cbBeep);
            this.Controls.Add(this._groupSignature);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConfigurationControl";
            this.Size = new System.Drawing.Size(1003, 440);
            this._groupSignature.ResumeLayout(false);
            this._groupSignature.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
