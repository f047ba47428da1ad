using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Workout.Configuration
{
    partial class UserDefinedCategoriesConfiguration
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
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
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.verticalControlSpace2 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.evmeVioToolBar2 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._labelUserDefinedCategories = new System.Windows.Forms.Label();
            this._toolbarLabel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._headline = new System.Windows.Forms.Label();
            this._listBoxMainCategories = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._autoScrollPanel = new System.Windows.Forms.Panel();
            this._contentPanel = new System.Windows.Forms.Panel();
            this.userDefinedCategoryConfigControl20 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel41 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel42 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel43 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel44 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl19 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel37 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel38 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel39 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel40 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl18 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel33 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel34 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel35 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel36 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl17 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel29 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel30 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel31 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel32 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl16 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel25 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel26 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel27 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel28 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl15 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel21 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel22 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel23 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel24 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl14 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel17 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel18 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel19 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel20 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl13 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel48 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel14 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel15 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel16 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl12 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel11 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel12 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel13 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl11 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel45 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel9 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel10 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl10 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel46 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel8 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl9 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel7 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl8 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel6 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl7 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel5 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl6 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel4 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl5 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel3 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl4 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl3 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel47 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl2 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.evmeVioRadioButtonPanel1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.userDefinedCategoryConfigControl1 = new EvmeVio.GUI.Workout.Configuration.UserDefinedCategoryConfigControl();
            this.verticalControlSpace1 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._dataWorker = new System.ComponentModel.BackgroundWorker();
            this._evmeVioToolPanel.SuspendLayout();
            this.evmeVioToolBar2.SuspendLayout();
            this._toolbarLabel.SuspendLayout();
            this._autoScrollPanel.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this.userDefinedCategoryConfigControl20.SuspendLayout();
            this.userDefinedCategoryConfigControl19.SuspendLayout();
            this.userDefinedCategoryConfigControl18.SuspendLayout();
            this.userDefinedCategoryConfigControl17.SuspendLayout();
            this.userDefinedCategoryConfigControl16.SuspendLayout();
            this.userDefinedCategoryConfigControl15.SuspendLayout();
            this.userDefinedCategoryConfigControl14.SuspendLayout();
            this.userDefinedCategoryConfigControl13.SuspendLayout();
            this.userDefinedCategoryConfigControl12.SuspendLayout();
            this.userDefinedCategoryConfigControl11.SuspendLayout();
            this.userDefinedCategoryConfigControl10.SuspendLayout();
            this.userDefinedCategoryConfigControl9.SuspendLayout();
            this.userDefinedCategoryConfigControl8.SuspendLayout();
            this.userDefinedCategoryConfigControl7.SuspendLayout();
            this.userDefinedCategoryConfigControl6.SuspendLayout();
            this.userDefinedCategoryConfigControl5.SuspendLayout();
            this.userDefinedCategoryConfigControl4.SuspendLayout();
            this.userDefinedCategoryConfigControl3.SuspendLayout();
            this.userDefinedCategoryConfigControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = true;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(380, 60);
            this.evmeVioToolBar1.TabIndex = 53;
            // 
            // verticalControlSpace2
            // 
            this.verticalControlSpace2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.verticalControlSpace2.Location = new System.Drawing.Point(380, 0);
            this.verticalControlSpace2.Name = "verticalControlSpace2";
            this.verticalControlSpace2.Size = new System.Drawing.Size(10, 1250);
            this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Both;
            this.verticalControlSpace2.TabIndex = 54;
            this.verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.Controls.Add(this.evmeVioToolBar2);
            this._evmeVioToolPanel.Controls.Add(this._toolbarLabel);
            this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(1000, 60);
            this._evmeVioToolPanel.TabIndex = 55;
            // 
            // evmeVioToolBar2
            // 
            this.evmeVioToolBar2.Controls.Add(this._labelUserDefinedCategories);
            this.evmeVioToolBar2.DrawBackground = true;
            this.evmeVioToolBar2.DrawBottomLine = true;
            this.evmeVioToolBar2.Location = new System.Drawing.Point(390, 0);
            this.evmeVioToolBar2.Name = "evmeVioToolBar2";
            this.evmeVioToolBar2.Size = new System.Drawing.Size(450, 60);
            this.evmeVioToolBar2.TabIndex = 53;
            // 
            // _labelUserDefinedCategories
            // 
            this._labelUserDefinedCategories.BackColor = System.Drawing.Color.Transparent;
            this._labelUserDefinedCategories.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelUserDefinedCategories.Location = new System.Drawing.Point(10, 10);
            this._labelUserDefinedCategories.Name = "_labelUserDefinedCategories";
            this._labelUserDefinedCategories.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._labelUserDefinedCategories.Size = new System.Drawing.Size(230, 41);
            this._labelUserDefinedCategories.TabIndex = 1;
            this._labelUserDefinedCategories.Text = "EIGENE KATEGORIEN";
            this._labelUserDefinedCategories.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _toolbarLabel
            // 
            this._toolbarLabel.Controls.Add(this._headline);
            this._toolbarLabel.DrawBackground = true;
            this._toolbarLabel.DrawBottomLine = true;
            this._toolbarLabel.Location = new System.Drawing.Point(0, 0);
            this._toolbarLabel.Name = "_toolbarLabel";
            this._toolbarLabel.Size = new System.Drawing.Size(380, 60);
            this._toolbarLabel.TabIndex = 52;
            // 
            // _headline
            // 
            this._headline.BackColor = System.Drawing.Color.Transparent;
            this._headline.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._headline.Location = new System.Drawing.Point(10, 10);
            this._headline.Name = "_headline";
            this._headline.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._headline.Size = new System.Drawing.Size(230, 41);
            this._headline.TabIndex = 1;
            this._headline.Text = "HAUPTKATEGORIEN";
            this._headline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _listBoxMainCategories
            // 
            this._listBoxMainCategories.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)));
            this._listBoxMainCategories.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._listBoxMainCategories.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listBoxMainCategories.FocusOnMouseOver = false;
            this._listBoxMainCategories.IntegralHeight = false;
            this._listBoxMainCategories.Location = new System.Drawing.Point(0, 60);
            this._listBoxMainCategories.Name = "_listBoxMainCategories";
            this._listBoxMainCategories.Size = new System.Drawing.Size(380, 1190);
            this._listBoxMainCategories.TabIndex = 60;
            this._listBoxMainCategories.SelectedIndexChanged += new System.EventHandler(this._listBoxMainCategories_SelectedIndexChanged);
            // 
            // _autoScrollPanel
            // 
            this._autoScrollPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this._autoScrollPanel.AutoScroll = true;
            this._autoScrollPanel.BackColor = System.Drawing.Color.White;
            this._autoScrollPanel.Controls.Add(this._contentPanel);
            this._autoScrollPanel.Location = new System.Drawing.Point(390, 60);
            this._autoScrollPanel.Name = "_autoScrollPanel";
            this._autoScrollPanel.Size = new System.Drawing.Size(450, 1190);
            this._autoScrollPanel.TabIndex = 61;
            // 
            // _contentPanel
            // 
            this._contentPanel.AutoSize = true;
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl20);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl19);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl18);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl17);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl16);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl15);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl14);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl13);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl12);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl11);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl10);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl9);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl8);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl7);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl6);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl5);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl4);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl3);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl2);
            this._contentPanel.Controls.Add(this.userDefinedCategoryConfigControl1);
            this._contentPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._contentPanel.Location = new System.Drawing.Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(433, 1403);
            this._contentPanel.TabIndex = 0;
            // 
            // userDefinedCategoryConfigControl20
            // 
            this.userDefinedCategoryConfigControl20.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl20.Controls.Add(this.evmeVioRadioButtonPanel41);
            this.userDefinedCategoryConfigControl20.Controls.Add(this.evmeVioRadioButtonPanel42);
            this.userDefinedCategoryConfigControl20.Controls.Add(this.evmeVioRadioButtonPanel43);
            this.userDefinedCategoryConfigControl20.Controls.Add(this.evmeVioRadioButtonPanel44);
            this.userDefinedCategoryConfigControl20.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl20.Id = 0;
            this.userDefinedCategoryConfigControl20.InUse = false;
            this.userDefinedCategoryConfigControl20.Location = new System.Drawing.Point(0, 1330);
            this.userDefinedCategoryConfigControl20.Name = "userDefinedCategoryConfigControl20";
            this.userDefinedCategoryConfigControl20.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl20.TabIndex = 19;
            this.userDefinedCategoryConfigControl20.Title = "";
            // 
            // evmeVioRadioButtonPanel41
            // 
            this.evmeVioRadioButtonPanel41.Buttons = null;
            this.evmeVioRadioButtonPanel41.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel41.Name = "evmeVioRadioButtonPanel41";
            this.evmeVioRadioButtonPanel41.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel41.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel41.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel41.TabIndex = 0;
            this.evmeVioRadioButtonPanel41.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel42
            // 
            this.evmeVioRadioButtonPanel42.Buttons = null;
            this.evmeVioRadioButtonPanel42.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel42.Name = "evmeVioRadioButtonPanel42";
            this.evmeVioRadioButtonPanel42.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel42.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel42.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel42.TabIndex = 0;
            this.evmeVioRadioButtonPanel42.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel43
            // 
            this.evmeVioRadioButtonPanel43.Buttons = null;
            this.evmeVioRadioButtonPanel43.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel43.Name = "evmeVioRadioButtonPanel43";
            this.evmeVioRadioButtonPanel43.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel43.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel43.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel43.TabIndex = 0;
            this.evmeVioRadioButtonPanel43.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel44
            // 
            this.evmeVioRadioButtonPanel44.Buttons = null;
            this.evmeVioRadioButtonPanel44.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel44.Name = "evmeVioRadioButtonPanel44";
            this.evmeVioRadioButtonPanel44.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel44.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel44.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel44.TabIndex = 0;
            this.evmeVioRadioButtonPanel44.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl19
            // 
            this.userDefinedCategoryConfigControl19.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl19.Controls.Add(this.evmeVioRadioButtonPanel37);
            this.userDefinedCategoryConfigControl19.Controls.Add(this.evmeVioRadioButtonPanel38);
            this.userDefinedCategoryConfigControl19.Controls.Add(this.evmeVioRadioButtonPanel39);
            this.userDefinedCategoryConfigControl19.Controls.Add(this.evmeVioRadioButtonPanel40);
            this.userDefinedCategoryConfigControl19.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl19.Id = 0;
            this.userDefinedCategoryConfigControl19.InUse = false;
            this.userDefinedCategoryConfigControl19.Location = new System.Drawing.Point(0, 1260);
            this.userDefinedCategoryConfigControl19.Name = "userDefinedCategoryConfigControl19";
            this.userDefinedCategoryConfigControl19.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl19.TabIndex = 18;
            this.userDefinedCategoryConfigControl19.Title = "";
            // 
            // evmeVioRadioButtonPanel37
            // 
            this.evmeVioRadioButtonPanel37.Buttons = null;
            this.evmeVioRadioButtonPanel37.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel37.Name = "evmeVioRadioButtonPanel37";
            this.evmeVioRadioButtonPanel37.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel37.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel37.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel37.TabIndex = 0;
            this.evmeVioRadioButtonPanel37.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel38
            // 
            this.evmeVioRadioButtonPanel38.Buttons = null;
            this.evmeVioRadioButtonPanel38.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel38.Name = "evmeVioRadioButtonPanel38";
            this.evmeVioRadioButtonPanel38.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel38.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel38.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel38.TabIndex = 0;
            this.evmeVioRadioButtonPanel38.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel39
            // 
            this.evmeVioRadioButtonPanel39.Buttons = null;
            this.evmeVioRadioButtonPanel39.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel39.Name = "evmeVioRadioButtonPanel39";
            this.evmeVioRadioButtonPanel39.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel39.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel39.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel39.TabIndex = 0;
            this.evmeVioRadioButtonPanel39.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel40
            // 
            this.evmeVioRadioButtonPanel40.Buttons = null;
            this.evmeVioRadioButtonPanel40.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel40.Name = "evmeVioRadioButtonPanel40";
            this.evmeVioRadioButtonPanel40.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel40.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel40.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel40.TabIndex = 0;
            this.evmeVioRadioButtonPanel40.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl18
            // 
            this.userDefinedCategoryConfigControl18.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl18.Controls.Add(this.evmeVioRadioButtonPanel33);
            this.userDefinedCategoryConfigControl18.Controls.Add(this.evmeVioRadioButtonPanel34);
            this.userDefinedCategoryConfigControl18.Controls.Add(this.evmeVioRadioButtonPanel35);
            this.userDefinedCategoryConfigControl18.Controls.Add(this.evmeVioRadioButtonPanel36);
            this.userDefinedCategoryConfigControl18.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl18.Id = 0;
            this.userDefinedCategoryConfigControl18.InUse = false;
            this.userDefinedCategoryConfigControl18.Location = new System.Drawing.Point(0, 1190);
            this.userDefinedCategoryConfigControl18.Name = "userDefinedCategoryConfigControl18";
            this.userDefinedCategoryConfigControl18.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl18.TabIndex = 17;
            this.userDefinedCategoryConfigControl18.Title = "";
            // 
            // evmeVioRadioButtonPanel33
            // 
            this.evmeVioRadioButtonPanel33.Buttons = null;
            this.evmeVioRadioButtonPanel33.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel33.Name = "evmeVioRadioButtonPanel33";
            this.evmeVioRadioButtonPanel33.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel33.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel33.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel33.TabIndex = 0;
            this.evmeVioRadioButtonPanel33.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel34
            // 
            this.evmeVioRadioButtonPanel34.Buttons = null;
            this.evmeVioRadioButtonPanel34.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel34.Name = "evmeVioRadioButtonPanel34";
            this.evmeVioRadioButtonPanel34.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel34.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel34.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel34.TabIndex = 0;
            this.evmeVioRadioButtonPanel34.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel35
            // 
            this.evmeVioRadioButtonPanel35.Buttons = null;
            this.evmeVioRadioButtonPanel35.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel35.Name = "evmeVioRadioButtonPanel35";
            this.evmeVioRadioButtonPanel35.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel35.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel35.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel35.TabIndex = 0;
            this.evmeVioRadioButtonPanel35.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel36
            // 
            this.evmeVioRadioButtonPanel36.Buttons = null;
            this.evmeVioRadioButtonPanel36.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel36.Name = "evmeVioRadioButtonPanel36";
            this.evmeVioRadioButtonPanel36.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel36.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel36.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel36.TabIndex = 0;
            this.evmeVioRadioButtonPanel36.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl17
            // 
            this.userDefinedCategoryConfigControl17.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl17.Controls.Add(this.evmeVioRadioButtonPanel29);
            this.userDefinedCategoryConfigControl17.Controls.Add(this.evmeVioRadioButtonPanel30);
            this.userDefinedCategoryConfigControl17.Controls.Add(this.evmeVioRadioButtonPanel31);
            this.userDefinedCategoryConfigControl17.Controls.Add(this.evmeVioRadioButtonPanel32);
            this.userDefinedCategoryConfigControl17.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl17.Id = 0;
            this.userDefinedCategoryConfigControl17.InUse = false;
            this.userDefinedCategoryConfigControl17.Location = new System.Drawing.Point(1, 1120);
            this.userDefinedCategoryConfigControl17.Name = "userDefinedCategoryConfigControl17";
            this.userDefinedCategoryConfigControl17.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl17.TabIndex = 16;
            this.userDefinedCategoryConfigControl17.Title = "";
            // 
            // evmeVioRadioButtonPanel29
            // 
            this.evmeVioRadioButtonPanel29.Buttons = null;
            this.evmeVioRadioButtonPanel29.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel29.Name = "evmeVioRadioButtonPanel29";
            this.evmeVioRadioButtonPanel29.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel29.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel29.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel29.TabIndex = 0;
            this.evmeVioRadioButtonPanel29.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel30
            // 
            this.evmeVioRadioButtonPanel30.Buttons = null;
            this.evmeVioRadioButtonPanel30.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel30.Name = "evmeVioRadioButtonPanel30";
            this.evmeVioRadioButtonPanel30.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel30.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel30.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel30.TabIndex = 0;
            this.evmeVioRadioButtonPanel30.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel31
            // 
            this.evmeVioRadioButtonPanel31.Buttons = null;
            this.evmeVioRadioButtonPanel31.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel31.Name = "evmeVioRadioButtonPanel31";
            this.evmeVioRadioButtonPanel31.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel31.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel31.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel31.TabIndex = 0;
            this.evmeVioRadioButtonPanel31.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel32
            // 
            this.evmeVioRadioButtonPanel32.Buttons = null;
            this.evmeVioRadioButtonPanel32.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel32.Name = "evmeVioRadioButtonPanel32";
            this.evmeVioRadioButtonPanel32.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel32.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel32.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel32.TabIndex = 0;
            this.evmeVioRadioButtonPanel32.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl16
            // 
            this.userDefinedCategoryConfigControl16.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl16.Controls.Add(this.evmeVioRadioButtonPanel25);
            this.userDefinedCategoryConfigControl16.Controls.Add(this.evmeVioRadioButtonPanel26);
            this.userDefinedCategoryConfigControl16.Controls.Add(this.evmeVioRadioButtonPanel27);
            this.userDefinedCategoryConfigControl16.Controls.Add(this.evmeVioRadioButtonPanel28);
            this.userDefinedCategoryConfigControl16.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl16.Id = 0;
            this.userDefinedCategoryConfigControl16.InUse = false;
            this.userDefinedCategoryConfigControl16.Location = new System.Drawing.Point(1, 1050);
            this.userDefinedCategoryConfigControl16.Name = "userDefinedCategoryConfigControl16";
            this.userDefinedCategoryConfigControl16.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl16.TabIndex = 15;
            this.userDefinedCategoryConfigControl16.Title = "";
            // 
            // evmeVioRadioButtonPanel25
            // 
            this.evmeVioRadioButtonPanel25.Buttons = null;
            this.evmeVioRadioButtonPanel25.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel25.Name = "evmeVioRadioButtonPanel25";
            this.evmeVioRadioButtonPanel25.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel25.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel25.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel25.TabIndex = 0;
            this.evmeVioRadioButtonPanel25.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel26
            // 
            this.evmeVioRadioButtonPanel26.Buttons = null;
            this.evmeVioRadioButtonPanel26.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel26.Name = "evmeVioRadioButtonPanel26";
            this.evmeVioRadioButtonPanel26.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel26.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel26.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel26.TabIndex = 0;
            this.evmeVioRadioButtonPanel26.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel27
            // 
            this.evmeVioRadioButtonPanel27.Buttons = null;
            this.evmeVioRadioButtonPanel27.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel27.Name = "evmeVioRadioButtonPanel27";
            this.evmeVioRadioButtonPanel27.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel27.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel27.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel27.TabIndex = 0;
            this.evmeVioRadioButtonPanel27.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel28
            // 
            this.evmeVioRadioButtonPanel28.Buttons = null;
            this.evmeVioRadioButtonPanel28.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel28.Name = "evmeVioRadioButtonPanel28";
            this.evmeVioRadioButtonPanel28.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel28.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel28.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel28.TabIndex = 0;
            this.evmeVioRadioButtonPanel28.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl15
            // 
            this.userDefinedCategoryConfigControl15.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl15.Controls.Add(this.evmeVioRadioButtonPanel21);
            this.userDefinedCategoryConfigControl15.Controls.Add(this.evmeVioRadioButtonPanel22);
            this.userDefinedCategoryConfigControl15.Controls.Add(this.evmeVioRadioButtonPanel23);
            this.userDefinedCategoryConfigControl15.Controls.Add(this.evmeVioRadioButtonPanel24);
            this.userDefinedCategoryConfigControl15.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl15.Id = 0;
            this.userDefinedCategoryConfigControl15.InUse = false;
            this.userDefinedCategoryConfigControl15.Location = new System.Drawing.Point(1, 980);
            this.userDefinedCategoryConfigControl15.Name = "userDefinedCategoryConfigControl15";
            this.userDefinedCategoryConfigControl15.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl15.TabIndex = 14;
            this.userDefinedCategoryConfigControl15.Title = "";
            // 
            // evmeVioRadioButtonPanel21
            // 
            this.evmeVioRadioButtonPanel21.Buttons = null;
            this.evmeVioRadioButtonPanel21.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel21.Name = "evmeVioRadioButtonPanel21";
            this.evmeVioRadioButtonPanel21.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel21.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel21.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel21.TabIndex = 0;
            this.evmeVioRadioButtonPanel21.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel22
            // 
            this.evmeVioRadioButtonPanel22.Buttons = null;
            this.evmeVioRadioButtonPanel22.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel22.Name = "evmeVioRadioButtonPanel22";
            this.evmeVioRadioButtonPanel22.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel22.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel22.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel22.TabIndex = 0;
            this.evmeVioRadioButtonPanel22.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel23
            // 
            this.evmeVioRadioButtonPanel23.Buttons = null;
            this.evmeVioRadioButtonPanel23.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel23.Name = "evmeVioRadioButtonPanel23";
            this.evmeVioRadioButtonPanel23.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel23.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel23.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel23.TabIndex = 0;
            this.evmeVioRadioButtonPanel23.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel24
            // 
            this.evmeVioRadioButtonPanel24.Buttons = null;
            this.evmeVioRadioButtonPanel24.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel24.Name = "evmeVioRadioButtonPanel24";
            this.evmeVioRadioButtonPanel24.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel24.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel24.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel24.TabIndex = 0;
            this.evmeVioRadioButtonPanel24.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl14
            // 
            this.userDefinedCategoryConfigControl14.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl14.Controls.Add(this.evmeVioRadioButtonPanel17);
            this.userDefinedCategoryConfigControl14.Controls.Add(this.evmeVioRadioButtonPanel18);
            this.userDefinedCategoryConfigControl14.Controls.Add(this.evmeVioRadioButtonPanel19);
            this.userDefinedCategoryConfigControl14.Controls.Add(this.evmeVioRadioButtonPanel20);
            this.userDefinedCategoryConfigControl14.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl14.Id = 0;
            this.userDefinedCategoryConfigControl14.InUse = false;
            this.userDefinedCategoryConfigControl14.Location = new System.Drawing.Point(1, 910);
            this.userDefinedCategoryConfigControl14.Name = "userDefinedCategoryConfigControl14";
            this.userDefinedCategoryConfigControl14.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl14.TabIndex = 13;
            this.userDefinedCategoryConfigControl14.Title = "";
            // 
            // evmeVioRadioButtonPanel17
            // 
            this.evmeVioRadioButtonPanel17.Buttons = null;
            this.evmeVioRadioButtonPanel17.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel17.Name = "evmeVioRadioButtonPanel17";
            this.evmeVioRadioButtonPanel17.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel17.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel17.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel17.TabIndex = 0;
            this.evmeVioRadioButtonPanel17.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel18
            // 
            this.evmeVioRadioButtonPanel18.Buttons = null;
            this.evmeVioRadioButtonPanel18.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel18.Name = "evmeVioRadioButtonPanel18";
            this.evmeVioRadioButtonPanel18.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel18.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel18.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel18.TabIndex = 0;
            this.evmeVioRadioButtonPanel18.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel19
            // 
            this.evmeVioRadioButtonPanel19.Buttons = null;
            this.evmeVioRadioButtonPanel19.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel19.Name = "evmeVioRadioButtonPanel19";
            this.evmeVioRadioButtonPanel19.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel19.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel19.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel19.TabIndex = 0;
            this.evmeVioRadioButtonPanel19.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel20
            // 
            this.evmeVioRadioButtonPanel20.Buttons = null;
            this.evmeVioRadioButtonPanel20.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel20.Name = "evmeVioRadioButtonPanel20";
            this.evmeVioRadioButtonPanel20.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel20.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel20.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel20.TabIndex = 0;
            this.evmeVioRadioButtonPanel20.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl13
            // 
            this.userDefinedCategoryConfigControl13.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl13.Controls.Add(this.evmeVioRadioButtonPanel48);
            this.userDefinedCategoryConfigControl13.Controls.Add(this.evmeVioRadioButtonPanel14);
            this.userDefinedCategoryConfigControl13.Controls.Add(this.evmeVioRadioButtonPanel15);
            this.userDefinedCategoryConfigControl13.Controls.Add(this.evmeVioRadioButtonPanel16);
            this.userDefinedCategoryConfigControl13.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl13.Id = 0;
            this.userDefinedCategoryConfigControl13.InUse = false;
            this.userDefinedCategoryConfigControl13.Location = new System.Drawing.Point(1, 840);
            this.userDefinedCategoryConfigControl13.Name = "userDefinedCategoryConfigControl13";
            this.userDefinedCategoryConfigControl13.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl13.TabIndex = 12;
            this.userDefinedCategoryConfigControl13.Title = "";
            // 
            // evmeVioRadioButtonPanel48
            // 
            this.evmeVioRadioButtonPanel48.Buttons = null;
            this.evmeVioRadioButtonPanel48.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel48.Name = "evmeVioRadioButtonPanel48";
            this.evmeVioRadioButtonPanel48.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel48.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel48.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel48.TabIndex = 0;
            this.evmeVioRadioButtonPanel48.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel14
            // 
            this.evmeVioRadioButtonPanel14.Buttons = null;
            this.evmeVioRadioButtonPanel14.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel14.Name = "evmeVioRadioButtonPanel14";
            this.evmeVioRadioButtonPanel14.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel14.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel14.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel14.TabIndex = 0;
            this.evmeVioRadioButtonPanel14.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel15
            // 
            this.evmeVioRadioButtonPanel15.Buttons = null;
            this.evmeVioRadioButtonPanel15.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel15.Name = "evmeVioRadioButtonPanel15";
            this.evmeVioRadioButtonPanel15.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel15.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel15.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel15.TabIndex = 0;
            this.evmeVioRadioButtonPanel15.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel16
            // 
            this.evmeVioRadioButtonPanel16.Buttons = null;
            this.evmeVioRadioButtonPanel16.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel16.Name = "evmeVioRadioButtonPanel16";
            this.evmeVioRadioButtonPanel16.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel16.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel16.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel16.TabIndex = 0;
            this.evmeVioRadioButtonPanel16.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl12
            // 
            this.userDefinedCategoryConfigControl12.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl12.Controls.Add(this.evmeVioRadioButtonPanel11);
            this.userDefinedCategoryConfigControl12.Controls.Add(this.evmeVioRadioButtonPanel12);
            this.userDefinedCategoryConfigControl12.Controls.Add(this.evmeVioRadioButtonPanel13);
            this.userDefinedCategoryConfigControl12.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl12.Id = 0;
            this.userDefinedCategoryConfigControl12.InUse = false;
            this.userDefinedCategoryConfigControl12.Location = new System.Drawing.Point(0, 770);
            this.userDefinedCategoryConfigControl12.Name = "userDefinedCategoryConfigControl12";
            this.userDefinedCategoryConfigControl12.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl12.TabIndex = 11;
            this.userDefinedCategoryConfigControl12.Title = "";
            // 
            // evmeVioRadioButtonPanel11
            // 
            this.evmeVioRadioButtonPanel11.Buttons = null;
            this.evmeVioRadioButtonPanel11.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel11.Name = "evmeVioRadioButtonPanel11";
            this.evmeVioRadioButtonPanel11.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel11.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel11.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel11.TabIndex = 0;
            this.evmeVioRadioButtonPanel11.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel12
            // 
            this.evmeVioRadioButtonPanel12.Buttons = null;
            this.evmeVioRadioButtonPanel12.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel12.Name = "evmeVioRadioButtonPanel12";
            this.evmeVioRadioButtonPanel12.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel12.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel12.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel12.TabIndex = 0;
            this.evmeVioRadioButtonPanel12.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel13
            // 
            this.evmeVioRadioButtonPanel13.Buttons = null;
            this.evmeVioRadioButtonPanel13.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel13.Name = "evmeVioRadioButtonPanel13";
            this.evmeVioRadioButtonPanel13.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel13.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel13.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel13.TabIndex = 0;
            this.evmeVioRadioButtonPanel13.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl11
            // 
            this.userDefinedCategoryConfigControl11.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl11.Controls.Add(this.evmeVioRadioButtonPanel45);
            this.userDefinedCategoryConfigControl11.Controls.Add(this.evmeVioRadioButtonPanel9);
            this.userDefinedCategoryConfigControl11.Controls.Add(this.evmeVioRadioButtonPanel10);
            this.userDefinedCategoryConfigControl11.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl11.Id = 0;
            this.userDefinedCategoryConfigControl11.InUse = false;
            this.userDefinedCategoryConfigControl11.Location = new System.Drawing.Point(0, 700);
            this.userDefinedCategoryConfigControl11.Name = "userDefinedCategoryConfigControl11";
            this.userDefinedCategoryConfigControl11.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl11.TabIndex = 10;
            this.userDefinedCategoryConfigControl11.Title = "";
            // 
            // evmeVioRadioButtonPanel45
            // 
            this.evmeVioRadioButtonPanel45.Buttons = null;
            this.evmeVioRadioButtonPanel45.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel45.Name = "evmeVioRadioButtonPanel45";
            this.evmeVioRadioButtonPanel45.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel45.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel45.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel45.TabIndex = 0;
            this.evmeVioRadioButtonPanel45.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel9
            // 
            this.evmeVioRadioButtonPanel9.Buttons = null;
            this.evmeVioRadioButtonPanel9.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel9.Name = "evmeVioRadioButtonPanel9";
            this.evmeVioRadioButtonPanel9.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel9.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel9.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel9.TabIndex = 0;
            this.evmeVioRadioButtonPanel9.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel10
            // 
            this.evmeVioRadioButtonPanel10.Buttons = null;
            this.evmeVioRadioButtonPanel10.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel10.Name = "evmeVioRadioButtonPanel10";
            this.evmeVioRadioButtonPanel10.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel10.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel10.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel10.TabIndex = 0;
            this.evmeVioRadioButtonPanel10.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl10
            // 
            this.userDefinedCategoryConfigControl10.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl10.Controls.Add(this.evmeVioRadioButtonPanel46);
            this.userDefinedCategoryConfigControl10.Controls.Add(this.evmeVioRadioButtonPanel8);
            this.userDefinedCategoryConfigControl10.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl10.Id = 0;
            this.userDefinedCategoryConfigControl10.InUse = false;
            this.userDefinedCategoryConfigControl10.Location = new System.Drawing.Point(1, 630);
            this.userDefinedCategoryConfigControl10.Name = "userDefinedCategoryConfigControl10";
            this.userDefinedCategoryConfigControl10.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl10.TabIndex = 9;
            this.userDefinedCategoryConfigControl10.Title = "";
            // 
            // evmeVioRadioButtonPanel46
            // 
            this.evmeVioRadioButtonPanel46.Buttons = null;
            this.evmeVioRadioButtonPanel46.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel46.Name = "evmeVioRadioButtonPanel46";
            this.evmeVioRadioButtonPanel46.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel46.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel46.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel46.TabIndex = 0;
            this.evmeVioRadioButtonPanel46.Text = "evmeVioRadioButtonPanel1";
            // 
            // evmeVioRadioButtonPanel8
            // 
            this.evmeVioRadioButtonPanel8.Buttons = null;
            this.evmeVioRadioButtonPanel8.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel8.Name = "evmeVioRadioButtonPanel8";
            this.evmeVioRadioButtonPanel8.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel8.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel8.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel8.TabIndex = 0;
            this.evmeVioRadioButtonPanel8.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl9
            // 
            this.userDefinedCategoryConfigControl9.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl9.Controls.Add(this.evmeVioRadioButtonPanel7);
            this.userDefinedCategoryConfigControl9.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl9.Id = 0;
            this.userDefinedCategoryConfigControl9.InUse = false;
            this.userDefinedCategoryConfigControl9.Location = new System.Drawing.Point(0, 560);
            this.userDefinedCategoryConfigControl9.Name = "userDefinedCategoryConfigControl9";
            this.userDefinedCategoryConfigControl9.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl9.TabIndex = 8;
            this.userDefinedCategoryConfigControl9.Title = "";
            // 
            // evmeVioRadioButtonPanel7
            // 
            this.evmeVioRadioButtonPanel7.Buttons = null;
            this.evmeVioRadioButtonPanel7.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel7.Name = "evmeVioRadioButtonPanel7";
            this.evmeVioRadioButtonPanel7.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel7.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel7.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel7.TabIndex = 0;
            this.evmeVioRadioButtonPanel7.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl8
            // 
            this.userDefinedCategoryConfigControl8.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl8.Controls.Add(this.evmeVioRadioButtonPanel6);
            this.userDefinedCategoryConfigControl8.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl8.Id = 0;
            this.userDefinedCategoryConfigControl8.InUse = false;
            this.userDefinedCategoryConfigControl8.Location = new System.Drawing.Point(0, 490);
            this.userDefinedCategoryConfigControl8.Name = "userDefinedCategoryConfigControl8";
            this.userDefinedCategoryConfigControl8.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl8.TabIndex = 7;
            this.userDefinedCategoryConfigControl8.Title = "";
            // 
            // evmeVioRadioButtonPanel6
            // 
            this.evmeVioRadioButtonPanel6.Buttons = null;
            this.evmeVioRadioButtonPanel6.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel6.Name = "evmeVioRadioButtonPanel6";
            this.evmeVioRadioButtonPanel6.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel6.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel6.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel6.TabIndex = 0;
            this.evmeVioRadioButtonPanel6.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl7
            // 
            this.userDefinedCategoryConfigControl7.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl7.Controls.Add(this.evmeVioRadioButtonPanel5);
            this.userDefinedCategoryConfigControl7.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl7.Id = 0;
            this.userDefinedCategoryConfigControl7.InUse = false;
            this.userDefinedCategoryConfigControl7.Location = new System.Drawing.Point(0, 350);
            this.userDefinedCategoryConfigControl7.Name = "userDefinedCategoryConfigControl7";
            this.userDefinedCategoryConfigControl7.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl7.TabIndex = 6;
            this.userDefinedCategoryConfigControl7.Title = "";
            // 
            // evmeVioRadioButtonPanel5
            // 
            this.evmeVioRadioButtonPanel5.Buttons = null;
            this.evmeVioRadioButtonPanel5.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel5.Name = "evmeVioRadioButtonPanel5";
            this.evmeVioRadioButtonPanel5.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel5.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel5.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel5.TabIndex = 0;
            this.evmeVioRadioButtonPanel5.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl6
            // 
            this.userDefinedCategoryConfigControl6.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl6.Controls.Add(this.evmeVioRadioButtonPanel4);
            this.userDefinedCategoryConfigControl6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl6.Id = 0;
            this.userDefinedCategoryConfigControl6.InUse = false;
            this.userDefinedCategoryConfigControl6.Location = new System.Drawing.Point(0, 420);
            this.userDefinedCategoryConfigControl6.Name = "userDefinedCategoryConfigControl6";
            this.userDefinedCategoryConfigControl6.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl6.TabIndex = 5;
            this.userDefinedCategoryConfigControl6.Title = "";
            // 
            // evmeVioRadioButtonPanel4
            // 
            this.evmeVioRadioButtonPanel4.Buttons = null;
            this.evmeVioRadioButtonPanel4.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel4.Name = "evmeVioRadioButtonPanel4";
            this.evmeVioRadioButtonPanel4.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel4.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel4.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel4.TabIndex = 0;
            this.evmeVioRadioButtonPanel4.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl5
            // 
            this.userDefinedCategoryConfigControl5.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl5.Controls.Add(this.evmeVioRadioButtonPanel3);
            this.userDefinedCategoryConfigControl5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl5.Id = 0;
            this.userDefinedCategoryConfigControl5.InUse = false;
            this.userDefinedCategoryConfigControl5.Location = new System.Drawing.Point(0, 280);
            this.userDefinedCategoryConfigControl5.Name = "userDefinedCategoryConfigControl5";
            this.userDefinedCategoryConfigControl5.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl5.TabIndex = 4;
            this.userDefinedCategoryConfigControl5.Title = "";
            // 
            // evmeVioRadioButtonPanel3
            // 
            this.evmeVioRadioButtonPanel3.Buttons = null;
            this.evmeVioRadioButtonPanel3.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel3.Name = "evmeVioRadioButtonPanel3";
            this.evmeVioRadioButtonPanel3.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel3.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel3.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel3.TabIndex = 0;
            this.evmeVioRadioButtonPanel3.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl4
            // 
            this.userDefinedCategoryConfigControl4.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl4.Controls.Add(this.evmeVioRadioButtonPanel2);
            this.userDefinedCategoryConfigControl4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl4.Id = 0;
            this.userDefinedCategoryConfigControl4.InUse = false;
            this.userDefinedCategoryConfigControl4.Location = new System.Drawing.Point(0, 210);
            this.userDefinedCategoryConfigControl4.Name = "userDefinedCategoryConfigControl4";
            this.userDefinedCategoryConfigControl4.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl4.TabIndex = 3;
            this.userDefinedCategoryConfigControl4.Title = "";
            // 
            // evmeVioRadioButtonPanel2
            // 
            this.evmeVioRadioButtonPanel2.Buttons = null;
            this.evmeVioRadioButtonPanel2.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel2.Name = "evmeVioRadioButtonPanel2";
            this.evmeVioRadioButtonPanel2.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel2.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel2.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel2.TabIndex = 0;
            this.evmeVioRadioButtonPanel2.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl3
            // 
            this.userDefinedCategoryConfigControl3.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl3.Controls.Add(this.evmeVioRadioButtonPanel47);
            this.userDefinedCategoryConfigControl3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl3.Id = 0;
            this.userDefinedCategoryConfigControl3.InUse = false;
            this.userDefinedCategoryConfigControl3.Location = new System.Drawing.Point(0, 140);
            this.userDefinedCategoryConfigControl3.Name = "userDefinedCategoryConfigControl3";
            this.userDefinedCategoryConfigControl3.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl3.TabIndex = 2;
            this.userDefinedCategoryConfigControl3.Title = "";
            // 
            // evmeVioRadioButtonPanel47
            // 
            this.evmeVioRadioButtonPanel47.Buttons = null;
            this.evmeVioRadioButtonPanel47.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel47.Name = "evmeVioRadioButtonPanel47";
            this.evmeVioRadioButtonPanel47.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel47.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel47.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel47.TabIndex = 0;
            this.evmeVioRadioButtonPanel47.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl2
            // 
            this.userDefinedCategoryConfigControl2.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl2.Controls.Add(this.evmeVioRadioButtonPanel1);
            this.userDefinedCategoryConfigControl2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl2.Id = 0;
            this.userDefinedCategoryConfigControl2.InUse = false;
            this.userDefinedCategoryConfigControl2.Location = new System.Drawing.Point(0, 70);
            this.userDefinedCategoryConfigControl2.Name = "userDefinedCategoryConfigControl2";
            this.userDefinedCategoryConfigControl2.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl2.TabIndex = 1;
            this.userDefinedCategoryConfigControl2.Title = "";
            // 
            // evmeVioRadioButtonPanel1
            // 
            this.evmeVioRadioButtonPanel1.Buttons = null;
            this.evmeVioRadioButtonPanel1.Location = new System.Drawing.Point(20, 10);
            this.evmeVioRadioButtonPanel1.Name = "evmeVioRadioButtonPanel1";
            this.evmeVioRadioButtonPanel1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Button;
            this.evmeVioRadioButtonPanel1.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel1.Size = new System.Drawing.Size(120, 50);
            this.evmeVioRadioButtonPanel1.TabIndex = 0;
            this.evmeVioRadioButtonPanel1.Text = "evmeVioRadioButtonPanel1";
            // 
            // userDefinedCategoryConfigControl1
            // 
            this.userDefinedCategoryConfigControl1.BackColor = System.Drawing.Color.White;
            this.userDefinedCategoryConfigControl1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.userDefinedCategoryConfigControl1.Id = 0;
            this.userDefinedCategoryConfigControl1.InUse = false;
            this.userDefinedCategoryConfigControl1.Location = new System.Drawing.Point(0, 0);
            this.userDefinedCategoryConfigControl1.Name = "userDefinedCategoryConfigControl1";
            this.userDefinedCategoryConfigControl1.Size = new System.Drawing.Size(449, 70);
            this.userDefinedCategoryConfigControl1.TabIndex = 0;
            this.userDefinedCategoryConfigControl1.Title = "";
            // 
            // verticalControlSpace1
            // 
            this.verticalControlSpace1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.verticalControlSpace1.Location = new System.Drawing.Point(840, 0);
            this.verticalControlSpace1.Name = "verticalControlSpace1";
            this.verticalControlSpace1.Size = new System.Drawing.Size(10, 1250);
            this.verticalControlSpace1.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Both;
            this.verticalControlSpace1.TabIndex = 62;
            this.verticalControlSpace1.Text = "verticalControlSpace1";
            // 
            // _dataWorker
            // 
            this._dataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._dataWorker_DoWork);
            this._dataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._dataWorker_RunWorkerCompleted);
            // 
            // UserDefinedCategoriesConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.verticalControlSpace1);
            this.Controls.Add(this._autoScrollPanel);
            this.Controls.Add(this._listBoxMainCategories);            
            this.Controls.Add(this.verticalControlSpace2);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UserDefinedCategoriesConfiguration";
            this.Size = new System.Drawing.Size(1000, 1250);
            this._evmeVioToolPanel.ResumeLayout(false);
            this.evmeVioToolBar2.ResumeLayout(false);
            this._toolbarLabel.ResumeLayout(false);
            this._autoScrollPanel.ResumeLayout(false);
            this._autoScrollPanel.PerformLayout();
            this._contentPanel.ResumeLayout(false);
            this.userDefinedCategoryConfigControl20.ResumeLayout(false);
            this.userDefinedCategoryConfigControl20.PerformLayout();
            this.userDefinedCategoryConfigControl19.ResumeLayout(false);
            this.userDefinedCategoryConfigControl19.PerformLayout();
            this.userDefinedCategoryConfigControl18.ResumeLayout(false);
            this.userDefinedCategoryConfigControl18.PerformLayout();
            this.userDefinedCategoryConfigControl17.ResumeLayout(false);
            this.userDefinedCategoryConfigControl17.PerformLayout();
            this.userDefinedCategoryConfigControl16.ResumeLayout(false);
            this.userDefinedCategoryConfigControl16.PerformLayout();
            this.userDefinedCategoryConfigControl15.ResumeLayout(false);
            this.userDefinedCategoryConfigControl15.PerformLayout();
            this.userDefinedCategoryConfigControl14.ResumeLayout(false);
            this.userDefinedCategoryConfigControl14.PerformLayout();
            this.userDefinedCategoryConfigControl13.ResumeLayout(false);
            this.userDefinedCategoryConfigControl13.PerformLayout();
            this.userDefinedCategoryConfigControl12.ResumeLayout(false);
            this.userDefinedCategoryConfigControl12.PerformLayout();
            this.userDefinedCategoryConfigControl11.ResumeLayout(false);
            this.userDefinedCategoryConfigControl11.PerformLayout();
            this.userDefinedCategoryConfigControl10.ResumeLayout(false);
            this.userDefinedCategoryConfigControl10.PerformLayout();
            this.userDefinedCategoryConfigControl9.ResumeLayout(false);
            this.userDefinedCategoryConfigControl9.PerformLayout();
            this.userDefinedCategoryConfigControl8.ResumeLayout(false);
            this.userDefinedCategoryConfigControl8.PerformLayout();
            this.userDefinedCategoryConfigControl7.ResumeLayout(false);
            this.userDefinedCategoryConfigControl7.PerformLayout();
            this.userDefinedCategoryConfigControl6.ResumeLayout(false);
            this.userDefinedCategoryConfigControl6.PerformLayout();
            this.userDefinedCategoryConfigControl5.ResumeLayout(false);
            this.userDefinedCategoryConfigControl5.PerformLayout();
            this.userDefinedCategoryConfigControl4.ResumeLayout(false);
            this.userDefinedCategoryConfigControl4.PerformLayout();
            this.userDefinedCategoryConfigControl3.ResumeLayout(false);
            this.userDefinedCategoryConfigControl3.PerformLayout();
            this.userDefinedCategoryConfigControl2.ResumeLayout(false);
            this.userDefinedCategoryConfigControl2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private WorkoutSetUserConfiguration _currentConfiguration;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace2;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _toolbarLabel;
        private EvmeVioListBox _listBoxMainCategories;
        private System.Windows.Forms.Label _headline;
        private System.Windows.Forms.Panel _autoScrollPanel;
        private System.Windows.Forms.Panel _contentPanel;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace1;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl12;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel11;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel12;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel13;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl11;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel45;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel9;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel10;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl10;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel46;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel8;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl9;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel7;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl8;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel6;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl7;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel5;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl6;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel4;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl5;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel3;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl4;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel2;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl3;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel47;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl2;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel1;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl1;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl20;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel41;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel42;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel43;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel44;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl19;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel37;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel38;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel39;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel40;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl18;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel33;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel34;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel35;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel36;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl17;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel29;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel30;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel31;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel32;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl16;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel25;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel26;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel27;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel28;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl15;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel21;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel22;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel23;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel24;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl14;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel17;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel18;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel19;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel20;
        private UserDefinedCategoryConfigControl userDefinedCategoryConfigControl13;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel48;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel14;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel15;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel16;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar2;
        private Label _labelUserDefinedCategories;
        private BackgroundWorker _dataWorker;
    }
}
