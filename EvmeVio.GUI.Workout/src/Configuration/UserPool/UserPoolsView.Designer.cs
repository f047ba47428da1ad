namespace EvmeVio.GUI.Workout.Configuration.UserPool
{
    partial class UserPoolsView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPoolsView));
            this.verticalControlSpace2 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._listBoxUserPools = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._buttonEdit = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._buttonImport = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._buttonDelete = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._waitAnimationContent = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this._browser = new System.Windows.Forms.WebBrowser();
            this._groupActions = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._backgroundWorkerImport = new System.ComponentModel.BackgroundWorker();
            this._waitAnimationList = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this._evmeVioToolPanel.SuspendLayout();
            this.evmeVioToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // verticalControlSpace2
            // 
            this.verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace2.Location = new System.Drawing.Point(380, 0);
            this.verticalControlSpace2.Name = "verticalControlSpace2";
            this.verticalControlSpace2.Size = new System.Drawing.Size(10, 800);
            this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Both;
            this.verticalControlSpace2.TabIndex = 54;
            this.verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // _listBoxUserPools
            // 
            this._listBoxUserPools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._listBoxUserPools.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._listBoxUserPools.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listBoxUserPools.FocusOnMouseOver = false;
            this._listBoxUserPools.IntegralHeight = false;
            this._listBoxUserPools.Location = new System.Drawing.Point(0, 60);
            this._listBoxUserPools.Name = "_listBoxUserPools";
            this._listBoxUserPools.Size = new System.Drawing.Size(380, 740);
            this._listBoxUserPools.TabIndex = 52;
            this._listBoxUserPools.SelectedIndexChanged += new System.EventHandler(this.ListBoxUserPoolsSelectedIndexChanged);
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.Controls.Add(this._buttonEdit);
            this._evmeVioToolPanel.Controls.Add(this.evmeVioToolBar1);
            this._evmeVioToolPanel.Controls.Add(this._buttonDelete);
            this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(1100, 60);
            this._evmeVioToolPanel.TabIndex = 53;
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
            this._buttonEdit.Location = new System.Drawing.Point(460, 0);
            this._buttonEdit.Name = "_buttonEdit";
            this._buttonEdit.ProcessGlobalKeyEvents = true;
            this._buttonEdit.Size = new System.Drawing.Size(130, 40);
            this._buttonEdit.TabIndex = 5;
            this._buttonEdit.Text = "Bearbeiten";
            this._buttonEdit.UseVisualStyleBackColor = true;
            this._buttonEdit.Visible = false;
            this._buttonEdit.Click += new System.EventHandler(this.ButtonEditClick);
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolBar1.Controls.Add(this._buttonImport);
            this.evmeVioToolBar1.Controls.Add(this._actionBar);
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = true;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(380, 60);
            this.evmeVioToolBar1.TabIndex = 52;
            // 
            // _buttonImport
            // 
            this._buttonImport.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonImport.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            this._buttonImport.CenterText = false;
            this._buttonImport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonImport.ForeColor = System.Drawing.Color.White;
            this._buttonImport.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonImport.Image = global::EvmeVio.GUI.Workout.Properties.Resources.IconPaste23;
            this._buttonImport.ImageId = "icon_paste23";
            this._buttonImport.IsSelected = false;
            this._buttonImport.Location = new System.Drawing.Point(20, 0);
            this._buttonImport.Name = "_buttonImport";
            this._buttonImport.ProcessGlobalKeyEvents = true;
            this._buttonImport.Size = new System.Drawing.Size(130, 40);
            this._buttonImport.TabIndex = 6;
            this._buttonImport.Text = "Importieren";
            this._buttonImport.UseVisualStyleBackColor = true;
            this._buttonImport.Click += new System.EventHandler(this.ButtonImportClick);
            // 
            // _actionBar
            // 
            this._actionBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._actionBar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._actionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.Vertical;
            this._actionBar.Location = new System.Drawing.Point(340, 0);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new System.Drawing.Size(40, 40);
            this._actionBar.TabIndex = 3;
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
            this._buttonDelete.Location = new System.Drawing.Point(610, 0);
            this._buttonDelete.Name = "_buttonDelete";
            this._buttonDelete.ProcessGlobalKeyEvents = true;
            this._buttonDelete.Size = new System.Drawing.Size(130, 40);
            this._buttonDelete.TabIndex = 6;
            this._buttonDelete.Text = "Löschen";
            this._buttonDelete.UseVisualStyleBackColor = true;
            this._buttonDelete.Visible = false;
            this._buttonDelete.Click += new System.EventHandler(this.ButtonDeleteClick);
            // 
            // _waitAnimationContent
            // 
            this._waitAnimationContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._waitAnimationContent.Bordered = false;
            this._waitAnimationContent.IsSmallAnimation = false;
            this._waitAnimationContent.Location = new System.Drawing.Point(470, 80);
            this._waitAnimationContent.Name = "_waitAnimationContent";
            this._waitAnimationContent.Size = new System.Drawing.Size(600, 700);
            this._waitAnimationContent.TabIndex = 57;
            this._waitAnimationContent.Text = "Bitte warten...";
            this._waitAnimationContent.Visible = false;
            // 
            // _browser
            // 
            this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._browser.Location = new System.Drawing.Point(450, 50);
            this._browser.MinimumSize = new System.Drawing.Size(20, 20);
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size(650, 750);
            this._browser.TabIndex = 55;
            this._browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.BrowserDocumentCompleted);
            this._browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.BrowserNavigating);
            // 
            // _groupActions
            // 
            this._groupActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._groupActions.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._groupActions.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.Vertical;
            this._groupActions.Location = new System.Drawing.Point(390, 130);
            this._groupActions.Name = "_groupActions";
            this._groupActions.Size = new System.Drawing.Size(40, 600);
            this._groupActions.TabIndex = 56;
            // 
            // _backgroundWorkerImport
            // 
            this._backgroundWorkerImport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerImportDoWork);
            this._backgroundWorkerImport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerImportCompleted);
            // 
            // _waitAnimationList
            // 
            this._waitAnimationList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._waitAnimationList.Bordered = false;
            this._waitAnimationList.IsSmallAnimation = false;
            this._waitAnimationList.Location = new System.Drawing.Point(10, 70);
            this._waitAnimationList.Name = "_waitAnimationList";
            this._waitAnimationList.Size = new System.Drawing.Size(360, 700);
            this._waitAnimationList.TabIndex = 58;
            this._waitAnimationList.Text = "Bitte warten...";
            this._waitAnimationList.Visible = false;
            // 
            // UserPoolsView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._waitAnimationList);
            this.Controls.Add(this._waitAnimationContent);
            this.Controls.Add(this._browser);
            this.Controls.Add(this._groupActions);
            this.Controls.Add(this.verticalControlSpace2);
            this.Controls.Add(this._listBoxUserPools);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Name = "UserPoolsView";
            this.Size = new System.Drawing.Size(1100, 800);
            this._evmeVioToolPanel.ResumeLayout(false);
            this.evmeVioToolBar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace2;
        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _listBoxUserPools;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonDelete;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonEdit;
        private EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar _actionBar;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonImport;
        private EvmeVio.GUI.Controls.Common.WaitAnimation _waitAnimationContent;
        private System.Windows.Forms.WebBrowser _browser;
        private EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar _groupActions;
        private System.ComponentModel.BackgroundWorker _backgroundWorkerImport;
        private EvmeVio.GUI.Controls.Common.WaitAnimation _waitAnimationList;
    }
}
