namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    partial class SingleSelectionTextItem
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

        private void InitializeComponent()
        {
            this._radio = new System.Windows.Forms.RadioButton();
            this._tbText = new global::EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.SuspendLayout();
            // 
            // _radio
            // 
            this._radio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._radio.BackColor = System.Drawing.Color.Transparent;
            this._radio.Location = new System.Drawing.Point(14, 3);
            this._radio.Name = "_radio";
            this._radio.Size = new System.Drawing.Size(257, 19);
            this._radio.TabIndex = 1;
            this._radio.TabStop = true;
            this._radio.UseVisualStyleBackColor = false;
            this._radio.MouseLeave += new System.EventHandler(this._radio_MouseLeave);
            this._radio.MouseEnter += new System.EventHandler(this._radio_MouseEnter);
            this._radio.Enter += new System.EventHandler(this._radio_Enter);
            this._radio.CheckedChanged += new System.EventHandler(this._radio_CheckedChanged);
            // 
            // _tbText
            // 
            this._tbText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._tbText.Enabled = false;
            this._tbText.Location = new System.Drawing.Point(277, 3);
            this._tbText.Name = "_tbText";
            this._tbText.Size = new System.Drawing.Size(221, 20);
            this._tbText.TabIndex = 2;
            this._tbText.TextChanged += new System.EventHandler(this._tbText_TextChanged);
            this._tbText.MouseLeave += new System.EventHandler(this._radio_MouseLeave);
            this._tbText.Enter += new System.EventHandler(this._radio_Enter);
            this._tbText.MouseEnter += new System.EventHandler(this._radio_MouseEnter);
            // 
            // SingleSelectionTextItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tbText);
            this.Controls.Add(this._radio);
            this.Name = "SingleSelectionTextItem";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton _radio;
        private global::EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbText;
    }
}
