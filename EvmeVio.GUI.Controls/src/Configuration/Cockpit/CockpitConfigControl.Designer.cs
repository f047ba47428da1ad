namespace EvmeVio.GUI.Controls.Configuration.Cockpit
{
    partial class CockpitConfigControl
    {
        ///// <summary> 
        ///// Erforderliche Designervariable.
        ///// </summary>
        private System.ComponentModel.IContainer components = null;

        ///// <summary> 
        ///// Verwendete Ressourcen bereinigen.
        ///// </summary>
        ///// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
            this._toolbarLeft = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._toolbarRight = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._spacer = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._scrollPanel = new System.Windows.Forms.Panel();
            this._contentPanel = new System.Windows.Forms.Panel();
            this._maxTilesCount = new EvmeVio.GUI.Controls.Configuration.IntegerConfigurationControl();
            this._tilesPerRow = new EvmeVio.GUI.Controls.Configuration.IntegerConfigurationControl();
            this._headlineCache = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this._scrollPanel.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolbarLeft
            // 
            this._toolbarLeft.DrawBackground = true;
            this._toolbarLeft.DrawBottomLine = true;
            this._toolbarLeft.Location = new System.Drawing.Point(0, 0);
            this._toolbarLeft.Name = "_toolbarLeft";
            this._toolbarLeft.Size = new System.Drawing.Size(450, 60);
            this._toolbarLeft.TabIndex = 21;
            // 
            // _toolbarRight
            // 
            this._toolbarRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toolbarRight.DrawBackground = true;
            this._toolbarRight.DrawBottomLine = false;
            this._toolbarRight.Location = new System.Drawing.Point(460, 0);
            this._toolbarRight.Name = "_toolbarRight";
            this._toolbarRight.Size = new System.Drawing.Size(370, 60);
            this._toolbarRight.TabIndex = 22;
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(450, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 1500);
            this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.withVerticalLine;
            this._spacer.TabIndex = 23;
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
            this._scrollPanel.TabIndex = 24;
            // 
            // _contentPanel
            // 
            this._contentPanel.AutoSize = true;
            this._contentPanel.Controls.Add(this._maxTilesCount);
            this._contentPanel.Controls.Add(this._tilesPerRow);
            this._contentPanel.Controls.Add(this._headlineCache);
            this._contentPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._contentPanel.Location = new System.Drawing.Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(450, 163);
            this._contentPanel.TabIndex = 22;
            // 
            // _maxTilesCount
            // 
            this._maxTilesCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._maxTilesCount.BackColor = System.Drawing.Color.White;
            this._maxTilesCount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._maxTilesCount.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this._maxTilesCount.Label = "Maximale Anzahl Kacheln in der Anzeige";
            this._maxTilesCount.Location = new System.Drawing.Point(0, 90);
            this._maxTilesCount.Maximum = 10000;
            this._maxTilesCount.Minimum = 0;
            this._maxTilesCount.Name = "_maxTilesCount";
            this._maxTilesCount.Size = new System.Drawing.Size(450, 70);
            this._maxTilesCount.TabIndex = 24;
            this._maxTilesCount.Value = 90;
            // 
            // _tilesPerRow
            // 
            this._tilesPerRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tilesPerRow.BackColor = System.Drawing.Color.White;
            this._tilesPerRow.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._tilesPerRow.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this._tilesPerRow.Label = "Kacheln pro Reihe";
            this._tilesPerRow.Location = new System.Drawing.Point(0, 20);
            this._tilesPerRow.Maximum = 10;
            this._tilesPerRow.Minimum = 0;
            this._tilesPerRow.Name = "_tilesPerRow";
            this._tilesPerRow.Size = new System.Drawing.Size(450, 70);
            this._tilesPerRow.TabIndex = 23;
            this._tilesPerRow.Value = 3;
            // 
            // _headlineCache
            // 
            this._headlineCache.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._headlineCache.Location = new System.Drawing.Point(1, 0);
            this._headlineCache.Name = "_headlineCache";
            this._headlineCache.Size = new System.Drawing.Size(450, 20);
            this._headlineCache.TabIndex = 10;
            this._headlineCache.Text = "Cockpit-Anzeige";
            // 
            // CockpitConfigControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._scrollPanel);
            this.Controls.Add(this._spacer);
            this.Controls.Add(this._toolbarLeft);
            this.Controls.Add(this._toolbarRight);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CockpitConfigControl";
            this.Size = new System.Drawing.Size(830, 1500);
            this._scrollPanel.ResumeLayout(false);
            this._scrollPanel.PerformLayout();
            this._contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Style.Controls.Toolbar.EvmeVioToolBar _toolbarLeft;
        private Style.Controls.Toolbar.EvmeVioToolBar _toolbarRight;
        private Style.Controls.VerticalControlSpace _spacer;
        private System.Windows.Forms.Panel _scrollPanel;
        private System.Windows.Forms.Panel _contentPanel;
        private Style.Controls.HeadlineLabel _headlineCache;
        private IntegerConfigurationControl _tilesPerRow;
        private IntegerConfigurationControl _maxTilesCount;
    }
}
