using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.CalendarControls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.Tabbing;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class CalendarView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarView));
            this._flowLayoutPanelToolBar = new System.Windows.Forms.FlowLayoutPanel();
            this._buttonToday = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonSearch = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._dropDownFunctions = new EvmeVio.GUI.Controls.Common.ExtendedDropDown();
            this._buttonRefresh = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._extendedDropDownResourceFilter = new EvmeVio.GUI.Controls.Common.ExtendedDropDown();
            this._buttonPanelDayWeekSwitch = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbDayView = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbWeekView = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._panelViewModeSwitch = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbDay = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbWeek = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbMonth = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._buttonPanelcalendarDisplayModeSwitch = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbFullSizeView = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbSlimSizeView = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._DropDownTeamMember = new EvmeVio.GUI.Controls.Common.ExtendedDropDown();
            this._buttonGoogleSync = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._panelPlanningIndicator = new System.Windows.Forms.Panel();
            this._buttonBirthdays = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._birthdayList = new EvmeVio.GUI.Controls.CalendarControls.BirthdayList();
            this._actionBarWorkshift = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._radioButtonPanelFilter = new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this._panelPlaceholder = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._buttonOnlineCalendarFullSync = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonOnlineTeamMembersFullSync = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._flowLayoutPanelToolBar.SuspendLayout();
            this._panelViewModeSwitch.SuspendLayout();
            this._buttonPanelcalendarDisplayModeSwitch.SuspendLayout();
            this._evmeVioToolPanel.SuspendLayout();
            this._radioButtonPanelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // _flowLayoutPanelToolBar
            // 
            this._flowLayoutPanelToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._flowLayoutPanelToolBar.BackColor = System.Drawing.Color.Transparent;
            this._flowLayoutPanelToolBar.Controls.Add(this._buttonToday);
            this._flowLayoutPanelToolBar.Controls.Add(this._buttonSearch);
            this._flowLayoutPanelToolBar.Controls.Add(this._dropDownFunctions);
            this._flowLayoutPanelToolBar.Controls.Add(this._buttonRefresh);
            this._flowLayoutPanelToolBar.Controls.Add(this._extendedDropDownResourceFilter);
            this._flowLayoutPanelToolBar.Controls.Add(this._buttonPanelDayWeekSwitch);
            this._flowLayoutPanelToolBar.Controls.Add(this._panelViewModeSwitch);
            this._flowLayoutPanelToolBar.Controls.Add(this._buttonPanelcalendarDisplayModeSwitch);
            this._flowLayoutPanelToolBar.Controls.Add(this._DropDownTeamMember);
            this._flowLayoutPanelToolBar.Controls.Add(this._buttonGoogleSync);
            this._flowLayoutPanelToolBar.Controls.Add(this._buttonOnlineCalendarFullSync);
            this._flowLayoutPanelToolBar.Controls.Add(this._buttonOnlineTeamMembersFullSync);
            this._flowLayoutPanelToolBar.Location = new System.Drawing.Point(0, 0);
            this._flowLayoutPanelToolBar.Margin = new System.Windows.Forms.Padding(0);
            this._flowLayoutPanelToolBar.MinimumSize = new System.Drawing.Size(900, 45);
            this._flowLayoutPanelToolBar.Name = "_flowLayoutPanelToolBar";
            this._flowLayoutPanelToolBar.Size = new System.Drawing.Size(1020, 100);
            this._flowLayoutPanelToolBar.TabIndex = 0;
            // 
            // _buttonToday
            // 
            this._buttonToday.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonToday.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._buttonToday.CenterText = false;
            this._buttonToday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonToday.ForeColor = System.Drawing.Color.White;
            this._buttonToday.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonToday.Image = ((System.Drawing.Image)(resources.GetObject("_buttonToday.Image")));
            this._buttonToday.ImageId = "icon_calendartoday";
            this._buttonToday.IsSelected = false;
            this._buttonToday.Location = new System.Drawing.Point(60, 0);
            this._buttonToday.Margin = new Padding(60, 0, 0, 3);
            this._buttonToday.Name = "_buttonToday";
            this._buttonToday.ProcessGlobalKeyEvents = true;
            this._buttonToday.Size = new System.Drawing.Size(35, 40);
            this._buttonToday.TabIndex = 5;
            this._buttonToday.UseVisualStyleBackColor = true;
            this._buttonToday.Click += new System.EventHandler(this.ToolBarButtonTodayClick);
            this._buttonSearch.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonSearch.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._buttonSearch.CenterText = false;
            this._buttonSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonSearch.ForeColor = System.Drawing.Color.White;
            this._buttonSearch.GlobalShortCut = System.Windows.Forms.Keys.F1;
            this._buttonSearch.Image = ((System.Drawing.Image)(resources.GetObject("_buttonSearch.Image")));
            this._buttonSearch.ImageId = "icon_appointment";
            this._buttonSearch.IsSelected = false;
            this._buttonSearch.Location = new System.Drawing.Point(105, 0);
            this._buttonSearch.Margin = new Padding(10, 0, 0, 3);
            this._buttonSearch.Name = "_buttonSearch";
            this._buttonSearch.ProcessGlobalKeyEvents = true;
            this._buttonSearch.Size = new System.Drawing.Size(120, 40);
            this._buttonSearch.TabIndex = 6;
            this._buttonSearch.Text = "Suche";
            this._buttonSearch.UseVisualStyleBackColor = true;
            this._buttonSearch.Click += new System.EventHandler(this.ToolBarButtonSearchClick);
            // 
            // _dropDownFunctions
            // 
            this._dropDownFunctions.AlwaysUseDefaultText = false;
            this._dropDownFunctions.DefaultText = "Erweitert";
            this._dropDownFunctions.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dropDownFunctions.Icon = null;
            this._dropDownFunctions.IsExtended = false;
            this._dropDownFunctions.Location = new System.Drawing.Point(235, 0);
            this._dropDownFunctions.Margin = new Padding(10, 0, 0, 3);
            this._dropDownFunctions.Name = "_dropDownFunctions";
            this._dropDownFunctions.PopupControl = null;
            this._dropDownFunctions.PopupControlTextPropertyName = null;
            this._dropDownFunctions.ShowText = true;
            this._dropDownFunctions.Size = new System.Drawing.Size(190, 40);
            this._dropDownFunctions.TabIndex = 19;
            // 
            // _buttonRefresh
            // 
            this._buttonRefresh.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonRefresh.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._buttonRefresh.CenterText = false;
            this._buttonRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonRefresh.ForeColor = System.Drawing.Color.White;
            this._buttonRefresh.GlobalShortCut = System.Windows.Forms.Keys.F5;
            this._buttonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("_buttonRefresh.Image")));
            this._buttonRefresh.ImageId = "icon_update2";
            this._buttonRefresh.IsSelected = false;
            this._buttonRefresh.Location = new System.Drawing.Point(435, 0);
            this._buttonRefresh.Margin = new Padding(10, 0, 0, 3);
            this._buttonRefresh.Name = "_buttonRefresh";
            this._buttonRefresh.ProcessGlobalKeyEvents = true;
            this._buttonRefresh.Size = new System.Drawing.Size(50, 40);
            this._buttonRefresh.TabIndex = 12;
            this.toolTip1.SetToolTip(this._buttonRefresh, "[F5]");
            this._buttonRefresh.UseVisualStyleBackColor = true;
            this._buttonRefresh.Click += new System.EventHandler(this.ButtonfreshClick);
            // 
            // _extendedDropDownResourceFilter
            // 
            this._extendedDropDownResourceFilter.AlwaysUseDefaultText = false;
            this._extendedDropDownResourceFilter.DefaultText = "Ressource";
            this._extendedDropDownResourceFilter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._extendedDropDownResourceFilter.Icon = null;
            this._extendedDropDownResourceFilter.IsExtended = false;
            this._extendedDropDownResourceFilter.Location = new System.Drawing.Point(495, 0);
            this._extendedDropDownResourceFilter.Margin = new Padding(10, 0, 0, 3);
            this._extendedDropDownResourceFilter.Name = "_extendedDropDownResourceFilter";
            this._extendedDropDownResourceFilter.PopupControl = null;
            this._extendedDropDownResourceFilter.PopupControlTextPropertyName = null;
            this._extendedDropDownResourceFilter.ShowText = true;
            this._extendedDropDownResourceFilter.Size = new System.Drawing.Size(180, 40);
            this._extendedDropDownResourceFilter.TabIndex = 15;
            this._extendedDropDownResourceFilter.Visible = false;
            // 
            // _buttonPanelDayWeekSwitch
            // 
            this._buttonPanelDayWeekSwitch.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbDayView,
        this._rbWeekView};
            this._buttonPanelDayWeekSwitch.Controls.Add(this._rbDayView);
            this._buttonPanelDayWeekSwitch.Controls.Add(this._rbWeekView);
            this._buttonPanelDayWeekSwitch.Location = new System.Drawing.Point(685, 0);
            this._buttonPanelDayWeekSwitch.Margin = new Padding(10, 0, 0, 3);
            this._buttonPanelDayWeekSwitch.Name = "_buttonPanelDayWeekSwitch";
            this._buttonPanelDayWeekSwitch.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Text;
            this._buttonPanelDayWeekSwitch.SelectedIndex = -1;
            this._buttonPanelDayWeekSwitch.Size = new System.Drawing.Size(165, 40);
            this._buttonPanelDayWeekSwitch.TabIndex = 16;
            // 
            // _rbDayView
            // 
            this._rbDayView.AlwaysShowChecked = false;
            this._rbDayView.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDayView.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbDayView.CheckedImage = null;
            this._rbDayView.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDayView.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbDayView.ImageId = null;
            this._rbDayView.Location = new System.Drawing.Point(0, 0);
            this._rbDayView.Name = "_rbDayView";
            this._rbDayView.OverImage = null;
            this._rbDayView.ProcessGlobalKeyEvents = true;
            this._rbDayView.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Text;
            this._rbDayView.ShowText = true;
            this._rbDayView.Size = new System.Drawing.Size(82, 40);
            this._rbDayView.TabIndex = 0;
            this._rbDayView.Text = "Tag";
            this._rbDayView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDayView.UseVisualStyleBackColor = true;
            // 
            // _rbWeekView
            // 
            this._rbWeekView.AlwaysShowChecked = false;
            this._rbWeekView.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbWeekView.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbWeekView.CheckedImage = null;
            this._rbWeekView.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbWeekView.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbWeekView.ImageId = null;
            this._rbWeekView.Location = new System.Drawing.Point(82, 0);
            this._rbWeekView.Name = "_rbWeekView";
            this._rbWeekView.OverImage = null;
            this._rbWeekView.ProcessGlobalKeyEvents = true;
            this._rbWeekView.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Text;
            this._rbWeekView.ShowText = true;
            this._rbWeekView.Size = new System.Drawing.Size(82, 40);
            this._rbWeekView.TabIndex = 1;
            this._rbWeekView.Text = "Woche";
            this._rbWeekView.UseVisualStyleBackColor = true;
            // 
            // _panelViewModeSwitch
            // 
            this._panelViewModeSwitch.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbDay,
        this._rbWeek,
        this._rbMonth};
            this._panelViewModeSwitch.Controls.Add(this._rbDay);
            this._panelViewModeSwitch.Controls.Add(this._rbWeek);
            this._panelViewModeSwitch.Controls.Add(this._rbMonth);
            this._panelViewModeSwitch.Location = new System.Drawing.Point(10, 44);
            this._panelViewModeSwitch.Margin = new Padding(10, 1, 0, 0);
            this._panelViewModeSwitch.Name = "_panelViewModeSwitch";
            this._panelViewModeSwitch.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Image;
            this._panelViewModeSwitch.SelectedIndex = 0;
            this._panelViewModeSwitch.Size = new System.Drawing.Size(250, 44);
            this._panelViewModeSwitch.TabIndex = 22;
            this._panelViewModeSwitch.Text = "evmeVioRadioButtonPanel1";
            // 
            // _rbDay
            // 
            this._rbDay.AlwaysShowChecked = false;
            this._rbDay.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDay.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbDay.Checked = true;
            this._rbDay.CheckedImage = null;
            this._rbDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDay.GlobalShortCut = System.Windows.Forms.Keys.F2;
            this._rbDay.ImageId = null;
            this._rbDay.Location = new System.Drawing.Point(0, 0);
            this._rbDay.Name = "_rbDay";
            this._rbDay.OverImage = null;
            this._rbDay.ProcessGlobalKeyEvents = true;
            this._rbDay.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Image;
            this._rbDay.ShowText = false;
            this._rbDay.Size = new System.Drawing.Size(83, 44);
            this._rbDay.TabIndex = 0;
            this._rbDay.TabStop = true;
            this._rbDay.Text = "Tag";
            this._rbDay.UseVisualStyleBackColor = true;
            this._rbDay.CheckedChanged += new System.EventHandler(this.PanelViewModeSwitchRadioButtonCheckedChanged);
            // 
            // _rbWeek
            // 
            this._rbWeek.AlwaysShowChecked = false;
            this._rbWeek.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbWeek.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbWeek.CheckedImage = null;
            this._rbWeek.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbWeek.GlobalShortCut = System.Windows.Forms.Keys.F3;
            this._rbWeek.ImageId = null;
            this._rbWeek.Location = new System.Drawing.Point(83, 0);
            this._rbWeek.Name = "_rbWeek";
            this._rbWeek.OverImage = null;
            this._rbWeek.ProcessGlobalKeyEvents = true;
            this._rbWeek.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Image;
            this._rbWeek.ShowText = false;
            this._rbWeek.Size = new System.Drawing.Size(83, 44);
            this._rbWeek.TabIndex = 1;
            this._rbWeek.Text = "Woche";
            this._rbWeek.UseVisualStyleBackColor = true;
            this._rbWeek.CheckedChanged += new System.EventHandler(this.PanelViewModeSwitchRadioButtonCheckedChanged);
            // 
            // _rbMonth
            // 
            this._rbMonth.AlwaysShowChecked = false;
            this._rbMonth.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbMonth.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbMonth.CheckedImage = null;
            this._rbMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbMonth.GlobalShortCut = System.Windows.Forms.Keys.F4;
            this._rbMonth.ImageId = null;
            this._rbMonth.Location = new System.Drawing.Point(166, 0);
            this._rbMonth.Name = "_rbMonth";
            this._rbMonth.OverImage = null;
            this._rbMonth.ProcessGlobalKeyEvents = true;
            this._rbMonth.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Image;
            this._rbMonth.ShowText = false;
            this._rbMonth.Size = new System.Drawing.Size(83, 44);
            this._rbMonth.TabIndex = 2;
            this._rbMonth.Text = "Monat";
            this._rbMonth.UseVisualStyleBackColor = true;
            this._rbMonth.CheckedChanged += new System.EventHandler(this.PanelViewModeSwitchRadioButtonCheckedChanged);
            // 
            // _buttonPanelcalendarDisplayModeSwitch
            // 
            this._buttonPanelcalendarDisplayModeSwitch.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbFullSizeView,
        this._rbSlimSizeView};
            this._buttonPanelcalendarDisplayModeSwitch.Controls.Add(this._rbFullSizeView);
            this._buttonPanelcalendarDisplayModeSwitch.Controls.Add(this._rbSlimSizeView);
            this._buttonPanelcalendarDisplayModeSwitch.Location = new System.Drawing.Point(270, 43);
            this._buttonPanelcalendarDisplayModeSwitch.Margin = new Padding(10, 0, 0, 3);
            this._buttonPanelcalendarDisplayModeSwitch.Name = "_buttonPanelcalendarDisplayModeSwitch";
            this._buttonPanelcalendarDisplayModeSwitch.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Text;
            this._buttonPanelcalendarDisplayModeSwitch.SelectedIndex = 0;
            this._buttonPanelcalendarDisplayModeSwitch.Size = new System.Drawing.Size(81, 40);
            this._buttonPanelcalendarDisplayModeSwitch.TabIndex = 17;
            // 
            // _rbFullSizeView
            // 
            this._rbFullSizeView.AlwaysShowChecked = false;
            this._rbFullSizeView.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbFullSizeView.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbFullSizeView.Checked = true;
            this._rbFullSizeView.CheckedImage = ((System.Drawing.Image)(resources.GetObject("_rbFullSizeView.CheckedImage")));
            this._rbFullSizeView.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbFullSizeView.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbFullSizeView.Image = ((System.Drawing.Image)(resources.GetObject("_rbFullSizeView.Image")));
            this._rbFullSizeView.ImageId = "CalendarNormal";
            this._rbFullSizeView.Location = new System.Drawing.Point(0, 0);
            this._rbFullSizeView.Margin = new System.Windows.Forms.Padding(0);
            this._rbFullSizeView.Name = "_rbFullSizeView";
            this._rbFullSizeView.OverImage = null;
            this._rbFullSizeView.ProcessGlobalKeyEvents = true;
            this._rbFullSizeView.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Text;
            this._rbFullSizeView.ShowText = true;
            this._rbFullSizeView.Size = new System.Drawing.Size(40, 40);
            this._rbFullSizeView.TabIndex = 1;
            this._rbFullSizeView.TabStop = true;
            this._rbFullSizeView.UseVisualStyleBackColor = true;
            this._rbFullSizeView.CheckedChanged += new System.EventHandler(this.CalendarDisplayModeSwitchRadioButtonCheckedChanged);
            // 
            // _rbSlimSizeView
            // 
            this._rbSlimSizeView.AlwaysShowChecked = false;
            this._rbSlimSizeView.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbSlimSizeView.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._rbSlimSizeView.CheckedImage = ((System.Drawing.Image)(resources.GetObject("_rbSlimSizeView.CheckedImage")));
            this._rbSlimSizeView.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbSlimSizeView.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbSlimSizeView.Image = ((System.Drawing.Image)(resources.GetObject("_rbSlimSizeView.Image")));
            this._rbSlimSizeView.ImageId = "CalendarSlim";
            this._rbSlimSizeView.Location = new System.Drawing.Point(40, 0);
            this._rbSlimSizeView.Name = "_rbSlimSizeView";
            this._rbSlimSizeView.OverImage = null;
            this._rbSlimSizeView.ProcessGlobalKeyEvents = true;
            this._rbSlimSizeView.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Text;
            this._rbSlimSizeView.ShowText = true;
            this._rbSlimSizeView.Size = new System.Drawing.Size(40, 40);
            this._rbSlimSizeView.TabIndex = 1;
            this._rbSlimSizeView.UseVisualStyleBackColor = true;
            this._rbSlimSizeView.CheckedChanged += new System.EventHandler(this.CalendarDisplayModeSwitchRadioButtonCheckedChanged);
            // 
            // _DropDownTeamMember
            // 
            this._DropDownTeamMember.AlwaysUseDefaultText = false;
            this._DropDownTeamMember.DefaultText = "TeamMember";
            this._DropDownTeamMember.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DropDownTeamMember.Icon = null;
            this._DropDownTeamMember.IsExtended = false;
            this._DropDownTeamMember.Location = new System.Drawing.Point(361, 43);
            this._DropDownTeamMember.Margin = new Padding(10, 0, 0, 3);
            this._DropDownTeamMember.Name = "_DropDownTeamMember";
            this._DropDownTeamMember.PopupControl = null;
            this._DropDownTeamMember.PopupControlTextPropertyName = null;
            this._DropDownTeamMember.ShowText = true;
            this._DropDownTeamMember.Size = new System.Drawing.Size(210, 40);
            this._DropDownTeamMember.TabIndex = 18;
            this._DropDownTeamMember.Visible = false;
            // 
            // _buttonGoogleSync
            // 
            this._buttonGoogleSync.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonGoogleSync.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._buttonGoogleSync.CenterText = false;
            this._buttonGoogleSync.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonGoogleSync.ForeColor = System.Drawing.Color.White;
            this._buttonGoogleSync.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonGoogleSync.Image = ((System.Drawing.Image)(resources.GetObject("_buttonGoogleSync.Image")));
            this._buttonGoogleSync.ImageId = "icon_update";
            this._buttonGoogleSync.IsSelected = false;
            this._buttonGoogleSync.Location = new System.Drawing.Point(581, 43);
            this._buttonGoogleSync.Margin = new Padding(10, 0, 0, 3);
            this._buttonGoogleSync.Name = "_buttonGoogleSync";
            this._buttonGoogleSync.ProcessGlobalKeyEvents = true;
            this._buttonGoogleSync.Size = new System.Drawing.Size(35, 40);
            this._buttonGoogleSync.TabIndex = 20;
            this._buttonGoogleSync.UseVisualStyleBackColor = true;
            this._buttonGoogleSync.Click += new System.EventHandler(this.ButtonGoogleSyncClick);
            // 
            // _panelPlanningIndicator
            // 
            this._panelPlanningIndicator.BackColor = System.Drawing.Color.IndianRed;
            this._panelPlanningIndicator.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelPlanningIndicator.Location = new System.Drawing.Point(0, 0);
            this._panelPlanningIndicator.Name = "_panelPlanningIndicator";
            this._panelPlanningIndicator.Size = new System.Drawing.Size(10, 660);
            this._panelPlanningIndicator.TabIndex = 11;
            // 
            // _buttonBirthdays
            // 
            this._buttonBirthdays.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._buttonBirthdays.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonBirthdays.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._buttonBirthdays.CenterText = false;
            this._buttonBirthdays.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonBirthdays.ForeColor = System.Drawing.Color.White;
            this._buttonBirthdays.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonBirthdays.ImageId = null;
            this._buttonBirthdays.IsSelected = false;
            this._buttonBirthdays.Location = new System.Drawing.Point(782, 0);
            this._buttonBirthdays.Name = "_buttonBirthdays";
            this._buttonBirthdays.ProcessGlobalKeyEvents = true;
            this._buttonBirthdays.Size = new System.Drawing.Size(120, 40);
            this._buttonBirthdays.TabIndex = 17;
            this._buttonBirthdays.Text = "Geburtstage (0)";
            this._buttonBirthdays.UseVisualStyleBackColor = true;
            this._buttonBirthdays.Visible = false;
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.Controls.Add(this._flowLayoutPanelToolBar);
            this._evmeVioToolPanel.Controls.Add(this._buttonBirthdays);
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(1022, 100);
            this._evmeVioToolPanel.TabIndex = 18;
            // 
            // _birthdayList
            // 
            this._birthdayList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._birthdayList.BackColor = System.Drawing.Color.White;
            this._birthdayList.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._birthdayList.Location = new System.Drawing.Point(782, 50);
            this._birthdayList.Name = "_birthdayList";
            this._birthdayList.SelectedDate = new System.DateTime(2013, 10, 15, 9, 40, 48, 586);
            this._birthdayList.Size = new System.Drawing.Size(120, 624);
            this._birthdayList.TabIndex = 41;
            this._birthdayList.Visible = false;
            // 
            // _actionBarWorkshift
            // 
            this._actionBarWorkshift.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._actionBarWorkshift.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.AllFullHeightButtons;
            this._actionBarWorkshift.Location = new System.Drawing.Point(10, 190);
            this._actionBarWorkshift.Name = "_actionBarWorkshift";
            this._actionBarWorkshift.Size = new System.Drawing.Size(40, 80);
            this._actionBarWorkshift.TabIndex = 42;
            this._actionBarWorkshift.Visible = false;
            // 
            // _radioButtonPanelFilter
            // 
            this._radioButtonPanelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._radioButtonPanelFilter.Controls.Add(this.tabPage3);
            this._radioButtonPanelFilter.Controls.Add(this.tabPage4);
            this._radioButtonPanelFilter.ItemSize = new System.Drawing.Size(73, 40);
            this._radioButtonPanelFilter.Location = new System.Drawing.Point(60, 100);
            this._radioButtonPanelFilter.Name = "_radioButtonPanelFilter";
            this._radioButtonPanelFilter.SelectedIndex = 0;
            this._radioButtonPanelFilter.Size = new System.Drawing.Size(732, 48);
            this._radioButtonPanelFilter.TabIndex = 44;
            this._radioButtonPanelFilter.Visible = false;
            this._radioButtonPanelFilter.SelectedIndexChanged += new System.EventHandler(this.RadioButtonPanelFilterSelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 44);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(724, 0);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 44);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(724, 0);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // _panelPlaceholder
            // 
            this._panelPlaceholder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelPlaceholder.Location = new System.Drawing.Point(60, 150);
            this._panelPlaceholder.Name = "_panelPlaceholder";
            this._panelPlaceholder.Size = new System.Drawing.Size(962, 600);
            this._panelPlaceholder.TabIndex = 45;
            // 
            // _buttonOnlineCalendarFullSync
            // 
            this._buttonOnlineCalendarFullSync.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOnlineCalendarFullSync.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._buttonOnlineCalendarFullSync.CenterText = false;
            this._buttonOnlineCalendarFullSync.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonOnlineCalendarFullSync.ForeColor = System.Drawing.Color.White;
            this._buttonOnlineCalendarFullSync.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOnlineCalendarFullSync.ImageId = "";
            this._buttonOnlineCalendarFullSync.IsSelected = false;
            this._buttonOnlineCalendarFullSync.Location = new System.Drawing.Point(621, 43);
            this._buttonOnlineCalendarFullSync.Margin = new Padding(5, 0, 0, 0);
            this._buttonOnlineCalendarFullSync.Name = "_buttonOnlineCalendarFullSync";
            this._buttonOnlineCalendarFullSync.ProcessGlobalKeyEvents = true;
            this._buttonOnlineCalendarFullSync.Size = new System.Drawing.Size(80, 40);
            this._buttonOnlineCalendarFullSync.TabIndex = 23;
            this._buttonOnlineCalendarFullSync.Text = "Kalender Vollsync";
            this._buttonOnlineCalendarFullSync.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this._buttonOnlineCalendarFullSync.UseVisualStyleBackColor = true;
            this._buttonOnlineCalendarFullSync.Click += new System.EventHandler(this._buttonOnlineCalendarFullSync_Click);
            // 
            // _buttonOnlineTeamMembersFullSync
            // 
            this._buttonOnlineTeamMembersFullSync.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOnlineTeamMembersFullSync.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Default;
            this._buttonOnlineTeamMembersFullSync.CenterText = false;
            this._buttonOnlineTeamMembersFullSync.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonOnlineTeamMembersFullSync.ForeColor = System.Drawing.Color.White;
            this._buttonOnlineTeamMembersFullSync.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOnlineTeamMembersFullSync.ImageId = "";
            this._buttonOnlineTeamMembersFullSync.IsSelected = false;
            this._buttonOnlineTeamMembersFullSync.Location = new System.Drawing.Point(706, 43);
            this._buttonOnlineTeamMembersFullSync.Margin = new Padding(5, 0, 0, 0);
            this._buttonOnlineTeamMembersFullSync.Name = "_buttonOnlineTeamMembersFullSync";
            this._buttonOnlineTeamMembersFullSync.ProcessGlobalKeyEvents = true;
            this._buttonOnlineTeamMembersFullSync.Size = new System.Drawing.Size(82, 40);
            this._buttonOnlineTeamMembersFullSync.TabIndex = 24;
            this._buttonOnlineTeamMembersFullSync.Text = "Kunden Vollsync";
            this._buttonOnlineTeamMembersFullSync.UseVisualStyleBackColor = true;
            this._buttonOnlineTeamMembersFullSync.Click += new System.EventHandler(this._buttonOnlineTeamMembersFullSync_Click);
            // 
            // CalendarView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._panelPlaceholder);
            this.Controls.Add(this._radioButtonPanelFilter);
            this.Controls.Add(this._actionBarWorkshift);
            this.Controls.Add(this._panelPlanningIndicator);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._birthdayList);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CalendarView";
            this.Size = new System.Drawing.Size(1022, 660);
            this._flowLayoutPanelToolBar.ResumeLayout(false);
            this._panelViewModeSwitch.ResumeLayout(false);
            this._buttonPanelcalendarDisplayModeSwitch.ResumeLayout(false);
            this._evmeVioToolPanel.ResumeLayout(false);
            this._radioButtonPanelFilter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private FlowLayoutPanel _flowLayoutPanelToolBar;
        private EvmeVioToolbarButton _buttonToday;
        private Panel _panelPlanningIndicator;
        private EvmeVioToolbarButton _buttonSearch;
        private EvmeVioToolbarButton _buttonRefresh;
        private ExtendedDropDown _extendedDropDownResourceFilter;
        private EvmeVioRadioButtonPanel _buttonPanelDayWeekSwitch;
        private EvmeVioRadioButtonPanel _buttonPanelcalendarDisplayModeSwitch;
        private EvmeVioRadioButton _rbDayView;
        private EvmeVioRadioButton _rbWeekView;
        private EvmeVioRadioButton _rbFullSizeView;
        private EvmeVioRadioButton _rbSlimSizeView;
        private EvmeVioToolbarButton _buttonBirthdays;
        private EvmeVioToolBar _evmeVioToolPanel;
        private BirthdayList _birthdayList;
        private EvmeVioActionBar _actionBarWorkshift;
        private EvmeVioTabControl _radioButtonPanelFilter;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private Panel _panelPlaceholder;
        private ExtendedDropDown _DropDownTeamMember;
        private ExtendedDropDown _dropDownFunctions;
        private EvmeVioToolbarButton _buttonGoogleSync;
        private EvmeVioRadioButtonPanel _panelViewModeSwitch;
        private EvmeVioRadioButton _rbDay;
        private EvmeVioRadioButton _rbWeek;
        private EvmeVioRadioButton _rbMonth;
        private ToolTip toolTip1;
        private EvmeVioToolbarButton _buttonOnlineCalendarFullSync;
        private EvmeVioToolbarButton _buttonOnlineTeamMembersFullSync;
    }
}
