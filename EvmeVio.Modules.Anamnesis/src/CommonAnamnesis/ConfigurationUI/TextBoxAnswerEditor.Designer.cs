namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI {
    partial class TextBoxAnswerEditor {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._cbShowTextBox = new System.Windows.Forms.CheckBox();
            this._text = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelText = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this._colorPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _cbShowTextBox
            // 
            this._cbShowTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cbShowTextBox.Location = new System.Drawing.Point(19, 86);
            this._cbShowTextBox.Name = "_cbShowTextBox";
            this._cbShowTextBox.Size = new System.Drawing.Size(378, 17);
            this._cbShowTextBox.TabIndex = 43;
            this._cbShowTextBox.Text = "Optionales Eingabefeld anzeigen";
            this._cbShowTextBox.UseVisualStyleBackColor = true;
            // 
            // _text
            // 
            this._text.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._text.Location = new System.Drawing.Point(19, 51);
            this._text.Name = "_text";
            this._text.Size = new System.Drawing.Size(429, 20);
            this._text.TabIndex = 42;
            // 
            // _labelText
            // 
            this._labelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelText.Location = new System.Drawing.Point(14, 15);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(434, 26);
            this._labelText.TabIndex = 0;
            this._labelText.Text = "Bitte geben Sie die Antwort ein!";
            this._labelText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // _colorPanel
            // 
            this._colorPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._colorPanel.BackColor = System.Drawing.Color.Black;
            this._colorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._colorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this._colorPanel.Location = new System.Drawing.Point(403, 78);
            this._colorPanel.Name = "_colorPanel";
            this._colorPanel.Size = new System.Drawing.Size(45, 25);
            this._colorPanel.TabIndex = 44;
            this._colorPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ColorPanelMouseUp);
            // 
            // TextBoxAnswerEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._colorPanel);
            this.Controls.Add(this._cbShowTextBox);
            this.Controls.Add(this._text);
            this.Controls.Add(this._labelText);
            this.Name = "TextBoxAnswerEditor";
            this.Size = new System.Drawing.Size(461, 134);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _labelText;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _text;
        private System.Windows.Forms.CheckBox _cbShowTextBox;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel _colorPanel;
    }
}
