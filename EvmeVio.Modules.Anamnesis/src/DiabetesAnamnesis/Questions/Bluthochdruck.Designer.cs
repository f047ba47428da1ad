namespace EvmeVio.Modules.Anamnesis.DiabetesAnamnesis.Questions
{
    partial class Bluthochdruck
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
            this._listPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _listPanel
            // 
            this._listPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._listPanel.Location = new System.Drawing.Point(29, 27);
            this._listPanel.Name = "_listPanel";
            this._listPanel.Size = new System.Drawing.Size(592, 78);
            this._listPanel.TabIndex = 7;
            // 
            // Bluthochdruck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._listPanel);
            this.Name = "Vollkornverzehr";
            this.Size = new System.Drawing.Size(624, 115);
            this.Controls.SetChildIndex(this._listPanel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel _listPanel;
    }
}
