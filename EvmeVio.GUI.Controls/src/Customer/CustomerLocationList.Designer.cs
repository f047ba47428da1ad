namespace EvmeVio.GUI.Controls.Customer
{
    partial class CustomerLocationList
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _buttonName;
        private System.Windows.Forms.Button _buttonImage;
        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _listProfiles;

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
            this._buttonName = new System.Windows.Forms.Button();
            this._buttonImage = new System.Windows.Forms.Button();
            this._listProfiles = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this.SuspendLayout();
            // 
            // _buttonName
            // 
            this._buttonName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonName.Image = global::EvmeVio.GUI.Controls.Properties.Resources.down;
            this._buttonName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._buttonName.Location = new System.Drawing.Point(67, 3);
            this._buttonName.Name = "_buttonName";
            this._buttonName.Size = new System.Drawing.Size(431, 25);
            this._buttonName.TabIndex = 15;
            this._buttonName.Text = "Standort";
            this._buttonName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonName.UseVisualStyleBackColor = true;
            // 
            // _buttonImage
            // 
            this._buttonImage.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._buttonImage.Location = new System.Drawing.Point(1, 3);
            this._buttonImage.Name = "_buttonImage";
            this._buttonImage.Size = new System.Drawing.Size(67, 25);
            this._buttonImage.TabIndex = 14;
            this._buttonImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonImage.UseVisualStyleBackColor = true;
            // 
            // _listProfiles
            // 
            this._listProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._listProfiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._listProfiles.FormattingEnabled = true;
            this._listProfiles.IntegralHeight = false;
            this._listProfiles.ItemHeight = 50;
            this._listProfiles.Location = new System.Drawing.Point(1, 30);
            this._listProfiles.Name = "_listProfiles";
            this._listProfiles.Size = new System.Drawing.Size(496, 328);
            this._listProfiles.TabIndex = 13;
            this._listProfiles.SelectedIndexChanged += new System.EventHandler(this.ListProfilesSelectedIndexChanged);
            this._listProfiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListProfilesMouseDoubleClick);
            // 
            // CustomerLocationList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonName);
            this.Controls.Add(this._buttonImage);
            this.Controls.Add(this._listProfiles);
            this.Name = "CustomerLocationList";
            this.Size = new System.Drawing.Size(498, 360);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
