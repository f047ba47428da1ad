namespace EvmeVio.GUI.Controls.Configuration.CustomerHistory
{
    partial class CustomerHistoryConfiguration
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
            this.components = new System.ComponentModel.Container();
            this._allowShortHistoryEntries = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this._buttonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._toolbarLeft = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._toolbarRight = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._help = new System.Windows.Forms.WebBrowser();
            this._spacer = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._configRenderStyle = new EvmeVio.GUI.Controls.Configuration.ComboBoxConfigurationControl();
            this._yesNoShowTherapy = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this._therapyButtonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._allowShortHistoryEntries.SuspendLayout();
            this._yesNoShowTherapy.SuspendLayout();
            this.SuspendLayout();
            // 
            // _allowShortHistoryEntries
            // 
            this._allowShortHistoryEntries.BackColor = System.Drawing.Color.White;
            this._allowShortHistoryEntries.Controls.Add(this._buttonPanel);
            this._allowShortHistoryEntries.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._allowShortHistoryEntries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._allowShortHistoryEntries.Label = "Kurze History-Einträge erlauben";
            this._allowShortHistoryEntries.Location = new System.Drawing.Point(0, 60);
            this._allowShortHistoryEntries.Name = "_allowShortHistoryEntries";
            this._allowShortHistoryEntries.Size = new System.Drawing.Size(450, 70);
            this._allowShortHistoryEntries.TabIndex = 1;
            this._allowShortHistoryEntries.Value = false;
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._buttonPanel.Buttons = null;
            this._buttonPanel.Location = new System.Drawing.Point(330, 10);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Flat;
            this._buttonPanel.SelectedIndex = -1;
            this._buttonPanel.Size = new System.Drawing.Size(110, 50);
            this._buttonPanel.TabIndex = 2;
            // 
            // _toolbarLeft
            // 
            this._toolbarLeft.DrawBackground = true;
            this._toolbarLeft.DrawBottomLine = true;
            this._toolbarLeft.Location = new System.Drawing.Point(0, 0);
            this._toolbarLeft.Name = "_toolbarLeft";
            this._toolbarLeft.Size = new System.Drawing.Size(450, 60);
            this._toolbarLeft.TabIndex = 10;
            // 
            // _toolbarRight
            // 
            this._toolbarRight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._toolbarRight.DrawBackground = true;
            this._toolbarRight.DrawBottomLine = false;
            this._toolbarRight.Location = new System.Drawing.Point(460, 0);
            this._toolbarRight.Name = "_toolbarRight";
            this._toolbarRight.Size = new System.Drawing.Size(370, 60);
            this._toolbarRight.TabIndex = 12;
            // 
            // _help
            // 
            this._help.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._help.Location = new System.Drawing.Point(460, 60);
            this._help.MinimumSize = new System.Drawing.Size(20, 20);
            this._help.Name = "_help";
            this._help.Size = new System.Drawing.Size(370, 306);
            this._help.TabIndex = 11;
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(450, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 370);
            this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.BackgroundColor;
            this._spacer.TabIndex = 7;
            // 
            // _configRenderStyle
            // 
            this._configRenderStyle.BackColor = System.Drawing.Color.White;
            this._configRenderStyle.DataSource = null;
            this._configRenderStyle.DisplayMember = "";
            this._configRenderStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._configRenderStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._configRenderStyle.Label = "Anzeigeart der Historie";
            this._configRenderStyle.Location = new System.Drawing.Point(0, 130);
            this._configRenderStyle.Name = "_configRenderStyle";
            this._configRenderStyle.SelectedIndex = -1;
            this._configRenderStyle.Size = new System.Drawing.Size(450, 70);
            this._configRenderStyle.TabIndex = 13;
            this._configRenderStyle.Value = null;
            // 
            // _yesNoShowTherapy
            // 
            this._yesNoShowTherapy.BackColor = System.Drawing.Color.White;
            this._yesNoShowTherapy.Controls.Add(this._therapyButtonPanel);
            this._yesNoShowTherapy.Controls.Add(this.evmeVioRadioButtonPanel1);
            this._yesNoShowTherapy.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._yesNoShowTherapy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._yesNoShowTherapy.Label = "Patientenkartei anzeigen";
            this._yesNoShowTherapy.Location = new System.Drawing.Point(0, 200);
            this._yesNoShowTherapy.Name = "_yesNoShowTherapy";
            this._yesNoShowTherapy.Size = new System.Drawing.Size(450, 70);
            this._yesNoShowTherapy.TabIndex = 14;
            this._yesNoShowTherapy.Value = true;
            // 
            // _therapyButtonPanel
            // 
            this._therapyButtonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._therapyButtonPanel.Buttons = null;
            this._therapyButtonPanel.Location = new System.Drawing.Point(320, 10);
            this._therapyButtonPanel.Name = "object_5bbf9a62_5547_4ba4_a9bd_b873e3d2edd6";
            this._therapyButtonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Flat;
            this._therapyButtonPanel.SelectedIndex = -1;
            this._therapyButtonPanel.Size = new System.Drawing.Size(110, 50);
            this._therapyButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel1
            // 
            this.evmeVioRadioButtonPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel1.Buttons = null;
            this.evmeVioRadioButtonPanel1.Location = new System.Drawing.Point(330, 10);
            this.evmeVioRadioButtonPanel1.Name = "evmeVioRadioButtonPanel1";
            this.evmeVioRadioButtonPanel1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Flat;
            this.evmeVioRadioButtonPanel1.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel1.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel1.TabIndex = 2;
            // 
            // CustomerHistoryConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._yesNoShowTherapy);
            this.Controls.Add(this._configRenderStyle);
            this.Controls.Add(this._spacer);
            this.Controls.Add(this._toolbarRight);
            this.Controls.Add(this._help);
            this.Controls.Add(this._toolbarLeft);
            this.Controls.Add(this._allowShortHistoryEntries);
            this.Name = "CustomerHistoryConfiguration";
            this.Size = new System.Drawing.Size(830, 372);
            this._allowShortHistoryEntries.ResumeLayout(false);
            this._yesNoShowTherapy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _allowShortHistoryEntries;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _buttonPanel;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _toolbarLeft;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _toolbarRight;
        private System.Windows.Forms.WebBrowser _help;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace _spacer;
        private EvmeVio.GUI.Controls.Configuration.ComboBoxConfigurationControl _configRenderStyle;
        private YesNoConfigurationControl _yesNoShowTherapy;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _therapyButtonPanel;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel1;

    }
}
