namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    partial class SimpleYesNoQuestion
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
            this._radioNo = new System.Windows.Forms.RadioButton();
            this._radioYes = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // _radioNo
            // 
            this._radioNo.AutoSize = true;
            this._radioNo.Location = new System.Drawing.Point(91, 74);
            this._radioNo.Name = "_radioNo";
            this._radioNo.Size = new System.Drawing.Size(47, 17);
            this._radioNo.TabIndex = 10;
            this._radioNo.TabStop = true;
            this._radioNo.Text = "Nein";
            this._radioNo.UseVisualStyleBackColor = true;
            this._radioNo.CheckedChanged += new System.EventHandler(this.RadioNoCheckedChanged);
            // 
            // _radioYes
            // 
            this._radioYes.AutoSize = true;
            this._radioYes.Location = new System.Drawing.Point(35, 74);
            this._radioYes.Name = "_radioYes";
            this._radioYes.Size = new System.Drawing.Size(36, 17);
            this._radioYes.TabIndex = 9;
            this._radioYes.TabStop = true;
            this._radioYes.Text = "Ja";
            this._radioYes.UseVisualStyleBackColor = true;
            this._radioYes.CheckedChanged += new System.EventHandler(this.RadioYesCheckedChanged);
            // 
            // SimpleYesNoQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._radioNo);
            this.Controls.Add(this._radioYes);
            this.Name = "SimpleYesNoQuestion";
            this.Size = new System.Drawing.Size(624, 108);
            this.Controls.SetChildIndex(this._radioYes, 0);
            this.Controls.SetChildIndex(this._radioNo, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton _radioNo;
        private System.Windows.Forms.RadioButton _radioYes;
    }
}
