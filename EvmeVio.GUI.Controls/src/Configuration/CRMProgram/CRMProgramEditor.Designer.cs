namespace EvmeVio.GUI.Controls.Configuration.CRMProgram
{
    partial class CRMProgramEditor
    {
        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.autoscrollPanel = new System.Windows.Forms.Panel();
            this.crmProgramHeadlineControl1 = new CRMProgramHeadlineControl();
            this._commandListControl = new System.Windows.Forms.FlowLayoutPanel();
            this._mbAddCommandButton = new System.Windows.Forms.Button();
            this.autoscrollPanel.SuspendLayout();
            this._commandListControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // autoscrollPanel
            // 
            this.autoscrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.autoscrollPanel.AutoScroll = true;
            this.autoscrollPanel.BackColor = System.Drawing.Color.White;
            this.autoscrollPanel.Controls.Add(this.crmProgramHeadlineControl1);
            this.autoscrollPanel.Controls.Add(this._commandListControl);
            this.autoscrollPanel.Location = new System.Drawing.Point(3, 0);
            this.autoscrollPanel.Name = "autoscrollPanel";
            this.autoscrollPanel.Size = new System.Drawing.Size(1356, 535);
            this.autoscrollPanel.TabIndex = 57;
            // 
            // crmProgramHeadlineControl1
            // 
            this.crmProgramHeadlineControl1.BackColor = System.Drawing.Color.White;
            this.crmProgramHeadlineControl1.Location = new System.Drawing.Point(6, 3);
            this.crmProgramHeadlineControl1.Name = "crmProgramHeadlineControl1";
            this.crmProgramHeadlineControl1.Size = new System.Drawing.Size(1257, 36);
            this.crmProgramHeadlineControl1.TabIndex = 2;
            // 
            // _commandListControl
            // 
            this._commandListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._commandListControl.AutoScroll = true;
            this._commandListControl.BackColor = System.Drawing.Color.White;
            this._commandListControl.Controls.Add(this._mbAddCommandButton);
            this._commandListControl.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._commandListControl.Location = new System.Drawing.Point(3, 40);
            this._commandListControl.Name = "_commandListControl";
            this._commandListControl.Size = new System.Drawing.Size(1326, 492);
            this._commandListControl.TabIndex = 0;
            // 
            // _mbAddCommandButton
            // 
            this._mbAddCommandButton.Image = global::EvmeVio.GUI.Controls.Properties.Resources.plus;
            this._mbAddCommandButton.Location = new System.Drawing.Point(3, 3);
            this._mbAddCommandButton.Name = "_mbAddCommandButton";
            this._mbAddCommandButton.Size = new System.Drawing.Size(28, 23);
            this._mbAddCommandButton.TabIndex = 1;
            this._mbAddCommandButton.UseVisualStyleBackColor = true;
            this._mbAddCommandButton.Click += new System.EventHandler(this.AddCommandClicked);
            // 
            // CRMProgramEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.autoscrollPanel);
            this.Name = "CRMProgramEditor";
            this.Size = new System.Drawing.Size(1360, 538);
            this.autoscrollPanel.ResumeLayout(false);
            this._commandListControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel autoscrollPanel;
        private System.Windows.Forms.FlowLayoutPanel _commandListControl;
        private System.Windows.Forms.Button _mbAddCommandButton;
        private CRMProgramHeadlineControl crmProgramHeadlineControl1;
    }
}
