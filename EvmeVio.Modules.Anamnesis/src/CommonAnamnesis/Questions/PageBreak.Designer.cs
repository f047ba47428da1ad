namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
	partial class PageBreak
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
			this.labelPageBreakTitle = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelPageBreakTitle
			// 
			this.labelPageBreakTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.labelPageBreakTitle.Location = new System.Drawing.Point(30, 1);
			this.labelPageBreakTitle.Name = "labelPageBreakTitle";
			this.labelPageBreakTitle.Size = new System.Drawing.Size(531, 47);
			this.labelPageBreakTitle.TabIndex = 12;
			this.labelPageBreakTitle.Text = "- Seitenumbruch -";
			this.labelPageBreakTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PageBreak
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.labelPageBreakTitle);
			this.Name = "PageBreak";
			this.Size = new System.Drawing.Size(624, 102);
			this.Controls.SetChildIndex(this.labelPageBreakTitle, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labelPageBreakTitle;
	}
}
