namespace EvmeVio.Application.Interfaces.InBody2017.Controls {
    partial class Inbody2017ProgressControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelCurrentState = new System.Windows.Forms.Label();
            this.contentGroupBox1 = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this.labelProgress = new System.Windows.Forms.Label();
            this.contentGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(29)))), ((int)(((byte)(35)))));
            this.progressBar.Location = new System.Drawing.Point(6, 134);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(401, 44);
            this.progressBar.TabIndex = 0;
            // 
            // labelCurrentState
            // 
            this.labelCurrentState.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelCurrentState.Location = new System.Drawing.Point(6, 69);
            this.labelCurrentState.Name = "labelCurrentState";
            this.labelCurrentState.Size = new System.Drawing.Size(401, 62);
            this.labelCurrentState.TabIndex = 1;
            this.labelCurrentState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contentGroupBox1
            // 
            this.contentGroupBox1.Clickable = true;
            this.contentGroupBox1.Controls.Add(this.labelProgress);
            this.contentGroupBox1.Controls.Add(this.labelCurrentState);
            this.contentGroupBox1.Controls.Add(this.progressBar);
            this.contentGroupBox1.DrawLine = true;
            this.contentGroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.contentGroupBox1.HeadlineFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.contentGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.contentGroupBox1.Name = "contentGroupBox1";
            this.contentGroupBox1.Size = new System.Drawing.Size(413, 184);
            this.contentGroupBox1.TabIndex = 2;
            this.contentGroupBox1.TabStop = false;
            this.contentGroupBox1.Text = "InBody Schnittstelle";
            // 
            // labelProgress
            // 
            this.labelProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelProgress.Location = new System.Drawing.Point(6, 16);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(401, 53);
            this.labelProgress.TabIndex = 2;
            this.labelProgress.Text = "Fortschritt";
            this.labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Inbody2017ProgressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.contentGroupBox1);
            this.Name = "Inbody2017ProgressControl";
            this.Size = new System.Drawing.Size(417, 190);
            this.contentGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelCurrentState;
        private GUI.Controls.Common.ContentGroupBox contentGroupBox1;
        private System.Windows.Forms.Label labelProgress;
    }
}
