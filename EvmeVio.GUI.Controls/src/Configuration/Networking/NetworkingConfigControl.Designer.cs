namespace EvmeVio.GUI.Controls.Configuration.Networking
{
    partial class NetworkingConfigControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._headlineCache = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this._spacer = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._help = new System.Windows.Forms.WebBrowser();
            this._toolbarLeft = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._scrollPanel = new System.Windows.Forms.Panel();
            this.ynLimitVisibleCustomerEntries = new YesNoConfigurationControl();
            this._buttonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._numberOfVisibleCustomerEntries = new TextConfigurationControl();
            this._contentPanel = new System.Windows.Forms.Panel();
            this._dueTime = new TextConfigurationControl();
            this._searchLength = new TextConfigurationControl();
            this.ynActivateCustomerImageCache = new YesNoConfigurationControl();
            this._imageCacheButtonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._toolbarRight = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._scrollPanel.SuspendLayout();
            this.ynLimitVisibleCustomerEntries.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this.ynActivateCustomerImageCache.SuspendLayout();
            this.SuspendLayout();
            // 
            // _headlineCache
            // 
            this._headlineCache.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._headlineCache.Location = new System.Drawing.Point(1, 0);
            this._headlineCache.Name = "_headlineCache";
            this._headlineCache.Size = new System.Drawing.Size(450, 20);
            this._headlineCache.TabIndex = 10;
            this._headlineCache.Text = "Lokaler Zwischenspeicher";
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(450, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 1500);
            this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.ShowLine;
            this._spacer.TabIndex = 16;
            // 
            // _help
            // 
            this._help.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._help.Location = new System.Drawing.Point(460, 60);
            this._help.MinimumSize = new System.Drawing.Size(20, 20);
            this._help.Name = "_help";
            this._help.Size = new System.Drawing.Size(370, 1440);
            this._help.TabIndex = 18;
            // 
            // _toolbarLeft
            // 
            this._toolbarLeft.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolbarLeft.DrawBackground = true;
            this._toolbarLeft.DrawBottomLine = true;
            this._toolbarLeft.Location = new System.Drawing.Point(0, 0);
            this._toolbarLeft.Name = "_toolbarLeft";
            this._toolbarLeft.Size = new System.Drawing.Size(450, 60);
            this._toolbarLeft.TabIndex = 19;
            // 
            // _scrollPanel
            // 
            this._scrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._scrollPanel.AutoScroll = true;
            this._scrollPanel.BackColor = System.Drawing.Color.White;
            this._scrollPanel.Controls.Add(this.ynLimitVisibleCustomerEntries);
            this._scrollPanel.Controls.Add(this._numberOfVisibleCustomerEntries);
            this._scrollPanel.Controls.Add(this._contentPanel);
            this._scrollPanel.Location = new System.Drawing.Point(0, 60);
            this._scrollPanel.Name = "_scrollPanel";
            this._scrollPanel.Size = new System.Drawing.Size(450, 1440);
            this._scrollPanel.TabIndex = 17;
            // 
            // ynLimitVisibleCustomerEntries
            // 
            this.ynLimitVisibleCustomerEntries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ynLimitVisibleCustomerEntries.BackColor = System.Drawing.Color.White;
            this.ynLimitVisibleCustomerEntries.Controls.Add(this._buttonPanel);
            this.ynLimitVisibleCustomerEntries.Controls.Add(this.evmeVioRadioButtonPanel1);
            this.ynLimitVisibleCustomerEntries.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ynLimitVisibleCustomerEntries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.ynLimitVisibleCustomerEntries.Label = "Anzeige der Kundenliste beschränken";
            this.ynLimitVisibleCustomerEntries.Location = new System.Drawing.Point(0, 230);
            this.ynLimitVisibleCustomerEntries.Name = "ynLimitVisibleCustomerEntries";
            this.ynLimitVisibleCustomerEntries.Size = new System.Drawing.Size(450, 70);
            this.ynLimitVisibleCustomerEntries.TabIndex = 25;
            this.ynLimitVisibleCustomerEntries.Value = true;
            this.ynLimitVisibleCustomerEntries.ValueChanged += new System.EventHandler(this.ynLimitVisibleCustomerEntries_ValueChanged);
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._buttonPanel.Buttons = null;
            this._buttonPanel.Location = new System.Drawing.Point(320, 10);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Switch;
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
            this.evmeVioRadioButtonPanel1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Switch;
            this.evmeVioRadioButtonPanel1.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel1.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel1.TabIndex = 2;
            // 
            // _numberOfVisibleCustomerEntries
            // 
            this._numberOfVisibleCustomerEntries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._numberOfVisibleCustomerEntries.BackColor = System.Drawing.Color.White;
            this._numberOfVisibleCustomerEntries.ErrorText = "";
            this._numberOfVisibleCustomerEntries.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._numberOfVisibleCustomerEntries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._numberOfVisibleCustomerEntries.IsReadOnly = false;
            this._numberOfVisibleCustomerEntries.IsUppercaseOnly = false;
            this._numberOfVisibleCustomerEntries.Label = "Maximale Anzahl sichtbarer Kundeneinträge";
            this._numberOfVisibleCustomerEntries.Location = new System.Drawing.Point(0, 300);
            this._numberOfVisibleCustomerEntries.Name = "_numberOfVisibleCustomerEntries";
            this._numberOfVisibleCustomerEntries.ShowError = false;
            this._numberOfVisibleCustomerEntries.Size = new System.Drawing.Size(450, 70);
            this._numberOfVisibleCustomerEntries.TabIndex = 25;
            this._numberOfVisibleCustomerEntries.Value = "";
            // 
            // _contentPanel
            // 
            this._contentPanel.Controls.Add(this._dueTime);
            this._contentPanel.Controls.Add(this._searchLength);
            this._contentPanel.Controls.Add(this.ynActivateCustomerImageCache);
            this._contentPanel.Controls.Add(this._headlineCache);
            this._contentPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._contentPanel.Location = new System.Drawing.Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(450, 230);
            this._contentPanel.TabIndex = 22;
            // 
            // _dueTime
            // 
            this._dueTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dueTime.BackColor = System.Drawing.Color.White;
            this._dueTime.ErrorText = "";
            this._dueTime.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._dueTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._dueTime.IsReadOnly = false;
            this._dueTime.IsUppercaseOnly = false;
            this._dueTime.Label = "Millisekunden Verzögerungszeit, bis die Suche gestartet wird";
            this._dueTime.Location = new System.Drawing.Point(0, 160);
            this._dueTime.Name = "_dueTime";
            this._dueTime.ShowError = false;
            this._dueTime.Size = new System.Drawing.Size(450, 70);
            this._dueTime.TabIndex = 24;
            this._dueTime.Value = "";
            // 
            // _searchLength
            // 
            this._searchLength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._searchLength.BackColor = System.Drawing.Color.White;
            this._searchLength.ErrorText = "";
            this._searchLength.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._searchLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._searchLength.IsReadOnly = false;
            this._searchLength.IsUppercaseOnly = false;
            this._searchLength.Label = "Kundensuche starten nach Eingabe mit Länge";
            this._searchLength.Location = new System.Drawing.Point(0, 90);
            this._searchLength.Name = "_searchLength";
            this._searchLength.ShowError = false;
            this._searchLength.Size = new System.Drawing.Size(450, 70);
            this._searchLength.TabIndex = 23;
            this._searchLength.Value = "";
            // 
            // ynActivateCustomerImageCache
            // 
            this.ynActivateCustomerImageCache.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ynActivateCustomerImageCache.BackColor = System.Drawing.Color.White;
            this.ynActivateCustomerImageCache.Controls.Add(this._imageCacheButtonPanel);
            this.ynActivateCustomerImageCache.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ynActivateCustomerImageCache.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.ynActivateCustomerImageCache.Label = "Bildspeicher für Kundenbilder ist aktiv";
            this.ynActivateCustomerImageCache.Location = new System.Drawing.Point(0, 20);
            this.ynActivateCustomerImageCache.Name = "ynActivateCustomerImageCache";
            this.ynActivateCustomerImageCache.Size = new System.Drawing.Size(450, 70);
            this.ynActivateCustomerImageCache.TabIndex = 0;
            this.ynActivateCustomerImageCache.Value = true;
            // 
            // _imageCacheButtonPanel
            // 
            this._imageCacheButtonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._imageCacheButtonPanel.Buttons = null;
            this._imageCacheButtonPanel.Location = new System.Drawing.Point(320, 10);
            this._imageCacheButtonPanel.Name = "object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c";
            this._imageCacheButtonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Switch;
            this._imageCacheButtonPanel.SelectedIndex = -1;
            this._imageCacheButtonPanel.Size = new System.Drawing.Size(110, 50);
            this._imageCacheButtonPanel.TabIndex = 2;
            // 
            // _toolbarRight
            // 
            this._toolbarRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toolbarRight.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolbarRight.DrawBackground = true;
            this._toolbarRight.DrawBottomLine = false;
            this._toolbarRight.Location = new System.Drawing.Point(460, 0);
            this._toolbarRight.Name = "_toolbarRight";
            this._toolbarRight.Size = new System.Drawing.Size(370, 60);
            this._toolbarRight.TabIndex = 20;
            // 
            // NetworkingConfigControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._spacer);
            this.Controls.Add(this._help);
            this.Controls.Add(this._toolbarLeft);
            this.Controls.Add(this._scrollPanel);
            this.Controls.Add(this._toolbarRight);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "NetworkingConfigControl";
            this.Size = new System.Drawing.Size(830, 1500);
            this._scrollPanel.ResumeLayout(false);
            this.ynLimitVisibleCustomerEntries.ResumeLayout(false);
            this._contentPanel.ResumeLayout(false);
            this.ynActivateCustomerImageCache.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private EvmeVio.GUI.Style.Controls.HeadlineLabel _headlineCache;
        private Style.Controls.VerticalControlSpace _spacer;
        private System.Windows.Forms.WebBrowser _help;
        private Style.Controls.Toolbar.EvmeVioToolBar _toolbarLeft;
        private System.Windows.Forms.Panel _scrollPanel;
        private System.Windows.Forms.Panel _contentPanel;
        private YesNoConfigurationControl ynActivateCustomerImageCache;
        private Style.Controls.EvmeVioRadioButtonPanel _imageCacheButtonPanel;
        private Style.Controls.Toolbar.EvmeVioToolBar _toolbarRight;
        private TextConfigurationControl _searchLength;
        private TextConfigurationControl _dueTime;
        private YesNoConfigurationControl ynLimitVisibleCustomerEntries;
        private Style.Controls.EvmeVioRadioButtonPanel _buttonPanel;
        private Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel1;
        private TextConfigurationControl _numberOfVisibleCustomerEntries;
    }
}
