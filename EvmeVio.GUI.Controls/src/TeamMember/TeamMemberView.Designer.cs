using static EvmeVio.Localization.Tools;

namespace EvmeVio.GUI.Controls.TeamMember
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Linq;
    
    using Application;
    using Application.Actions;
    using Application.Calendar.Services;
    using Application.CustomerRelationManagement;
    using Application.Dongle.UserManagement;
    using GUI.Style.Controls.ActionBar;
    using GUI.Style.Controls.ListBox;    
    using GUI.Style.Controls.Toolbar;
    using Localization;
    using Style;
    using Style.Controls;

    public class TeamMemberView : Actions.ActionForm
    {
        private static DateTime _worktimeRefDate = DateTime.Now;
        private ITeamMember _selectedTeamMember = null;
        private System.ComponentModel.IContainer components = null;
        private EvmeVioListBox _listBoxTeamMembers;
        private EvmeVioToolBar _toolbar;
        private EvmeVioActionBar _actionBar;
        private VerticalControlSpace _spacer;
        private GUI.Controls.Common.WaitAnimation _waitAnimationList;
        private EvmeVioToolBar _toolbarMain;
        private EvmeVioActionBar _groupActions;
        private WebBrowser _browser;
        private GUI.Controls.Common.WaitAnimation _waitAnimationContent;
        private Style.Controls.Tabbing.EvmeVioTabControl _tabControl;
        private TabPage _tabPageMainData;
        private TabPage _tabPageWorkingTimes;
        private WebBrowser _browserWorkingTime;
        private WebBrowser _noDataBrowser;
        private MonthNavigator _monthNavigator;
        private TabPage _tabRights;
        private WebBrowser _browserRights;
        private ComboBox _comboBoxLocations;
        private Label labelLocationFilter;
        private ComboBoxItem AllLocationsExclusiveItem = new ComboBoxItem(Localization.Application.LocationData_AllLocationsExclusive, "");
        private ComboBoxItem AllLocationsItem = new ComboBoxItem(Localization.Application.LocationData_AllLocations, null);

        public TeamMemberView()
        {
            InitializeComponent();

            CreateAddButton();

            _waitAnimationList.Visible = false;
            _waitAnimationContent.Visible = false;

            if (EvmeVioApplication.Instance?.CRM.CurrentLocation != null)
            {
                FillComboBoxLocations(EvmeVioApplication.Instance.CRM.CurrentLocation);
            }
            else
            {
                FillComboBoxLocations();
            }

            FillTeamMemberList(LoadTeamMembers());

            if (!DesignMode)
            {
                _tabPageMainData.Text = Common.MainData;
                _waitAnimationList.Text = Common.WaitAnimation;
                _waitAnimationContent.Text = Common.WaitAnimation;
                _tabPageWorkingTimes.Text = Localization.Application.TeamMemberView_ScheduledShifts;
                _tabRights.Text = Localization.Application.TeamMember_TabRights;
                labelLocationFilter.Text = Localization.Application.TeamMember_LabelLocationFilter;
            }
        }

        private bool Initializing { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            _waitAnimationList.Visible = true;
            _listBoxTeamMembers.Items.Clear();
            FillTeamMemberList(LoadTeamMembers());
        }

        public override void SetActive()
        {
            base.SetActive();

            if (!EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts)
            {
                _tabControl.TabPages.Remove(_tabPageWorkingTimes);
            }
        }

        private void CreateAddButton()
        {
            _actionBar.Reset();
            _actionBar.AddAction(Localization.Application.ActionBar_AddNewTeamMember, GUITools.GetImage("internal::icon_add_20_white", false), AddNewTeamMember);
        }

        private List<TextListItem> LoadTeamMembers()
        {
            var locations = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();
            var selectedLocationId = GetFilterLocation();
            var showInactiveUsers = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(true)?.UserRights?.CanChangeLocation == true;

            return EvmeVioApplication.Instance.UserManager.GetTeamMembers(showInactiveUsers)
                .Where(t => selectedLocationId == "" && t.CRMLocationId == null || selectedLocationId == null || t.CRMLocationId == selectedLocationId)
                .Select(teamMember => new { teamMember, name = teamMember.GivenName +" "+teamMember.Name })
                .Select(a =>
                {
                    string name = a.name;
                    string UserStateDesignation = GetLocalizedSystemString(a.teamMember.UserState.ToString(), "UserStateEnum_");
                    string strBlank = " ";
                    string locationName = String.IsNullOrEmpty(a.teamMember.CRMLocationId) ? ""
                    : locations.FirstOrDefault(l => l.Id == a.teamMember.CRMLocationId)?.DisplayName ?? "";
                    return new TextListItem(name, UserStateDesignation + strBlank + locationName, a.teamMember);
                })
                .ToList();
        }

        private string GetFilterLocation()
        {
            if (InvokeRequired)
            {
                return (string) Invoke(new Func<string>(GetFilterLocation));
            }

            if (_comboBoxLocations?.SelectedItem == null || _comboBoxLocations?.SelectedItem == AllLocationsItem)
            {
                return null;
            }

            if (_comboBoxLocations?.SelectedItem == AllLocationsExclusiveItem)
            {
                return "";
            }

            return ((CRMLocation)((ComboBoxItem)_comboBoxLocations.SelectedItem).DataObject).Id;
        }

        private void FillComboBoxLocations(CRMLocation desiredLocation = null)
        {
            Initializing = true;
            var locations = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();

            _comboBoxLocations.Items.Add(AllLocationsItem);
            if (desiredLocation == null)
            {
                _comboBoxLocations.SelectedItem = AllLocationsItem;
            }

            _comboBoxLocations.Items.Add(AllLocationsExclusiveItem);
            foreach (var location in locations)
            {
                var item = new ComboBoxItem(location.DisplayName, location);
                _comboBoxLocations.Items.Add(item);

                if (desiredLocation?.Id == location.Id)
                {
                    _comboBoxLocations.SelectedItem = item;
                }
            }

            Initializing = false;
        }

        private void FillTeamMemberList(List<TextListItem> items)
        {
            int selectedItemIndex = -1;

            if (_selectedTeamMember != null && items.All(item => ((ITeamMember)((SimpleTextListItem)item).DataObject).TeamMemberId != _selectedTeamMember.TeamMemberId))
            {
                _selectedTeamMember = null;
            }

            foreach (var item in items)
            {
                int index = _listBoxTeamMembers.Items.Add(item);
                if (_selectedTeamMember != null && ((ITeamMember)((SimpleTextListItem)item).DataObject).TeamMemberId == _selectedTeamMember.TeamMemberId)
                {
                    selectedItemIndex = index;
                }
            }

            if (items.Count > 0 && selectedItemIndex > -1)
            {
                _listBoxTeamMembers.SelectedIndex = selectedItemIndex;
            }
            else
            {
                ShowTeamMember();
                SetActionButtons();
            }

            _waitAnimationList.Visible = false;
        }

        private void AddNewTeamMember()
        {
            EvmeVioUI.Instance.RunAction("CreateNewTeamMember", (action, args) =>
            {
                if ((args.Success))
                {
                    MemberUpdated();
                    _listBoxTeamMembers.SelectedIndex = _listBoxTeamMembers.Items.Count - 1;
                }
            }, null);
        }

        private void ListBoxTeamMembersSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(_listBoxTeamMembers.SelectedItem is TextListItem)) return;
            _selectedTeamMember = (ITeamMember)((SimpleTextListItem)(_listBoxTeamMembers.SelectedItem as TextListItem)).DataObject;
            ShowTeamMember();
            SetActionButtons();
        }

        private void SetActionButtons()
        {
            _groupActions.Reset();

            if (_selectedTeamMember == null) return;

            var name = _selectedTeamMember.DisplayName ?? "";

            CreateEditAction(name);
            if (!_selectedTeamMember.IsInternal &&
                _selectedTeamMember.TeamMemberId != EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(true)?.TeamMemberId &&
                EvmeVioApplication.Instance.UserManager.GetHardwareLockUser()?.Id != _selectedTeamMember.TeamMemberId)
                CreateDeleteAction(name);
            CreatePrintAction();
        }

        private void CreatePrintAction()
        {
            _groupActions.AddAction(Localization.Application.CustomerView_PrintDocument, EvmeVioStyle.Icons.ActionPrint,
                () =>
                {
                    if (_tabControl.SelectedTab == _tabPageMainData)
                    {
                        _browser.ShowPrintPreviewDialog();
                    }
                    if (_tabControl.SelectedTab == _tabPageWorkingTimes)
                    {
                        _browserWorkingTime.ShowPrintPreviewDialog();
                    }
                });
        }

        private void CreateEditAction(string name)
        {
            _groupActions.AddAction(string.Format(Common.EditWithName, name), EvmeVioStyle.Icons.ActionEdit,
                () =>
                {
                    EvmeVioUI.Instance.RunAction("EditTeamMember", (action, args) =>
                    {
                        if ((args.Success))
                        {
                            MemberUpdated();
                        };
                    }, _selectedTeamMember);
                });
        }

        private void CreateDeleteAction(string name)
        {
            _groupActions.AddAction(string.Format(Common.DeleteWithName, name), EvmeVioStyle.Icons.ActionDelete,
                () =>
                {
                    EvmeVioUI.Instance.RunAction("DeleteSelectedTeamMember", (action, args) =>
                    {
                        if ((args.Success))
                        {
                            _selectedTeamMember = null;
                            MemberUpdated();
                        };
                    }, _selectedTeamMember);
                });
        }

        private void MemberUpdated()
        {
            _waitAnimationList.Visible = true;
            _listBoxTeamMembers.Items.Clear();
            FillTeamMemberList(LoadTeamMembers());
            EvmeVioApplication.Instance.CalendarManager.UpdateTeamMembers();
            WeekOverviewCacheService.ClearWeekOverviewCache();
        }

        private void ShowTeamMember()
        {
            _waitAnimationContent.Visible = true;
            _tabControl.Visible = false;
            _noDataBrowser.Visible = false;

            string teamMemberId = _selectedTeamMember != null ? _selectedTeamMember.TeamMemberId : String.Empty;

            string url = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
            string htmlPathGeneric = url + "/getTeamMemberData:" + teamMemberId;
            string htmlPathGenericRights = url + "/getTeamMemberRights:" + teamMemberId;

            if (_selectedTeamMember == null)
            {
                _noDataBrowser.Navigate(htmlPathGeneric);
            }
            else
            {
                _browser.Navigate(htmlPathGeneric);
                _browserRights.Navigate(htmlPathGenericRights);
                _monthNavigator.Value = DateTime.Now;
                _worktimeRefDate = DateTime.Now;
                _browserWorkingTime.Navigate(url + "/getTeamMemberWorkingData:" + teamMemberId + "," + _worktimeRefDate.Ticks);
            }
        }

        private void ReloadWorktimeData()
        {
            string url = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
            _browserWorkingTime.Navigate(url + "/getTeamMemberWorkingData:" + _selectedTeamMember.TeamMemberId + "," + _worktimeRefDate.Ticks);
        }

        private void BrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _waitAnimationContent.Visible = false;
            _tabControl.Visible = _selectedTeamMember != null;
            _tabPageWorkingTimes.Visible = EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts;
            _noDataBrowser.Visible = _selectedTeamMember == null;
        }

        private void BrowserNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.OriginalString.StartsWith("action://") && e.Url.OriginalString.EndsWith("addTeamMember/"))
            {
                AddNewTeamMember();
                e.Cancel = true;
            }
        }

        private void _monthNavigator_ValueChanged(object sender, EventArgs e)
        {
            _worktimeRefDate = _monthNavigator.Value;
            _monthNavigator.Enabled = false;
            ReloadWorktimeData();
        }

        private void _browserWorkingTime_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _monthNavigator.Enabled = true;
        }

        private void _comboBoxLocations_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Initializing)
            {
                return;
            }

            MemberUpdated();
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._listBoxTeamMembers = new EvmeVioListBox();
            this._toolbar = new EvmeVioToolBar();
            this.labelLocationFilter = new System.Windows.Forms.Label();
            this._comboBoxLocations = new System.Windows.Forms.ComboBox();
            this._actionBar = new EvmeVioActionBar();
            this._spacer = new VerticalControlSpace();
            this._waitAnimationList = new GUI.Controls.Common.WaitAnimation();
            this._toolbarMain = new EvmeVioToolBar();
            this._groupActions = new EvmeVioActionBar();
            this._browser = new WebBrowser();
            this._waitAnimationContent = new GUI.Controls.Common.WaitAnimation();
            this._tabControl = new Style.Controls.Tabbing.EvmeVioTabControl();
            this._tabPageMainData = new System.Windows.Forms.TabPage();
            this._tabRights = new System.Windows.Forms.TabPage();
            this._browserRights = new System.Windows.Forms.WebBrowser();
            this._tabPageWorkingTimes = new System.Windows.Forms.TabPage();
            this._monthNavigator = new EvmeVio.GUI.Style.Controls.MonthNavigator();
            this._browserWorkingTime = new System.Windows.Forms.WebBrowser();
            this._noDataBrowser = new System.Windows.Forms.WebBrowser();
            this._toolbar.SuspendLayout();
            this._tabControl.SuspendLayout();
            this._tabPageMainData.SuspendLayout();
            this._tabRights.SuspendLayout();
            this._tabPageWorkingTimes.SuspendLayout();
            this.SuspendLayout();
            // 
            // _listBoxTeamMembers
            // 
            this._listBoxTeamMembers.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this._listBoxTeamMembers.BorderStyle = BorderStyle.None;
            this._listBoxTeamMembers.DrawMode = DrawMode.OwnerDrawVariable;
            this._listBoxTeamMembers.FocusOnMouseOver = false;
            this._listBoxTeamMembers.FormattingEnabled = true;
            this._listBoxTeamMembers.IntegralHeight = false;
            this._listBoxTeamMembers.ItemHeight = 40;
            this._listBoxTeamMembers.Location = new System.Drawing.Point(0, 60);
            this._listBoxTeamMembers.Name = "_listBoxTeamMembers";
            this._listBoxTeamMembers.Size = new System.Drawing.Size(260, 738);
            this._listBoxTeamMembers.TabIndex = 41;
            this._listBoxTeamMembers.SelectedIndexChanged += new EventHandler(this.ListBoxTeamMembersSelectedIndexChanged);
            // 
            // _toolbar
            // 
            this._toolbar.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this._toolbar.Controls.Add(this._comboBoxLocations);
            this._toolbar.Controls.Add(this._actionBar);
            this._toolbar.Controls.Add(this.labelLocationFilter);
            this._toolbar.DrawBackground = true;
            this._toolbar.DrawBottomLine = true;
            this._toolbar.Location = new System.Drawing.Point(0, 0);
            this._toolbar.Name = "_toolbar";
            this._toolbar.Size = new System.Drawing.Size(260, 60);
            this._toolbar.TabIndex = 42;
            // 
            // labelLocationFilter
            // 
            this.labelLocationFilter.AutoSize = true;
            this.labelLocationFilter.Location = new System.Drawing.Point(28, 10);
            this.labelLocationFilter.Name = "labelLocationFilter";
            this.labelLocationFilter.Size = new System.Drawing.Size(75, 13);
            this.labelLocationFilter.TabIndex = 0;
            this.labelLocationFilter.Text = "Standortfilter:";
            this.labelLocationFilter.Visible = false;
            // 
            // _comboBoxLocations
            // 
            this._comboBoxLocations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxLocations.FormattingEnabled = true;
            this._comboBoxLocations.Location = new System.Drawing.Point(20, 10);
            this._comboBoxLocations.Name = "_comboBoxLocations";
            this._comboBoxLocations.Size = new System.Drawing.Size(194, 21);
            this._comboBoxLocations.TabIndex = 58;
            this._comboBoxLocations.SelectedIndexChanged += new System.EventHandler(this._comboBoxLocations_SelectedIndexChanged);
            // 
            // _actionBar
            // 
            this._actionBar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this._actionBar.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this._actionBar.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.IconsOnlyButtons;
            this._actionBar.Location = new System.Drawing.Point(220, 0);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new System.Drawing.Size(40, 39);
            this._actionBar.TabIndex = 49;
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(260, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 800);
            this._spacer.SpacerMode = Style.Controls.SpacerMode.LightAreaWithBorder;
            this._spacer.TabIndex = 50;
            this._spacer.Text = "_spacer";
            // 
            // _waitAnimationList
            // 
            this._waitAnimationList.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this._waitAnimationList.Bordered = false;
            this._waitAnimationList.IsSmallAnimation = false;
            this._waitAnimationList.Location = new System.Drawing.Point(10, 70);
            this._waitAnimationList.Name = "_waitAnimationList";
            this._waitAnimationList.Size = new System.Drawing.Size(240, 720);
            this._waitAnimationList.TabIndex = 51;
            this._waitAnimationList.Text = "Bitte warten...";
            // 
            // _toolbarMain
            // 
            this._toolbarMain.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this._toolbarMain.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this._toolbarMain.DrawBackground = true;
            this._toolbarMain.DrawBottomLine = false;
            this._toolbarMain.Location = new System.Drawing.Point(270, 0);
            this._toolbarMain.Name = "_toolbarMain";
            this._toolbarMain.Size = new System.Drawing.Size(730, 70);
            this._toolbarMain.TabIndex = 52;
            // 
            // _groupActions
            // 
            this._groupActions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this._groupActions.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this._groupActions.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.IconsOnlyButtons;
            this._groupActions.Location = new System.Drawing.Point(270, 130);
            this._groupActions.Name = "_groupActions";
            this._groupActions.Size = new System.Drawing.Size(40, 600);
            this._groupActions.TabIndex = 53;
            // 
            // _browser
            // 
            this._browser.Dock = DockStyle.Fill;
            this._browser.Location = new System.Drawing.Point(3, 3);
            this._browser.Margin = new Padding(0);
            this._browser.MinimumSize = new System.Drawing.Size(20, 20);
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size(656, 686);
            this._browser.TabIndex = 42;
            this._browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.BrowserDocumentCompleted);
            this._browser.Navigating += new WebBrowserNavigatingEventHandler(this.BrowserNavigating);
            // 
            // _waitAnimationContent
            // 
            this._waitAnimationContent.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this._waitAnimationContent.Bordered = false;
            this._waitAnimationContent.IsSmallAnimation = false;
            this._waitAnimationContent.Location = new System.Drawing.Point(350, 60);
            this._waitAnimationContent.Name = "_waitAnimationContent";
            this._waitAnimationContent.Size = new System.Drawing.Size(620, 740);
            this._waitAnimationContent.TabIndex = 54;
            this._waitAnimationContent.Text = "Bitte warten...";
            this._waitAnimationContent.Visible = false;
            // 
            // _tabControl
            // 
            this._tabControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this._tabControl.Controls.Add(this._tabPageMainData);
            this._tabControl.Controls.Add(this._tabRights);
            this._tabControl.Controls.Add(this._tabPageWorkingTimes);
            this._tabControl.ItemSize = new System.Drawing.Size(73, 40);
            this._tabControl.Location = new System.Drawing.Point(330, 60);
            this._tabControl.Margin = new Padding(0);
            this._tabControl.Name = "_tabControl";
            this._tabControl.Padding = new System.Drawing.Point(0, 0);
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(670, 740);
            this._tabControl.TabIndex = 55;
            // 
            // _tabPageMainData
            // 
            this._tabPageMainData.Controls.Add(this._browser);
            this._tabPageMainData.Location = new System.Drawing.Point(4, 44);
            this._tabPageMainData.Name = "_tabPageMainData";
            this._tabPageMainData.Padding = new Padding(3);
            this._tabPageMainData.Size = new System.Drawing.Size(662, 692);
            this._tabPageMainData.TabIndex = 0;
            this._tabPageMainData.Text = "Stammdaten";
            this._tabPageMainData.UseVisualStyleBackColor = true;
            // 
            // _tabRights
            // 
            this._tabRights.Controls.Add(this._browserRights);
            this._tabRights.Location = new System.Drawing.Point(4, 44);
            this._tabRights.Name = "_tabRights";
            this._tabRights.Size = new System.Drawing.Size(662, 692);
            this._tabRights.TabIndex = 2;
            this._tabRights.Text = "Rechte";
            this._tabRights.UseVisualStyleBackColor = true;
            // 
            // _browserRights
            // 
            this._browserRights.Dock = DockStyle.Fill;
            this._browserRights.Location = new System.Drawing.Point(0, 0);
            this._browserRights.Margin = new Padding(0);
            this._browserRights.MinimumSize = new System.Drawing.Size(20, 20);
            this._browserRights.Name = "_browserRights";
            this._browserRights.Size = new System.Drawing.Size(662, 692);
            this._browserRights.TabIndex = 43;
            // 
            // _tabPageWorkingTimes
            // 
            this._tabPageWorkingTimes.Controls.Add(this._monthNavigator);
            this._tabPageWorkingTimes.Controls.Add(this._browserWorkingTime);
            this._tabPageWorkingTimes.Location = new System.Drawing.Point(4, 44);
            this._tabPageWorkingTimes.Name = "_tabPageWorkingTimes";
            this._tabPageWorkingTimes.Padding = new Padding(3);
            this._tabPageWorkingTimes.Size = new System.Drawing.Size(662, 692);
            this._tabPageWorkingTimes.TabIndex = 1;
            this._tabPageWorkingTimes.Text = "geplante Schichten";
            this._tabPageWorkingTimes.UseVisualStyleBackColor = true;
            // 
            // _monthNavigator
            // 
            this._monthNavigator.BackColor = System.Drawing.Color.White;
            this._monthNavigator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._monthNavigator.Location = new System.Drawing.Point(0, 10);
            this._monthNavigator.MaxRefDate = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            this._monthNavigator.MinRefDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this._monthNavigator.Name = "_monthNavigator";
            this._monthNavigator.Size = new System.Drawing.Size(300, 40);
            this._monthNavigator.TabIndex = 48;
            this._monthNavigator.Value = new DateTime(2014, 6, 20, 11, 54, 18, 833);
            this._monthNavigator.ValueChanged += new System.EventHandler(this._monthNavigator_ValueChanged);
            // 
            // _browserWorkingTime
            // 
            this._browserWorkingTime.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this._browserWorkingTime.Location = new System.Drawing.Point(0, 60);
            this._browserWorkingTime.Margin = new Padding(0);
            this._browserWorkingTime.MinimumSize = new System.Drawing.Size(20, 20);
            this._browserWorkingTime.Name = "_browserWorkingTime";
            this._browserWorkingTime.Size = new System.Drawing.Size(660, 630);
            this._browserWorkingTime.TabIndex = 43;
            this._browserWorkingTime.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this._browserWorkingTime_DocumentCompleted);
            // 
            // _noDataBrowser
            // 
            this._noDataBrowser.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this._noDataBrowser.Location = new System.Drawing.Point(270, 50);
            this._noDataBrowser.Margin = new Padding(0);
            this._noDataBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this._noDataBrowser.Name = "_noDataBrowser";
            this._noDataBrowser.Size = new System.Drawing.Size(730, 750);
            this._noDataBrowser.TabIndex = 57;
            this._noDataBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.BrowserDocumentCompleted);
            this._noDataBrowser.Navigating += new WebBrowserNavigatingEventHandler(this.BrowserNavigating);
            // 
            // TeamMemberView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._noDataBrowser);
            this.Controls.Add(this._waitAnimationContent);
            this.Controls.Add(this._tabControl);
            this.Controls.Add(this._groupActions);
            this.Controls.Add(this._toolbarMain);
            this.Controls.Add(this._waitAnimationList);
            this.Controls.Add(this._spacer);
            this.Controls.Add(this._toolbar);
            this.Controls.Add(this._listBoxTeamMembers);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TeamMemberView";
            this.Size = new System.Drawing.Size(1000, 800);
            this._toolbar.ResumeLayout(false);
            this._toolbar.PerformLayout();
            this._tabControl.ResumeLayout(false);
            this._tabPageMainData.ResumeLayout(false);
            this._tabRights.ResumeLayout(false);
            this._tabPageWorkingTimes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
