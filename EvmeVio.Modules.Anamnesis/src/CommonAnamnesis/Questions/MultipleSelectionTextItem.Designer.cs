namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
	partial class MultipleSelectionTextItem
	{
		private System.ComponentModel.IContainer components;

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
			this._tbText = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._cb = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// _tbText
			// 
			this._tbText.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this._tbText.Enabled = false;
			this._tbText.Location = new System.Drawing.Point(271, 2);
			this._tbText.Name = "_tbText";
			this._tbText.Size = new System.Drawing.Size(221, 20);
			this._tbText.TabIndex = 4;
			this._tbText.TextChanged += new System.EventHandler(this._tbText_TextChanged);
			this._tbText.Enter += new System.EventHandler(this._tbText_Enter);
			// 
			// _cb
			// 
			this._cb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._cb.BackColor = System.Drawing.Color.Transparent;
			this._cb.Location = new System.Drawing.Point(8, 2);
			this._cb.Name = "_cb";
			this._cb.Size = new System.Drawing.Size(257, 19);
			this._cb.TabIndex = 3;
			this._cb.UseVisualStyleBackColor = false;
			this._cb.MouseLeave += new System.EventHandler(this._cb_MouseLeave);
			this._cb.MouseEnter += new System.EventHandler(this._cb_MouseEnter);
			this._cb.Enter += new System.EventHandler(this._cb_Enter);
			this._cb.CheckedChanged += new System.EventHandler(this._cb_CheckedChanged);
			// 
			// MultipleSelectionTextItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._tbText);
			this.Controls.Add(this._cb);
			this.Name = "MultipleSelectionTextItem";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbText;
		private System.Windows.Forms.CheckBox _cb;
	}
}
