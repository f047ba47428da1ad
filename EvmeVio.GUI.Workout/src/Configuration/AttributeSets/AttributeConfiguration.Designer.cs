namespace EvmeVio.GUI.Workout.Configuration.AttributeSets
{
	partial class AttributeConfiguration
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this._tbName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._comboType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // _tbName
            // 
            this._tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbName.Location = new System.Drawing.Point(61, 3);
            this._tbName.Name = "_tbName";
            this._tbName.Size = new System.Drawing.Size(223, 20);
            this._tbName.TabIndex = 0;
            // 
            // _comboType
            // 
            this._comboType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboType.FormattingEnabled = true;
            this._comboType.Location = new System.Drawing.Point(290, 2);
            this._comboType.Name = "_comboType";
            this._comboType.Size = new System.Drawing.Size(157, 21);
            this._comboType.TabIndex = 1;
            this._comboType.SelectedIndexChanged += new System.EventHandler(this.ComboTypeSelectedIndexChanged);
            // 
            // AttributeConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._comboType);
            this.Controls.Add(this._tbName);
            this.Name = "AttributeConfiguration";
            this.Size = new System.Drawing.Size(450, 28);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbName;
		private System.Windows.Forms.ComboBox _comboType;
	}
}
