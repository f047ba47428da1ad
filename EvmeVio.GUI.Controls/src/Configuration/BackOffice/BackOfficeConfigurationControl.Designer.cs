#pragma warning disable 1591

namespace EvmeVio.GUI.Controls.Configuration.BackOffice {
    partial class BackOfficeConfigurationControl {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackOfficeConfigurationControl));
            this._scrollPanel = new System.Windows.Forms.Panel();
            this.yesNoEnableQuickBuyButtons = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this._quickBuyButtonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel6 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel7 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel8 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel9 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._yesNoEnableInvoices = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this._invoicesButtonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel4 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel5 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._buttonConfigureInvoiceItems = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._labelNeedsReboot = new System.Windows.Forms.Label();
            this._buttonConfigureInvoice = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._yesNoShowBackoffice = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this._buttonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel3 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._help = new System.Windows.Forms.WebBrowser();
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._spacer = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._scrollPanel.SuspendLayout();
            this.yesNoEnableQuickBuyButtons.SuspendLayout();
            this._yesNoEnableInvoices.SuspendLayout();
            this._yesNoShowBackoffice.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scrollPanel
            // 
            this._scrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._scrollPanel.AutoScroll = true;
            this._scrollPanel.Controls.Add(this.yesNoEnableQuickBuyButtons);
            this._scrollPanel.Controls.Add(this._yesNoEnableInvoices);
            this._scrollPanel.Controls.Add(this._buttonConfigureInvoiceItems);
            this._scrollPanel.Controls.Add(this._labelNeedsReboot);
            this._scrollPanel.Controls.Add(this._buttonConfigureInvoice);
            this._scrollPanel.Controls.Add(this._yesNoShowBackoffice);
            this._scrollPanel.Location = new System.Drawing.Point(0, 60);
            this._scrollPanel.Name = "_scrollPanel";
            this._scrollPanel.Size = new System.Drawing.Size(450, 540);
            this._scrollPanel.TabIndex = 79;
            // 
            // yesNoEnableQuickBuyButtons
            // 
            this.yesNoEnableQuickBuyButtons.BackColor = System.Drawing.Color.White;
            this.yesNoEnableQuickBuyButtons.Controls.Add(this._quickBuyButtonPanel);
            this.yesNoEnableQuickBuyButtons.Controls.Add(this.evmeVioRadioButtonPanel6);
            this.yesNoEnableQuickBuyButtons.Controls.Add(this.evmeVioRadioButtonPanel7);
            this.yesNoEnableQuickBuyButtons.Controls.Add(this.evmeVioRadioButtonPanel8);
            this.yesNoEnableQuickBuyButtons.Controls.Add(this.evmeVioRadioButtonPanel9);
            this.yesNoEnableQuickBuyButtons.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.yesNoEnableQuickBuyButtons.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.yesNoEnableQuickBuyButtons.Label = "Direktkauf-Schaltflächen aktivieren";
            this.yesNoEnableQuickBuyButtons.Location = new System.Drawing.Point(0, 140);
            this.yesNoEnableQuickBuyButtons.Name = "yesNoEnableQuickBuyButtons";
            this.yesNoEnableQuickBuyButtons.Size = new System.Drawing.Size(450, 70);
            this.yesNoEnableQuickBuyButtons.TabIndex = 80;
            this.yesNoEnableQuickBuyButtons.Value = false;
            this.yesNoEnableQuickBuyButtons.ValueChanged += new System.EventHandler(this.yesNoEnableQuickBuyButtons_ValueChanged);
            // 
            // _quickBuyButtonPanel
            // 
            this._quickBuyButtonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._quickBuyButtonPanel.Buttons = null;
            this._quickBuyButtonPanel.Location = new System.Drawing.Point(320, 10);
            this._quickBuyButtonPanel.Name = "_quickBuyButtonPanel";
            this._quickBuyButtonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Styled;
            this._quickBuyButtonPanel.SelectedIndex = -1;
            this._quickBuyButtonPanel.Size = new System.Drawing.Size(110, 50);
            this._quickBuyButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel6
            // 
            this.evmeVioRadioButtonPanel6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel6.Buttons = null;
            this.evmeVioRadioButtonPanel6.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel6.Name = "evmeVioRadioButtonPanel6";
            this.evmeVioRadioButtonPanel6.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Styled;
            this.evmeVioRadioButtonPanel6.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel6.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel6.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel7
            // 
            this.evmeVioRadioButtonPanel7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel7.Buttons = null;
            this.evmeVioRadioButtonPanel7.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel7.Name = "evmeVioRadioButtonPanel7";
            this.evmeVioRadioButtonPanel7.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Styled;
            this.evmeVioRadioButtonPanel7.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel7.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel7.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel8
            // 
            this.evmeVioRadioButtonPanel8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel8.Buttons = null;
            this.evmeVioRadioButtonPanel8.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel8.Name = "evmeVioRadioButtonPanel8";
            this.evmeVioRadioButtonPanel8.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Styled;
            this.evmeVioRadioButtonPanel8.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel8.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel8.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel9
            // 
            this.evmeVioRadioButtonPanel9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel9.Buttons = null;
            this.evmeVioRadioButtonPanel9.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel9.Name = "evmeVioRadioButtonPanel9";
            this.evmeVioRadioButtonPanel9.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Styled;
            this.evmeVioRadioButtonPanel9.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel9.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel9.TabIndex = 2;
            // 
            // _yesNoEnableInvoices
            // 
            this._yesNoEnableInvoices.BackColor = System.Drawing.Color.White;
            this._yesNoEnableInvoices.Controls.Add(this._invoicesButtonPanel);
            this._yesNoEnableInvoices.Controls.Add(this.evmeVioRadioButtonPanel2);
            this._yesNoEnableInvoices.Controls.Add(this.evmeVioRadioButtonPanel4);
            this._yesNoEnableInvoices.Controls.Add(this.evmeVioRadioButtonPanel5);
            this._yesNoEnableInvoices.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._yesNoEnableInvoices.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._yesNoEnableInvoices.Label = "Rechnnungstool aktivieren";
            this._yesNoEnableInvoices.Location = new System.Drawing.Point(0, 70);
            this._yesNoEnableInvoices.Name = "_yesNoEnableInvoices";
            this._yesNoEnableInvoices.Size = new System.Drawing.Size(450, 70);
            this._yesNoEnableInvoices.TabIndex = 79;
            this._yesNoEnableInvoices.Value = false;
            this._yesNoEnableInvoices.ValueChanged += new System.EventHandler(this._yesNoEnableInvoices_ValueChanged);
            // 
            // _invoicesButtonPanel
            // 
            this._invoicesButtonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._invoicesButtonPanel.Buttons = null;
            this._invoicesButtonPanel.Location = new System.Drawing.Point(320, 10);
            this._invoicesButtonPanel.Name = "_invoicesButtonPanel";
            this._invoicesButtonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Styled;
            this._invoicesButtonPanel.SelectedIndex = -1;
            this._invoicesButtonPanel.Size = new System.Drawing.Size(110, 50);
            this._invoicesButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel2
            // 
            this.evmeVioRadioButtonPanel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel2.Buttons = null;
            this.evmeVioRadioButtonPanel2.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel2.Name = "evmeVioRadioButtonPanel2";
            this.evmeVioRadioButtonPanel2.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Styled;
            this.evmeVioRadioButtonPanel2.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel2.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel2.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel4
            // 
            this.evmeVioRadioButtonPanel4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel4.Buttons = null;
            this.evmeVioRadioButtonPanel4.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel4.Name = "evmeVioRadioButtonPanel4";
            this.evmeVioRadioButtonPanel4.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Styled;
            this.evmeVioRadioButtonPanel4.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel4.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel4.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel5
            // 
            this.evmeVioRadioButtonPanel5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel5.Buttons = null;
            this.evmeVioRadioButtonPanel5.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel5.Name = "evmeVioRadioButtonPanel5";
            this.evmeVioRadioButtonPanel5.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Styled;
            this.evmeVioRadioButtonPanel5.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel5.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel5.TabIndex = 2;
            // 
            // _buttonConfigureInvoiceItems
            // 
            this._buttonConfigureInvoiceItems.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonConfigureInvoiceItems.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.OnlyIcons;
            this._buttonConfigureInvoiceItems.CenterText = false;
            this._buttonConfigureInvoiceItems.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonConfigureInvoiceItems.ForeColor = System.Drawing.Color.White;
            this._buttonConfigureInvoiceItems.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonConfigureInvoiceItems.Image = ((System.Drawing.Image)(resources.GetObject("_buttonConfigureInvoiceItems.Image")));
            this._buttonConfigureInvoiceItems.ImageId = "icon_copy";
            this._buttonConfigureInvoiceItems.IsSelected = false;
            this._buttonConfigureInvoiceItems.Location = new System.Drawing.Point(235, 285);
            this._buttonConfigureInvoiceItems.Name = "_buttonConfigureInvoiceItems";
            this._buttonConfigureInvoiceItems.ProcessGlobalKeyEvents = true;
            this._buttonConfigureInvoiceItems.Size = new System.Drawing.Size(195, 40);
            this._buttonConfigureInvoiceItems.TabIndex = 78;
            this._buttonConfigureInvoiceItems.Text = "Artikelverwaltung";
            this._buttonConfigureInvoiceItems.UseVisualStyleBackColor = true;
            this._buttonConfigureInvoiceItems.Click += new System.EventHandler(this._buttonConfigureInvoiceItems_Click);
            // 
            // _labelNeedsReboot
            // 
            this._labelNeedsReboot.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._labelNeedsReboot.Location = new System.Drawing.Point(0, 348);
            this._labelNeedsReboot.Name = "_labelNeedsReboot";
            this._labelNeedsReboot.Size = new System.Drawing.Size(430, 23);
            this._labelNeedsReboot.TabIndex = 77;
            this._labelNeedsReboot.Text = "*) Benötigt Neustart";
            this._labelNeedsReboot.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _buttonConfigureInvoice
            // 
            this._buttonConfigureInvoice.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonConfigureInvoice.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.OnlyIcons;
            this._buttonConfigureInvoice.CenterText = false;
            this._buttonConfigureInvoice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonConfigureInvoice.ForeColor = System.Drawing.Color.White;
            this._buttonConfigureInvoice.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonConfigureInvoice.Image = ((System.Drawing.Image)(resources.GetObject("_buttonConfigureInvoice.Image")));
            this._buttonConfigureInvoice.ImageId = "icon_bill";
            this._buttonConfigureInvoice.IsSelected = false;
            this._buttonConfigureInvoice.Location = new System.Drawing.Point(235, 223);
            this._buttonConfigureInvoice.Name = "_buttonConfigureInvoice";
            this._buttonConfigureInvoice.ProcessGlobalKeyEvents = true;
            this._buttonConfigureInvoice.Size = new System.Drawing.Size(195, 40);
            this._buttonConfigureInvoice.TabIndex = 53;
            this._buttonConfigureInvoice.Text = "Rechungseinstellungen";
            this._buttonConfigureInvoice.UseVisualStyleBackColor = true;
            this._buttonConfigureInvoice.Click += new System.EventHandler(this._buttonConfigureInvoiceItem_Click);
            // 
            // _yesNoShowBackoffice
            // 
            this._yesNoShowBackoffice.BackColor = System.Drawing.Color.White;
            this._yesNoShowBackoffice.Controls.Add(this._buttonPanel);
            this._yesNoShowBackoffice.Controls.Add(this.evmeVioRadioButtonPanel1);
            this._yesNoShowBackoffice.Controls.Add(this.evmeVioRadioButtonPanel3);
            this._yesNoShowBackoffice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._yesNoShowBackoffice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._yesNoShowBackoffice.Label = "BackOffice anzeigen";
            this._yesNoShowBackoffice.Location = new System.Drawing.Point(0, 0);
            this._yesNoShowBackoffice.Name = "_yesNoShowBackoffice";
            this._yesNoShowBackoffice.Size = new System.Drawing.Size(450, 70);
            this._yesNoShowBackoffice.TabIndex = 76;
            this._yesNoShowBackoffice.Value = false;
            this._yesNoShowBackoffice.ValueChanged += new System.EventHandler(this._yesNoShowBackoffice_ValueChanged);
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._buttonPanel.Buttons = null;
            this._buttonPanel.Location = new System.Drawing.Point(320, 10);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Styled;
            this._buttonPanel.SelectedIndex = -1;
            this._buttonPanel.Size = new System.Drawing.Size(110, 50);
            this._buttonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel1
            // 
            this.evmeVioRadioButtonPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel1.Buttons = null;
            this.evmeVioRadioButtonPanel1.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel1.Name = "evmeVioRadioButtonPanel1";
            this.evmeVioRadioButtonPanel1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Styled;
            this.evmeVioRadioButtonPanel1.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel1.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel1.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel3
            // 
            this.evmeVioRadioButtonPanel3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel3.Buttons = null;
            this.evmeVioRadioButtonPanel3.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel3.Name = "evmeVioRadioButtonPanel3";
            this.evmeVioRadioButtonPanel3.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Styled;
            this.evmeVioRadioButtonPanel3.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel3.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel3.TabIndex = 2;
            // 
            // _help
            // 
            this._help.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._help.Location = new System.Drawing.Point(460, 60);
            this._help.MinimumSize = new System.Drawing.Size(20, 20);
            this._help.Name = "_help";
            this._help.Size = new System.Drawing.Size(414, 540);
            this._help.TabIndex = 78;
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = true;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(450, 60);
            this.evmeVioToolBar1.TabIndex = 77;
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Location = new System.Drawing.Point(460, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(414, 60);
            this._evmeVioToolPanel.TabIndex = 76;
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(450, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 600);
            this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Dotted;
            this._spacer.TabIndex = 80;
            // 
            // BackOfficeConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._spacer);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Controls.Add(this._scrollPanel);
            this.Controls.Add(this._help);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Name = "BackOfficeConfigurationControl";
            this.Size = new System.Drawing.Size(874, 600);
            this.Load += new System.EventHandler(this.BackOfficeConfigurationControl_Load);
            this._scrollPanel.ResumeLayout(false);
            this.yesNoEnableQuickBuyButtons.ResumeLayout(false);
            this._yesNoEnableInvoices.ResumeLayout(false);
            this._yesNoShowBackoffice.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private System.Windows.Forms.Panel _scrollPanel;
        private System.Windows.Forms.WebBrowser _help;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private YesNoConfigurationControl _yesNoShowBackoffice;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _buttonPanel;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel1;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel3;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonConfigureInvoice;
        private Style.Controls.VerticalControlSpace _spacer;
        private System.Windows.Forms.Label _labelNeedsReboot;
        private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonConfigureInvoiceItems;
        private YesNoConfigurationControl _yesNoEnableInvoices;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _invoicesButtonPanel;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel2;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel4;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel5;
        private YesNoConfigurationControl yesNoEnableQuickBuyButtons;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _quickBuyButtonPanel;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel6;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel7;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel8;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel9;


    }
}
