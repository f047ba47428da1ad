namespace EvmeVio.Application.Interfaces.FaceDetect
{
    partial class ImageSelector
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._ImagePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // _ImagePanel
            // 
            this._ImagePanel.AutoSize = true;
            this._ImagePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._ImagePanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._ImagePanel.Location = new System.Drawing.Point(0, 0);
            this._ImagePanel.Name = "_ImagePanel";
            this._ImagePanel.Size = new System.Drawing.Size(677, 0);
            this._ImagePanel.TabIndex = 0;
            // 
            // ImageSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this._ImagePanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ImageSelector";
            this.Size = new System.Drawing.Size(677, 493);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel _ImagePanel;
    }
}
