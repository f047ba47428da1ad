namespace EvmeVio.Modules.VisualFindings.Hip
{
    partial class ModuleUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._groupText = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._textRemarks = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._groupSelection = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._radioRight = new System.Windows.Forms.RadioButton();
            this._radioLeft = new System.Windows.Forms.RadioButton();
            this._radioNormal = new System.Windows.Forms.RadioButton();
            this._picture = new System.Windows.Forms.PictureBox();
            this._groupText.SuspendLayout();
            this._groupSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).BeginInit();
            this.SuspendLayout();
            // 
            // _groupText
            // 
            this._groupText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupText.Clickable = true;
            this._groupText.Controls.Add(this._textRemarks);
            this._groupText.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupText.Location = new System.Drawing.Point(3, 159);
            this._groupText.Name = "_groupText";
            this._groupText.Size = new System.Drawing.Size(500, 172);
            this._groupText.TabIndex = 6;
            this._groupText.TabStop = false;
            this._groupText.Text = "Sonstige Auffälligkeiten / Bemerkungen";
            // 
            // _textRemarks
            // 
            this._textRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textRemarks.Location = new System.Drawing.Point(6, 19);
            this._textRemarks.Multiline = true;
            this._textRemarks.Name = "_textRemarks";
            this._textRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textRemarks.Size = new System.Drawing.Size(488, 147);
            this._textRemarks.TabIndex = 0;
            this._textRemarks.Enter += new System.EventHandler(this._element_Enter);
            this._textRemarks.TextChanged += new System.EventHandler(this._textRemarks_TextChanged);
            // 
            // _groupSelection
            // 
            this._groupSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupSelection.BackColor = System.Drawing.SystemColors.Control;
            this._groupSelection.Clickable = true;
            this._groupSelection.Controls.Add(this._radioRight);
            this._groupSelection.Controls.Add(this._radioLeft);
            this._groupSelection.Controls.Add(this._radioNormal);
            this._groupSelection.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupSelection.Location = new System.Drawing.Point(3, 33);
            this._groupSelection.Name = "_groupSelection";
            this._groupSelection.Size = new System.Drawing.Size(500, 113);
            this._groupSelection.TabIndex = 5;
            this._groupSelection.TabStop = false;
            this._groupSelection.Text = "Beckenstellungen";
            // 
            // _radioRight
            // 
            this._radioRight.AutoSize = true;
            this._radioRight.Location = new System.Drawing.Point(62, 77);
            this._radioRight.Name = "_radioRight";
            this._radioRight.Size = new System.Drawing.Size(76, 17);
            this._radioRight.TabIndex = 2;
            this._radioRight.Text = "Rechts tief";
            this._radioRight.UseVisualStyleBackColor = true;
            this._radioRight.Enter += new System.EventHandler(this._element_Enter);
            this._radioRight.CheckedChanged += new System.EventHandler(this._radioRight_CheckedChanged);
            // 
            // _radioLeft
            // 
            this._radioLeft.AutoSize = true;
            this._radioLeft.Location = new System.Drawing.Point(62, 54);
            this._radioLeft.Name = "_radioLeft";
            this._radioLeft.Size = new System.Drawing.Size(67, 17);
            this._radioLeft.TabIndex = 1;
            this._radioLeft.Text = "Links tief";
            this._radioLeft.UseVisualStyleBackColor = true;
            this._radioLeft.Enter += new System.EventHandler(this._element_Enter);
            this._radioLeft.CheckedChanged += new System.EventHandler(this._radioLeft_CheckedChanged);
            // 
            // _radioNormal
            // 
            this._radioNormal.AutoSize = true;
            this._radioNormal.Checked = true;
            this._radioNormal.Location = new System.Drawing.Point(62, 31);
            this._radioNormal.Name = "_radioNormal";
            this._radioNormal.Size = new System.Drawing.Size(58, 17);
            this._radioNormal.TabIndex = 0;
            this._radioNormal.TabStop = true;
            this._radioNormal.Text = "Normal";
            this._radioNormal.UseVisualStyleBackColor = true;
            this._radioNormal.Enter += new System.EventHandler(this._element_Enter);
            this._radioNormal.CheckedChanged += new System.EventHandler(this._radioNormal_CheckedChanged);
            // 
            // _picture
            // 
            this._picture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._picture.Image = EvmeVio.Modules.VisualFindings.Properties.Resources.gui_becken_normal;
            this._picture.Location = new System.Drawing.Point(509, 33);
            this._picture.Name = "_picture";
            this._picture.Size = new System.Drawing.Size(179, 298);
            this._picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._picture.TabIndex = 4;
            this._picture.TabStop = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._groupText);
            this.Controls.Add(this._groupSelection);
            this.Controls.Add(this._picture);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 341);
            this._groupText.ResumeLayout(false);
            this._groupText.PerformLayout();
            this._groupSelection.ResumeLayout(false);
            this._groupSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupText;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textRemarks;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupSelection;
        private System.Windows.Forms.RadioButton _radioRight;
        private System.Windows.Forms.RadioButton _radioLeft;
        private System.Windows.Forms.RadioButton _radioNormal;
        private System.Windows.Forms.PictureBox _picture;
    }
}
