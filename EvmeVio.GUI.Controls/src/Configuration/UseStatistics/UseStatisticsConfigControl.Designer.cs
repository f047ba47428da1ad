namespace EvmeVio.GUI.Controls.Configuration.UseStatistics {
    partial class UseStatisticsConfigControl {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._toolbarLeft = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._spacer = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._help = new System.Windows.Forms.WebBrowser();
            this._scrollPanel = new System.Windows.Forms.Panel();
            this._toolbarRight = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._headlineUseStatistics = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this.ynActivateUseStatisticsForUser = new YesNoConfigurationControl();
            this.object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._contentPanel = new System.Windows.Forms.Panel();
            this.textBoxUseStatisticsLog = new System.Windows.Forms.TextBox();
            this._scrollPanel.SuspendLayout();
            this.ynActivateUseStatisticsForUser.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolbarLeft
            // 
            this._toolbarLeft.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolbarLeft.DrawBackground = true;
            this._toolbarLeft.DrawBottomLine = true;
            this._toolbarLeft.Location = new System.Drawing.Point(0, 0);
            this._toolbarLeft.Name = "_toolbarLeft";
            this._toolbarLeft.Size = new System.Drawing.Size(450, 60);
            this._toolbarLeft.TabIndex = 24;
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(450, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 1500);
            this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Fixed;
            this._spacer.TabIndex = 21;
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
            this._help.TabIndex = 23;
            // 
            // _scrollPanel
            // 
            this._scrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this._scrollPanel.AutoScroll = true;
            this._scrollPanel.BackColor = System.Drawing.Color.White;
            this._scrollPanel.Controls.Add(this._contentPanel);
            this._scrollPanel.Location = new System.Drawing.Point(0, 60);
            this._scrollPanel.Name = "_scrollPanel";
            this._scrollPanel.Size = new System.Drawing.Size(450, 1440);
            this._scrollPanel.TabIndex = 22;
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
            this._toolbarRight.TabIndex = 25;
            // 
            // _headlineUseStatistics
            // 
            this._headlineUseStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._headlineUseStatistics.Location = new System.Drawing.Point(1, 0);
            this._headlineUseStatistics.Name = "_headlineUseStatistics";
            this._headlineUseStatistics.Size = new System.Drawing.Size(450, 20);
            this._headlineUseStatistics.TabIndex = 10;
            this._headlineUseStatistics.Text = "Nutzungsinformationen an Contoso übermitteln";
            // 
            // ynActivateUseStatisticsForUser
            // 
            this.ynActivateUseStatisticsForUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ynActivateUseStatisticsForUser.BackColor = System.Drawing.Color.White;
            this.ynActivateUseStatisticsForUser.Controls.Add(this.object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b);
            this.ynActivateUseStatisticsForUser.Controls.Add(this.object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c);
            this.ynActivateUseStatisticsForUser.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ynActivateUseStatisticsForUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.ynActivateUseStatisticsForUser.Label = "Übermitteln von Nutzerstatistiken für";
            this.ynActivateUseStatisticsForUser.Location = new System.Drawing.Point(0, 20);
            this.ynActivateUseStatisticsForUser.Name = "ynActivateUseStatisticsForUser";
            this.ynActivateUseStatisticsForUser.Size = new System.Drawing.Size(450, 70);
            this.ynActivateUseStatisticsForUser.TabIndex = 0;
            this.ynActivateUseStatisticsForUser.Value = true;
            this.ynActivateUseStatisticsForUser.ValueChanged += new System.EventHandler(this.ynActivateUseStatisticsForUser_ValueChanged);
            // 
            // object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c
            // 
            this.object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c.Buttons = null;
            this.object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c.Location = new System.Drawing.Point(320, 10);
            this.object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c.Name = "object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c";
            this.object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.TwoState;
            this.object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c.SelectedIndex = -1;
            this.object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c.Size = new System.Drawing.Size(110, 50);
            this.object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c.TabIndex = 2;
            // 
            // object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b
            // 
            this.object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b.Buttons = null;
            this.object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b.Location = new System.Drawing.Point(320, 10);
            this.object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b.Name = "object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b";
            this.object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.TwoState;
            this.object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b.SelectedIndex = -1;
            this.object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b.Size = new System.Drawing.Size(110, 50);
            this.object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b.TabIndex = 2;
            // 
            // _contentPanel
            // 
            this._contentPanel.Controls.Add(this.textBoxUseStatisticsLog);
            this._contentPanel.Controls.Add(this.ynActivateUseStatisticsForUser);
            this._contentPanel.Controls.Add(this._headlineUseStatistics);
            this._contentPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._contentPanel.Location = new System.Drawing.Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(450, 341);
            this._contentPanel.TabIndex = 22;
            // 
            // textBoxUseStatisticsLog
            // 
            this.textBoxUseStatisticsLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxUseStatisticsLog.Enabled = false;
            this.textBoxUseStatisticsLog.Location = new System.Drawing.Point(3, 95);
            this.textBoxUseStatisticsLog.Multiline = true;
            this.textBoxUseStatisticsLog.Name = "textBoxUseStatisticsLog";
            this.textBoxUseStatisticsLog.Size = new System.Drawing.Size(441, 242);
            this.textBoxUseStatisticsLog.TabIndex = 11;
            // 
            // UseStatisticsConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._toolbarLeft);
            this.Controls.Add(this._spacer);
            this.Controls.Add(this._help);
            this.Controls.Add(this._scrollPanel);
            this.Controls.Add(this._toolbarRight);
            this.Name = "UseStatisticsConfigControl";
            this.Size = new System.Drawing.Size(830, 1500);
            this._scrollPanel.ResumeLayout(false);
            this.ynActivateUseStatisticsForUser.ResumeLayout(false);
            this._contentPanel.ResumeLayout(false);
            this._contentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _toolbarLeft;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace _spacer;
        private System.Windows.Forms.WebBrowser _help;
        private System.Windows.Forms.Panel _scrollPanel;
        private System.Windows.Forms.Panel _contentPanel;
        private System.Windows.Forms.TextBox textBoxUseStatisticsLog;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl ynActivateUseStatisticsForUser;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel object_45b3cb43_b2ae_4e01_8ae4_4de8add1f08b;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel object_830543c5_cc3b_4ada_82ed_d5db9fb2d22c;
        private EvmeVio.GUI.Style.Controls.HeadlineLabel _headlineUseStatistics;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _toolbarRight;
    }
}
