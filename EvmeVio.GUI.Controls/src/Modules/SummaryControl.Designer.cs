namespace EvmeVio.GUI.Controls.Modules
{
    partial class SummaryControl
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
            this.SuspendLayout();
            // 
            // SummaryControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Name = "SummaryControl";
            this.Size = new System.Drawing.Size(372, 305);
            this.ResumeLayout(false);
        }
    }
}
