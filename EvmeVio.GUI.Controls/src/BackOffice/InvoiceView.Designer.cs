namespace EvmeVio.GUI.Controls.BackOffice
{
    partial class InvoiceView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceView));
            this._browser = new System.Windows.Forms.WebBrowser();
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._buttonEditInvoices = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.evmeVioToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _browser
            // 
            this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._browser.Location = new System.Drawing.Point(0, 60);
            this._browser.MinimumSize = new System.Drawing.Size(20, 20);
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size(1404, 1134);
            this._browser.TabIndex = 1;
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolBar1.Controls.Add(this._buttonEditInvoices);
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = false;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(1404, 60);
            this.evmeVioToolBar1.TabIndex = 0;
            // 
            // _buttonEditInvoices
            // 
            this._buttonEditInvoices.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonEditInvoices.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._buttonEditInvoices.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonEditInvoices.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonEditInvoices.Image = ((System.Drawing.Image)(resources.GetObject("_buttonEditInvoices.Image")));
            this._buttonEditInvoices.ImageId = "icon_bill";
            this._buttonEditInvoices.IsSelected = false;
            this._buttonEditInvoices.Location = new System.Drawing.Point(60, 0);
            this._buttonEditInvoices.Name = "_buttonEditInvoices";
            this._buttonEditInvoices.ProcessGlobalKeyEvents = true;
            this._buttonEditInvoices.Size = new System.Drawing.Size(248, 40);
            this._buttonEditInvoices.TabIndex = 48;
            this._buttonEditInvoices.Text = "Rechnungsverwaltung öffnen";
            this._buttonEditInvoices.UseVisualStyleBackColor = true;
            this._buttonEditInvoices.Click += new System.EventHandler(this._buttonEditInvoices_Click);
            // 
            // InvoiceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._browser);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Name = "InvoiceView";
            this.Size = new System.Drawing.Size(1404, 1194);
            this.evmeVioToolBar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonEditInvoices;
        private System.Windows.Forms.WebBrowser _browser;
    }
}
