namespace EvmeVio.GUI.Controls.Configuration.Marketing
{
    partial class MarketingConfigurationControl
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
            this._tabControl = new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
            this._tabAktivierungswege = new System.Windows.Forms.TabPage();
            this._listeAktivierung = new EvmeVio.GUI.Controls.Common.StrukturListe();
            this._tabEmpfehlungskanäle = new System.Windows.Forms.TabPage();
            this._listeEmpfehlung = new EvmeVio.GUI.Controls.Common.StrukturListe();
            this._tabControl.SuspendLayout();
            this._tabAktivierungswege.SuspendLayout();
            this._tabEmpfehlungskanäle.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this._tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._tabControl.Controls.Add(this._tabAktivierungswege);
            this._tabControl.Controls.Add(this._tabEmpfehlungskanäle);
            this._tabControl.ItemSize = new System.Drawing.Size(73, 40);
            this._tabControl.Location = new System.Drawing.Point(3, 3);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(516, 705);
            this._tabControl.TabIndex = 1;
            // 
            // _tabAktivierungswege
            // 
            this._tabAktivierungswege.Controls.Add(this._listeAktivierung);
            this._tabAktivierungswege.Location = new System.Drawing.Point(4, 44);
            this._tabAktivierungswege.Name = "_tabAktivierungswege";
            this._tabAktivierungswege.Size = new System.Drawing.Size(508, 657);
            this._tabAktivierungswege.TabIndex = 0;
            this._tabAktivierungswege.Text = "Aktivierungswege";
            this._tabAktivierungswege.UseVisualStyleBackColor = true;
            // 
            // _listeAktivierung
            // 
            this._listeAktivierung.BackColor = System.Drawing.Color.White;
            this._listeAktivierung.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listeAktivierung.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._listeAktivierung.Headline = "Aktivierungswege";
            this._listeAktivierung.Location = new System.Drawing.Point(0, 0);
            this._listeAktivierung.Name = "_listeAktivierung";
            this._listeAktivierung.Size = new System.Drawing.Size(508, 657);
            this._listeAktivierung.TabIndex = 0;
            this._listeAktivierung.Values = new string[0];
            // 
            // _tabEmpfehlungskanäle
            // 
            this._tabEmpfehlungskanäle.Controls.Add(this._listeEmpfehlung);
            this._tabEmpfehlungskanäle.Location = new System.Drawing.Point(4, 44);
            this._tabEmpfehlungskanäle.Name = "_tabEmpfehlungskanäle";
            this._tabEmpfehlungskanäle.Size = new System.Drawing.Size(508, 657);
            this._tabEmpfehlungskanäle.TabIndex = 1;
            this._tabEmpfehlungskanäle.Text = "Empfehlungskanäle";
            this._tabEmpfehlungskanäle.UseVisualStyleBackColor = true;
            // 
            // _listeEmpfehlung
            // 
            this._listeEmpfehlung.BackColor = System.Drawing.Color.White;
            this._listeEmpfehlung.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listeEmpfehlung.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._listeEmpfehlung.Headline = "Empfehlungskanäle";
            this._listeEmpfehlung.Location = new System.Drawing.Point(0, 0);
            this._listeEmpfehlung.Name = "_listeEmpfehlung";
            this._listeEmpfehlung.Size = new System.Drawing.Size(508, 657);
            this._listeEmpfehlung.TabIndex = 1;
            this._listeEmpfehlung.Values = new string[0];
            // 
            // MarketingConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MarketingConfigurationControl";
            this.Size = new System.Drawing.Size(897, 711);
            this._tabControl.ResumeLayout(false);
            this._tabAktivierungswege.ResumeLayout(false);
            this._tabEmpfehlungskanäle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl _tabControl;
        private System.Windows.Forms.TabPage _tabAktivierungswege;
        private System.Windows.Forms.TabPage _tabEmpfehlungskanäle;
        private Common.StrukturListe _listeAktivierung;
        private Common.StrukturListe _listeEmpfehlung;

    }
}
