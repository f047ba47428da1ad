using EvmeVio.Application;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI
{
    partial class ConfigurationControl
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationControl));
            this._listTemplates = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._toolbar2 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._buttonDelete = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonCreateKopie = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonEdit = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.verticalControlSpace2 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._labelTemplateDescription = new System.Windows.Forms.Label();
            this._labelTemplateHeadline = new System.Windows.Forms.Label();
            this._buttonDefault = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.evmeVioToolbarButtonImport = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.evmeVioToolbarButtonExport = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._evmeVioToolPanel.SuspendLayout();
            this._toolbar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // _listTemplates
            // 
            this._listTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._listTemplates.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._listTemplates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listTemplates.FocusOnMouseOver = false;
            this._listTemplates.FormattingEnabled = true;
            this._listTemplates.IntegralHeight = false;
            this._listTemplates.Location = new System.Drawing.Point(0, 60);
            this._listTemplates.Name = "_listTemplates";
            this._listTemplates.ShowHiddenItems = false;
            this._listTemplates.Size = new System.Drawing.Size(320, 440);
            this._listTemplates.TabIndex = 0;
            this._listTemplates.SelectedIndexChanged += new System.EventHandler(this.ListTemplatesSelectedIndexChanged);
            this._listTemplates.DoubleClick += new System.EventHandler(this.ListTemplatesDoubleClick);
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.Controls.Add(this._toolbar2);
            this._evmeVioToolPanel.Controls.Add(this._buttonDelete);
            this._evmeVioToolPanel.Controls.Add(this._buttonCreateKopie);
            this._evmeVioToolPanel.Controls.Add(this._buttonEdit);
            this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(800, 60);
            this._evmeVioToolPanel.TabIndex = 50;
            // 
            // _toolbar2
            // 
            this._toolbar2.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolbar2.Controls.Add(this.evmeVioToolbarButtonExport);
            this._toolbar2.Controls.Add(this.evmeVioToolbarButtonImport);
            this._toolbar2.Controls.Add(this._actionBar);
            this._toolbar2.DrawBackground = true;
            this._toolbar2.DrawBottomLine = true;
            this._toolbar2.Location = new System.Drawing.Point(0, 0);
            this._toolbar2.Name = "_toolbar2";
            this._toolbar2.Size = new System.Drawing.Size(320, 60);
            this._toolbar2.TabIndex = 54;
            // 
            // _actionBar
            // 
            this._actionBar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._actionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.ImageText;
            this._actionBar.Location = new System.Drawing.Point(280, 0);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new System.Drawing.Size(40, 39);
            this._actionBar.TabIndex = 50;
            // 
            // _buttonDelete
            // 
            this._buttonDelete.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonDelete.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._buttonDelete.CenterText = false;
            this._buttonDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonDelete.ForeColor = System.Drawing.Color.White;
            this._buttonDelete.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("_buttonDelete.Image")));
            this._buttonDelete.ImageId = "icon_delete";
            this._buttonDelete.IsSelected = false;
            this._buttonDelete.Location = new System.Drawing.Point(620, 0);
            this._buttonDelete.Name = "_buttonDelete";
            this._buttonDelete.ProcessGlobalKeyEvents = true;
            this._buttonDelete.Size = new System.Drawing.Size(110, 40);
            this._buttonDelete.SuppressHotkeyDisplay = false;
            this._buttonDelete.TabIndex = 53;
            this._buttonDelete.Text = "Löschen";
            this._buttonDelete.UseVisualStyleBackColor = true;
            this._buttonDelete.Click += new System.EventHandler(this.ButtonDeleteClick);
            // 
            // _buttonCreateKopie
            // 
            this._buttonCreateKopie.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCreateKopie.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._buttonCreateKopie.CenterText = false;
            this._buttonCreateKopie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCreateKopie.ForeColor = System.Drawing.Color.White;
            this._buttonCreateKopie.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCreateKopie.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCreateKopie.Image")));
            this._buttonCreateKopie.ImageId = "icon_copy";
            this._buttonCreateKopie.IsSelected = false;
            this._buttonCreateKopie.Location = new System.Drawing.Point(370, 0);
            this._buttonCreateKopie.Name = "_buttonCreateKopie";
            this._buttonCreateKopie.ProcessGlobalKeyEvents = true;
            this._buttonCreateKopie.Size = new System.Drawing.Size(110, 40);
            this._buttonCreateKopie.SuppressHotkeyDisplay = false;
            this._buttonCreateKopie.TabIndex = 52;
            this._buttonCreateKopie.Text = "Kopieren";
            this._buttonCreateKopie.UseVisualStyleBackColor = true;
            this._buttonCreateKopie.Click += new System.EventHandler(this.ButtonCreateKopieClick);
            // 
            // _buttonEdit
            // 
            this._buttonEdit.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonEdit.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._buttonEdit.CenterText = false;
            this._buttonEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonEdit.ForeColor = System.Drawing.Color.White;
            this._buttonEdit.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonEdit.Image = ((System.Drawing.Image)(resources.GetObject("_buttonEdit.Image")));
            this._buttonEdit.ImageId = "icon_edit";
            this._buttonEdit.IsSelected = false;
            this._buttonEdit.Location = new System.Drawing.Point(490, 0);
            this._buttonEdit.Name = "_buttonEdit";
            this._buttonEdit.ProcessGlobalKeyEvents = true;
            this._buttonEdit.Size = new System.Drawing.Size(120, 40);
            this._buttonEdit.SuppressHotkeyDisplay = false;
            this._buttonEdit.TabIndex = 51;
            this._buttonEdit.Text = "Bearbeiten";
            this._buttonEdit.UseVisualStyleBackColor = true;
            this._buttonEdit.Click += new System.EventHandler(this.ButtonEditClick);
            // 
            // verticalControlSpace2
            // 
            this.verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace2.Location = new System.Drawing.Point(320, 0);
            this.verticalControlSpace2.Name = "verticalControlSpace2";
            this.verticalControlSpace2.Size = new System.Drawing.Size(10, 500);
            this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Fill;
            this.verticalControlSpace2.TabIndex = 51;
            this.verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // _labelTemplateDescription
            // 
            this._labelTemplateDescription.AutoSize = true;
            this._labelTemplateDescription.Location = new System.Drawing.Point(370, 120);
            this._labelTemplateDescription.MaximumSize = new System.Drawing.Size(400, 200);
            this._labelTemplateDescription.MinimumSize = new System.Drawing.Size(150, 20);
            this._labelTemplateDescription.Name = "_labelTemplateDescription";
            this._labelTemplateDescription.Size = new System.Drawing.Size(150, 20);
            this._labelTemplateDescription.TabIndex = 53;
            this._labelTemplateDescription.Text = "[Template Headline]";
            // 
            // _labelTemplateHeadline
            // 
            this._labelTemplateHeadline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelTemplateHeadline.Font = new System.Drawing.Font("Tahoma", 12F);
            this._labelTemplateHeadline.Location = new System.Drawing.Point(370, 80);
            this._labelTemplateHeadline.Name = "_labelTemplateHeadline";
            this._labelTemplateHeadline.Size = new System.Drawing.Size(380, 23);
            this._labelTemplateHeadline.TabIndex = 52;
            this._labelTemplateHeadline.Text = "[Template Headline]";
            this._labelTemplateHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _buttonDefault
            // 
            this._buttonDefault.Action = null;
            this._buttonDefault.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
            this._buttonDefault.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Bump;
            this._buttonDefault.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonDefault.InvertBackground = false;
            this._buttonDefault.Location = new System.Drawing.Point(370, 170);
            this._buttonDefault.MouseOverImage = null;
            this._buttonDefault.Name = "_buttonDefault";
            this._buttonDefault.RenderBorder = true;
            this._buttonDefault.Rounded = true;
            this._buttonDefault.Size = new System.Drawing.Size(290, 40);
            this._buttonDefault.TabIndex = 99;
            this._buttonDefault.Text = "Fragenkatalog als Standard definieren";
            this._buttonDefault.UseVisualStyleBackColor = true;
            this._buttonDefault.Click += new System.EventHandler(this.ButtonDefaultClick);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // evmeVioToolbarButtonImport
            // 
            this.evmeVioToolbarButtonImport.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonImport.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioToolbarButtonImport.CenterText = false;
            this.evmeVioToolbarButtonImport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evmeVioToolbarButtonImport.ForeColor = System.Drawing.Color.White;
            this.evmeVioToolbarButtonImport.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("evmeVioToolbarButtonImport.Image")));
            this.evmeVioToolbarButtonImport.ImageId = "icon_copy";
            this.evmeVioToolbarButtonImport.IsSelected = false;
            this.evmeVioToolbarButtonImport.Location = new System.Drawing.Point(164, 0);
            this.evmeVioToolbarButtonImport.Name = "evmeVioToolbarButtonImport";
            this.evmeVioToolbarButtonImport.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonImport.Size = new System.Drawing.Size(110, 40);
            this.evmeVioToolbarButtonImport.SuppressHotkeyDisplay = false;
            this.evmeVioToolbarButtonImport.TabIndex = 53;
            this.evmeVioToolbarButtonImport.Text = "Import";
            this.evmeVioToolbarButtonImport.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButtonImport.Click += new System.EventHandler(this.evmeVioToolbarButtonImport_Click);
            // 
            // evmeVioToolbarButtonExport
            // 
            this.evmeVioToolbarButtonExport.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonExport.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this.evmeVioToolbarButtonExport.CenterText = false;
            this.evmeVioToolbarButtonExport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evmeVioToolbarButtonExport.ForeColor = System.Drawing.Color.White;
            this.evmeVioToolbarButtonExport.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("evmeVioToolbarButtonExport.Image")));
            this.evmeVioToolbarButtonExport.ImageId = "icon_copy";
            this.evmeVioToolbarButtonExport.IsSelected = false;
            this.evmeVioToolbarButtonExport.Location = new System.Drawing.Point(48, 0);
            this.evmeVioToolbarButtonExport.Name = "evmeVioToolbarButtonExport";
            this.evmeVioToolbarButtonExport.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonExport.Size = new System.Drawing.Size(110, 40);
            this.evmeVioToolbarButtonExport.SuppressHotkeyDisplay = false;
            this.evmeVioToolbarButtonExport.TabIndex = 54;
            this.evmeVioToolbarButtonExport.Text = "Export";
            this.evmeVioToolbarButtonExport.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButtonExport.Click += new System.EventHandler(this.evmeVioToolbarButtonExport_Click);
            // 
            // ConfigurationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonDefault);
            this.Controls.Add(this._labelTemplateDescription);
            this.Controls.Add(this._labelTemplateHeadline);
            this.Controls.Add(this.verticalControlSpace2);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._listTemplates);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ConfigurationControl";
            this.Size = new System.Drawing.Size(800, 500);
            this._evmeVioToolPanel.ResumeLayout(false);
            this._toolbar2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _listTemplates;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonDelete;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCreateKopie;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonEdit;
        private EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar _actionBar;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace2;
        private System.Windows.Forms.Label _labelTemplateDescription;
        private System.Windows.Forms.Label _labelTemplateHeadline;
        private GUI.Controls.Common.ToolBar.ToolBarButton _buttonDefault;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _toolbar2;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonExport;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonImport;
    }
}
