using System.ComponentModel;
using System.Windows.Forms;

namespace EvmeVio.Modules.RequiredModules.Trainingsziele.Controls
{
    partial class TrainingszielHeadline : UserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;


        /// <summary> 
        /// Alle verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
					this.labelPrimary = new System.Windows.Forms.Label();
					this.labelOther = new System.Windows.Forms.Label();
					this.SuspendLayout();
					// 
					// labelPrimary
					// 
					this.labelPrimary.Location = new System.Drawing.Point(0, 8);
					this.labelPrimary.Name = "labelPrimary";
					this.labelPrimary.Size = new System.Drawing.Size(60, 18);
					this.labelPrimary.TabIndex = 2;
					this.labelPrimary.Text = "Primär";
					this.labelPrimary.TextAlign = System.Drawing.ContentAlignment.TopCenter;
					// 
					// labelOther
					// 
					this.labelOther.Location = new System.Drawing.Point(61, 8);
					this.labelOther.Name = "labelOther";
					this.labelOther.Size = new System.Drawing.Size(60, 18);
					this.labelOther.TabIndex = 3;
					this.labelOther.Text = "Sonstige";
					this.labelOther.TextAlign = System.Drawing.ContentAlignment.TopCenter;
					// 
					// TrainingszielHeadline
					// 
					this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
					this.Controls.Add(this.labelOther);
					this.Controls.Add(this.labelPrimary);
					this.Name = "TrainingszielHeadline";
					this.Size = new System.Drawing.Size(591, 30);
					this.ResumeLayout(false);

        }

				private System.Windows.Forms.Label labelPrimary;
				private System.Windows.Forms.Label labelOther;

        #endregion
    }
}
