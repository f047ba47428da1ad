namespace EvmeVio.GUI.Controls.BackOffice
{
    partial class EvaluationView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Style.Controls.Toolbar.EvmeVioToolBar _toolbar;
        private System.Windows.Forms.WebBrowser _browser;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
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
            this._toolbar = new Style.Controls.Toolbar.EvmeVioToolBar();
            this._browser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // _toolbar
            // 
            this._toolbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._toolbar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolbar.DrawBackground = true;
            this._toolbar.DrawBottomLine = false;
            this._toolbar.Location = new System.Drawing.Point(0, 0);
            this._toolbar.Name = "_toolbar";
            this._toolbar.Size = new System.Drawing.Size(1355, 60);
            this._toolbar.TabIndex = 1;
            // 
            // _browser
            // 
            this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._browser.Location = new System.Drawing.Point(0, 61);
            this._browser.MinimumSize = new System.Drawing.Size(20, 20);
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size(1355, 630);
            this._browser.TabIndex = 2;
            // 
            // EvaluationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._browser);
            this.Controls.Add(this._toolbar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "EvaluationView";
            this.Size = new System.Drawing.Size(1355, 691);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
