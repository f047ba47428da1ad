namespace EvmeVio.GUI.Controls.Configuration {
    partial class ColorConfigurationControl {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
            this._buttonColor = new System.Windows.Forms.Button();
            this._colorDialog = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // _buttonColor
            // 
            this._buttonColor.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this._buttonColor.BackColor = System.Drawing.Color.Firebrick;
            this._buttonColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._buttonColor.Location = new System.Drawing.Point(380, 10);
            this._buttonColor.Name = "_buttonColor";
            this._buttonColor.Size = new System.Drawing.Size(50, 50);
            this._buttonColor.TabIndex = 27;
            this._buttonColor.UseVisualStyleBackColor = false;
            this._buttonColor.Click += new System.EventHandler(this.ButtonColorClick);
            // 
            // ColorConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonColor);
            this.Name = "ColorConfigurationControl";
            this.Size = new System.Drawing.Size(450, 70);
            this.Controls.SetChildIndex(this._buttonColor, 0);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button _buttonColor;
        private System.Windows.Forms.ColorDialog _colorDialog;
    }
}
