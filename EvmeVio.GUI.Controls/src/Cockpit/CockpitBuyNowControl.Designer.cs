using System.ComponentModel;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Cockpit
{
    partial class CockpitBuyNowControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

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
            this._cbArticle = new System.Windows.Forms.ComboBox();
            this.labelArticleOrService = new System.Windows.Forms.Label();
            this._tbAnzahl = new System.Windows.Forms.TextBox();
            this.labelNumber = new System.Windows.Forms.Label();
            this.dateTimePickerSaleTime = new System.Windows.Forms.DateTimePicker();
            this.labelDateTeime = new System.Windows.Forms.Label();
            this.evmeVioToolbarButtonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.evmeVioToolbarButtonQuickBuy = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.labelHeadline = new System.Windows.Forms.Label();
            this.userConfigurationControl1 = new EvmeVio.Application.Configuration.UserConfigurationControl();
            this.evmeVioToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cbArticle
            // 
            this._cbArticle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._cbArticle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._cbArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this._cbArticle.FormattingEnabled = true;
            this._cbArticle.IntegralHeight = false;
            this._cbArticle.Location = new System.Drawing.Point(175, 70);
            this._cbArticle.MaxDropDownItems = 10;
            this._cbArticle.Name = "_cbArticle";
            this._cbArticle.Size = new System.Drawing.Size(260, 24);
            this._cbArticle.TabIndex = 0;
            this._cbArticle.SelectedIndexChanged += new System.EventHandler(this._cbArticle_SelectedIndexChanged);
            this._cbArticle.TextChanged += new System.EventHandler(this._cbArticle_TextChanged);
            // 
            // labelArticleOrService
            // 
            this.labelArticleOrService.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelArticleOrService.Location = new System.Drawing.Point(3, 73);
            this.labelArticleOrService.Name = "labelArticleOrService";
            this.labelArticleOrService.Size = new System.Drawing.Size(166, 18);
            this.labelArticleOrService.TabIndex = 3;
            this.labelArticleOrService.Text = "Artikel / Leistung:";
            this.labelArticleOrService.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _tbAnzahl
            // 
            this._tbAnzahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this._tbAnzahl.Location = new System.Drawing.Point(175, 111);
            this._tbAnzahl.Name = "_tbAnzahl";
            this._tbAnzahl.Size = new System.Drawing.Size(181, 23);
            this._tbAnzahl.TabIndex = 2;
            this._tbAnzahl.Text = "1";
            this._tbAnzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._tbAnzahl.TextChanged += new System.EventHandler(this._tbAnzahl_TextChanged);
            // 
            // labelNumber
            // 
            this.labelNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelNumber.Location = new System.Drawing.Point(3, 113);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(166, 18);
            this.labelNumber.TabIndex = 5;
            this.labelNumber.Text = "Anzahl/Stück:";
            this.labelNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dateTimePickerSaleTime
            // 
            this.dateTimePickerSaleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.dateTimePickerSaleTime.Location = new System.Drawing.Point(175, 147);
            this.dateTimePickerSaleTime.Name = "dateTimePickerSaleTime";
            this.dateTimePickerSaleTime.Size = new System.Drawing.Size(181, 23);
            this.dateTimePickerSaleTime.TabIndex = 4;
            // 
            // labelDateTeime
            // 
            this.labelDateTeime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelDateTeime.Location = new System.Drawing.Point(3, 149);
            this.labelDateTeime.Name = "labelDateTeime";
            this.labelDateTeime.Size = new System.Drawing.Size(166, 26);
            this.labelDateTeime.TabIndex = 9;
            this.labelDateTeime.Text = "Datum, Uhrzeit:";
            this.labelDateTeime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // evmeVioToolbarButtonCancel
            // 
            this.evmeVioToolbarButtonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Background;
            this.evmeVioToolbarButtonCancel.CenterText = true;
            this.evmeVioToolbarButtonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonCancel.ImageId = null;
            this.evmeVioToolbarButtonCancel.IsSelected = false;
            this.evmeVioToolbarButtonCancel.Location = new System.Drawing.Point(175, 198);
            this.evmeVioToolbarButtonCancel.Name = "evmeVioToolbarButtonCancel";
            this.evmeVioToolbarButtonCancel.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonCancel.Size = new System.Drawing.Size(113, 46);
            this.evmeVioToolbarButtonCancel.TabIndex = 5;
            this.evmeVioToolbarButtonCancel.Text = "Abbrechen";
            this.evmeVioToolbarButtonCancel.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // evmeVioToolbarButtonQuickBuy
            // 
            this.evmeVioToolbarButtonQuickBuy.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonQuickBuy.BackColor = System.Drawing.Color.Red;
            this.evmeVioToolbarButtonQuickBuy.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Positive;
            this.evmeVioToolbarButtonQuickBuy.CenterText = true;
            this.evmeVioToolbarButtonQuickBuy.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.evmeVioToolbarButtonQuickBuy.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonQuickBuy.ImageId = null;
            this.evmeVioToolbarButtonQuickBuy.IsSelected = false;
            this.evmeVioToolbarButtonQuickBuy.Location = new System.Drawing.Point(322, 198);
            this.evmeVioToolbarButtonQuickBuy.Name = "evmeVioToolbarButtonQuickBuy";
            this.evmeVioToolbarButtonQuickBuy.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonQuickBuy.Size = new System.Drawing.Size(113, 46);
            this.evmeVioToolbarButtonQuickBuy.TabIndex = 3;
            this.evmeVioToolbarButtonQuickBuy.Text = "Buchen";
            this.evmeVioToolbarButtonQuickBuy.UseVisualStyleBackColor = false;
            this.evmeVioToolbarButtonQuickBuy.Click += new System.EventHandler(this.ButtonBuyNow_Click);
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolBar1.Controls.Add(this.userConfigurationControl1);
            this.evmeVioToolBar1.Controls.Add(this.labelHeadline);
            this.evmeVioToolBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = false;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(448, 80);
            this.evmeVioToolBar1.TabIndex = 15;
            // 
            // labelHeadline
            // 
            this.labelHeadline.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHeadline.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelHeadline.Location = new System.Drawing.Point(0, 0);
            this.labelHeadline.Name = "labelHeadline";
            this.labelHeadline.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.labelHeadline.Size = new System.Drawing.Size(448, 36);
            this.labelHeadline.TabIndex = 14;
            this.labelHeadline.Text = "Direktkauf";
            this.labelHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // userConfigurationControl1
            // 
            this.userConfigurationControl1.Location = new System.Drawing.Point(222, 15);
            this.userConfigurationControl1.Name = "userConfigurationControl1";
            this.userConfigurationControl1.Size = new System.Drawing.Size(150, 150);
            this.userConfigurationControl1.TabIndex = 15;
            // 
            // CockpitBuyNowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.evmeVioToolbarButtonCancel);
            this.Controls.Add(this.evmeVioToolbarButtonQuickBuy);
            this.Controls.Add(this.labelDateTeime);
            this.Controls.Add(this.dateTimePickerSaleTime);
            this.Controls.Add(this.labelNumber);
            this.Controls.Add(this._tbAnzahl);
            this.Controls.Add(this.labelArticleOrService);
            this.Controls.Add(this._cbArticle);
            this.Controls.Add(this.evmeVioToolBar1);
            this.MinimumSize = new System.Drawing.Size(450, 280);
            this.Name = "CockpitBuyNowControl";
            this.Size = new System.Drawing.Size(448, 278);
            this.evmeVioToolBar1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ComboBox _cbArticle;
        private Label labelArticleOrService;
        private TextBox _tbAnzahl;
        private Label labelNumber;
        private DateTimePicker dateTimePickerSaleTime;
        private Label labelDateTeime;
        private Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonQuickBuy;
        private Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonCancel;
        private Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private Label labelHeadline;
        private Application.Configuration.UserConfigurationControl userConfigurationControl1;
    }
}
