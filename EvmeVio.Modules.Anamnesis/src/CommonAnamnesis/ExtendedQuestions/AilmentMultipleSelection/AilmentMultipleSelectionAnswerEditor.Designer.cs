namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions.AilmentMultipleSelection
{
    partial class AilmentMultipleSelectionAnswerEditor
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
            this._text = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelText = new System.Windows.Forms.Label();
            this._labelAilment = new System.Windows.Forms.Label();
            this._comboAilments = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // _text
            // 
            this._text.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._text.Location = new System.Drawing.Point(19, 51);
            this._text.Name = "_text";
            this._text.Size = new System.Drawing.Size(429, 20);
            this._text.TabIndex = 44;
            // 
            // _labelText
            // 
            this._labelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelText.Location = new System.Drawing.Point(14, 15);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(434, 26);
            this._labelText.TabIndex = 43;
            this._labelText.Text = "Bitte geben Sie die Antwort ein!";
            this._labelText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // _labelAilment
            // 
            this._labelAilment.AutoSize = true;
            this._labelAilment.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelAilment.Location = new System.Drawing.Point(16, 80);
            this._labelAilment.Name = "_labelAilment";
            this._labelAilment.Size = new System.Drawing.Size(92, 15);
            this._labelAilment.TabIndex = 46;
            this._labelAilment.Text = "Verknüpfen mit:";
            // 
            // _comboAilments
            // 
            this._comboAilments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboAilments.FormattingEnabled = true;
            this._comboAilments.Location = new System.Drawing.Point(19, 98);
            this._comboAilments.Name = "_comboAilments";
            this._comboAilments.Size = new System.Drawing.Size(429, 21);
            this._comboAilments.TabIndex = 45;
            // 
            // AilmentMultipleSelectionAnswerEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._labelAilment);
            this.Controls.Add(this._comboAilments);
            this.Controls.Add(this._text);
            this.Controls.Add(this._labelText);
            this.Name = "AilmentMultipleSelectionAnswerEditor";
            this.Size = new System.Drawing.Size(461, 134);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GUI.Controls.TouchControls.OskTextBox _text;
        private System.Windows.Forms.Label _labelText;
        private System.Windows.Forms.Label _labelAilment;
        private System.Windows.Forms.ComboBox _comboAilments;
    }
}
