/*
 * Shows the groups of the CRM as a list on the left, optionally filtered by location, and the
 * selected group's members and data page on the right. SetActive fills the location combo and then
 * calls LoadData, whose background worker fetches the groups; its completion handler sorts and
 * filters them, then reselects the group held in ModuleBroker. Selecting a group stores it in
 * _currentGroup and starts a second worker that loads its customers. When that worker completes,
 * it shows the toolbar buttons and points an embedded browser at the local HTTP service.
 * _currentGroup is shared by the action bar, the toolbar buttons, both workers and the
 * customer-list add/remove handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Broker;
using EvmeVio.Localization;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Customer.ImportExport;
using EvmeVio.GUI.Controls.Email;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using static EvmeVio.Localization.Tools;

namespace EvmeVio.GUI.Controls.Group {
  /// <summary>
  /// Implements the overview of groups of our system.
  /// </summary>
  public class GroupView: ActionForm {
    /// <summary>
    /// Used only by the list worker to log exceptions raised while loading groups.
    /// </summary>
    private static readonly ILog Logger = LogManager.GetLogger(typeof(GroupView));

    /// <summary>
    /// Marker entry at the top of the location combo, with no location payload; GetSelectedLocation
    /// compares against this exact instance and turns it into null, meaning no location filter.
    /// </summary>
    private ComboBoxItem AllLocationsItem = new ComboBoxItem(Localization.Application.GroupView_AllLocations, null);
    /// <summary>
    /// Location filter passed to Group.GetGroups by the list worker; set from the combo, null when
    /// the first combo entry is selected.
    /// </summary>
    private CRMLocation _currentLocation;
    /// <summary>
    /// True while SetActive refills the combo, so the combo's change handler does not reload on its
    /// own before SetActive's explicit LoadData.
    /// </summary>
    private bool _initializing;
    /// <summary>
    /// Group selected in the list, or null; read by the action bar, toolbar buttons, content
    /// worker, ShowGroup and the member add/remove handlers.
    /// </summary>
    private Application.DataObjects.Group _currentGroup;
    private readonly ToolTip _toolTip = new ToolTip();

    /// <summary>
    /// Default constructor.
    /// </summary>
    public GroupView() {
      // Must run first, because every later call touches the designer-created controls.
      InitializeComponent();

      Init();
      CreateAddButton();
      // Hides export, check-up and statistics until a group with members has loaded;
      // SetActionButtons with no current group only clears the group action bar.
      ShowButtons(false);
      SetActionButtons();
    }

    /// <summary>
    /// Initialize controls.
    /// </summary>
    private void Init()
    {
        // Exports whatever customers the member list currently holds, which ShowGroup fills from
        // the selected group; the hover handlers swap background colours by hand.
        _buttonExport.MouseClick += (object sender, MouseEventArgs args) => ExportCustomers(_buttonExport, _customerList?.Customers);
        _buttonExport.MouseEnter += (object sender, EventArgs args) => _buttonExport.BackColor = EvmeVioStyle.Gray_20;
        _buttonExport.MouseLeave += (object sender, EventArgs args) => _buttonExport.BackColor = EvmeVioStyle.Background;

        _buttonExport.Text = Localization.Application.GroupView_ExportButton;
        _buttonStatistics.Text = Localization.Application.GroupView_StatisticsButton;
        _buttonCheckUp.Text = Localization.Application.GroupView_CheckupButton;
        _customerList.EditButtonText = Localization.Application.GroupView_EditMembersButton;
        _customerList.Appointment = null;


      _waitAnimation.Text = _waitAnimationContent.Text = Localization.Common.WaitAnimation;
    }

    private void CreateAddButton() {
      // Reset first so that repeated calls do not stack a second add action.
      _actionBar.Reset();
      _actionBar.AddAction(
          Localization.Application.GroupView_AddNewGroup,
          GUITools.GetImage("internal::icon_group_add_30_white"),
          AddNewGroup);
    }

    public override void SetActive() {
      // Setting SelectedIndex inside RefreshLocations raises ComboLocationSelectedIndexChanged;
      // the flag lets that handler update _currentLocation without also calling RefreshView.
      _initializing = true;
      // Visibility here is recomputed by ShowButtons, which also requires CanEditCheckUps.
      _buttonCheckUp.Visible = UserRights.Current.CanEditCheckUps;
      _buttonStatistics.Visible = UserRights.Current.CanEditCheckUps;

      RefreshLocations();
      LoadData();
      _initializing = false;
    }

    /// <summary>
    /// Returns true unconditionally to the ActionForm base.
    /// </summary>
    public override bool AvoidDisposing {
      get {
        return true;
      }
    }

    public override void RefreshView()
    {
        LoadData();
    }

    /// <summary>
    /// Users who may change location, or have no own location, get the all-locations entry plus
    /// every available location; the others get only their own location. For example, with three
    /// locations and the CRM current location at array index 1, selectedIndex becomes 2, because
    /// the all-locations entry occupies index 0.
    /// </summary>
    private void RefreshLocations() {
      _comboLocation.Items.Clear();
      var currentUser = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
      var locations = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();
      int selectedIndex = 0;

      if (currentUser.UserRights.CanChangeLocation || string.IsNullOrEmpty(currentUser.CRMLocationId)) {
        _comboLocation.Items.Add(AllLocationsItem);

        for (int i = 0; i < locations.Length; i++) {
          var location = locations[i];
          _comboLocation.Items.Add(location);

          if (EvmeVioApplication.Instance.CRM.CurrentLocation != null) {
            if (location.Id == EvmeVioApplication.Instance.CRM.CurrentLocation.Id) {
              selectedIndex = i + 1; // plus one, becaue the first item is the all locations item
            }

            // Assigned on every pass once a CRM current location exists, so it ends on the
            // matching entry, or 0 when none matches; without a current location nothing is
            // selected here.
            _comboLocation.SelectedIndex = selectedIndex;
          }
        }
      } else {
        // If the user's own location is not among the available ones, the combo stays empty.
        var userLocation = locations.FirstOrDefault(l => l.Id == currentUser.CRMLocationId);
        if (userLocation != null) {
          _comboLocation.Items.Add(userLocation);
          _comboLocation.SelectedIndex = 0;
        }
      }

      // With one entry or none the combo is hidden, and GetSelectedLocation then falls back to the
      // CRM current location.
      _comboLocation.Visible = _comboLocation.Items.Count > 1;
    }

    /// <summary>
    /// Returns null when groups of every location should be listed.
    /// </summary>
    private CRMLocation GetSelectedLocation() {
      if (_comboLocation.Visible) {
        if (_comboLocation.SelectedItem != null && _comboLocation.SelectedItem == AllLocationsItem) {
          return null;
        }

        if (_comboLocation.SelectedItem == null) {
          return null;
        } else {
          return (CRMLocation)_comboLocation.SelectedItem;
        }
      }

      return EvmeVioApplication.Instance?.CRM.CurrentLocation;
    }

    /// <summary>
    /// The group is put into the broker before the busy check, so the completion handler reselects
    /// it by InternalId once the list is rebuilt, even if an already running load does that.
    /// </summary>
    private void LoadData(Application.DataObjects.Group selectedGroup = null) {
      if (selectedGroup != null) {
        ModuleBroker.Instance.CurrentGroup = selectedGroup;
      }

      if (_loadListDataWorker.IsBusy) {
        return;
      }

      ShowButtons(false);
      _groupItems.Visible = false;
      _customerList.Visible = false;
      _spacer2.Visible = false;
      _waitAnimation.Visible = true;
      _groupItems.Items.Clear();

      // The argument is not read by LoadListDataWorkerDoWork, which filters by _currentLocation
      // instead.
      _loadListDataWorker.RunWorkerAsync(selectedGroup);
    }

    /// <summary>
    /// Rebuilds the edit and delete actions with the current group's name in their labels; it must
    /// run again after _currentGroup changes.
    /// </summary>
    private void SetActionButtons() {
      _groupActions.Reset();

      if (_currentGroup == null) {
        return;
      }

      string name = $"{_currentGroup.Name}";

      CreateEditGroupAction(name);
      CreateDeleteGroupAction(name);
    }

    private void CreateEditGroupAction(string name) {
      _groupActions.AddAction($"{string.Format(Localization.Common.EditWithName, name)}", EvmeVioStyle.Icons.ActionEdit,
          () => {
            // On success the list is reloaded with the edited group passed in, so it stays
            // selected.
            EvmeVioUI.Instance.RunAction(
                "EditGroup",
                (action, args) => {
                  if (!args.Success) {
                    return;
                  }
                  LoadData(_currentGroup);
                }, _currentGroup);
          }
      );
    }

    private void CreateDeleteGroupAction(string name) {
      _groupActions.AddAction($"{string.Format(Localization.Common.DeleteWithName, name)}", EvmeVioStyle.Icons.ActionDelete,
          () => {
            EvmeVioUI.Instance.RunAction(
                "DeleteGroup",
                (action, args) => {
                  if (!args.Success) {
                    return;
                  }
                  // The deleted group is dropped from _currentGroup before the reload.
                  _currentGroup = null;
                  LoadData();
                }, _currentGroup, false);
          }
      );
    }

    /// <summary>
    /// Runs on the worker thread: it opens one data session, loads the groups and then each group's
    /// thumbnail through that session, and always yields an array, empty when the call returns null
    /// or throws. The -1 sentinel keeps CloseSession from running when OpenSession itself failed.
    /// </summary>
    private void LoadListDataWorkerDoWork(object sender, DoWorkEventArgs e) {
      var sessionId = -1;

      try {
        sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
        var groups = Application.DataObjects.Group.GetGroups(sessionId, false, _currentLocation);

        if (groups != null) {
          foreach (var group in groups) {
            group.LoadThumbnail(sessionId);
          }
        }

        e.Result = groups ?? new Application.DataObjects.Group[0];
      }
      catch (Exception ex) {
        Logger.Error(ex);
        e.Result = new Application.DataObjects.Group[0];
      }
      finally {
        if (sessionId != -1)
          EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
      }
    }

    /// <summary>
    /// Runs on the UI thread after the list worker finishes, rebuilding the list and choosing
    /// between the group pages and the no-data page.
    /// </summary>
    private void LoadListDataWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
      _waitAnimation.Visible = false;
      _noDataBrowser.Visible = false;
      _groupItems.Visible = true;

      var groups = e.Result as Application.DataObjects.Group[];

      if(groups == null) {
        return;
      }

      var groupArray = new List<Application.DataObjects.Group>(groups);
      // Ordinal comparison sorts by character code, so "Yoga" comes before "aqua" because 'Y'
      // (0x59) is below 'a' (0x61).
      groupArray.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
      groups = groupArray.ToArray();

      var location = GetSelectedLocation();
      int index = -1;
      foreach (var group in groups) {
        // A group is listed if it has no location, if no location is selected, or if its location
        // matches. With location L1 selected, groups of L1 and groups without a location appear,
        // while groups of L2 do not.
        if (string.IsNullOrEmpty(group.CRMLocationId) || location == null || group.CRMLocationId == location.Id) {
          var item = new ImageTextListItem(group.Thumbnail, group.Name, group) {
            NoImageIcon = GUITools.GetImage("internal::icon_group_light"),
            NoImageIconOver = GUITools.GetImage("internal::icon_group_white"),
          };
          int i = _groupItems.Items.Add(item);

          // Matched by InternalId rather than by reference, because the reload creates new group
          // objects.
          if (ModuleBroker.Instance.CurrentGroup != null && ModuleBroker.Instance.CurrentGroup.Internal.InternalId == group.Internal.InternalId) {
            index = i;
          }
        }
      }

      if (groups.Any() && index > -1) {
        // Setting SelectedIndex raises GroupItemsSelectedIndexChanged, which starts loading that
        // group's members.
        _groupItems.SelectedIndex = index;

        _browser.Visible = true;
        _customerList.Visible = true;
        _spacer2.Visible = true;
      } else {
        _noDataBrowser.Visible = true;
        _customerList.Visible = false;
        _spacer2.Visible = false;
        _browser.Visible = false;
        // The empty id makes ShowGroup load the no-data page.
        ShowGroup(string.Empty);
      }
    }

    private void ComboLocationSelectedIndexChanged(object sender, EventArgs e) {
      // Index 0 maps to null; in the single-location mode the user's own location also sits at
      // index 0, so it yields null there too.
      _currentLocation = _comboLocation.SelectedIndex > 0 ? (CRMLocation)_comboLocation.SelectedItem : null;
      _customerList.CurrentLocation = _currentLocation;
      if (! _initializing)
      {
          RefreshView();
      }
    }

    private void ShowButtons(bool show) {
      // All three buttons share one condition: show requested, a current group with at least one
      // customer, and the CanEditCheckUps right, so export also depends on that right.
      _buttonCheckUp.Visible = _buttonStatistics.Visible = _buttonExport.Visible = show && _currentGroup != null && _currentGroup.Customers != null && _currentGroup.Customers.Count > 0 && UserRights.Current.CanEditCheckUps;
    }

    private void GroupItemsSelectedIndexChanged(object sender, EventArgs e) {
      ShowButtons(false);

      // Both no selection and an item without a group reset to the no-data page.
      if (_groupItems.SelectedIndex < 0) {
        _currentGroup = null;
        ShowGroup(string.Empty);
        return;
      }

      var group = (Application.DataObjects.Group)((ImageTextListItem)_groupItems.SelectedItem).DataObject;
      if (group == null) {
        _currentGroup = null;
        ShowGroup(string.Empty);
        return;
      }

      _currentGroup = group;
      ProcessCurrentGroup();
      SetActionButtons();
    }

    private void ProcessCurrentGroup()
    {
        // Leaves edit mode and publishes the group to the broker before any load, so a reload
        // reselects it.
        _customerList.EditMode = false;
        ModuleBroker.Instance.CurrentGroup = _currentGroup;
        if (_currentGroup == null)
        {
            ShowButtons(true);
            return;
        }

        // While a content load is running no new one starts.
        if (_loadContentDataWorker.IsBusy) {
        return;
      }

      // Disabling the list keeps the selection from changing while the worker loads members into
      // _currentGroup.
      _groupItems.Enabled = false;
      _browser.Visible = false;
      _customerList.Visible = false;
      _spacer2.Visible = false;
      _spacer2.Visible = false;
      _waitAnimationContent.Visible = true;

      _loadContentDataWorker.RunWorkerAsync();
    }

    private void AddNewGroup() {
      EvmeVioUI.Instance.RunAction(
          "CreateNewGroup",
          (action, args) => {
            // CreateGroupEventArgs carries the new group, so the reload selects it.
            if (args.Success)
              LoadData(((CreateGroupEventArgs)args).Group);
          }, null);
    }

    /// <summary>
    /// Loads the members into _currentGroup on the worker thread; the completion handler reads
    /// _currentGroup.Customers rather than e.Result, and any exception leaves an empty result.
    /// </summary>
    private void _loadContentDataWorker_DoWork(object sender, DoWorkEventArgs e) {
        int sessionId = -1;
      try {
        sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
        _currentGroup.LoadCustomers(sessionId);

        var customers = _currentGroup.Customers ?? new List<Application.DataObjects.Customer>();
        e.Result = customers;
      }
      catch (Exception) {
        e.Result = new List<Application.DataObjects.Customer>();
      }
      finally {
        if (sessionId != -1)
        EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
      }
    }

    private void LoadContentDataWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
      _waitAnimationContent.Visible = false;
      _browser.Visible = true;
      _customerList.Visible = true;
      _spacer2.Visible = true;
      _groupItems.Enabled = true;

      // Members are loaded now, so the button condition can see the customer count.
      ShowButtons(true);
      ShowGroup(_currentGroup.Internal.InternalId);
    }

    private void ShowGroup(string id) {
      var url = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
      url = url + "/getGroupData:" + id;

      // An empty id shows the no-data page in its own browser and leaves the member list as it is.
      if (id == string.Empty) {
        _noDataBrowser.Navigate(url);
        _noDataBrowser.Visible = true;
        return;
      }

      _noDataBrowser.Visible = false;
      _browser.Navigate(url);

      // Falls back to an empty array when there is no group or no member list.
      _customerList.Customers = _currentGroup == null || _currentGroup.Customers == null ? new Application.DataObjects.Customer[0] : _currentGroup.Customers.ToArray();
    }

    private void _buttonCheckUp_Click(object sender, EventArgs e) {
      // Highlights the button while the action runs; the callback clears it whether or not the
      // action succeeded.
      _buttonCheckUp.IsSelected = true;
      EvmeVioUI.Instance.RunAction("DoGroupCheckUp", (action, args) => {
        _buttonCheckUp.IsSelected = false;
      }, _currentGroup, _buttonCheckUp);
    }

    private void _customerList_CustomersAdded(object sender, Application.DataObjects.Customer[] customers) {
      Cursor.Current = Cursors.WaitCursor;

      foreach (var customer in customers)
      {
        // Each customer is added to the group with true as the second argument; the cursor is
        // reset only after the loop.
        _currentGroup.AddCustomer(customer, true);
      }

      Cursor.Current = Cursors.Default;
      // Adding the first member can make the buttons appear.
      ShowButtons(true);
    }

    private void _customerList_CustomersDeleted(object sender, Application.DataObjects.Customer[] customers) {
      Cursor.Current = Cursors.WaitCursor;

      foreach (var customer in customers)
      {
        _currentGroup.RemoveCustomer(customer, true);
      }

      Cursor.Current = Cursors.Default;
      // Removing the last member hides the buttons again.
      ShowButtons(true);
    }

    private void _noDataBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e) {
      if (e.Url.OriginalString.StartsWith("action://") && e.Url.OriginalString.EndsWith("addGroup/")) {
        AddNewGroup();
        e.Cancel = true;
      }
    }

    private void _buttonStatistics_Click(object sender, EventArgs e) {
      _buttonStatistics.IsSelected = true;
      EvmeVioUI.Instance.RunAction("CreateGroupStatistics", (action, args) => _buttonStatistics.IsSelected = false, _currentGroup, _buttonStatistics);
    }

    /// <summary>
    /// Builds a popup list whose items each carry, as DataObject, an action taking a customer
    /// sequence; choosing an item closes the popup and calls that action with the customers passed
    /// in. Several items appear only for certain rights or configuration.
    /// </summary>
    private void ExportCustomers(Control sender, IEnumerable<Application.DataObjects.Customer> customers) {
      var list = new EvmeVioListBox() {
        Size = this.AutoScaleSize(new Size(300, 400), AutoScaleDimensions),
      };

      var popup = new Popup(list);
      list.SelectedIndexChanged += (object o, EventArgs args) => {
        // Ignores the event raised when the selection is cleared.
        if (list.SelectedIndex == -1) {
          return;
        }
        var selectedItem = (TextListItem)list.Items[list.SelectedIndex];
        if (selectedItem.DataObject != null) {
          popup.Close();
          ((Action<IEnumerable<Application.DataObjects.Customer>>)selectedItem.DataObject)(customers);
        }
      };

      list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_GroupInvitation, (Action<IEnumerable<Application.DataObjects.Customer>>)CustomerExport.GroupInvitation));
      // The null-conditional chain yields false when any part is missing, which omits the item.
      if (EvmeVioApplication.Instance?.UserManager?.GetCurrentTeamMember(false)?.UserRights?.CanEditWorkouts == true) {
        list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_WorkoutFromSearchResult, (Action<IEnumerable<Application.DataObjects.Customer>>)CustomerExport.StartSendGroupWorkoutAction));
      }
      list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_ExportSearchResults, (Action<IEnumerable<Application.DataObjects.Customer>>)CustomerExport.SaveCustomerExport) { NoImageIcon = GUITools.GetImage("internal::icon_load") });
      if (ContentConfiguration.StatisticsAvailable) {
        list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_SearchResultsToGroup, (Action<IEnumerable<Application.DataObjects.Customer>>)(customerEnum => {
          var group = CustomerExport.CreateGroup(customerEnum, sender);
          if (group != null) {
            // After a group is created from the customers, it opens the administration menu and
            // then the group view with the new group set in the broker.
            EvmeVioUI.Instance.GoToMainMenu(
                "administration",
                (Control control) => {
                  ModuleBroker.Instance.CurrentGroup = group;
                  EvmeVioUI.Instance.GoToSubMenu("ShowGroupView");
                });
          }
        })) { NoImageIcon = GUITools.GetImage("internal::icon_group") });
      }

      // Lets the user pick a customer category in a dialog; on OK, every customer gets that
      // category and is saved with RequestSync through one data session.
      list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_SearchResultsToProfileAction, (Action<IEnumerable<Application.DataObjects.Customer>>)(customerEnum => {
        var categories = new ComboBox {
          Location = this.AutoScalePoint(new Point(3, 2), AutoScaleDimensions),
          Size = this.AutoScaleSize(new Size(395, 35), AutoScaleDimensions),
          Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
        };

        var panel = new Panel() {
          Dock = DockStyle.Fill,
          Size = this.AutoScaleSize(new Size(400, 40), AutoScaleDimensions)
        };

        panel.Controls.Add(categories);
        foreach (var category in EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories()) {
          categories.Items.Add(new Cockpit.CockpitView.ProfileListItem<string>(category.DisplayName, category.CategoryId));
        }

        if (categories.Items.Count > 0) {
          categories.SelectedIndex = 0;
        }

        var dialogResult = EvmeVioUI.Instance.ShowDialog(panel, Localization.Application.CockpitView_SelectProfile, this.AutoScaleWidth(520, AutoScaleDimensions), this.AutoScaleHeight(135, AutoScaleDimensions), true, false);
        if (dialogResult == DialogResult.OK && categories.SelectedItem != null) {
          var sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
          foreach (var customer in customerEnum) {
            customer.CRMInformation.CRMCategoryId = ((Cockpit.CockpitView.ProfileListItem<string>)categories.SelectedItem).Value;
            customer.UpdateDbEntry(sessionId, Application.DataObjects.Customer.SyncDirective.RequestSync);
          }

          EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId);
        }

        // The combo is disposed whatever the dialog result.
        categories.Dispose();
      })) { NoImageIcon = GUITools.GetImage("internal::icon_group") });

      if (ContentConfiguration.StatisticsAvailable) {
        list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_CheckUpStatisticsFromSearchResult, (Action<IEnumerable<Application.DataObjects.Customer>>)(customerEnum => {
          CustomerExport.CreateCheckUpStatistics(customerEnum, sender);
        })) { NoImageIcon = GUITools.GetImage("internal::icon_statistics") });
      }

      // This item needs a current group with a name, which is passed to the statistics call.
      if (ContentConfiguration.StatisticsAvailable && !string.IsNullOrEmpty(_currentGroup.Name)) {
        list.Items.Add(new ImageTextListItem(null, "Kundenauswertungen", (Action<IEnumerable<Application.DataObjects.Customer>>)(customerEnum => {
          CustomerExport.OpenStatistics(this._currentGroup.Name, sender);
        })) { NoImageIcon = GUITools.GetImage("internal::icon_statistics") });
      }

      // The group mail item is left out when IsVTC is set.
      if (!EvmeVioApplication.Instance.IsVTC) {
        list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_MessageDialigButtonTooltipText, (Action<IEnumerable<Application.DataObjects.Customer>>)(customerEnum => {
          var dialog = new GroupMailDialog {
            Recipients = customerEnum
          };

          dialog.ShowDialog();
        })) { NoImageIcon = GUITools.GetImage("internal::icon_group") });
      }

      // The popup opens at the control that triggered the export.
      popup.Show(sender);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      var resources = new ComponentResourceManager(typeof(GroupView));
      this._groupItems = new EvmeVioListBox();
      this._toolbar = new EvmeVioToolBar();
      this._actionBar = new EvmeVioActionBar();
      this._comboLocation = new ComboBox();
      this._buttonStatistics = new EvmeVioToolbarButton();
      this._buttonCheckUp = new EvmeVioToolbarButton();
      this._loadListDataWorker = new BackgroundWorker();
      this._waitAnimation = new Common.WaitAnimation();
      this._waitAnimationContent = new Common.WaitAnimation();
      this._loadContentDataWorker = new BackgroundWorker();
      this._browser = new WebBrowser();
      this._noDataBrowser = new WebBrowser();
      this._spacer = new VerticalControlSpace();
      this._groupActions = new EvmeVioActionBar();
      this._toolbarMiddle = new EvmeVioToolBar();
      this._buttonExport = new EvmeVioToolbarButton();
      this._spacer2 = new VerticalControlSpace();
      this._customerList = new Customer.CustomerListView();
      this._toolbar.SuspendLayout();
      this._toolbarMiddle.SuspendLayout();
      this.SuspendLayout();
      // 
      // _groupItems
      // 
      this._groupItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this._groupItems.BorderStyle = BorderStyle.None;
      this._groupItems.DrawMode = DrawMode.OwnerDrawVariable;
      this._groupItems.FocusOnMouseOver = false;
      this._groupItems.FormattingEnabled = true;
      this._groupItems.IntegralHeight = false;
      this._groupItems.ItemHeight = 40;
      this._groupItems.Location = new Point(0, 60);
      this._groupItems.Name = "_groupItems";
      this._groupItems.ShowHiddenItems = false;
      this._groupItems.Size = new Size(260, 670);
      this._groupItems.TabIndex = 34;
      this._groupItems.SelectedIndexChanged += new EventHandler(this.GroupItemsSelectedIndexChanged);
      // 
      // _toolbar
      // 
      this._toolbar.AutoScaleDimensions = new SizeF(96F, 96F);
      this._toolbar.Controls.Add(this._actionBar);
      this._toolbar.Controls.Add(this._comboLocation);
      this._toolbar.DrawBackground = true;
      this._toolbar.DrawBottomLine = true;
      this._toolbar.Location = new Point(0, 0);
      this._toolbar.Name = "_toolbar";
      this._toolbar.Size = new Size(260, 60);
      this._toolbar.TabIndex = 35;
      // 
      // _actionBar
      // 
      this._actionBar.AutoScaleDimensions = new SizeF(96F, 96F);
      this._actionBar.DisplayStyle = default(EvmeVioActionBar.ActionBarDisplayStyle);
      this._actionBar.Location = new Point(220, 0);
      this._actionBar.Name = "_actionBar";
      this._actionBar.Size = new Size(40, 39);
      this._actionBar.TabIndex = 47;
      // 
      // _comboLocation
      // 
      this._comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
      this._comboLocation.FormattingEnabled = true;
      this._comboLocation.Location = new Point(20, 10);
      this._comboLocation.Name = "_comboLocation";
      this._comboLocation.Size = new Size(180, 21);
      this._comboLocation.TabIndex = 4;
      this._comboLocation.SelectedIndexChanged += new EventHandler(this.ComboLocationSelectedIndexChanged);
      // 
      // _buttonStatistics
      // 
      this._buttonStatistics.AutoScaleDimensions = new SizeF(96F, 96F);
      this._buttonStatistics.ButtonStyle = default(EvmeVioButtonStyle);
      this._buttonStatistics.CenterText = false;
      this._buttonStatistics.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this._buttonStatistics.GlobalShortCut = Keys.None;
      this._buttonStatistics.Image = ((Image)(resources.GetObject("_buttonStatistics.Image")));
      this._buttonStatistics.ImageId = "icon_statistics";
      this._buttonStatistics.IsSelected = false;
      this._buttonStatistics.Location = new Point(450, 0);
      this._buttonStatistics.Name = "_buttonStatistics";
      this._buttonStatistics.ProcessGlobalKeyEvents = true;
      this._buttonStatistics.Size = new Size(120, 40);
      this._buttonStatistics.SuppressHotkeyDisplay = false;
      this._buttonStatistics.TabIndex = 46;
      this._buttonStatistics.Text = "Auswertung";
      this._buttonStatistics.UseVisualStyleBackColor = true;
      this._buttonStatistics.Visible = false;
      this._buttonStatistics.Click += new EventHandler(this._buttonStatistics_Click);
      // 
      // _buttonCheckUp
      // 
      this._buttonCheckUp.AutoScaleDimensions = new SizeF(96F, 96F);
      this._buttonCheckUp.ButtonStyle = default(EvmeVioButtonStyle);
      this._buttonCheckUp.CenterText = false;
      this._buttonCheckUp.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this._buttonCheckUp.GlobalShortCut = Keys.None;
      this._buttonCheckUp.Image = ((Image)(resources.GetObject("_buttonCheckUp.Image")));
      this._buttonCheckUp.ImageId = "icon_checkup";
      this._buttonCheckUp.IsSelected = false;
      this._buttonCheckUp.Location = new Point(330, 0);
      this._buttonCheckUp.Name = "_buttonCheckUp";
      this._buttonCheckUp.ProcessGlobalKeyEvents = true;
      this._buttonCheckUp.Size = new Size(110, 40);
      this._buttonCheckUp.SuppressHotkeyDisplay = false;
      this._buttonCheckUp.TabIndex = 44;
      this._buttonCheckUp.Text = "Check-up";
      this._buttonCheckUp.UseVisualStyleBackColor = true;
      this._buttonCheckUp.Visible = false;
      this._buttonCheckUp.Click += new EventHandler(this._buttonCheckUp_Click);
      // 
      // _loadListDataWorker
      // 
      this._loadListDataWorker.DoWork += new DoWorkEventHandler(this.LoadListDataWorkerDoWork);
      this._loadListDataWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.LoadListDataWorkerRunWorkerCompleted);
      // 
      // _waitAnimation
      // 
      this._waitAnimation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this._waitAnimation.Bordered = false;
      this._waitAnimation.IsSmallAnimation = false;
      this._waitAnimation.Location = new Point(0, 60);
      this._waitAnimation.Name = "_waitAnimation";
      this._waitAnimation.Size = new Size(260, 670);
      this._waitAnimation.TabIndex = 36;
      this._waitAnimation.Text = "Bitte warten...";
      // 
      // _waitAnimationContent
      // 
      this._waitAnimationContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this._waitAnimationContent.Bordered = false;
      this._waitAnimationContent.IsSmallAnimation = false;
      this._waitAnimationContent.Location = new Point(270, 60);
      this._waitAnimationContent.Name = "_waitAnimationContent";
      this._waitAnimationContent.Size = new Size(680, 670);
      this._waitAnimationContent.TabIndex = 40;
      this._waitAnimationContent.Text = "Bitte warten...";
      this._waitAnimationContent.Visible = false;
      // 
      // _loadContentDataWorker
      // 
      this._loadContentDataWorker.DoWork += new DoWorkEventHandler(this._loadContentDataWorker_DoWork);
      this._loadContentDataWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.LoadContentDataWorkerRunWorkerCompleted);
      // 
      // _browser
      // 
      this._browser.AllowWebBrowserDrop = false;
      this._browser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this._browser.Location = new Point(650, 60);
      this._browser.Margin = new Padding(0);
      this._browser.MinimumSize = new Size(20, 20);
      this._browser.Name = "_browser";
      this._browser.Size = new Size(300, 660);
      this._browser.TabIndex = 2;
      // 
      // _noDataBrowser
      // 
      this._noDataBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this._noDataBrowser.Location = new Point(270, 80);
      this._noDataBrowser.MinimumSize = new Size(20, 20);
      this._noDataBrowser.Name = "_noDataBrowser";
      this._noDataBrowser.ScrollBarsEnabled = false;
      this._noDataBrowser.Size = new Size(680, 650);
      this._noDataBrowser.TabIndex = 3;
      this._noDataBrowser.Navigating += new WebBrowserNavigatingEventHandler(this._noDataBrowser_Navigating);
      // 
      // _spacer
      // 
      this._spacer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this._spacer.Location = new Point(260, 0);
      this._spacer.Name = "_spacer";
      this._spacer.Size = new Size(10, 733);
      this._spacer.SpacerMode = SpacerMode.Both;
      this._spacer.TabIndex = 48;
      this._spacer.Text = "_spacer";
      // 
      // _groupActions
      // 
      this._groupActions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this._groupActions.AutoScaleDimensions = new SizeF(96F, 96F);
      this._groupActions.DisplayStyle = default(EvmeVioActionBar.ActionBarDisplayStyle);
      this._groupActions.Location = new Point(590, 120);
      this._groupActions.Name = "_groupActions";
      this._groupActions.Size = new Size(40, 550);
      this._groupActions.TabIndex = 51;
      // 
      // _toolbarMiddle
      // 
      this._toolbarMiddle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this._toolbarMiddle.AutoScaleDimensions = new SizeF(96F, 96F);
      this._toolbarMiddle.Controls.Add(this._buttonExport);
      this._toolbarMiddle.Controls.Add(this._buttonCheckUp);
      this._toolbarMiddle.Controls.Add(this._buttonStatistics);
      this._toolbarMiddle.DrawBackground = true;
      this._toolbarMiddle.DrawBottomLine = false;
      this._toolbarMiddle.Location = new Point(270, 0);
      this._toolbarMiddle.Name = "_toolbarMiddle";
      this._toolbarMiddle.Size = new Size(680, 80);
      this._toolbarMiddle.TabIndex = 52;
      // 
      // _buttonExport
      // 
      this._buttonExport.AutoScaleDimensions = new SizeF(96F, 96F);
      this._buttonExport.ButtonStyle = default(EvmeVioButtonStyle);
      this._buttonExport.CenterText = false;
      this._buttonExport.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this._buttonExport.GlobalShortCut = Keys.None;
      this._buttonExport.Image = ((Image)(resources.GetObject("_buttonExport.Image")));
      this._buttonExport.ImageId = "icon_export";
      this._buttonExport.IsSelected = false;
      this._buttonExport.Location = new Point(580, 0);
      this._buttonExport.Name = "_buttonExport";
      this._buttonExport.ProcessGlobalKeyEvents = true;
      this._buttonExport.Size = new Size(120, 40);
      this._buttonExport.SuppressHotkeyDisplay = false;
      this._buttonExport.TabIndex = 47;
      this._buttonExport.Text = "Export";
      this._buttonExport.UseVisualStyleBackColor = true;
      this._buttonExport.Visible = false;
      // 
      // _spacer2
      // 
      this._spacer2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this._spacer2.Location = new Point(580, 0);
      this._spacer2.Name = "_spacer2";
      this._spacer2.Size = new Size(10, 733);
      this._spacer2.SpacerMode = SpacerMode.Both;
      this._spacer2.TabIndex = 53;
      // 
      // _customerList
      // 
      this._customerList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this._customerList.Appointment = null;
      this._customerList.CreateCustomerDelegate = null;
      this._customerList.CurrentLocation = null;
      this._customerList.Customers = new Application.DataObjects.Customer[0];
      this._customerList.EditButtonText = "Mitglieder bearbeiten";
      this._customerList.EditMode = false;
      this._customerList.FinishAfterAddCustomers = false;
      this._customerList.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this._customerList.Location = new Point(270, 0);
      this._customerList.Name = "_customerList";
      this._customerList.SearchResultItemWidth = 160;
      this._customerList.Size = new Size(310, 730);
      this._customerList.TabIndex = 47;
      this._customerList.CustomersAdded += new Customer.CustomersEventHandler(this._customerList_CustomersAdded);
      this._customerList.CustomersDeleted += new Customer.CustomersEventHandler(this._customerList_CustomersDeleted);
      // 
      // GroupView
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.White;
      this.Controls.Add(this._waitAnimationContent);
      this.Controls.Add(this._noDataBrowser);
      this.Controls.Add(this._groupActions);
      this.Controls.Add(this._spacer);
      this.Controls.Add(this._browser);
      this.Controls.Add(this._waitAnimation);
      this.Controls.Add(this._groupItems);
      this.Controls.Add(this._toolbar);
      this.Controls.Add(this._customerList);
      this.Controls.Add(this._spacer2);
      this.Controls.Add(this._toolbarMiddle);
      this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.Name = "GroupView";
      this.Size = new Size(950, 730);
      this._toolbar.ResumeLayout(false);
      this._toolbarMiddle.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private IContainer components;
    private EvmeVioListBox _groupItems;
    private EvmeVioToolBar _toolbar;
    /// <summary>
    /// Fills the group list; LoadData checks IsBusy to avoid overlapping runs.
    /// </summary>
    private BackgroundWorker _loadListDataWorker;
    private Common.WaitAnimation _waitAnimation;
    private ComboBox _comboLocation;
    private Common.WaitAnimation _waitAnimationContent;
    /// <summary>
    /// Loads the selected group's members; ProcessCurrentGroup checks IsBusy to avoid overlapping
    /// runs.
    /// </summary>
    private BackgroundWorker _loadContentDataWorker;
    private WebBrowser _browser;
    private EvmeVioToolbarButton _buttonStatistics;
    private EvmeVioToolbarButton _buttonCheckUp;
    private WebBrowser _noDataBrowser;
    private VerticalControlSpace _spacer;
    private EvmeVioActionBar _actionBar;
    private EvmeVioActionBar _groupActions;
    private EvmeVioToolBar _toolbarMiddle;
    private VerticalControlSpace _spacer2;
    private Customer.CustomerListView _customerList;
    private EvmeVioToolbarButton _buttonExport;
  }
}
