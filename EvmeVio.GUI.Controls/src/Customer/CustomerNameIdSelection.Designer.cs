namespace EvmeVio.GUI.Controls.Customer
{
    partial class CustomerNameIdSelection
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
            this._toolStrip = new EvmeVio.GUI.Controls.Common.EvmeVioToolStrip();
            this._toolLabelSearch = new System.Windows.Forms.ToolStripLabel();
            this._toolTextSearch = new System.Windows.Forms.ToolStripTextBox();
            this._lbCustomers = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolStrip
            // 
            this._toolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._toolStrip.AutoSize = false;
            this._toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolLabelSearch,
            this._toolTextSearch});
            this._toolStrip.Location = new System.Drawing.Point(0, 0);
            this._toolStrip.Name = "_toolStrip";
            this._toolStrip.Size = new System.Drawing.Size(329, 33);
            this._toolStrip.TabIndex = 2;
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
            this._toolTextSearch.Name = "_toolTextSearch";
            this._toolTextSearch.Size = new System.Drawing.Size(200, 33);
            this._toolTextSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this._toolTextSearch_KeyDown);
            this._toolTextSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this._toolTextSearch_KeyUp);
            this._toolTextSearch.TextChanged += new System.EventHandler(this._toolTextSearch_TextChanged);
            this._toolTextSearch.Click += new System.EventHandler(this._toolTextSearch_Click);
            // 
            // _lbCustomers
            // 
            this._lbCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._lbCustomers.FormattingEnabled = true;
            this._lbCustomers.IntegralHeight = false;
            this._lbCustomers.Location = new System.Drawing.Point(0, 32);
            this._lbCustomers.Name = "_lbCustomers";
            this._lbCustomers.Size = new System.Drawing.Size(329, 273);
            this._lbCustomers.TabIndex = 0;
            // 
            // CustomerNameIdSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._toolStrip);
            this.Controls.Add(this._lbCustomers);
            this.Name = "CustomerNameIdSelection";
            this.Size = new System.Drawing.Size(329, 305);
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _lbCustomers;
        private EvmeVio.GUI.Controls.Common.EvmeVioToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripLabel _toolLabelSearch;
        private System.Windows.Forms.ToolStripTextBox _toolTextSearch;
    }
}
