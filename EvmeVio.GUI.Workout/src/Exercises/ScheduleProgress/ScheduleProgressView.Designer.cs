using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.GUI.Workout.Exercises.ScheduleProgress
{
    public partial class ScheduleProgressView
    {
        /// <summary>
        ///   Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   Verwendete Ressourcen bereinigen.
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
        ///   Erforderliche Methode für die Designerunterstützung.
        ///   Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._webBrowserHelpBar = new System.Windows.Forms.WebBrowser();
            this._line = new VerticalLine();
            this.SuspendLayout();
            // 
            // _webBrowserHelpBar
            // 
            this._webBrowserHelpBar.AllowWebBrowserDrop = false;
            this._webBrowserHelpBar.Location = new System.Drawing.Point(637, 3);
            this._webBrowserHelpBar.MinimumSize = new System.Drawing.Size(20, 20);
            this._webBrowserHelpBar.Name = "_webBrowserHelpBar";
            this._webBrowserHelpBar.Size = new System.Drawing.Size(355, 450);
            this._webBrowserHelpBar.TabIndex = 1;
            this._webBrowserHelpBar.WebBrowserShortcutsEnabled = false;
            // 
            // _line
            // 
            this._line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._line.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(45)))), ((int)(((byte)(54)))));
            this._line.Location = new System.Drawing.Point(637, 0);
            this._line.Name = "_line";
            this._line.Size = new System.Drawing.Size(1, 455);
            this._line.TabIndex = 15;
            // 
            // ScheduleProgressView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._line);
            this.Controls.Add(this._webBrowserHelpBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ScheduleProgressView";
            this.Size = new System.Drawing.Size(1010, 455);
            this.ResumeLayout(false);

        }

        #endregion

        private ScheduleProgressControl _scheduleProgressControl;
        private System.Windows.Forms.WebBrowser _webBrowserHelpBar;
        private VerticalLine _line;
    }
}
