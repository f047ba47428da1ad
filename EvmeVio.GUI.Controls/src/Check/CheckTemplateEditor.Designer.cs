namespace EvmeVio.GUI.Controls.Check
{
    partial class CheckTemplateEditor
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
            this._treeViewPanel = new System.Windows.Forms.Panel();
            this._moduleSelection = new EvmeVio.GUI.Controls.Check.CheckTemplateModuleSelection();
            this._labelName = new System.Windows.Forms.Label();
            this._tbName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textDescription = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelDescription = new System.Windows.Forms.Label();
            this._dependencyPanel = new System.Windows.Forms.Panel();
            this._treeDependencies = new EvmeVio.GUI.Controls.Common.TreeView.TreeViewControl();
            this._labelDeps = new System.Windows.Forms.Label();
            this._panelRight = new System.Windows.Forms.Panel();
            this.checkBoxExcludeCheckFromStatistics = new System.Windows.Forms.CheckBox();
            this.checkBoxCustomCheckTitle = new System.Windows.Forms.CheckBox();
            this.textBoxCustomCheckTitle = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._treeViewPanel.SuspendLayout();
            this._dependencyPanel.SuspendLayout();
            this._panelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // _treeViewPanel
            // 
            this._treeViewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._treeViewPanel.Controls.Add(this._moduleSelection);
            this._treeViewPanel.Location = new System.Drawing.Point(320, 3);
            this._treeViewPanel.Name = "_treeViewPanel";
            this._treeViewPanel.Size = new System.Drawing.Size(554, 586);
            this._treeViewPanel.TabIndex = 1;
            // 
            // _moduleSelection
            // 
            this._moduleSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this._moduleSelection.Location = new System.Drawing.Point(0, 0);
            this._moduleSelection.Name = "_moduleSelection";
            this._moduleSelection.Size = new System.Drawing.Size(554, 586);
            this._moduleSelection.TabIndex = 0;
            this._moduleSelection.CheckedStateChanged += new System.EventHandler(_moduleSelection_CheckedStateChanged);
            // 
            // _labelName
            // 
            this._labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelName.Location = new System.Drawing.Point(9, 20);
            this._labelName.Name = "_labelName";
            this._labelName.Size = new System.Drawing.Size(291, 21);
            this._labelName.TabIndex = 4;
            this._labelName.Text = "Name:";
            this._labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbName
            // 
            this._tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbName.Location = new System.Drawing.Point(11, 44);
            this._tbName.Name = "_tbName";
            this._tbName.Size = new System.Drawing.Size(299, 21);
            this._tbName.TabIndex = 5;
            // 
            // _textDescription
            // 
            this._textDescription.AcceptsReturn = true;
            this._textDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textDescription.Location = new System.Drawing.Point(11, 180);
            this._textDescription.Multiline = true;
            this._textDescription.Name = "_textDescription";
            this._textDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textDescription.Size = new System.Drawing.Size(296, 110);
            this._textDescription.TabIndex = 7;
            // 
            // _labelDescription
            // 
            this._labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelDescription.Location = new System.Drawing.Point(9, 160);
            this._labelDescription.Name = "_labelDescription";
            this._labelDescription.Size = new System.Drawing.Size(301, 16);
            this._labelDescription.TabIndex = 6;
            this._labelDescription.Text = "Beschreibung:";
            this._labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _dependencyPanel
            // 
            this._dependencyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dependencyPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._dependencyPanel.Controls.Add(this._treeDependencies);
            this._dependencyPanel.Location = new System.Drawing.Point(12, 327);
            this._dependencyPanel.Name = "_dependencyPanel";
            this._dependencyPanel.Size = new System.Drawing.Size(293, 257);
            this._dependencyPanel.TabIndex = 8;
            // 
            // _treeDependencies
            // 
            this._treeDependencies.BackColor = System.Drawing.Color.White;
            this._treeDependencies.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeDependencies.Location = new System.Drawing.Point(0, 0);
            this._treeDependencies.Name = "_treeDependencies";
            this._treeDependencies.RootNode = null;
            this._treeDependencies.Size = new System.Drawing.Size(289, 253);
            this._treeDependencies.TabIndex = 0;
            // 
            // _labelDeps
            // 
            this._labelDeps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelDeps.Location = new System.Drawing.Point(11, 303);
            this._labelDeps.Name = "_labelDeps";
            this._labelDeps.Size = new System.Drawing.Size(319, 21);
            this._labelDeps.TabIndex = 9;
            this._labelDeps.Text = "Abhängigkeiten:";
            this._labelDeps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _panelRight
            // 
            this._panelRight.Controls.Add(this.checkBoxExcludeCheckFromStatistics);
            this._panelRight.Controls.Add(this.checkBoxCustomCheckTitle);
            this._panelRight.Controls.Add(this.textBoxCustomCheckTitle);
            this._panelRight.Controls.Add(this._labelDeps);
            this._panelRight.Controls.Add(this._dependencyPanel);
            this._panelRight.Controls.Add(this._textDescription);
            this._panelRight.Controls.Add(this._labelName);
            this._panelRight.Controls.Add(this._labelDescription);
            this._panelRight.Controls.Add(this._tbName);
            this._panelRight.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelRight.Location = new System.Drawing.Point(0, 0);
            this._panelRight.Name = "_panelRight";
            this._panelRight.Size = new System.Drawing.Size(316, 591);
            this._panelRight.TabIndex = 10;
            // 
            // checkBoxExcludeCheckFromStatistics
            // 
            this.checkBoxExcludeCheckFromStatistics.Location = new System.Drawing.Point(11, 70);
            this.checkBoxExcludeCheckFromStatistics.Name = "checkBoxExcludeCheckFromStatistics";
            this.checkBoxExcludeCheckFromStatistics.Size = new System.Drawing.Size(291, 24);
            this.checkBoxExcludeCheckFromStatistics.TabIndex = 13;
            this.checkBoxExcludeCheckFromStatistics.Text = "Check aus Verlauf und Statistik ausklammern";
            this.checkBoxExcludeCheckFromStatistics.UseVisualStyleBackColor = true;
            this.checkBoxExcludeCheckFromStatistics.Visible = false;
            // 
            // checkBoxCustomCheckTitle
            // 
            this.checkBoxCustomCheckTitle.Location = new System.Drawing.Point(11, 98);
            this.checkBoxCustomCheckTitle.Name = "checkBoxCustomCheckTitle";
            this.checkBoxCustomCheckTitle.Size = new System.Drawing.Size(291, 24);
            this.checkBoxCustomCheckTitle.TabIndex = 12;
            this.checkBoxCustomCheckTitle.Text = "Benutze diesen Check-Titel:";
            this.checkBoxCustomCheckTitle.UseVisualStyleBackColor = true;
            this.checkBoxCustomCheckTitle.CheckedChanged += new System.EventHandler(this.checkBoxCustomCheckTitle_CheckedChanged);
            // 
            // textBoxCustomCheckTitle
            // 
            this.textBoxCustomCheckTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCustomCheckTitle.Enabled = false;
            this.textBoxCustomCheckTitle.Location = new System.Drawing.Point(11, 122);
            this.textBoxCustomCheckTitle.Name = "textBoxCustomCheckTitle";
            this.textBoxCustomCheckTitle.Size = new System.Drawing.Size(296, 21);
            this.textBoxCustomCheckTitle.TabIndex = 11;
            // 
            // CheckTemplateEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._treeViewPanel);
            this.Controls.Add(this._panelRight);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CheckTemplateEditor";
            this.Size = new System.Drawing.Size(878, 591);
            this._treeViewPanel.ResumeLayout(false);
            this._dependencyPanel.ResumeLayout(false);
            this._panelRight.ResumeLayout(false);
            this._panelRight.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _treeViewPanel;
        private System.Windows.Forms.Label _labelName;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbName;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textDescription;
        private System.Windows.Forms.Label _labelDescription;
        private System.Windows.Forms.Panel _dependencyPanel;
        private EvmeVio.GUI.Controls.Common.TreeView.TreeViewControl _treeDependencies;
        private System.Windows.Forms.Label _labelDeps;
        private CheckTemplateModuleSelection _moduleSelection;
        private System.Drawing.Point _tempAutoScrollPosition = new System.Drawing.Point(0, 0);
        private System.Windows.Forms.Panel _panelRight;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox textBoxCustomCheckTitle;
        private System.Windows.Forms.CheckBox checkBoxCustomCheckTitle;
        private System.Windows.Forms.CheckBox checkBoxExcludeCheckFromStatistics;
    }
}
