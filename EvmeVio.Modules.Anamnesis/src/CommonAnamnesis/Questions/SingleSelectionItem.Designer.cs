namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    partial class SingleSelectionItem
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
            this.SuspendLayout();
            // 
            // _radio
            // 
            this._radio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._radio.AutoSize = true;
            this._radio.BackColor = System.Drawing.Color.Transparent;
            this._radio.Location = new System.Drawing.Point(14, 5);
            this._radio.Name = "_radio";
            this._radio.Size = new System.Drawing.Size(14, 13);
            this._radio.TabIndex = 0;
            this._radio.TabStop = true;
            this._radio.UseVisualStyleBackColor = false;
            this._radio.Enter += new System.EventHandler(this._radio_Enter);
            this._radio.MouseLeave += new System.EventHandler(this._radio_MouseLeave);
            this._radio.MouseEnter += new System.EventHandler(this._radio_MouseEnter);
            this._radio.Checked = false;
            this._radio.CheckedChanged += new System.EventHandler(this._radio_CheckedChanged);
            // 
            // SingleSelectionItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._radio);
            this.Name = "SingleSelectionItem";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton _radio;
    }
}
