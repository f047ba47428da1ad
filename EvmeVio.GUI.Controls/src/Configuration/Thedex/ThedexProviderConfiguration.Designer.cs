namespace EvmeVio.GUI.Controls.Configuration.Thedex
{
    partial class ThedexProviderConfiguration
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
        private void InitializeComponent() {
            this._listProvider = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._buttonImage = new System.Windows.Forms.Button();
            this._buttonName = new System.Windows.Forms.Button();
            this._buttonActive = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _listProvider
            // 
            this._listProvider.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._listProvider.FormattingEnabled = true;
            this._listProvider.IntegralHeight = false;
            this._listProvider.Location = new System.Drawing.Point(3, 28);
            this._listProvider.Name = "_listProvider";
            this._listProvider.Size = new System.Drawing.Size(570, 329);
            this._listProvider.TabIndex = 0;
            this._listProvider.MouseClick += new System.Windows.Forms.MouseEventHandler(this._listProvider_MouseClick);
            this._listProvider.MouseMove += new System.Windows.Forms.MouseEventHandler(this._listProvider_MouseMove);
            // 
            // _buttonImage
            // 
            this._buttonImage.Location = new System.Drawing.Point(2, 3);
            this._buttonImage.Name = "_buttonImage";
            this._buttonImage.Size = new System.Drawing.Size(88, 23);
            this._buttonImage.TabIndex = 1;
            this._buttonImage.UseVisualStyleBackColor = true;
            // 
            // _buttonName
            // 
            this._buttonName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonName.Location = new System.Drawing.Point(89, 3);
            this._buttonName.Name = "_buttonName";
            this._buttonName.Size = new System.Drawing.Size(348, 23);
            this._buttonName.TabIndex = 2;
            this._buttonName.Text = "Name / Beschreibung";
            this._buttonName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonName.UseVisualStyleBackColor = true;
            // 
            // _buttonActive
            // 
            this._buttonActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonActive.Location = new System.Drawing.Point(504, 3);
            this._buttonActive.Name = "_buttonActive";
            this._buttonActive.Size = new System.Drawing.Size(69, 23);
            this._buttonActive.TabIndex = 3;
            this._buttonActive.Text = "Empfangen";
            this._buttonActive.UseVisualStyleBackColor = true;
            //
            // button1
            //
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(436, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(69, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Senden";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ThedexProviderConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.button1);
            this.Controls.Add(this._buttonActive);
            this.Controls.Add(this._buttonName);
            this.Controls.Add(this._buttonImage);
            this.Controls.Add(this._listProvider);
            this.Name = "ThedexProviderConfiguration";
            this.Size = new System.Drawing.Size(576, 358);
            this.ResumeLayout(false);

        }

        #endregion

        private GUI.Style.Controls.ListBox.EvmeVioListBox _listProvider;
        private System.Windows.Forms.Button _buttonImage;
        private System.Windows.Forms.Button _buttonName;
        private System.Windows.Forms.Button _buttonActive;
        private System.Windows.Forms.Button button1;
    }
}
