namespace EvmeVio.GUI.Controls.Modules
{
	partial class SelectCustomerList
	{
		private System.ComponentModel.IContainer components = null;
		private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _listCustomers;
		private EvmeVio.GUI.Controls.Common.EvmeVioToolStrip _toolStrip;
		private System.Windows.Forms.ToolStripLabel _toolLabelSearch;
		private System.Windows.Forms.ToolStripTextBox _toolTextSearch;
		private System.Windows.Forms.Button _buttonCancel;
		private System.Windows.Forms.Button _buttonOk;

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
			this._buttonCancel = new System.Windows.Forms.Button();
			this._buttonOk = new System.Windows.Forms.Button();
			this._toolStrip = new EvmeVio.GUI.Controls.Common.EvmeVioToolStrip();
			this._toolLabelSearch = new System.Windows.Forms.ToolStripLabel();
			this._toolTextSearch = new System.Windows.Forms.ToolStripTextBox();
			this._listCustomers = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
			this._toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// _buttonCancel
			// 
			this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._buttonCancel.CausesValidation = false;
			this._buttonCancel.Image = global::EvmeVio.GUI.Controls.Properties.Resources.cross;
			this._buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._buttonCancel.Location = new System.Drawing.Point(14, 506);
			this._buttonCancel.Name = "_buttonCancel";
			this._buttonCancel.Size = new System.Drawing.Size(102, 31);
			this._buttonCancel.TabIndex = 2;
			this._buttonCancel.Text = "Abbrechen";
			this._buttonCancel.UseVisualStyleBackColor = true;
			this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
			// 
			// _buttonOk
			// 
			this._buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._buttonOk.Enabled = false;
			this._buttonOk.Image = global::EvmeVio.GUI.Controls.Properties.Resources.tick;
			this._buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._buttonOk.Location = new System.Drawing.Point(122, 506);
			this._buttonOk.Name = "_buttonOk";
			this._buttonOk.Size = new System.Drawing.Size(101, 31);
			this._buttonOk.TabIndex = 3;
			this._buttonOk.Text = "Ok";
			this._buttonOk.UseVisualStyleBackColor = true;
			this._buttonOk.Click += new System.EventHandler(this._buttonOk_Click);
			// 
			// _toolStrip
			// 
			this._toolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._toolStrip.AutoSize = false;
			this._toolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._toolLabelSearch,
			this._toolTextSearch});
			this._toolStrip.Location = new System.Drawing.Point(1, 1);
			this._toolStrip.Name = "_toolStrip";
			this._toolStrip.Size = new System.Drawing.Size(849, 33);
			this._toolStrip.TabIndex = 0;
			// 
			// _toolLabelSearch
			// 
			this._toolLabelSearch.AutoSize = false;
			this._toolLabelSearch.ForeColor = System.Drawing.Color.White;
			this._toolLabelSearch.Name = "_toolLabelSearch";
			this._toolLabelSearch.Size = new System.Drawing.Size(60, 32);
			this._toolLabelSearch.Text = "Suche:";
			this._toolLabelSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _toolTextSearch
			// 
			this._toolTextSearch.AutoSize = false;
			this._toolTextSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._toolTextSearch.Name = "_toolTextSearch";
			this._toolTextSearch.Size = new System.Drawing.Size(200, 23);
			this._toolTextSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this._toolTextSearch_KeyDown);
			this._toolTextSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._toolTextSearch_KeyPress);
			this._toolTextSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this._toolTextSearch_KeyUp);
			this._toolTextSearch.Click += new System.EventHandler(this._toolTextSearch_Click);
			this._toolTextSearch.TextChanged += new System.EventHandler(this._toolTextSearch_TextChanged);
			// 
			// _listCustomers
			// 
			this._listCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._listCustomers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._listCustomers.FormattingEnabled = true;
			this._listCustomers.IntegralHeight = false;
			this._listCustomers.ItemHeight = 50;
			this._listCustomers.Location = new System.Drawing.Point(0, 35);
			this._listCustomers.Name = "_listCustomers";
			this._listCustomers.Size = new System.Drawing.Size(849, 468);
			this._listCustomers.TabIndex = 1;
			this._listCustomers.SelectedIndexChanged += new System.EventHandler(this._listCustomers_SelectedIndexChanged);
			this._listCustomers.DoubleClick += new System.EventHandler(this._listCustomers_DoubleClick);
			// 
			// SelectCustomerList
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._buttonCancel);
			this.Controls.Add(this._buttonOk);
			this.Controls.Add(this._toolStrip);
			this.Controls.Add(this._listCustomers);
			this.Name = "SelectCustomerList";
			this.Size = new System.Drawing.Size(849, 537);
			this._toolStrip.ResumeLayout(false);
			this._toolStrip.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
