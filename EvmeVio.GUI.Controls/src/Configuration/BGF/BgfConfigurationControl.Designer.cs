using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.GUI.Controls.Configuration.BGF
{
    partial class BgfConfigurationControl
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
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode muss nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._tabControl = new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
            this._tabKV = new System.Windows.Forms.TabPage();
            this._listeKV = new EvmeVio.GUI.Controls.Common.StrukturListe();
            this._tabRV = new System.Windows.Forms.TabPage();
            this._listeRV = new EvmeVio.GUI.Controls.Common.StrukturListe();
            this._tabBG = new System.Windows.Forms.TabPage();
            this._listeBG = new EvmeVio.GUI.Controls.Common.StrukturListe();
            this._tabControl.SuspendLayout();
            this._tabKV.SuspendLayout();
            this._tabRV.SuspendLayout();
            this._tabBG.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this._tabControl.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )));
            this._tabControl.Controls.Add(this._tabKV);
            this._tabControl.Controls.Add(this._tabRV);
            this._tabControl.Controls.Add(this._tabBG);
            this._tabControl.ItemSize = new System.Drawing.Size(73, 40);
            this._tabControl.Location = new System.Drawing.Point(14, 3);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(506, 646);
            this._tabControl.TabIndex = 0;
            // 
            // _tabKV
            // 
            this._tabKV.Controls.Add(this._listeKV);
            this._tabKV.Location = new System.Drawing.Point(4, 44);
            this._tabKV.Name = "_tabKV";
            this._tabKV.Size = new System.Drawing.Size(498, 598);
            this._tabKV.TabIndex = 0;
            this._tabKV.Text = "Krankenversicherungen";
            this._tabKV.UseVisualStyleBackColor = true;
            // 
            // _listeKV
            // 
            this._listeKV.BackColor = System.Drawing.Color.White;
            this._listeKV.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listeKV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
            this._listeKV.Headline = "Krankenversicherungen";
            this._listeKV.Location = new System.Drawing.Point(0, 0);
            this._listeKV.Name = "_listeKV";
            this._listeKV.Size = new System.Drawing.Size(498, 598);
            this._listeKV.TabIndex = 0;
            this._listeKV.Values = new string[] {  };
            // 
            // _tabRV
            // 
            this._tabRV.Controls.Add(this._listeRV);
            this._tabRV.Location = new System.Drawing.Point(4, 44);
            this._tabRV.Name = "_tabRV";
            this._tabRV.Size = new System.Drawing.Size(498, 598);
            this._tabRV.TabIndex = 1;
            this._tabRV.Text = "Rentenversicherungen";
            this._tabRV.UseVisualStyleBackColor = true;
            // 
            // _listeRV
            // 
            this._listeRV.BackColor = System.Drawing.Color.White;
            this._listeRV.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listeRV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
            this._listeRV.Headline = "Rentenversicherungen";
            this._listeRV.Location = new System.Drawing.Point(0, 0);
            this._listeRV.Name = "_listeRV";
            this._listeRV.Size = new System.Drawing.Size(498, 598);
            this._listeRV.TabIndex = 1;
            this._listeRV.Values = new string[] {  };
            // 
            // _tabBG
            // 
            this._tabBG.Controls.Add(this._listeBG);
            this._tabBG.Location = new System.Drawing.Point(4, 44);
            this._tabBG.Name = "_tabBG";
            this._tabBG.Size = new System.Drawing.Size(498, 598);
            this._tabBG.TabIndex = 2;
            this._tabBG.Text = "Berufsgenossenschaften";
            this._tabBG.UseVisualStyleBackColor = true;
            // 
            // _listeBG
            // 
            this._listeBG.BackColor = System.Drawing.Color.White;
            this._listeBG.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listeBG.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
            this._listeBG.Headline = "Berufsgenossenschaften";
            this._listeBG.Location = new System.Drawing.Point(0, 0);
            this._listeBG.Name = "_listeBG";
            this._listeBG.Size = new System.Drawing.Size(498, 598);
            this._listeBG.TabIndex = 1;
            this._listeBG.Values = new string[] {  };
            // 
            // BgfConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "BgfConfigurationControl";
            this.Size = new System.Drawing.Size(880, 663);
            this._tabControl.ResumeLayout(false);
            this._tabKV.ResumeLayout(false);
            this._tabRV.ResumeLayout(false);
            this._tabBG.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl _tabControl;
        private System.Windows.Forms.TabPage _tabKV;
        private System.Windows.Forms.TabPage _tabRV;
        private StrukturListe _listeKV;
        private StrukturListe _listeRV;
        private System.Windows.Forms.TabPage _tabBG;
        private StrukturListe _listeBG;


    }
}
