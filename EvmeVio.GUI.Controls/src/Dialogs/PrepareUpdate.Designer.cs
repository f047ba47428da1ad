using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Dialogs
{
    partial class PrepareUpdate
    {
        /// <summary>Erforderliche Designervariable.</summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel _panelBackground;
        private System.Windows.Forms.Label _labelUpdate;
        private ProgressBar _progressBar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrepareUpdate));
            _panelBackground = new System.Windows.Forms.Panel();
            _labelUpdate = new System.Windows.Forms.Label();
            _progressBar = new System.Windows.Forms.ProgressBar();
            _panelBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelBackground
            // 
            _panelBackground.BackColor = System.Drawing.Color.White;
            _panelBackground.Controls.Add(this._labelUpdate);
            _panelBackground.Controls.Add(this._progressBar);
            _panelBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            _panelBackground.Location = new System.Drawing.Point(0, 0);
            _panelBackground.Name = "_panelBackground";
            _panelBackground.Size = new System.Drawing.Size(539, 110);
            _panelBackground.TabIndex = 0;
            // 
            // _labelUpdate
            // 
            _labelUpdate.AutoSize = true;
            _labelUpdate.Location = new System.Drawing.Point(25, 35);
            _labelUpdate.Name = "_labelUpdate";
            _labelUpdate.Size = new System.Drawing.Size(352, 13);
            _labelUpdate.TabIndex = 1;
            _labelUpdate.Text = "Das Update wird vorbereitet... bitte brechen Sie diesen Vorgang nicht ab!";
            // 
            // _progressBar
            // 
            _progressBar.Location = new System.Drawing.Point(28, 63);
            _progressBar.Name = "_progressBar";
            _progressBar.Size = new System.Drawing.Size(479, 23);
            _progressBar.TabIndex = 0;
            // 
            // PrepareUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(539, 110);
            this.Controls.Add(_panelBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrepareUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Updatevorbereitung";
            this.TopMost = true;
            _panelBackground.ResumeLayout(false);
            _panelBackground.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
