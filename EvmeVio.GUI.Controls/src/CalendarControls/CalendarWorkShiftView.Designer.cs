using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    partial class CalendarWorkShiftView
    {
        private System.ComponentModel.IContainer components;
        private EvmeVioToolBar _evmeVioToolPanel;
        private EvmeVioToolbarButton _buttonCopyWeek;
        private EvmeVioToolbarButton _buttonToday;
        private EvmeVioToolbarButton _buttonCopyDay;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _buttonPanel;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbDayView;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbWeekView;
        private System.Windows.Forms.WebBrowser _webBrowser;
        private EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar _actionBar;
        private WaitAnimation _waitAnimationContent;
        private EvmeVioToolbarButton _buttonfresh;
        private System.Windows.Forms.Panel _panelPlanningIndicator;
        private EvmeVioToolbarButton _evmeVioToolbarButtonDeleteFollowing;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _buttonPanelcalendarDisplayModeSwitch;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbFullSizeView;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbSlimSizeView;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton evmeVioRadioButton1;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton evmeVioRadioButton2;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarWorkShiftView));
            this._evmeVioToolPanel = new EvmeVioToolBar();
            this._evmeVioToolbarButtonDeleteFollowing = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonfresh = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonPanel = new EvmeVioRadioButtonPanel(this.components);
            this._rbDayView = new EvmeVioRadioButton(this.components);
            this._rbWeekView = new EvmeVioRadioButton(this.components);
            this._buttonCopyDay = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonCopyWeek = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonToday = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._webBrowser = new System.Windows.Forms.WebBrowser();
            this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._waitAnimationContent = new WaitAnimation();
            this._panelPlanningIndicator = new System.Windows.Forms.Panel();
            this._buttonPanelcalendarDisplayModeSwitch = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbFullSizeView = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbSlimSizeView = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this.evmeVioRadioButton2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._evmeVioToolPanel.SuspendLayout();
            this._buttonPanel.SuspendLayout();
            this._buttonPanelcalendarDisplayModeSwitch.SuspendLayout();
            this.SuspendLayout();
            this._evmeVioToolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.Controls.Add(this._buttonPanelcalendarDisplayModeSwitch);
            this._evmeVioToolPanel.Controls.Add(this._evmeVioToolbarButtonDeleteFollowing);
            this._evmeVioToolPanel.Controls.Add(this._buttonfresh);
            this._evmeVioToolPanel.Controls.Add(this._buttonPanel);
            this._evmeVioToolPanel.Controls.Add(this._buttonCopyDay);
            this._evmeVioToolPanel.Controls.Add(this._buttonCopyWeek);
            this._evmeVioToolPanel.Controls.Add(this._buttonToday);
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(1200, 50);
            this._evmeVioToolPanel.TabIndex = 9;
            this._evmeVioToolbarButtonDeleteFollowing.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolbarButtonDeleteFollowing.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Red;
            this._evmeVioToolbarButtonDeleteFollowing.CenterText = false;
            this._evmeVioToolbarButtonDeleteFollowing.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._evmeVioToolbarButtonDeleteFollowing.ForeColor = System.Drawing.Color.White;
            this._evmeVioToolbarButtonDeleteFollowing.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._evmeVioToolbarButtonDeleteFollowing.ImageId = "icon_cancel";
            this._evmeVioToolbarButtonDeleteFollowing.IsSelected = false;
            this._evmeVioToolbarButtonDeleteFollowing.Location = new System.Drawing.Point(550, 0);
            this._evmeVioToolbarButtonDeleteFollowing.Margin = new System.Windows.Forms.Padding(20, 0, 0, 3);
            this._evmeVioToolbarButtonDeleteFollowing.Name = "_evmeVioToolbarButtonDeleteFollowing";
            this._evmeVioToolbarButtonDeleteFollowing.ProcessGlobalKeyEvents = true;
            this._evmeVioToolbarButtonDeleteFollowing.Size = new System.Drawing.Size(180, 40);
            this._evmeVioToolbarButtonDeleteFollowing.TabIndex = 11;
            this._evmeVioToolbarButtonDeleteFollowing.Text = "Schichten ab hier löschen";
            this._evmeVioToolbarButtonDeleteFollowing.UseVisualStyleBackColor = true;
            this._evmeVioToolbarButtonDeleteFollowing.Click += new System.EventHandler(this.EvmeVioToolbarButtonDeleteFollowingClick);
            this._buttonfresh.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonfresh.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
            this._buttonfresh.CenterText = false;
            this._buttonfresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonfresh.ForeColor = System.Drawing.Color.White;
            this._buttonfresh.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonfresh.Image = ((System.Drawing.Image)(resources.GetObject("_buttonfresh.Image")));
            this._buttonfresh.ImageId = "icon_update";
            this._buttonfresh.IsSelected = false;
            this._buttonfresh.Location = new System.Drawing.Point(480, 0);
            this._buttonfresh.Name = "_buttonfresh";
            this._buttonfresh.ProcessGlobalKeyEvents = true;
            this._buttonfresh.Size = new System.Drawing.Size(50, 40);
            this._buttonfresh.TabIndex = 10;
            this._buttonfresh.UseVisualStyleBackColor = true;
            this._buttonfresh.Click += new System.EventHandler(this.ButtonfreshClick);
            this._buttonPanel.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbDayView,
        this._rbWeekView};
            this._buttonPanel.Controls.Add(this._rbDayView);
            this._buttonPanel.Controls.Add(this._rbWeekView);
            this._buttonPanel.Location = new System.Drawing.Point(735, 0);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.OpenBackground;
            this._buttonPanel.SelectedIndex = 0;
            this._buttonPanel.Size = new System.Drawing.Size(150, 40);
            this._buttonPanel.TabIndex = 7;
            this._rbDayView.AlwaysShowChecked = false;
            this._rbDayView.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDayView.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
            this._rbDayView.Checked = true;
            this._rbDayView.CheckedImage = null;
            this._rbDayView.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDayView.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbDayView.ImageId = null;
            this._rbDayView.Location = new System.Drawing.Point(0, 0);
            this._rbDayView.Name = "_rbDayView";
            this._rbDayView.OverImage = null;
            this._rbDayView.ProcessGlobalKeyEvents = true;
            this._rbDayView.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.OpenBackground;
            this._rbDayView.ShowText = true;
            this._rbDayView.Size = new System.Drawing.Size(75, 40);
            this._rbDayView.TabIndex = 0;
            this._rbDayView.TabStop = true;
            this._rbDayView.Text = "Tag";
            this._rbDayView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDayView.UseVisualStyleBackColor = true;
            this._rbDayView.CheckedChanged += new System.EventHandler(this.RbDayViewCheckedChanged);
            this._rbWeekView.AlwaysShowChecked = false;
            this._rbWeekView.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbWeekView.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
            this._rbWeekView.CheckedImage = null;
            this._rbWeekView.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbWeekView.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbWeekView.ImageId = null;
            this._rbWeekView.Location = new System.Drawing.Point(75, 0);
            this._rbWeekView.Name = "_rbWeekView";
            this._rbWeekView.OverImage = null;
            this._rbWeekView.ProcessGlobalKeyEvents = true;
            this._rbWeekView.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.OpenBackground;
            this._rbWeekView.ShowText = true;
            this._rbWeekView.Size = new System.Drawing.Size(75, 40);
            this._rbWeekView.TabIndex = 1;
            this._rbWeekView.Text = "Woche";
            this._rbWeekView.UseVisualStyleBackColor = true;
            this._rbWeekView.CheckedChanged += new System.EventHandler(this.RbWeekViewCheckedChanged);
            this._buttonCopyDay.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCopyDay.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
            this._buttonCopyDay.CenterText = false;
            this._buttonCopyDay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCopyDay.ForeColor = System.Drawing.Color.White;
            this._buttonCopyDay.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCopyDay.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCopyDay.Image")));
            this._buttonCopyDay.ImageId = "icon_calendarcopytoday";
            this._buttonCopyDay.IsSelected = false;
            this._buttonCopyDay.Location = new System.Drawing.Point(165, 0);
            this._buttonCopyDay.Name = "_buttonCopyDay";
            this._buttonCopyDay.ProcessGlobalKeyEvents = true;
            this._buttonCopyDay.Size = new System.Drawing.Size(140, 40);
            this._buttonCopyDay.TabIndex = 6;
            this._buttonCopyDay.Text = "Tag kopieren";
            this._buttonCopyDay.UseVisualStyleBackColor = true;
            this._buttonCopyDay.Click += new System.EventHandler(this.ButtonCopyDayClick);
            this._buttonCopyWeek.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCopyWeek.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
            this._buttonCopyWeek.CenterText = false;
            this._buttonCopyWeek.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCopyWeek.ForeColor = System.Drawing.Color.White;
            this._buttonCopyWeek.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCopyWeek.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCopyWeek.Image")));
            this._buttonCopyWeek.ImageId = "icon_calendarcopyweek";
            this._buttonCopyWeek.IsSelected = false;
            this._buttonCopyWeek.Location = new System.Drawing.Point(310, 0);
            this._buttonCopyWeek.Name = "_buttonCopyWeek";
            this._buttonCopyWeek.ProcessGlobalKeyEvents = true;
            this._buttonCopyWeek.Size = new System.Drawing.Size(150, 40);
            this._buttonCopyWeek.TabIndex = 5;
            this._buttonCopyWeek.Text = "Woche kopieren";
            this._buttonCopyWeek.UseVisualStyleBackColor = true;
            this._buttonCopyWeek.Click += new System.EventHandler(this.ButtonCopyWeekClick);
            this._buttonToday.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonToday.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
            this._buttonToday.CenterText = false;
            this._buttonToday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonToday.ForeColor = System.Drawing.Color.White;
            this._buttonToday.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonToday.Image = ((System.Drawing.Image)(resources.GetObject("_buttonToday.Image")));
            this._buttonToday.ImageId = "icon_calendartoday";
            this._buttonToday.IsSelected = false;
            this._buttonToday.Location = new System.Drawing.Point(60, 0);
            this._buttonToday.Name = "_buttonToday";
            this._buttonToday.ProcessGlobalKeyEvents = true;
            this._buttonToday.Size = new System.Drawing.Size(100, 40);
            this._buttonToday.TabIndex = 4;
            this._buttonToday.Text = "Heute";
            this._buttonToday.UseVisualStyleBackColor = true;
            this._buttonToday.Click += new System.EventHandler(this.ToolBarButtonTodayClick);
            this._webBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._webBrowser.IsWebBrowserContextMenuEnabled = false;
            this._webBrowser.Location = new System.Drawing.Point(280, 170);
            this._webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this._webBrowser.Name = "_webBrowser";
            this._webBrowser.ScrollBarsEnabled = false;
            this._webBrowser.Size = new System.Drawing.Size(920, 460);
            this._webBrowser.TabIndex = 10;
            this._webBrowser.Visible = false;
            this._webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowserDocumentCompleted);
            this._webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowserNavigating);
            this._actionBar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._actionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.ImageText;
            this._actionBar.Location = new System.Drawing.Point(10, 190);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new System.Drawing.Size(40, 120);
            this._actionBar.TabIndex = 11;
            this._waitAnimationContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._waitAnimationContent.Bordered = false;
            this._waitAnimationContent.IsSmallAnimation = false;
            this._waitAnimationContent.Location = new System.Drawing.Point(450, 170);
            this._waitAnimationContent.Name = "_waitAnimationContent";
            this._waitAnimationContent.Size = new System.Drawing.Size(720, 440);
            this._waitAnimationContent.TabIndex = 42;
            this._waitAnimationContent.Text = "Wochenansicht wird erstellt...";
            this._waitAnimationContent.Visible = false;
            this._panelPlanningIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._panelPlanningIndicator.BackColor = System.Drawing.Color.Maroon;
            this._panelPlanningIndicator.Location = new System.Drawing.Point(0, 0);
            this._panelPlanningIndicator.Name = "_panelPlanningIndicator";
            this._panelPlanningIndicator.Size = new System.Drawing.Size(10, 630);
            this._panelPlanningIndicator.TabIndex = 43;
            this._buttonPanelcalendarDisplayModeSwitch.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbFullSizeView,
        this._rbSlimSizeView};
            this._buttonPanelcalendarDisplayModeSwitch.Controls.Add(this._rbFullSizeView);
            this._buttonPanelcalendarDisplayModeSwitch.Controls.Add(this._rbSlimSizeView);
            this._buttonPanelcalendarDisplayModeSwitch.Controls.Add(this.evmeVioRadioButton1);
            this._buttonPanelcalendarDisplayModeSwitch.Controls.Add(this.evmeVioRadioButton2);
            this._buttonPanelcalendarDisplayModeSwitch.Location = new System.Drawing.Point(465, 0);
            this._buttonPanelcalendarDisplayModeSwitch.Margin = new System.Windows.Forms.Padding(10, 0, 0, 3);
            this._buttonPanelcalendarDisplayModeSwitch.Name = "_buttonPanelcalendarDisplayModeSwitch";
            this._buttonPanelcalendarDisplayModeSwitch.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.OpenBackground;
            this._buttonPanelcalendarDisplayModeSwitch.SelectedIndex = 0;
            this._buttonPanelcalendarDisplayModeSwitch.Size = new System.Drawing.Size(81, 40);
            this._buttonPanelcalendarDisplayModeSwitch.TabIndex = 18;
            this._rbFullSizeView.AlwaysShowChecked = false;
            this._rbFullSizeView.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbFullSizeView.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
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
            this._rbFullSizeView.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.OpenBackground;
            this._rbFullSizeView.ShowText = true;
            this._rbFullSizeView.Size = new System.Drawing.Size(40, 40);
            this._rbFullSizeView.TabIndex = 1;
            this._rbFullSizeView.TabStop = true;
            this._rbFullSizeView.UseVisualStyleBackColor = true;
            this._rbFullSizeView.CheckedChanged += new System.EventHandler(this.CalendarSlimModeChanged);
            this._rbSlimSizeView.AlwaysShowChecked = false;
            this._rbSlimSizeView.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbSlimSizeView.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
            this._rbSlimSizeView.CheckedImage = ((System.Drawing.Image)(resources.GetObject("_rbSlimSizeView.CheckedImage")));
            this._rbSlimSizeView.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbSlimSizeView.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbSlimSizeView.Image = ((System.Drawing.Image)(resources.GetObject("_rbSlimSizeView.Image")));
            this._rbSlimSizeView.ImageId = "CalendarSlim";
            this._rbSlimSizeView.Location = new System.Drawing.Point(40, 0);
            this._rbSlimSizeView.Name = "_rbSlimSizeView";
            this._rbSlimSizeView.OverImage = null;
            this._rbSlimSizeView.ProcessGlobalKeyEvents = true;
            this._rbSlimSizeView.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.OpenBackground;
            this._rbSlimSizeView.ShowText = true;
            this._rbSlimSizeView.Size = new System.Drawing.Size(40, 40);
            this._rbSlimSizeView.TabIndex = 1;
            this._rbSlimSizeView.UseVisualStyleBackColor = true;
            this._rbSlimSizeView.CheckedChanged += new System.EventHandler(this.CalendarSlimModeChanged);
            this.evmeVioRadioButton1.AlwaysShowChecked = false;
            this.evmeVioRadioButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton1.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
            this.evmeVioRadioButton1.CheckedImage = null;
            this.evmeVioRadioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton1.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton1.ImageId = null;
            this.evmeVioRadioButton1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioRadioButton1.Name = "evmeVioRadioButton1";
            this.evmeVioRadioButton1.OverImage = null;
            this.evmeVioRadioButton1.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.OpenBackground;
            this.evmeVioRadioButton1.ShowText = true;
            this.evmeVioRadioButton1.Size = new System.Drawing.Size(82, 40);
            this.evmeVioRadioButton1.TabIndex = 0;
            this.evmeVioRadioButton1.Text = "Tag";
            this.evmeVioRadioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.evmeVioRadioButton1.UseVisualStyleBackColor = true;
            this.evmeVioRadioButton2.AlwaysShowChecked = false;
            this.evmeVioRadioButton2.Appearance = System.Windows.Forms.Appearance.Button;
            this.evmeVioRadioButton2.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Green;
            this.evmeVioRadioButton2.CheckedImage = null;
            this.evmeVioRadioButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evmeVioRadioButton2.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioRadioButton2.ImageId = null;
            this.evmeVioRadioButton2.Location = new System.Drawing.Point(82, 0);
            this.evmeVioRadioButton2.Name = "evmeVioRadioButton2";
            this.evmeVioRadioButton2.OverImage = null;
            this.evmeVioRadioButton2.ProcessGlobalKeyEvents = true;
            this.evmeVioRadioButton2.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.OpenBackground;
            this.evmeVioRadioButton2.ShowText = true;
            this.evmeVioRadioButton2.Size = new System.Drawing.Size(82, 40);
            this.evmeVioRadioButton2.TabIndex = 1;
            this.evmeVioRadioButton2.Text = "Woche";
            this.evmeVioRadioButton2.UseVisualStyleBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._panelPlanningIndicator);
            this.Controls.Add(this._waitAnimationContent);
            this.Controls.Add(this._actionBar);
            this.Controls.Add(this._webBrowser);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CalendarWorkShiftView";
            this.Size = new System.Drawing.Size(1201, 628);
            this._evmeVioToolPanel.ResumeLayout(false);
            this._buttonPanel.ResumeLayout(false);
            this._buttonPanelcalendarDisplayModeSwitch.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
