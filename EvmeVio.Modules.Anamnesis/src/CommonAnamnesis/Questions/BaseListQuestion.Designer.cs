namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
	partial class BaseListQuestion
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
			this._listPanel = new System.Windows.Forms.Panel();
			this._buttonEdit = new System.Windows.Forms.Button();
			this._buttonEditQuestions = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _listPanel
			// 
			this._listPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this._listPanel.Location = new System.Drawing.Point(30, 102);
			this._listPanel.Name = "_listPanel";
			this._listPanel.Size = new System.Drawing.Size(592, 78);
			this._listPanel.TabIndex = 1;
			// 
			// _buttonEdit
			// 
			this._buttonEdit.Image = global::EvmeVio.Modules.Anamnesis.Properties.Resources.pencil;
			this._buttonEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._buttonEdit.Location = new System.Drawing.Point(30, 73);
			this._buttonEdit.Name = "_buttonEdit";
			this._buttonEdit.Size = new System.Drawing.Size(193, 23);
			this._buttonEdit.TabIndex = 6;
			this._buttonEdit.Text = "Antwortenliste bearbeiten";
			this._buttonEdit.UseVisualStyleBackColor = true;
			this._buttonEdit.Visible = false;
			this._buttonEdit.Click += new System.EventHandler(this.ButtonEditClick);
			// 
			// _buttonEditQuestions
			// 
			this._buttonEditQuestions.Location = new System.Drawing.Point(35, 26);
			this._buttonEditQuestions.Name = "_buttonEditQuestions";
			this._buttonEditQuestions.Size = new System.Drawing.Size(75, 23);
			this._buttonEditQuestions.TabIndex = 6;
			this._buttonEditQuestions.Text = "Antwortenliste bearbeiten";
			this._buttonEditQuestions.UseVisualStyleBackColor = true;
			// 
			// BaseListQuestion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._buttonEdit);
			this.Controls.Add(this._listPanel);
			this.Name = "BaseListQuestion";
			this.Size = new System.Drawing.Size(624, 186);
			this.Controls.SetChildIndex(this._listPanel, 0);
			this.Controls.SetChildIndex(this._buttonEdit, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Panel _listPanel;
		private System.Windows.Forms.Button _buttonEdit;
		private System.Windows.Forms.Button _buttonEditQuestions;
	}
}
