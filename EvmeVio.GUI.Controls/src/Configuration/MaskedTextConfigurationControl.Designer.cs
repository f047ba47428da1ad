namespace EvmeVio.GUI.Controls.Configuration {
    partial class MaskedTextConfigurationControl {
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
            this._maskedTextBox = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // _maskedTextBox
            // 
            this._maskedTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this._maskedTextBox.Font = new System.Drawing.Font("Tahoma", 12F);
            this._maskedTextBox.Location = new System.Drawing.Point(310, 20);
            this._maskedTextBox.Name = "_maskedTextBox";
            this._maskedTextBox.Size = new System.Drawing.Size(120, 27);
            this._maskedTextBox.TabIndex = 3;
            this._maskedTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // MaskedTextConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._maskedTextBox);
            this.Name = "MaskedTextConfigurationControl";
            this.Controls.SetChildIndex(this._maskedTextBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MaskedTextBox _maskedTextBox;
    }
}
