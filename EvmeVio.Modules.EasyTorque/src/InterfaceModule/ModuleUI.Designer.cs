namespace EvmeVio.Modules.EasyTorque.InterfaceModule
{
    partial class ModuleUI
    {
        private System.ComponentModel.IContainer components;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupData;
        private System.Windows.Forms.RadioButton _tbKrafttrainiert;
        private System.Windows.Forms.RadioButton _rbAusdauertrainiert;
        private System.Windows.Forms.RadioButton _rbUntrainiert;
        private System.Windows.Forms.PictureBox _pictureBox;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupStatus;
        private System.Windows.Forms.Label _labelStatus;
        private System.Windows.Forms.PictureBox _pbGreen;
        private System.Windows.Forms.PictureBox _pbRed;
        private System.Windows.Forms.PictureBox _pbYellow;
        private System.Windows.Forms.Label _labelError;
        private System.Windows.Forms.Label labelDevieType;
        private System.Windows.Forms.Button buttonExport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._groupData = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._tbKrafttrainiert = new System.Windows.Forms.RadioButton();
            this._rbAusdauertrainiert = new System.Windows.Forms.RadioButton();
            this._rbUntrainiert = new System.Windows.Forms.RadioButton();
            this._groupStatus = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._labelError = new System.Windows.Forms.Label();
            this._pbYellow = new System.Windows.Forms.PictureBox();
            this._pbGreen = new System.Windows.Forms.PictureBox();
            this._pbRed = new System.Windows.Forms.PictureBox();
            this._labelStatus = new System.Windows.Forms.Label();
            this._pictureBox = new System.Windows.Forms.PictureBox();
            this.labelDevieType = new System.Windows.Forms.Label();
            this.buttonExport = new System.Windows.Forms.Button();
            this._groupData.SuspendLayout();
            this._groupStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbYellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _groupData
            // 
            this._groupData.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._groupData.BackColor = System.Drawing.Color.White;
            this._groupData.Clickable = true;
            this._groupData.Controls.Add(this._tbKrafttrainiert);
            this._groupData.Controls.Add(this._rbAusdauertrainiert);
            this._groupData.Controls.Add(this._rbUntrainiert);
            this._groupData.DrawLine = true;
            this._groupData.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupData.Location = new System.Drawing.Point(351, 78);
            this._groupData.Name = "_groupData";
            this._groupData.Size = new System.Drawing.Size(250, 111);
            this._groupData.TabIndex = 3;
            this._groupData.TabStop = false;
            this._groupData.Text = "Qualifikation";
            // 
            // _tbKrafttrainiert
            // 
            this._tbKrafttrainiert.AutoSize = true;
            this._tbKrafttrainiert.Location = new System.Drawing.Point(24, 75);
            this._tbKrafttrainiert.Name = "_tbKrafttrainiert";
            this._tbKrafttrainiert.Size = new System.Drawing.Size(87, 17);
            this._tbKrafttrainiert.TabIndex = 2;
            this._tbKrafttrainiert.TabStop = true;
            this._tbKrafttrainiert.Text = "Krafttrainiert";
            this._tbKrafttrainiert.UseVisualStyleBackColor = true;
            // 
            // _rbAusdauertrainiert
            // 
            this._rbAusdauertrainiert.AutoSize = true;
            this._rbAusdauertrainiert.Location = new System.Drawing.Point(24, 52);
            this._rbAusdauertrainiert.Name = "_rbAusdauertrainiert";
            this._rbAusdauertrainiert.Size = new System.Drawing.Size(109, 17);
            this._rbAusdauertrainiert.TabIndex = 1;
            this._rbAusdauertrainiert.TabStop = true;
            this._rbAusdauertrainiert.Text = "Ausdauertrainiert";
            this._rbAusdauertrainiert.UseVisualStyleBackColor = true;
            // 
            // _rbUntrainiert
            // 
            this._rbUntrainiert.AutoSize = true;
            this._rbUntrainiert.Location = new System.Drawing.Point(24, 29);
            this._rbUntrainiert.Name = "_rbUntrainiert";
            this._rbUntrainiert.Size = new System.Drawing.Size(76, 17);
            this._rbUntrainiert.TabIndex = 0;
            this._rbUntrainiert.TabStop = true;
            this._rbUntrainiert.Text = "Untrainiert";
            this._rbUntrainiert.UseVisualStyleBackColor = true;
            // 
            // _groupStatus
            // 
            this._groupStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._groupStatus.BackColor = System.Drawing.Color.White;
            this._groupStatus.Clickable = true;
            this._groupStatus.Controls.Add(this._labelError);
            this._groupStatus.Controls.Add(this._pbYellow);
            this._groupStatus.Controls.Add(this._pbGreen);
            this._groupStatus.Controls.Add(this._pbRed);
            this._groupStatus.Controls.Add(this._labelStatus);
            this._groupStatus.DrawLine = true;
            this._groupStatus.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupStatus.Location = new System.Drawing.Point(351, 195);
            this._groupStatus.Name = "_groupStatus";
            this._groupStatus.Size = new System.Drawing.Size(250, 150);
            this._groupStatus.TabIndex = 5;
            this._groupStatus.TabStop = false;
            this._groupStatus.Text = "Status";
            // 
            // _labelError
            // 
            this._labelError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this._labelError.Location = new System.Drawing.Point(21, 106);
            this._labelError.Name = "_labelError";
            this._labelError.Size = new System.Drawing.Size(223, 41);
            this._labelError.TabIndex = 4;
            // 
            // _pbYellow
            // 
            this._pbYellow.Image = global::EvmeVio.Modules.EasyTorque.Properties.Resources.ampel_gelb_blass;
            this._pbYellow.Location = new System.Drawing.Point(24, 51);
            this._pbYellow.Name = "_pbYellow";
            this._pbYellow.Size = new System.Drawing.Size(28, 26);
            this._pbYellow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pbYellow.TabIndex = 3;
            this._pbYellow.TabStop = false;
            // 
            // _pbGreen
            // 
            this._pbGreen.Image = global::EvmeVio.Modules.EasyTorque.Properties.Resources.ampel_gruen_blass;
            this._pbGreen.Location = new System.Drawing.Point(24, 77);
            this._pbGreen.Name = "_pbGreen";
            this._pbGreen.Size = new System.Drawing.Size(28, 24);
            this._pbGreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pbGreen.TabIndex = 2;
            this._pbGreen.TabStop = false;
            // 
            // _pbRed
            // 
            this._pbRed.Image = global::EvmeVio.Modules.EasyTorque.Properties.Resources.ampel_rot;
            this._pbRed.Location = new System.Drawing.Point(24, 26);
            this._pbRed.Name = "_pbRed";
            this._pbRed.Size = new System.Drawing.Size(28, 26);
            this._pbRed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pbRed.TabIndex = 1;
            this._pbRed.TabStop = false;
            // 
            // _labelStatus
            // 
            this._labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this._labelStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelStatus.Location = new System.Drawing.Point(58, 33);
            this._labelStatus.Name = "_labelStatus";
            this._labelStatus.Size = new System.Drawing.Size(186, 60);
            this._labelStatus.TabIndex = 0;
            this._labelStatus.Text = "Keine Verbindung zum Messgerät";
            this._labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pictureBox
            // 
            this._pictureBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureBox.Image = global::EvmeVio.Modules.EasyTorque.Properties.Resources.etgeraet1;
            this._pictureBox.Location = new System.Drawing.Point(88, 31);
            this._pictureBox.Name = "_pictureBox";
            this._pictureBox.Size = new System.Drawing.Size(239, 324);
            this._pictureBox.TabIndex = 4;
            this._pictureBox.TabStop = false;
            // 
            // labelDevieType
            // 
            this.labelDevieType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDevieType.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelDevieType.Location = new System.Drawing.Point(350, 40);
            this.labelDevieType.Name = "labelDevieType";
            this.labelDevieType.Size = new System.Drawing.Size(251, 26);
            this.labelDevieType.TabIndex = 6;
            this.labelDevieType.Text = "EasyTorque";
            this.labelDevieType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonExport.Location = new System.Drawing.Point(476, 43);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(125, 23);
            this.buttonExport.TabIndex = 7;
            this.buttonExport.Text = "Verlauf exportieren";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Visible = false;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.labelDevieType);
            this.Controls.Add(this._groupStatus);
            this.Controls.Add(this._pictureBox);
            this.Controls.Add(this._groupData);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 348);
            this.Controls.SetChildIndex(this._groupData, 0);
            this.Controls.SetChildIndex(this._pictureBox, 0);
            this.Controls.SetChildIndex(this._groupStatus, 0);
            this.Controls.SetChildIndex(this.labelDevieType, 0);
            this.Controls.SetChildIndex(this.buttonExport, 0);
            this._groupData.ResumeLayout(false);
            this._groupData.PerformLayout();
            this._groupStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pbYellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
