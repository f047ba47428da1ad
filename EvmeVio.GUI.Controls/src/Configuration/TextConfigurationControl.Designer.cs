namespace EvmeVio.GUI.Controls.Configuration
{
    partial class TextConfigurationControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBox;
        private System.Windows.Forms.Label _labelError;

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
            this.components = new System.ComponentModel.Container();
            this._textBox = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _textBox
            // 
            this._textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this._textBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBox.Location = new System.Drawing.Point(300, 20);
            this._textBox.Name = "_textBox";
            this._textBox.Size = new System.Drawing.Size(130, 27);
            this._textBox.TabIndex = 1;
            this._textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // _labelError
            // 
            this._labelError.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this._labelError.AutoSize = true;
            this._labelError.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelError.ForeColor = System.Drawing.Color.Red;
            this._labelError.Location = new System.Drawing.Point(430, 20);
            this._labelError.Name = "_labelError";
            this._labelError.Size = new System.Drawing.Size(14, 13);
            this._labelError.TabIndex = 2;
            this._labelError.Text = "*";
            this._labelError.Visible = false;
            // 
            // TextConfigurationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._labelError);
            this.Controls.Add(this._textBox);
            this.Name = "TextConfigurationControl";
            this.Controls.SetChildIndex(this._textBox, 0);
            this.Controls.SetChildIndex(this._labelError, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
