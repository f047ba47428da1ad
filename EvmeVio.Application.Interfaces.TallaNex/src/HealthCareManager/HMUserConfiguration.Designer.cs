namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    partial class HMUserConfiguration
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._openDlg = new System.Windows.Forms.OpenFileDialog();
            this._cbActive = new System.Windows.Forms.CheckBox();
            this._labelDescription = new System.Windows.Forms.Label();
            this._infoBrowser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.SuspendLayout();
            // 
            // _openDlg
            // 
            this._openDlg.DefaultExt = "exe";
            this._openDlg.Filter = "Stresspilot|StresspilotPlus.exe";
            // 
            // _cbActive
            // 
            this._cbActive.AutoSize = true;
            this._cbActive.Location = new System.Drawing.Point(49, 66);
            this._cbActive.Name = "_cbActive";
            this._cbActive.Size = new System.Drawing.Size(178, 17);
            this._cbActive.TabIndex = 14;
            this._cbActive.Text = "Tallanex Schnittstelle ist aktiv";
            this._cbActive.UseVisualStyleBackColor = true;
            // 
            // _labelDescription
            // 
            this._labelDescription.Location = new System.Drawing.Point(46, 100);
            this._labelDescription.Name = "_labelDescription";
            this._labelDescription.Size = new System.Drawing.Size(269, 123);
            this._labelDescription.TabIndex = 15;
            this._labelDescription.Text = "Änderungen werden erst nach Neustart der Software übernommen";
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
            this._infoBrowser.Size = new System.Drawing.Size(649, 390);
            this._infoBrowser.TabIndex = 16;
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
            this._evmeVioToolPanel.Size = new System.Drawing.Size(1049, 60);
            this._evmeVioToolPanel.TabIndex = 44;
            // 
            // HMUserConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._infoBrowser);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._labelDescription);
            this.Controls.Add(this._cbActive);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "HMUserConfiguration";
            this.Size = new System.Drawing.Size(1049, 440);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.OpenFileDialog _openDlg;
        private System.Windows.Forms.CheckBox _cbActive;
        private System.Windows.Forms.Label _labelDescription;
        private EvmeVio.GUI.Controls.Common.InformationBrowserView _infoBrowser;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
    }
}
