/*
 * A borderless, centered notice with a label and a wait animation that stays out of the taskbar;
 * Program shows it while the application is disposed after the main window closes, and Dispose
 * also releases the designer's component container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.StartUp
{
    public class ShutDownForm : Form
    {
        public ShutDownForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ShutDownForm));
            this.label1 = new System.Windows.Forms.Label();
            this._waitanimation = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(390, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "evmevio wird beendet. Bitte warten Sie...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _waitanimation
            // 
            this._waitanimation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._waitanimation.Bordered = false;
            this._waitanimation.IsSmallAnimation = false;
            this._waitanimation.Location = new System.Drawing.Point(140, 80);
            this._waitanimation.Name = "_waitanimation";
            this._waitanimation.Size = new System.Drawing.Size(160, 160);
            this._waitanimation.TabIndex = 1;
            this._waitanimation.Text = "Bitte warten ...";
            // 
            // ShutDownForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(430, 261);
            this.Controls.Add(this._waitanimation);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ShutDownForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ShutDownForm";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;

        private EvmeVio.GUI.Controls.Common.WaitAnimation _waitanimation;
    }
}
