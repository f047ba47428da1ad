namespace EvmeVio.Application.Interfaces.DravoNo.Controls
{
    partial class SellazoUserConfigControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Vorhandene Ressourcen bereinigen.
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
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._information = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
            this._groupSoftware = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._tbPath = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelPath = new System.Windows.Forms.Label();
            this._buttonSearch = new System.Windows.Forms.Button();
            this._cbActive = new System.Windows.Forms.CheckBox();
            this._openDlg = new System.Windows.Forms.OpenFileDialog();
            this._labelDocuments = new System.Windows.Forms.Label();
            this._radionPanelProcessDocument = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbProcessDocumentsYes = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbProcessDocumentsNo = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._labelWait = new System.Windows.Forms.Label();
            this._waitTime = new System.Windows.Forms.NumericUpDown();
            this._cbDravoNoActive = new System.Windows.Forms.CheckBox();
            this._cbBackCheckEnabled = new System.Windows.Forms.CheckBox();
            this._cbBackscan = new System.Windows.Forms.CheckBox();
            this._groupSoftware.SuspendLayout();
            this._radionPanelProcessDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._waitTime)).BeginInit();
            this.SuspendLayout();
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = false;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(800, 60);
            this.evmeVioToolBar1.TabIndex = 0;
            // 
            // _information
            // 
            this._information.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._information.DocumentText = "";
            this._information.Location = new System.Drawing.Point(406, 66);
            this._information.Name = "_information";
            this._information.Padding = new System.Windows.Forms.Padding(30);
            this._information.Size = new System.Drawing.Size(391, 531);
            this._information.TabIndex = 1;
            // 
            // _groupSoftware
            // 
            this._groupSoftware.Collapsible = false;
            this._groupSoftware.Controls.Add(this._tbPath);
            this._groupSoftware.Controls.Add(this._labelPath);
            this._groupSoftware.Controls.Add(this._buttonSearch);
            this._groupSoftware.FillWidth = -1;
            this._groupSoftware.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupSoftware.GroupBackColor = System.Drawing.Color.White;
            this._groupSoftware.GroupBackColorLight = System.Drawing.Color.White;
            this._groupSoftware.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._groupSoftware.IsCollapsed = false;
            this._groupSoftware.Location = new System.Drawing.Point(20, 117);
            this._groupSoftware.Name = "_groupSoftware";
            this._groupSoftware.NotCollapsedHeight = 0;
            this._groupSoftware.Size = new System.Drawing.Size(354, 152);
            this._groupSoftware.TabIndex = 15;
            this._groupSoftware.TabStop = false;
            this._groupSoftware.Text = "SOFTWARE";
            // 
            // _tbPath
            // 
            this._tbPath.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbPath.Location = new System.Drawing.Point(12, 58);
            this._tbPath.Name = "_tbPath";
            this._tbPath.ReadOnly = true;
            this._tbPath.Size = new System.Drawing.Size(331, 21);
            this._tbPath.TabIndex = 7;
            // 
            // _labelPath
            // 
            this._labelPath.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelPath.Location = new System.Drawing.Point(13, 32);
            this._labelPath.Name = "_labelPath";
            this._labelPath.Size = new System.Drawing.Size(330, 23);
            this._labelPath.TabIndex = 6;
            this._labelPath.Text = "Pfad zur DravoNo Software";
            this._labelPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _buttonSearch
            // 
            this._buttonSearch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonSearch.Location = new System.Drawing.Point(233, 85);
            this._buttonSearch.Name = "_buttonSearch";
            this._buttonSearch.Size = new System.Drawing.Size(110, 37);
            this._buttonSearch.TabIndex = 5;
            this._buttonSearch.Text = "Durchsuchen...";
            this._buttonSearch.UseVisualStyleBackColor = true;
            this._buttonSearch.Click += new System.EventHandler(this._buttonSearch_Click);
            // 
            // _cbActive
            // 
            this._cbActive.AutoSize = true;
            this._cbActive.Location = new System.Drawing.Point(20, 60);
            this._cbActive.Name = "_cbActive";
            this._cbActive.Size = new System.Drawing.Size(171, 17);
            this._cbActive.TabIndex = 14;
            this._cbActive.Text = "DravoNo Schnittstelle ist aktiv";
            this._cbActive.UseVisualStyleBackColor = true;
            this._cbActive.CheckedChanged += new System.EventHandler(this._cbActive_CheckedChanged);
            // 
            // _openDlg
            // 
            this._openDlg.DefaultExt = "exe";
            this._openDlg.Filter = "dravono|TDXcallCore.exe";
            this._openDlg.InitialDirectory = "C:\\Program Files (x86)\\SportMed\\unicore";
            // 
            // _labelDocuments
            // 
            this._labelDocuments.AutoSize = true;
            this._labelDocuments.Location = new System.Drawing.Point(20, 490);
            this._labelDocuments.Name = "_labelDocuments";
            this._labelDocuments.Size = new System.Drawing.Size(200, 13);
            this._labelDocuments.TabIndex = 19;
            this._labelDocuments.Text = "PDF Dokumente als Anhang aufnehmen:";
            // 
            // _radionPanelProcessDocument
            // 
            this._radionPanelProcessDocument.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbProcessDocumentsYes,
        this._rbProcessDocumentsNo};
            this._radionPanelProcessDocument.Controls.Add(this._rbProcessDocumentsYes);
            this._radionPanelProcessDocument.Controls.Add(this._rbProcessDocumentsNo);
            this._radionPanelProcessDocument.Location = new System.Drawing.Point(260, 483);
            this._radionPanelProcessDocument.Name = "_radionPanelProcessDocument";
            this._radionPanelProcessDocument.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this._radionPanelProcessDocument.SelectedIndex = -1;
            this._radionPanelProcessDocument.Size = new System.Drawing.Size(104, 30);
            this._radionPanelProcessDocument.TabIndex = 18;
            this._radionPanelProcessDocument.Text = "radioButtonPanel1";
            // 
            // _rbProcessDocumentsYes
            // 
            this._rbProcessDocumentsYes.AlwaysShowChecked = false;
            this._rbProcessDocumentsYes.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbProcessDocumentsYes.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbProcessDocumentsYes.CheckedImage = null;
            this._rbProcessDocumentsYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbProcessDocumentsYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbProcessDocumentsYes.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbProcessDocumentsYes.ImageId = null;
            this._rbProcessDocumentsYes.Location = new System.Drawing.Point(0, 0);
            this._rbProcessDocumentsYes.Name = "_rbProcessDocumentsYes";
            this._rbProcessDocumentsYes.OverImage = null;
            this._rbProcessDocumentsYes.ProcessGlobalKeyEvents = true;
            this._rbProcessDocumentsYes.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this._rbProcessDocumentsYes.ShowText = true;
            this._rbProcessDocumentsYes.Size = new System.Drawing.Size(52, 30);
            this._rbProcessDocumentsYes.TabIndex = 0;
            this._rbProcessDocumentsYes.TabStop = true;
            this._rbProcessDocumentsYes.Text = "Ja";
            this._rbProcessDocumentsYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbProcessDocumentsYes.UseVisualStyleBackColor = true;
            this._rbProcessDocumentsYes.CheckedChanged += new System.EventHandler(this._rbProcessDocumentsYes_CheckedChanged);
            // 
            // _rbProcessDocumentsNo
            // 
            this._rbProcessDocumentsNo.AlwaysShowChecked = false;
            this._rbProcessDocumentsNo.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbProcessDocumentsNo.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbProcessDocumentsNo.CheckedImage = null;
            this._rbProcessDocumentsNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbProcessDocumentsNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbProcessDocumentsNo.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbProcessDocumentsNo.ImageId = null;
            this._rbProcessDocumentsNo.Location = new System.Drawing.Point(52, 0);
            this._rbProcessDocumentsNo.Name = "_rbProcessDocumentsNo";
            this._rbProcessDocumentsNo.OverImage = null;
            this._rbProcessDocumentsNo.ProcessGlobalKeyEvents = true;
            this._rbProcessDocumentsNo.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this._rbProcessDocumentsNo.ShowText = true;
            this._rbProcessDocumentsNo.Size = new System.Drawing.Size(52, 30);
            this._rbProcessDocumentsNo.TabIndex = 1;
            this._rbProcessDocumentsNo.TabStop = true;
            this._rbProcessDocumentsNo.Text = "Nein";
            this._rbProcessDocumentsNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbProcessDocumentsNo.UseVisualStyleBackColor = true;
            // 
            // _labelWait
            // 
            this._labelWait.AutoSize = true;
            this._labelWait.Enabled = false;
            this._labelWait.Location = new System.Drawing.Point(20, 528);
            this._labelWait.Name = "_labelWait";
            this._labelWait.Size = new System.Drawing.Size(163, 13);
            this._labelWait.TabIndex = 20;
            this._labelWait.Text = "Maximale Wartezeit (Sekunden):";
            // 
            // _waitTime
            // 
            this._waitTime.Enabled = false;
            this._waitTime.Location = new System.Drawing.Point(260, 523);
            this._waitTime.Name = "_waitTime";
            this._waitTime.Size = new System.Drawing.Size(105, 21);
            this._waitTime.TabIndex = 21;
            // 
            // _cbDravoNoActive
            // 
            this._cbDravoNoActive.AutoSize = true;
            this._cbDravoNoActive.Location = new System.Drawing.Point(20, 314);
            this._cbDravoNoActive.Name = "_cbDravoNoActive";
            this._cbDravoNoActive.Size = new System.Drawing.Size(121, 17);
            this._cbDravoNoActive.TabIndex = 22;
            this._cbDravoNoActive.Text = "dravono aktivieren";
            this._cbDravoNoActive.UseVisualStyleBackColor = true;
            this._cbDravoNoActive.CheckedChanged += new System.EventHandler(this._cbDravoNoActive_CheckedChanged);
            // 
            // _cbBackCheckEnabled
            // 
            this._cbBackCheckEnabled.AutoSize = true;
            this._cbBackCheckEnabled.Location = new System.Drawing.Point(20, 362);
            this._cbBackCheckEnabled.Name = "_cbBackCheckEnabled";
            this._cbBackCheckEnabled.Size = new System.Drawing.Size(146, 17);
            this._cbBackCheckEnabled.TabIndex = 23;
            this._cbBackCheckEnabled.Text = "BackCheck Pro aktivieren";
            this._cbBackCheckEnabled.UseVisualStyleBackColor = true;
            this._cbBackCheckEnabled.CheckedChanged += new System.EventHandler(this._cbBackCheckEnabled_CheckedChanged);
            // 
            // _cbBackscan
            // 
            this._cbBackscan.AutoSize = true;
            this._cbBackscan.Location = new System.Drawing.Point(20, 408);
            this._cbBackscan.Name = "_cbBackscan";
            this._cbBackscan.Size = new System.Drawing.Size(121, 17);
            this._cbBackscan.TabIndex = 24;
            this._cbBackscan.Text = "BackScan aktivieren";
            this._cbBackscan.UseVisualStyleBackColor = true;
            this._cbBackscan.Visible = false;
            // 
            // SellazoUserConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._cbBackscan);
            this.Controls.Add(this._cbBackCheckEnabled);
            this.Controls.Add(this._cbDravoNoActive);
            this.Controls.Add(this._waitTime);
            this.Controls.Add(this._labelWait);
            this.Controls.Add(this._labelDocuments);
            this.Controls.Add(this._radionPanelProcessDocument);
            this.Controls.Add(this._groupSoftware);
            this.Controls.Add(this._cbActive);
            this.Controls.Add(this._information);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SellazoUserConfigControl";
            this.Size = new System.Drawing.Size(800, 600);
            this._groupSoftware.ResumeLayout(false);
            this._groupSoftware.PerformLayout();
            this._radionPanelProcessDocument.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._waitTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private EvmeVio.GUI.Controls.Common.InformationBrowserView _information;
        private EvmeVio.GUI.Controls.Common.FilledGroupBox _groupSoftware;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbPath;
        private System.Windows.Forms.Label _labelPath;
        private System.Windows.Forms.Button _buttonSearch;
        private System.Windows.Forms.CheckBox _cbActive;
        private System.Windows.Forms.OpenFileDialog _openDlg;
        private System.Windows.Forms.Label _labelDocuments;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _radionPanelProcessDocument;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbProcessDocumentsYes;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbProcessDocumentsNo;

        private System.Windows.Forms.Label _labelWait;
        private System.Windows.Forms.NumericUpDown _waitTime;
        private System.Windows.Forms.CheckBox _cbDravoNoActive;
        private System.Windows.Forms.CheckBox _cbBackCheckEnabled;
        private System.Windows.Forms.CheckBox _cbBackscan;
    }
}
