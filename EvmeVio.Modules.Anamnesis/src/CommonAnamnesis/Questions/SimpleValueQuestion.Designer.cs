namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    partial class SimpleValueQuestion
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
            this._textAnswer = new global::EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelUnit = new System.Windows.Forms.Label();
            this._textboxUnit = new global::EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.SuspendLayout();
            // 
            // _textAnswer
            // 
            this._textAnswer.Location = new System.Drawing.Point(33, 74);
            this._textAnswer.Name = "_textAnswer";
            this._textAnswer.Size = new System.Drawing.Size(166, 20);
            this._textAnswer.TabIndex = 1;
            this._textAnswer.TextChanged += new System.EventHandler(this._textAnswer_TextChanged);
            // 
            // _labelUnit
            // 
            this._labelUnit.AutoSize = true;
            this._labelUnit.Location = new System.Drawing.Point(202, 36);
            this._labelUnit.Name = "_labelUnit";
            this._labelUnit.Size = new System.Drawing.Size(0, 13);
            this._labelUnit.TabIndex = 2;
            // 
            // _textboxUnit
            // 
            this._textboxUnit.Location = new System.Drawing.Point(205, 74);
            this._textboxUnit.Name = "_textboxUnit";
            this._textboxUnit.Size = new System.Drawing.Size(96, 20);
            this._textboxUnit.TabIndex = 6;
            this._textboxUnit.Visible = false;
            this._textboxUnit.TextChanged += new System.EventHandler(this._textboxUnit_TextChanged);
            // 
            // SimpleValueQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._textboxUnit);
            this.Controls.Add(this._labelUnit);
            this.Controls.Add(this._textAnswer);
            this.Name = "SimpleValueQuestion";
            this.Size = new System.Drawing.Size(624, 108);
            this.Controls.SetChildIndex(this._textAnswer, 0);
            this.Controls.SetChildIndex(this._labelUnit, 0);
            this.Controls.SetChildIndex(this._textboxUnit, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private global::EvmeVio.GUI.Controls.TouchControls.OskTextBox _textAnswer;
        private System.Windows.Forms.Label _labelUnit;
        private global::EvmeVio.GUI.Controls.TouchControls.OskTextBox _textboxUnit;
    }
}
