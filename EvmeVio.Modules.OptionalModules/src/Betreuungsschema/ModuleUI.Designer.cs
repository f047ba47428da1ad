namespace EvmeVio.Modules.OptionalModules.Betreuungsschema
{
    partial class ModuleUI
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel _flowPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // _flowPanel
            // 
            this._flowPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._flowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._flowPanel.Location = new System.Drawing.Point(16, 31);
            this._flowPanel.Name = "_flowPanel";
            this._flowPanel.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this._flowPanel.Size = new System.Drawing.Size(602, 352);
            this._flowPanel.TabIndex = 1;
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._flowPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(635, 386);
            this.Load += new System.EventHandler(this.ModuleUILoad);
            this.Controls.SetChildIndex(this._flowPanel, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
