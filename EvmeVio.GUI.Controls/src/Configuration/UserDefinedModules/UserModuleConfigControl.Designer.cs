namespace EvmeVio.GUI.Controls.Configuration.UserDefinedModules
{
    partial class UserModuleConfigControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvmeVio.GUI.Controls.Configuration.UserDefinedModules.UserModuleConfigControl));
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._listTemplates = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this.verticalControlSpace2 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.evmeVioToolbarButton1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonDelete = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._moduleProperties = new EvmeVio.GUI.Controls.Configuration.UserDefinedModules.UserModuleProperties();
            this.evmeVioToolBar1.SuspendLayout();
            this._evmeVioToolPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.Controls.Add(this._actionBar);
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = true;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(320, 60);
            this.evmeVioToolBar1.TabIndex = 55;
            // 
            // _actionBar
            // 
            this._actionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.Icons;
            this._actionBar.Location = new System.Drawing.Point(280, 0);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new System.Drawing.Size(40, 39);
            this._actionBar.TabIndex = 50;
            // 
            // _listTemplates
            // 
            this._listTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)); this._listTemplates.BorderStyle = System.Windows.Forms.BorderStyle.None;
this._listTemplates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
this._listTemplates.FocusOnMouseOver = false;
this._listTemplates.FormattingEnabled = true;
this._listTemplates.IntegralHeight = false;
this._listTemplates.Location = new System.Drawing.Point(0, 60);
this._listTemplates.Name = "_listTemplates";
this._listTemplates.Size = new System.Drawing.Size(320, 598);
this._listTemplates.TabIndex = 56;
this._listTemplates.SelectedIndexChanged += new System.EventHandler(this._listTemplates_SelectedIndexChanged);
// 
// verticalControlSpace2
// 
this.verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left))); this.verticalControlSpace2.Location = new System.Drawing.Point(320, 0);
this.verticalControlSpace2.Name = "verticalControlSpace2";
this.verticalControlSpace2.Size = new System.Drawing.Size(10, 658);
this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.ZebraStripes;
this.verticalControlSpace2.TabIndex = 58;
this.verticalControlSpace2.Text = "verticalControlSpace2";
// 
// _evmeVioToolPanel
// 
this._evmeVioToolPanel.Controls.Add(this.evmeVioToolbarButton1);
this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
this._evmeVioToolPanel.DrawBackground = true;
this._evmeVioToolPanel.DrawBottomLine = false;
this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
this._evmeVioToolPanel.Size = new System.Drawing.Size(1098, 60);
this._evmeVioToolPanel.TabIndex = 59;
// 
// evmeVioToolbarButton1
// 
this.evmeVioToolbarButton1.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.TextLeftToImgRight;
this.evmeVioToolbarButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.evmeVioToolbarButton1.ForeColor = System.Drawing.Color.White;
this.evmeVioToolbarButton1.GlobalShortCut = System.Windows.Forms.Keys.None;
this.evmeVioToolbarButton1.Image = ((System.Drawing.Image)(resources.GetObject("evmeVioToolbarButton1.Image")));
this.evmeVioToolbarButton1.ImageId = "icon_delete";
this.evmeVioToolbarButton1.IsSelected = false;
this.evmeVioToolbarButton1.Location = new System.Drawing.Point(490, 0);
this.evmeVioToolbarButton1.Name = "evmeVioToolbarButton1";
this.evmeVioToolbarButton1.ProcessGlobalKeyEvents = true;
this.evmeVioToolbarButton1.Size = new System.Drawing.Size(110, 40);
this.evmeVioToolbarButton1.TabIndex = 53;
this.evmeVioToolbarButton1.Text = "Löschen";
this.evmeVioToolbarButton1.UseVisualStyleBackColor = true;
this.evmeVioToolbarButton1.Click += new System.EventHandler(this.DeleteButton_Click);
// 
// _buttonDelete
// 
this._buttonDelete.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.TextLeftToImgRight;
this._buttonDelete.Enabled = false;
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
this._buttonDelete.TabIndex = 53;
this._buttonDelete.Text = "Löschen";
this._buttonDelete.UseVisualStyleBackColor = true;
// 
// _moduleProperties
// 
this._moduleProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
this._moduleProperties.Data = null;
this._moduleProperties.Font = new System.Drawing.Font("Tahoma", 8.25F);
this._moduleProperties.Location = new System.Drawing.Point(330, 60);
this._moduleProperties.Name = "_moduleProperties";
this._moduleProperties.Size = new System.Drawing.Size(768, 598);
this._moduleProperties.TabIndex = 60;
this._moduleProperties.Visible = false;
this._moduleProperties.DisplayNameChanged += new System.EventHandler(this._moduleProperties_DisplayNameChanged);
// 
// UserModuleConfigControl
// 
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
this.BackColor = System.Drawing.Color.White;
this.Controls.Add(this._moduleProperties);
this.Controls.Add(this.verticalControlSpace2);
this.Controls.Add(this._listTemplates);
this.Controls.Add(this.evmeVioToolBar1);
this.Controls.Add(this._evmeVioToolPanel);
this.Font = new System.Drawing.Font("Tahoma", 8.25F);
this.Name = "UserModuleConfigControl";
this.Size = new System.Drawing.Size(1098, 658);
this.evmeVioToolBar1.ResumeLayout(false);
this._evmeVioToolPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar _actionBar;
        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _listTemplates;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonDelete;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace2;
        private Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButton1;
        private UserModuleProperties _moduleProperties;

    }
}
