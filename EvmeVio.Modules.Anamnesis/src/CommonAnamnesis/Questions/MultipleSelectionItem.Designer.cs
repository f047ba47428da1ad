namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
	partial class MultipleSelectionItem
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
			this._checkBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// _checkBox
			// 
			this._checkBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this._checkBox.AutoSize = true;
			this._checkBox.BackColor = System.Drawing.Color.Transparent;
			this._checkBox.Location = new System.Drawing.Point(23, 6);
			this._checkBox.Name = "_checkBox";
			this._checkBox.Size = new System.Drawing.Size(15, 14);
			this._checkBox.TabIndex = 0;
			this._checkBox.UseVisualStyleBackColor = false;
			this._checkBox.MouseLeave += new System.EventHandler(this._checkBox_MouseLeave);
			this._checkBox.MouseEnter += new System.EventHandler(this._checkBox_MouseEnter);
			this._checkBox.CheckedChanged += new System.EventHandler(this._checkBox_CheckedChanged);
			// 
			// MultipleSelectionItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._checkBox);
			this.Name = "MultipleSelectionItem";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.CheckBox _checkBox;
	}
}
