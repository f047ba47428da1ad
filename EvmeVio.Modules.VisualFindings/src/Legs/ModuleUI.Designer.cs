namespace EvmeVio.Modules.VisualFindings.Legs
{
    partial class ModuleUI
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._radioO = new System.Windows.Forms.RadioButton();
            this._radioX = new System.Windows.Forms.RadioButton();
            this._radioNormal = new System.Windows.Forms.RadioButton();
            this._groupText = new GUI.Controls.Common.ContentGroupBox();
            this._textRemarks = new GUI.Controls.TouchControls.OskTextBox();
            this._groupSelection = new GUI.Controls.Common.ContentGroupBox();
            this._picture = new System.Windows.Forms.PictureBox();
            this._groupText.SuspendLayout();
            this._groupSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).BeginInit();
            this.SuspendLayout();
            // 
            // radioO
            // 
            this._radioO.AutoSize = true;
            this._radioO.Location = new System.Drawing.Point(62, 77);
            this._radioO.Name = "_radioO";
            this._radioO.Size = new System.Drawing.Size(74, 17);
            this._radioO.TabIndex = 2;
            this._radioO.Text = "O-Stellung";
            this._radioO.UseVisualStyleBackColor = true;
            this._radioO.Enter += new System.EventHandler(this._element_Enter);
            this._radioO.CheckedChanged += new System.EventHandler(this._radioO_CheckedChanged);
            // 
            // radioX
            // 
            this._radioX.AutoSize = true;
            this._radioX.Location = new System.Drawing.Point(62, 54);
            this._radioX.Name = "_radioX";
            this._radioX.Size = new System.Drawing.Size(73, 17);
            this._radioX.TabIndex = 1;
            this._radioX.Text = "X-Stellung";
            this._radioX.UseVisualStyleBackColor = true;
            this._radioX.Enter += new System.EventHandler(this._element_Enter);
            this._radioX.CheckedChanged += new System.EventHandler(this._radioX_CheckedChanged);
            // 
            // radioNormal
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
            // groupText
            // 
            this._groupText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupText.Clickable = true;
            this._groupText.Controls.Add(this._textRemarks);
            this._groupText.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupText.Location = new System.Drawing.Point(3, 159);
            this._groupText.Name = "_groupText";
            this._groupText.Size = new System.Drawing.Size(500, 172);
            this._groupText.TabIndex = 9;
            this._groupText.TabStop = false;
            this._groupText.Text = "Sonstige Auffälligkeiten / Bemerkungen";
            // 
            // textRemarks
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
            // groupSelection
            // 
            this._groupSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupSelection.Clickable = true;
            this._groupSelection.Controls.Add(this._radioO);
            this._groupSelection.Controls.Add(this._radioX);
            this._groupSelection.Controls.Add(this._radioNormal);
            this._groupSelection.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupSelection.Location = new System.Drawing.Point(3, 33);
            this._groupSelection.Name = "_groupSelection";
            this._groupSelection.Size = new System.Drawing.Size(500, 113);
            this._groupSelection.TabIndex = 8;
            this._groupSelection.TabStop = false;
            this._groupSelection.Text = "Beinstellungen";
            // 
            // picture
            // 
            this._picture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._picture.Image = global::EvmeVio.Modules.VisualFindings.Properties.Resources.gui_beine_normal;
            this._picture.Location = new System.Drawing.Point(509, 33);
            this._picture.Name = "_picture";
            this._picture.Size = new System.Drawing.Size(179, 298);
            this._picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._picture.TabIndex = 7;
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
            this.Size = new System.Drawing.Size(691, 338);
            this._groupText.ResumeLayout(false);
            this._groupText.PerformLayout();
            this._groupSelection.ResumeLayout(false);
            this._groupSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton _radioO;
        private System.Windows.Forms.RadioButton _radioX;
        private System.Windows.Forms.RadioButton _radioNormal;
        private GUI.Controls.Common.ContentGroupBox _groupText;
        private GUI.Controls.TouchControls.OskTextBox _textRemarks;
        private GUI.Controls.Common.ContentGroupBox _groupSelection;
        private System.Windows.Forms.PictureBox _picture;
    }
}
