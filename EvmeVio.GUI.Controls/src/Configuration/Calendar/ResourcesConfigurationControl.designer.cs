namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    partial class ResourcesConfigurationControl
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourcesConfigurationControl));
            _spacer = new GUI.Style.Controls.VerticalControlSpace();
            _help = new System.Windows.Forms.WebBrowser();
            evmeVioToolBar1 = new GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            _comboBoxLocationFilter = new System.Windows.Forms.ComboBox();
            _actionBar = new GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            _buttonDelete = new GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            _evmeVioListBox = new GUI.Style.Controls.ListBox.EvmeVioListBox();
            verticalControlSpace2 = new GUI.Style.Controls.VerticalControlSpace();
            _evmeVioToolPanel = new GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            _scrollPanel = new System.Windows.Forms.Panel();
            _actionButtonConfigurationControlOnlineService = new ActionButtonConfigurationControl();
            _evmeVioListBoxAllowedAppointmentCategories = new GUI.Style.Controls.ListBox.EvmeVioListBox();
            _evmeVioToolBarAllowedAppointmentCategories = new GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            _actionBarAllowedAppointmentCategory = new GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory = new GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            _headlineAllowedAppointmentCategories = new GUI.Style.Controls.HeadlineLabel();
            _controlPanel = new System.Windows.Forms.Panel();
            _comboBoxConfigurationLocation = new ComboBoxConfigurationControl();
            _yesNoConfigurationControlNonBlocking = new YesNoConfigurationControl();
            _buttonPanel = new GUI.Style.Controls.EvmeVioRadioButtonPanel(components);
            _yesNoConfigurationShowInCompactView = new YesNoConfigurationControl();
            _iconConfigurationControl = new IconConfigurationControl();
            _textConfigurationControlTitle = new TextConfigurationControl();
            evmeVioToolBar1.SuspendLayout();
            _evmeVioToolPanel.SuspendLayout();
            _scrollPanel.SuspendLayout();
            _evmeVioToolBarAllowedAppointmentCategories.SuspendLayout();
            _controlPanel.SuspendLayout();
            _yesNoConfigurationControlNonBlocking.SuspendLayout();
            SuspendLayout();
            // 
            // _spacer
            // 
            _spacer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            _spacer.Location = new System.Drawing.Point(710, 0);
            _spacer.Name = "_spacer";
            _spacer.Size = new System.Drawing.Size(10, 915);
            _spacer.SpacerMode = GUI.Style.Controls.SpacerMode.TransitionOnly;
            _spacer.TabIndex = 63;
            // 
            // _help
            // 
            _help.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _help.Location = new System.Drawing.Point(720, 60);
            _help.MinimumSize = new System.Drawing.Size(20, 20);
            _help.Name = "_help";
            _help.Size = new System.Drawing.Size(330, 855);
            _help.TabIndex = 62;
            // 
            // evmeVioToolBar1
            // 
            evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            evmeVioToolBar1.Controls.Add(_comboBoxLocationFilter);
            evmeVioToolBar1.Controls.Add(_actionBar);
            evmeVioToolBar1.Controls.Add(_buttonDelete);
            evmeVioToolBar1.DrawBackground = true;
            evmeVioToolBar1.DrawBottomLine = true;
            evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            evmeVioToolBar1.Name = "evmeVioToolBar1";
            evmeVioToolBar1.Size = new System.Drawing.Size(710, 60);
            evmeVioToolBar1.TabIndex = 50;
            // 
            // _comboBoxLocationFilter
            // 
            _comboBoxLocationFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _comboBoxLocationFilter.FormattingEnabled = true;
            _comboBoxLocationFilter.Location = new System.Drawing.Point(10, 11);
            _comboBoxLocationFilter.Name = "_comboBoxLocationFilter";
            _comboBoxLocationFilter.Size = new System.Drawing.Size(194, 21);
            _comboBoxLocationFilter.TabIndex = 61;
            _comboBoxLocationFilter.SelectedIndexChanged += ComboBoxLocationFilter_SelectedIndexChanged;
            // 
            // _actionBar
            // 
            _actionBar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            _actionBar.DisplayStyle = GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.ActionButton;
            _actionBar.Location = new System.Drawing.Point(210, 0);
            _actionBar.Name = "_actionBar";
            _actionBar.Size = new System.Drawing.Size(40, 39);
            _actionBar.TabIndex = 60;
            // 
            // _buttonDelete
            // 
            _buttonDelete.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            _buttonDelete.ButtonStyle = GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Action;
            _buttonDelete.CenterText = false;
            _buttonDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _buttonDelete.ForeColor = System.Drawing.Color.White;
            _buttonDelete.GlobalShortCut = System.Windows.Forms.Keys.None;
            _buttonDelete.Image = (System.Drawing.Image)resources.GetObject("_buttonDelete.Image");
            _buttonDelete.ImageId = "icon_delete";
            _buttonDelete.IsSelected = false;
            _buttonDelete.Location = new System.Drawing.Point(320, 0);
            _buttonDelete.Name = "_buttonDelete";
            _buttonDelete.ProcessGlobalKeyEvents = true;
            _buttonDelete.Size = new System.Drawing.Size(110, 40);
            _buttonDelete.TabIndex = 4;
            _buttonDelete.Text = "Löschen";
            _buttonDelete.UseVisualStyleBackColor = true;
            _buttonDelete.Click += ButtonDeleteClick;
            // 
            // _evmeVioListBox
            // 
            _evmeVioListBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            _evmeVioListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _evmeVioListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            _evmeVioListBox.FocusOnMouseOver = false;
            _evmeVioListBox.FormattingEnabled = true;
            _evmeVioListBox.IntegralHeight = false;
            _evmeVioListBox.Location = new System.Drawing.Point(0, 60);
            _evmeVioListBox.Name = "_evmeVioListBox";
            _evmeVioListBox.ShowHiddenItems = false;
            _evmeVioListBox.Size = new System.Drawing.Size(250, 855);
            _evmeVioListBox.TabIndex = 61;
            _evmeVioListBox.SelectedIndexChanged += EvmeVioListBoxSelectedIndexChanged;
            // 
            // verticalControlSpace2
            // 
            verticalControlSpace2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            verticalControlSpace2.Location = new System.Drawing.Point(250, 0);
            verticalControlSpace2.Name = "verticalControlSpace2";
            verticalControlSpace2.Size = new System.Drawing.Size(10, 915);
            verticalControlSpace2.SpacerMode = GUI.Style.Controls.SpacerMode.TransitionOnly;
            verticalControlSpace2.TabIndex = 60;
            verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // _evmeVioToolPanel
            // 
            _evmeVioToolPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            _evmeVioToolPanel.Controls.Add(evmeVioToolBar1);
            _evmeVioToolPanel.DrawBackground = true;
            _evmeVioToolPanel.DrawBottomLine = false;
            _evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            _evmeVioToolPanel.Name = "_evmeVioToolPanel";
            _evmeVioToolPanel.Size = new System.Drawing.Size(1050, 60);
            _evmeVioToolPanel.TabIndex = 59;
            // 
            // _scrollPanel
            // 
            _scrollPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            _scrollPanel.AutoScroll = true;
            _scrollPanel.BackColor = System.Drawing.Color.White;
            _scrollPanel.Controls.Add(_actionButtonConfigurationControlOnlineService);
            _scrollPanel.Controls.Add(_evmeVioListBoxAllowedAppointmentCategories);
            _scrollPanel.Controls.Add(_evmeVioToolBarAllowedAppointmentCategories);
            _scrollPanel.Controls.Add(_headlineAllowedAppointmentCategories);
            _scrollPanel.Controls.Add(_controlPanel);
            _scrollPanel.Location = new System.Drawing.Point(260, 60);
            _scrollPanel.Name = "_scrollPanel";
            _scrollPanel.Size = new System.Drawing.Size(450, 855);
            _scrollPanel.TabIndex = 64;
            // 
            // _actionButtonConfigurationControlOnlineService
            // 
            _actionButtonConfigurationControlOnlineService.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _actionButtonConfigurationControlOnlineService.BackColor = System.Drawing.Color.White;
            _actionButtonConfigurationControlOnlineService.ButtonAction = null;
            _actionButtonConfigurationControlOnlineService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            _actionButtonConfigurationControlOnlineService.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            _actionButtonConfigurationControlOnlineService.Label = "Online Kalender: - nicht verbunden -";
            _actionButtonConfigurationControlOnlineService.Location = new System.Drawing.Point(0, 350);
            _actionButtonConfigurationControlOnlineService.Name = "_actionButtonConfigurationControlOnlineService";
            _actionButtonConfigurationControlOnlineService.Size = new System.Drawing.Size(450, 70);
            _actionButtonConfigurationControlOnlineService.TabIndex = 74;
            _actionButtonConfigurationControlOnlineService.Visible = false;
            // 
            // _evmeVioListBoxAllowedAppointmentCategories
            // 
            _evmeVioListBoxAllowedAppointmentCategories.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _evmeVioListBoxAllowedAppointmentCategories.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _evmeVioListBoxAllowedAppointmentCategories.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            _evmeVioListBoxAllowedAppointmentCategories.Enabled = false;
            _evmeVioListBoxAllowedAppointmentCategories.FocusOnMouseOver = false;
            _evmeVioListBoxAllowedAppointmentCategories.FormattingEnabled = true;
            _evmeVioListBoxAllowedAppointmentCategories.Location = new System.Drawing.Point(0, 514);
            _evmeVioListBoxAllowedAppointmentCategories.Name = "_evmeVioListBoxAllowedAppointmentCategories";
            _evmeVioListBoxAllowedAppointmentCategories.ShowHiddenItems = false;
            _evmeVioListBoxAllowedAppointmentCategories.Size = new System.Drawing.Size(450, 340);
            _evmeVioListBoxAllowedAppointmentCategories.Sorted = true;
            _evmeVioListBoxAllowedAppointmentCategories.TabIndex = 68;
            _evmeVioListBoxAllowedAppointmentCategories.Visible = false;
            _evmeVioListBoxAllowedAppointmentCategories.SelectedIndexChanged += EvmeVioListBoxAllowedAppointmentCategoriesSelectedIndexChanged;
            // 
            // _evmeVioToolBarAllowedAppointmentCategories
            // 
            _evmeVioToolBarAllowedAppointmentCategories.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _evmeVioToolBarAllowedAppointmentCategories.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            _evmeVioToolBarAllowedAppointmentCategories.Controls.Add(_actionBarAllowedAppointmentCategory);
            _evmeVioToolBarAllowedAppointmentCategories.Controls.Add(_evmeVioToolbarButtonRemoveAllowedAppointmentCategory);
            _evmeVioToolBarAllowedAppointmentCategories.DrawBackground = false;
            _evmeVioToolBarAllowedAppointmentCategories.DrawBottomLine = true;
            _evmeVioToolBarAllowedAppointmentCategories.Location = new System.Drawing.Point(0, 454);
            _evmeVioToolBarAllowedAppointmentCategories.Name = "_evmeVioToolBarAllowedAppointmentCategories";
            _evmeVioToolBarAllowedAppointmentCategories.Size = new System.Drawing.Size(450, 60);
            _evmeVioToolBarAllowedAppointmentCategories.TabIndex = 69;
            _evmeVioToolBarAllowedAppointmentCategories.Visible = false;
            // 
            // _actionBarAllowedAppointmentCategory
            // 
            _actionBarAllowedAppointmentCategory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            _actionBarAllowedAppointmentCategory.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            _actionBarAllowedAppointmentCategory.DisplayStyle = GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.ActionButton;
            _actionBarAllowedAppointmentCategory.Enabled = false;
            _actionBarAllowedAppointmentCategory.Location = new System.Drawing.Point(410, 0);
            _actionBarAllowedAppointmentCategory.Name = "_actionBarAllowedAppointmentCategory";
            _actionBarAllowedAppointmentCategory.Size = new System.Drawing.Size(40, 40);
            _actionBarAllowedAppointmentCategory.TabIndex = 61;
            // 
            // _evmeVioToolbarButtonRemoveAllowedAppointmentCategory
            // 
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.ButtonStyle = GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Action;
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.CenterText = false;
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.Enabled = false;
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.ForeColor = System.Drawing.Color.White;
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.GlobalShortCut = System.Windows.Forms.Keys.None;
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.Image = (System.Drawing.Image)resources.GetObject("_evmeVioToolbarButtonRemoveAllowedAppointmentCategory.Image");
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.ImageId = "icon_delete";
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.IsSelected = false;
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.Location = new System.Drawing.Point(60, 0);
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.Name = "_evmeVioToolbarButtonRemoveAllowedAppointmentCategory";
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.ProcessGlobalKeyEvents = true;
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.Size = new System.Drawing.Size(110, 40);
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.TabIndex = 61;
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.Text = "Entfernen";
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.UseVisualStyleBackColor = true;
            _evmeVioToolbarButtonRemoveAllowedAppointmentCategory.Click += EvmeVioToolbarButtonRemoveAllowedAppointmentCategoryClick;
            // 
            // _headlineAllowedAppointmentCategories
            // 
            _headlineAllowedAppointmentCategories.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _headlineAllowedAppointmentCategories.Location = new System.Drawing.Point(0, 434);
            _headlineAllowedAppointmentCategories.Name = "_headlineAllowedAppointmentCategories";
            _headlineAllowedAppointmentCategories.Size = new System.Drawing.Size(450, 20);
            _headlineAllowedAppointmentCategories.TabIndex = 67;
            _headlineAllowedAppointmentCategories.Text = "Erlaubte Termintypen";
            // 
            // _controlPanel
            // 
            _controlPanel.AutoSize = true;
            _controlPanel.Controls.Add(_comboBoxConfigurationLocation);
            _controlPanel.Controls.Add(_yesNoConfigurationControlNonBlocking);
            _controlPanel.Controls.Add(_yesNoConfigurationShowInCompactView);
            _controlPanel.Controls.Add(_iconConfigurationControl);
            _controlPanel.Controls.Add(_textConfigurationControlTitle);
            _controlPanel.Dock = System.Windows.Forms.DockStyle.Top;
            _controlPanel.Location = new System.Drawing.Point(0, 0);
            _controlPanel.Name = "_controlPanel";
            _controlPanel.Size = new System.Drawing.Size(450, 353);
            _controlPanel.TabIndex = 7;
            // 
            // _comboBoxConfigurationLocation
            // 
            _comboBoxConfigurationLocation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _comboBoxConfigurationLocation.BackColor = System.Drawing.Color.White;
            _comboBoxConfigurationLocation.DataSource = null;
            _comboBoxConfigurationLocation.DisplayMember = "";
            _comboBoxConfigurationLocation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            _comboBoxConfigurationLocation.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            _comboBoxConfigurationLocation.Label = "Standortzuweisung";
            _comboBoxConfigurationLocation.Location = new System.Drawing.Point(0, 70);
            _comboBoxConfigurationLocation.Name = "_comboBoxConfigurationLocation";
            _comboBoxConfigurationLocation.SelectedIndex = -1;
            _comboBoxConfigurationLocation.SelectedItem = null;
            _comboBoxConfigurationLocation.Size = new System.Drawing.Size(450, 70);
            _comboBoxConfigurationLocation.TabIndex = 67;
            _comboBoxConfigurationLocation.Value = null;
            _comboBoxConfigurationLocation.Visible = false;
            _comboBoxConfigurationLocation.SelectedIndexChanged += _comboBoxConfigurationLocation_SelectedIndexChanged;
            // 
            // _yesNoConfigurationControlNonBlocking
            // 
            _yesNoConfigurationControlNonBlocking.BackColor = System.Drawing.Color.White;
            _yesNoConfigurationControlNonBlocking.Controls.Add(_buttonPanel);
            _yesNoConfigurationControlNonBlocking.Font = new System.Drawing.Font("Tahoma", 8.25F);
            _yesNoConfigurationControlNonBlocking.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            _yesNoConfigurationControlNonBlocking.Label = "Doppelbelegung zulassen";
            _yesNoConfigurationControlNonBlocking.Location = new System.Drawing.Point(0, 280);
            _yesNoConfigurationControlNonBlocking.Name = "_yesNoConfigurationControlNonBlocking";
            _yesNoConfigurationControlNonBlocking.Size = new System.Drawing.Size(450, 70);
            _yesNoConfigurationControlNonBlocking.TabIndex = 66;
            _yesNoConfigurationControlNonBlocking.Value = false;
            _yesNoConfigurationControlNonBlocking.Visible = false;
            _yesNoConfigurationControlNonBlocking.ValueChanged += YesNoConfigurationControlSoftBlocking_ValueChanged;
            // 
            // _buttonPanel
            // 
            _buttonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            _buttonPanel.Buttons = null;
            _buttonPanel.Location = new System.Drawing.Point(320, 10);
            _buttonPanel.Name = "_buttonPanel";
            _buttonPanel.RadioButtonStyle = GUI.Style.Controls.EvmeVioRadioButtonStyle.Small;
            _buttonPanel.SelectedIndex = -1;
            _buttonPanel.Size = new System.Drawing.Size(110, 50);
            _buttonPanel.TabIndex = 2;
            // 
            // _yesNoConfigurationShowInCompactView
            // 
            _yesNoConfigurationShowInCompactView.BackColor = System.Drawing.Color.White;
            _yesNoConfigurationShowInCompactView.Font = new System.Drawing.Font("Tahoma", 8.25F);
            _yesNoConfigurationShowInCompactView.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            _yesNoConfigurationShowInCompactView.Label = "In Kompaktansicht anzeigen";
            _yesNoConfigurationShowInCompactView.Location = new System.Drawing.Point(0, 210);
            _yesNoConfigurationShowInCompactView.Name = "_yesNoConfigurationShowInCompactView";
            _yesNoConfigurationShowInCompactView.Size = new System.Drawing.Size(450, 70);
            _yesNoConfigurationShowInCompactView.TabIndex = 65;
            _yesNoConfigurationShowInCompactView.Value = false;
            _yesNoConfigurationShowInCompactView.Visible = false;
            _yesNoConfigurationShowInCompactView.ValueChanged += YesNoConfigurationShowInCompactViewValueChanged;
            // 
            // _iconConfigurationControl
            // 
            _iconConfigurationControl.BackColor = System.Drawing.Color.White;
            _iconConfigurationControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            _iconConfigurationControl.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            _iconConfigurationControl.Label = "Icon";
            _iconConfigurationControl.Location = new System.Drawing.Point(0, 140);
            _iconConfigurationControl.Name = "_iconConfigurationControl";
            _iconConfigurationControl.SelectedIconKey = "";
            _iconConfigurationControl.Size = new System.Drawing.Size(450, 70);
            _iconConfigurationControl.TabIndex = 64;
            _iconConfigurationControl.Visible = false;
            _iconConfigurationControl.SelectedIconChanged += IconConfigurationControlSelectedIconChanged;
            // 
            // _textConfigurationControlTitle
            // 
            _textConfigurationControlTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _textConfigurationControlTitle.BackColor = System.Drawing.Color.White;
            _textConfigurationControlTitle.Enabled = false;
            _textConfigurationControlTitle.ErrorText = "";
            _textConfigurationControlTitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            _textConfigurationControlTitle.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            _textConfigurationControlTitle.IsReadOnly = false;
            _textConfigurationControlTitle.IsUppercaseOnly = false;
            _textConfigurationControlTitle.Label = "Titel";
            _textConfigurationControlTitle.Location = new System.Drawing.Point(0, 0);
            _textConfigurationControlTitle.Name = "_textConfigurationControlTitle";
            _textConfigurationControlTitle.ShowError = false;
            _textConfigurationControlTitle.Size = new System.Drawing.Size(450, 70);
            _textConfigurationControlTitle.TabIndex = 0;
            _textConfigurationControlTitle.Value = "";
            _textConfigurationControlTitle.Visible = false;
            _textConfigurationControlTitle.ValueChanged += TextConfigurationControlTitleValueChanged;
            // 
            // ResourcesConfigurationControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(_scrollPanel);
            Controls.Add(_spacer);
            Controls.Add(_help);
            Controls.Add(_evmeVioListBox);
            Controls.Add(verticalControlSpace2);
            Controls.Add(_evmeVioToolPanel);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            Name = "ResourcesConfigurationControl";
            Size = new System.Drawing.Size(1050, 915);
            evmeVioToolBar1.ResumeLayout(false);
            _evmeVioToolPanel.ResumeLayout(false);
            _scrollPanel.ResumeLayout(false);
            _scrollPanel.PerformLayout();
            _evmeVioToolBarAllowedAppointmentCategories.ResumeLayout(false);
            _controlPanel.ResumeLayout(false);
            _yesNoConfigurationControlNonBlocking.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion        
        
        #region Private member

        private GUI.Style.Controls.VerticalControlSpace _spacer;
        private System.Windows.Forms.WebBrowser _help;
        private GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private GUI.Style.Controls.ActionBar.EvmeVioActionBar _actionBar;
        private GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonDelete;
        private GUI.Style.Controls.ListBox.EvmeVioListBox _evmeVioListBox;
        private GUI.Style.Controls.VerticalControlSpace verticalControlSpace2;
        private GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;

        private System.Windows.Forms.Panel _scrollPanel;
        private System.Windows.Forms.Panel _controlPanel;
        private TextConfigurationControl _textConfigurationControlTitle;
        private IconConfigurationControl _iconConfigurationControl;
        private YesNoConfigurationControl _yesNoConfigurationShowInCompactView;
        private GUI.Style.Controls.ListBox.EvmeVioListBox _evmeVioListBoxAllowedAppointmentCategories;
        private GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolBarAllowedAppointmentCategories;
        private GUI.Style.Controls.ActionBar.EvmeVioActionBar _actionBarAllowedAppointmentCategory;
        private GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _evmeVioToolbarButtonRemoveAllowedAppointmentCategory;
        private GUI.Style.Controls.HeadlineLabel _headlineAllowedAppointmentCategories;
        private YesNoConfigurationControl _yesNoConfigurationControlNonBlocking;
        private GUI.Style.Controls.EvmeVioRadioButtonPanel _buttonPanel;
        private ComboBoxConfigurationControl _comboBoxConfigurationLocation;
        private System.Windows.Forms.ComboBox _comboBoxLocationFilter;
        private ActionButtonConfigurationControl _actionButtonConfigurationControlOnlineService;

        #endregion


    }
}
