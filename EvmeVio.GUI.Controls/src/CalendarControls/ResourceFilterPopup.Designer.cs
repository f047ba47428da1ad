namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class ResourceFilterPopup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceFilterPopup));
            this._panelSave = new System.Windows.Forms.Panel();
            this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonSave = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._textBoxNewFilterName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._evmeVioListBox = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._panelHeader = new System.Windows.Forms.Panel();
            this._panelResourceFilter = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this._buttonSaveFilter = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.verticalControlSpace2 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._checkedListBox = new System.Windows.Forms.CheckedListBox();
            this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._evmeVioToolBarAllowedResources = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.labelResourceFilter = new System.Windows.Forms.Label();
            this._comboBoxLocations = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this._evmeVioToolbarButtonRemoveAllowedResource = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._headlineAllowedResources = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._buttonClose = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._comboBoxDefaultFilter = new System.Windows.Forms.ComboBox();
            this._panelSave.SuspendLayout();
            this._panelResourceFilter.SuspendLayout();
            this._evmeVioToolBarAllowedResources.SuspendLayout();
            this.evmeVioToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelSave
            // 
            this._panelSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelSave.Controls.Add(this._buttonCancel);
            this._panelSave.Controls.Add(this._buttonSave);
            this._panelSave.Controls.Add(this._textBoxNewFilterName);
            this._panelSave.Controls.Add(this.label1);
            this._panelSave.Location = new System.Drawing.Point(180, 250);
            this._panelSave.Name = "_panelSave";
            this._panelSave.Size = new System.Drawing.Size(270, 120);
            this._panelSave.TabIndex = 110;
            this._panelSave.Visible = false;
            // 
            // _buttonCancel
            // 
            this._buttonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.DangerButton;
            this._buttonCancel.CenterText = false;
            this._buttonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
            this._buttonCancel.ImageId = "icon_cancel";
            this._buttonCancel.IsSelected = false;
            this._buttonCancel.Location = new System.Drawing.Point(10, 70);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.ProcessGlobalKeyEvents = true;
            this._buttonCancel.Size = new System.Drawing.Size(120, 40);
            this._buttonCancel.TabIndex = 24;
            this._buttonCancel.Text = "Cancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // _buttonSave
            // 
            this._buttonSave.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonSave.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ActionButton;
            this._buttonSave.CenterText = false;
            this._buttonSave.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonSave.Image = ((System.Drawing.Image)(resources.GetObject("_buttonSave.Image")));
            this._buttonSave.ImageId = "icon_okay";
            this._buttonSave.IsSelected = false;
            this._buttonSave.Location = new System.Drawing.Point(140, 70);
            this._buttonSave.Name = "_buttonSave";
            this._buttonSave.ProcessGlobalKeyEvents = true;
            this._buttonSave.Size = new System.Drawing.Size(120, 40);
            this._buttonSave.TabIndex = 23;
            this._buttonSave.Text = "Ok";
            this._buttonSave.UseVisualStyleBackColor = true;
            this._buttonSave.Click += new System.EventHandler(this.ButtonSaveClick);
            // 
            // _textBoxNewFilterName
            // 
            this._textBoxNewFilterName.Location = new System.Drawing.Point(10, 30);
            this._textBoxNewFilterName.Name = "_textBoxNewFilterName";
            this._textBoxNewFilterName.Size = new System.Drawing.Size(250, 21);
            this._textBoxNewFilterName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Filter speichern unter";
            // 
            // _evmeVioListBox
            // 
            this._evmeVioListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._evmeVioListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._evmeVioListBox.FocusOnMouseOver = false;
            this._evmeVioListBox.FormattingEnabled = true;
            this._evmeVioListBox.Location = new System.Drawing.Point(200, 120);
            this._evmeVioListBox.Name = "_evmeVioListBox";
            this._evmeVioListBox.Size = new System.Drawing.Size(500, 260);
            this._evmeVioListBox.TabIndex = 108;
            this._evmeVioListBox.SelectedIndexChanged += new System.EventHandler(this.EvmeVioListBoxSelectedIndexChanged);
            // 
            // _panelHeader
            // 
            this._panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelHeader.Location = new System.Drawing.Point(0, 0);
            this._panelHeader.Name = "_panelHeader";
            this._panelHeader.Size = new System.Drawing.Size(700, 10);
            this._panelHeader.TabIndex = 112;
            // 
            // _panelResourceFilter
            // 
            this._panelResourceFilter.Controls.Add(this.label2);
            this._panelResourceFilter.Controls.Add(this._buttonSaveFilter);
            this._panelResourceFilter.Controls.Add(this.verticalControlSpace2);
            this._panelResourceFilter.Controls.Add(this._checkedListBox);
            this._panelResourceFilter.Location = new System.Drawing.Point(0, 10);
            this._panelResourceFilter.Name = "_panelResourceFilter";
            this._panelResourceFilter.Size = new System.Drawing.Size(200, 370);
            this._panelResourceFilter.TabIndex = 113;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 16);
            this.label2.TabIndex = 117;
            this.label2.Text = "Ressourcen";
            // 
            // _buttonSaveFilter
            // 
            this._buttonSaveFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonSaveFilter.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonSaveFilter.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.NormalButton;
            this._buttonSaveFilter.CenterText = false;
            this._buttonSaveFilter.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonSaveFilter.Image = ((System.Drawing.Image)(resources.GetObject("_buttonSaveFilter.Image")));
            this._buttonSaveFilter.ImageId = "icon_okay";
            this._buttonSaveFilter.IsSelected = false;
            this._buttonSaveFilter.Location = new System.Drawing.Point(10, 320);
            this._buttonSaveFilter.Name = "_buttonSaveFilter";
            this._buttonSaveFilter.ProcessGlobalKeyEvents = true;
            this._buttonSaveFilter.Size = new System.Drawing.Size(170, 40);
            this._buttonSaveFilter.TabIndex = 116;
            this._buttonSaveFilter.Text = "Filter Speichern";
            this._buttonSaveFilter.UseVisualStyleBackColor = true;
            this._buttonSaveFilter.Click += new System.EventHandler(this.ButtonSaveFilterClick);
            // 
            // verticalControlSpace2
            // 
            this.verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace2.Location = new System.Drawing.Point(190, 0);
            this.verticalControlSpace2.Name = "verticalControlSpace2";
            this.verticalControlSpace2.Size = new System.Drawing.Size(10, 370);
            this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Fill;
            this.verticalControlSpace2.TabIndex = 115;
            this.verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // _checkedListBox
            // 
            this._checkedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._checkedListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._checkedListBox.CheckOnClick = true;
            this._checkedListBox.FormattingEnabled = true;
            this._checkedListBox.IntegralHeight = false;
            this._checkedListBox.Location = new System.Drawing.Point(10, 30);
            this._checkedListBox.Name = "_checkedListBox";
            this._checkedListBox.Size = new System.Drawing.Size(170, 330);
            this._checkedListBox.TabIndex = 114;
            this._checkedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBoxItemCheck);
            // 
            // _actionBar
            // 
            this._actionBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._actionBar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._actionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.ActionMenuDropDown;
            this._actionBar.Location = new System.Drawing.Point(460, 0);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new System.Drawing.Size(40, 40);
            this._actionBar.TabIndex = 61;
            this._actionBar.Visible = false;
            // 
            // _evmeVioToolBarAllowedResources
            // 
            this._evmeVioToolBarAllowedResources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioToolBarAllowedResources.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolBarAllowedResources.Controls.Add(this.labelResourceFilter);
            this._evmeVioToolBarAllowedResources.Controls.Add(this._comboBoxLocations);
            this._evmeVioToolBarAllowedResources.Controls.Add(this.label3);
            this._evmeVioToolBarAllowedResources.Controls.Add(this._comboBoxDefaultFilter);
            this._evmeVioToolBarAllowedResources.Controls.Add(this._actionBar);
            this._evmeVioToolBarAllowedResources.Controls.Add(this._evmeVioToolbarButtonRemoveAllowedResource);
            this._evmeVioToolBarAllowedResources.DrawBackground = false;
            this._evmeVioToolBarAllowedResources.DrawBottomLine = true;
            this._evmeVioToolBarAllowedResources.Location = new System.Drawing.Point(200, 30);
            this._evmeVioToolBarAllowedResources.Name = "_evmeVioToolBarAllowedResources";
            this._evmeVioToolBarAllowedResources.Size = new System.Drawing.Size(500, 90);
            this._evmeVioToolBarAllowedResources.TabIndex = 115;
            // 
            // labelResourceFilter
            // 
            this.labelResourceFilter.Location = new System.Drawing.Point(10, 14);
            this.labelResourceFilter.Name = "labelResourceFilter";
            this.labelResourceFilter.Size = new System.Drawing.Size(120, 18);
            this.labelResourceFilter.TabIndex = 67;
            this.labelResourceFilter.Text = "Resourcen für";
            this.labelResourceFilter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _comboBoxLocations
            // 
            this._comboBoxLocations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxLocations.FormattingEnabled = true;
            this._comboBoxLocations.Location = new System.Drawing.Point(136, 11);
            this._comboBoxLocations.Name = "_comboBoxLocations";
            this._comboBoxLocations.Size = new System.Drawing.Size(194, 21);
            this._comboBoxLocations.TabIndex = 66;
            this._comboBoxLocations.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLocations_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 65;
            this.label3.Text = "Standard Filter";
            // 
            // _evmeVioToolbarButtonRemoveAllowedResource
            // 
            this._evmeVioToolbarButtonRemoveAllowedResource.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolbarButtonRemoveAllowedResource.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.NormalButton;
            this._evmeVioToolbarButtonRemoveAllowedResource.CenterText = false;
            this._evmeVioToolbarButtonRemoveAllowedResource.Enabled = false;
            this._evmeVioToolbarButtonRemoveAllowedResource.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._evmeVioToolbarButtonRemoveAllowedResource.ForeColor = System.Drawing.Color.White;
            this._evmeVioToolbarButtonRemoveAllowedResource.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._evmeVioToolbarButtonRemoveAllowedResource.Image = ((System.Drawing.Image)(resources.GetObject("_evmeVioToolbarButtonRemoveAllowedResource.Image")));
            this._evmeVioToolbarButtonRemoveAllowedResource.ImageId = "icon_delete";
            this._evmeVioToolbarButtonRemoveAllowedResource.IsSelected = false;
            this._evmeVioToolbarButtonRemoveAllowedResource.Location = new System.Drawing.Point(340, 0);
            this._evmeVioToolbarButtonRemoveAllowedResource.Name = "_evmeVioToolbarButtonRemoveAllowedResource";
            this._evmeVioToolbarButtonRemoveAllowedResource.ProcessGlobalKeyEvents = true;
            this._evmeVioToolbarButtonRemoveAllowedResource.Size = new System.Drawing.Size(110, 40);
            this._evmeVioToolbarButtonRemoveAllowedResource.TabIndex = 61;
            this._evmeVioToolbarButtonRemoveAllowedResource.Text = "Entfernen";
            this._evmeVioToolbarButtonRemoveAllowedResource.UseVisualStyleBackColor = true;
            this._evmeVioToolbarButtonRemoveAllowedResource.Click += new System.EventHandler(this.EvmeVioToolbarButtonRemoveAllowedResourceClick);
            // 
            // _headlineAllowedResources
            // 
            this._headlineAllowedResources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._headlineAllowedResources.Location = new System.Drawing.Point(200, 10);
            this._headlineAllowedResources.Name = "_headlineAllowedResources";
            this._headlineAllowedResources.Size = new System.Drawing.Size(500, 20);
            this._headlineAllowedResources.TabIndex = 114;
            this._headlineAllowedResources.Text = "Gespeicherte Filter";
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolBar1.Controls.Add(this._buttonClose);
            this.evmeVioToolBar1.DrawBackground = false;
            this.evmeVioToolBar1.DrawBottomLine = true;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 380);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(700, 70);
            this.evmeVioToolBar1.TabIndex = 116;
            // 
            // _buttonClose
            // 
            this._buttonClose.Action = null;
            this._buttonClose.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Ok;
            this._buttonClose.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Bump;
            this._buttonClose.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonClose.InvertBackground = false;
            this._buttonClose.Location = new System.Drawing.Point(440, 10);
            this._buttonClose.MouseOverImage = null;
            this._buttonClose.Name = "_buttonClose";
            this._buttonClose.RenderBorder = true;
            this._buttonClose.Rounded = true;
            this._buttonClose.Size = new System.Drawing.Size(250, 50);
            this._buttonClose.TabIndex = 116;
            this._buttonClose.Text = "Übernehmen";
            this._buttonClose.UseVisualStyleBackColor = true;
            this._buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
            // 
            // _comboBoxDefaultFilter
            // 
            this._comboBoxDefaultFilter.DisplayMember = "DisplayName";
            this._comboBoxDefaultFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxDefaultFilter.FormattingEnabled = true;
            this._comboBoxDefaultFilter.Location = new System.Drawing.Point(10, 60);
            this._comboBoxDefaultFilter.Name = "_comboBoxDefaultFilter";
            this._comboBoxDefaultFilter.Size = new System.Drawing.Size(320, 21);
            this._comboBoxDefaultFilter.TabIndex = 63;
            this._comboBoxDefaultFilter.ValueMember = "FilterId";
            this._comboBoxDefaultFilter.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDefaultFilterSelectedIndexChanged);
            // 
            // ResourceFilterPopup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._panelSave);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Controls.Add(this._headlineAllowedResources);
            this.Controls.Add(this._panelResourceFilter);
            this.Controls.Add(this._panelHeader);
            this.Controls.Add(this._evmeVioListBox);
            this.Controls.Add(this._evmeVioToolBarAllowedResources);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ResourceFilterPopup";
            this.Size = new System.Drawing.Size(700, 450);
            this._panelSave.ResumeLayout(false);
            this._panelSave.PerformLayout();
            this._panelResourceFilter.ResumeLayout(false);
            this._panelResourceFilter.PerformLayout();
            this._evmeVioToolBarAllowedResources.ResumeLayout(false);
            this._evmeVioToolBarAllowedResources.PerformLayout();
            this.evmeVioToolBar1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _evmeVioListBox;
        private System.Windows.Forms.ComboBox _comboBoxDefaultFilter;
        private System.Windows.Forms.Panel _panelSave;
        private System.Windows.Forms.TextBox _textBoxNewFilterName;
        private System.Windows.Forms.Label label1;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonSave;
        private System.Windows.Forms.Panel _panelHeader;
        private System.Windows.Forms.Panel _panelResourceFilter;
        private System.Windows.Forms.Label label2;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonSaveFilter;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace2;
        private System.Windows.Forms.CheckedListBox _checkedListBox;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCancel;
        private EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar _actionBar;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolBarAllowedResources;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _evmeVioToolbarButtonRemoveAllowedResource;
        private EvmeVio.GUI.Style.Controls.HeadlineLabel _headlineAllowedResources;
        private Common.ToolBar.ToolBarButton _buttonClose;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelResourceFilter;
        private System.Windows.Forms.ComboBox _comboBoxLocations;
    }
}
