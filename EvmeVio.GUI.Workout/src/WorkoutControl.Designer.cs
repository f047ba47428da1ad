namespace EvmeVio.GUI.Workout
{
    partial class WorkoutControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkoutControl));
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this._tabContainer = new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
            this._parameterTab = new System.Windows.Forms.TabPage();
            this._params = new EvmeVio.GUI.Workout.Params.WorkoutParams();
            this._workoutTab = new System.Windows.Forms.TabPage();
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._buttonEdit = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._currentWorkout = new System.Windows.Forms.WebBrowser();
            this._archiveTab = new System.Windows.Forms.TabPage();
            this._archiveControl = new EvmeVio.GUI.Workout.Archive.WorkoutArchive();
            this._navi = new EvmeVio.GUI.Controls.Navigation.SubnavigationControl();
            this._spacer = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._customerInfo = new EvmeVio.GUI.Controls.Customer.ShortCustomerInfoPanel();
            this._tabContainer.SuspendLayout();
            this._parameterTab.SuspendLayout();
            this._workoutTab.SuspendLayout();
            this.evmeVioToolBar1.SuspendLayout();
            this._archiveTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(200, 100);
            this.tabPage2.TabIndex = 0;
            // 
            // _tabContainer
            // 
            this._tabContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabContainer.Controls.Add(this._parameterTab);
            this._tabContainer.Controls.Add(this._workoutTab);
            this._tabContainer.Controls.Add(this._archiveTab);
            this._tabContainer.ItemSize = new System.Drawing.Size(58, 40);
            this._tabContainer.Location = new System.Drawing.Point(300, 0);
            this._tabContainer.Name = "_tabContainer";
            this._tabContainer.SelectedIndex = 0;
            this._tabContainer.Size = new System.Drawing.Size(806, 1000);
            this._tabContainer.TabIndex = 32;
            // 
            // _parameterTab
            // 
            this._parameterTab.AutoScroll = true;
            this._parameterTab.Controls.Add(this._params);
            this._parameterTab.Location = new System.Drawing.Point(4, 44);
            this._parameterTab.Name = "_parameterTab";
            this._parameterTab.Size = new System.Drawing.Size(798, 952);
            this._parameterTab.TabIndex = 0;
            this._parameterTab.Text = "Trainingsparameter";
            this._parameterTab.UseVisualStyleBackColor = true;
            // 
            // _params
            // 
            this._params.Dock = System.Windows.Forms.DockStyle.Fill;
            this._params.Editable = true;
            this._params.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._params.Location = new System.Drawing.Point(0, 0);
            this._params.Name = "_params";
            this._params.Size = new System.Drawing.Size(798, 952);
            this._params.TabIndex = 0;
            this._params.EditFinished += new System.EventHandler(this._params_EditFinished);
            // 
            // _workoutTab
            // 
            this._workoutTab.Controls.Add(this.evmeVioToolBar1);
            this._workoutTab.Controls.Add(this._currentWorkout);
            this._workoutTab.Location = new System.Drawing.Point(4, 44);
            this._workoutTab.Name = "_workoutTab";
            this._workoutTab.Size = new System.Drawing.Size(802, 862);
            this._workoutTab.TabIndex = 1;
            this._workoutTab.Text = "Aktueller Trainingsplan";
            this._workoutTab.UseVisualStyleBackColor = true;
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.Controls.Add(this._buttonEdit);
            this.evmeVioToolBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = false;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(802, 60);
            this.evmeVioToolBar1.TabIndex = 13;
            // 
            // _buttonEdit
            // 
            this._buttonEdit.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._buttonEdit.Image = ((System.Drawing.Image)(resources.GetObject("_buttonEdit.Image")));
            this._buttonEdit.ImageId = "icon_edit_20";
            this._buttonEdit.IsSelected = false;
            this._buttonEdit.Location = new System.Drawing.Point(20, 0);
            this._buttonEdit.Name = "_buttonEdit";
            this._buttonEdit.Size = new System.Drawing.Size(120, 40);
            this._buttonEdit.TabIndex = 0;
            this._buttonEdit.Text = "Bearbeiten";
            this._buttonEdit.UseVisualStyleBackColor = true;
            this._buttonEdit.Click += new System.EventHandler(this._buttonEdit_Click);
            // 
            // _currentWorkout
            // 
            this._currentWorkout.AllowWebBrowserDrop = false;
            this._currentWorkout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._currentWorkout.IsWebBrowserContextMenuEnabled = false;
            this._currentWorkout.Location = new System.Drawing.Point(0, 60);
            this._currentWorkout.MinimumSize = new System.Drawing.Size(20, 20);
            this._currentWorkout.Name = "_currentWorkout";
            this._currentWorkout.ScriptErrorsSuppressed = true;
            this._currentWorkout.Size = new System.Drawing.Size(800, 800);
            this._currentWorkout.TabIndex = 0;
            this._currentWorkout.WebBrowserShortcutsEnabled = false;
            // 
            // _archiveTab
            // 
            this._archiveTab.Controls.Add(this._archiveControl);
            this._archiveTab.Location = new System.Drawing.Point(4, 44);
            this._archiveTab.Name = "_archiveTab";
            this._archiveTab.Size = new System.Drawing.Size(802, 862);
            this._archiveTab.TabIndex = 2;
            this._archiveTab.Text = "Trainingsplanarchiv";
            this._archiveTab.UseVisualStyleBackColor = true;
            // 
            // _archiveControl
            // 
            this._archiveControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._archiveControl.Editable = false;
            this._archiveControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._archiveControl.Location = new System.Drawing.Point(0, 0);
            this._archiveControl.Name = "_archiveControl";
            this._archiveControl.Size = new System.Drawing.Size(802, 862);
            this._archiveControl.TabIndex = 0;
            // 
            // _navi
            // 
            this._navi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._navi.BackColor = System.Drawing.Color.White;
            this._navi.CurrentAction = null;
            this._navi.ForeColor = System.Drawing.SystemColors.WindowText;
            this._navi.Location = new System.Drawing.Point(0, 80);
            this._navi.Name = "_navi";
            this._navi.Size = new System.Drawing.Size(290, 920);
            this._navi.SubNavigationId = "workout";
            this._navi.TabIndex = 1;
            this._navi.CurrentActionChanged += new System.EventHandler(this.NaviOnCurrentActionChanged);
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(290, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 1000);
            this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Both;
            this._spacer.TabIndex = 34;
            this._spacer.Text = "verticalControlSpace1";
            // 
            // _customerInfo
            // 
            this._customerInfo.Customer = null;
            this._customerInfo.Location = new System.Drawing.Point(0, 0);
            this._customerInfo.Name = "_customerInfo";
            this._customerInfo.Size = new System.Drawing.Size(290, 80);
            this._customerInfo.TabIndex = 35;
            this._customerInfo.Text = "shortCustomerInfoPanel1";
            // 
            // WorkoutControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tabContainer);
            this.Controls.Add(this._customerInfo);
            this.Controls.Add(this._spacer);
            this.Controls.Add(this._navi);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WorkoutControl";
            this.Size = new System.Drawing.Size(1100, 1000);
            this._tabContainer.ResumeLayout(false);
            this._parameterTab.ResumeLayout(false);
            this._workoutTab.ResumeLayout(false);
            this.evmeVioToolBar1.ResumeLayout(false);
            this._archiveTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl _tabContainer;
        private System.Windows.Forms.TabPage _parameterTab;
        private System.Windows.Forms.TabPage tabPage2;
        private EvmeVio.GUI.Controls.Navigation.SubnavigationControl _navi;
        private System.Windows.Forms.TabPage _workoutTab;
        private EvmeVio.GUI.Workout.Params.WorkoutParams _params;
        private System.Windows.Forms.WebBrowser _currentWorkout;
        private System.Windows.Forms.TabPage _archiveTab;
        private EvmeVio.GUI.Workout.Archive.WorkoutArchive _archiveControl;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace _spacer;
        private EvmeVio.GUI.Controls.Customer.ShortCustomerInfoPanel _customerInfo;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonEdit;
    }
}
