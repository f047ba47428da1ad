using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.GUI.Controls.Customer
{
    partial class CustomerPopup
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
            this._browser = new System.Windows.Forms.WebBrowser();
            this._waitAnimation = new WaitAnimation();
            this.SuspendLayout();
            // 
            // _browser
            // 
            this._browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this._browser.Location = new System.Drawing.Point(0, 0);
            this._browser.MinimumSize = new System.Drawing.Size(20, 20);
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size(584, 421);
            this._browser.TabIndex = 0;
            this._browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this._browser_DocumentCompleted);
            this._browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this._browser_Navigating);
            // 
            // _waitAnimation
            // 
            this._waitAnimation.Bordered = false;
            this._waitAnimation.Dock = System.Windows.Forms.DockStyle.Fill;
            this._waitAnimation.IsSmallAnimation = false;
            this._waitAnimation.Location = new System.Drawing.Point(0, 0);
            this._waitAnimation.Name = "_waitAnimation";
            this._waitAnimation.Size = new System.Drawing.Size(584, 421);
            this._waitAnimation.TabIndex = 1;
            this._waitAnimation.Text = "Laden Daten ...";
            // 
            // CustomerPopup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._waitAnimation);
            this.Controls.Add(this._browser);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CustomerPopup";
            this.Size = new System.Drawing.Size(584, 421);
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.WebBrowser _browser;
        private WaitAnimation _waitAnimation;
    }
}
