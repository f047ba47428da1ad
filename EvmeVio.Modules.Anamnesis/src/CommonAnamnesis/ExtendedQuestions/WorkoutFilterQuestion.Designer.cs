namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions
{
    partial class WorkoutFilterQuestion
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
            this._radioNo = new System.Windows.Forms.RadioButton();
            this._radioYes = new System.Windows.Forms.RadioButton();
            this._buttonFilter = new System.Windows.Forms.Button();
            this._labelDescriptionText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _radioNo
            // 
            this._radioNo.AutoSize = true;
            this._radioNo.Location = new System.Drawing.Point(100, 80);
            this._radioNo.Name = "_radioNo";
            this._radioNo.Size = new System.Drawing.Size(47, 17);
            this._radioNo.TabIndex = 12;
            this._radioNo.TabStop = true;
            this._radioNo.Text = "Nein";
            this._radioNo.UseVisualStyleBackColor = true;
            // 
            // _radioYes
            // 
            this._radioYes.AutoSize = true;
            this._radioYes.Location = new System.Drawing.Point(44, 80);
            this._radioYes.Name = "_radioYes";
            this._radioYes.Size = new System.Drawing.Size(36, 17);
            this._radioYes.TabIndex = 11;
            this._radioYes.TabStop = true;
            this._radioYes.Text = "Ja";
            this._radioYes.UseVisualStyleBackColor = true;
            // 
            // _buttonFilter
            // 
            this._buttonFilter.Location = new System.Drawing.Point(171, 80);
            this._buttonFilter.Name = "_buttonFilter";
            this._buttonFilter.Size = new System.Drawing.Size(144, 34);
            this._buttonFilter.TabIndex = 13;
            this._buttonFilter.Text = "Übungsfilter bearbeiten";
            this._buttonFilter.UseVisualStyleBackColor = true;
            this._buttonFilter.Click += new System.EventHandler(this._buttonFilter_Click);
            // 
            // _labelDescriptionText
            // 
            this._labelDescriptionText.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelDescriptionText.Location = new System.Drawing.Point(341, 80);
            this._labelDescriptionText.Name = "_labelDescriptionText";
            this._labelDescriptionText.Size = new System.Drawing.Size(220, 80);
            this._labelDescriptionText.TabIndex = 14;
            this._labelDescriptionText.Text = "Der Übungsfilter definiert die Übungen und Empfehlungen, die bei Auswahl von Nein" +
                " auf rot gesetzt werden.";
            // 
            // WorkoutFilterQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._labelDescriptionText);
            this.Controls.Add(this._buttonFilter);
            this.Controls.Add(this._radioNo);
            this.Controls.Add(this._radioYes);
            this.Name = "WorkoutFilterQuestion";
            this.Size = new System.Drawing.Size(624, 160);
            this.Controls.SetChildIndex(this._radioYes, 0);
            this.Controls.SetChildIndex(this._radioNo, 0);
            this.Controls.SetChildIndex(this._buttonFilter, 0);
            this.Controls.SetChildIndex(this._labelDescriptionText, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton _radioNo;
        private System.Windows.Forms.RadioButton _radioYes;
        private System.Windows.Forms.Button _buttonFilter;
        private System.Windows.Forms.Label _labelDescriptionText;


    }
}
