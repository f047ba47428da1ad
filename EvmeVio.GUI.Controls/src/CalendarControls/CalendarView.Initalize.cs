/*
 * Hosts a calendar inside a tool view and switches it between day, week and month panels. Each
 * Set…Mode method creates a panel controller and puts its view into _panelPlaceholder. It then
 * disposes the previous panel, registers both in the shared Controller and chooses the
 * extended-function items. Date-change hooks keep the mode switch disabled until the new date has
 * loaded. InitializeMode then applies the appointment, resource or work-shift setup from the
 * shared CalendarState. SetActive must run InitializeToolPanel before any mode is built, because
 * the list items it creates are what the mode methods put into the functions popup. Two online
 * sync paths also live here: a full sync on a BackgroundWorker with a progress window, and a
 * customer sync that runs on the UI thread.
 */
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.SyncServices;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.CalendarControls.CalendarImport;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Tabbing;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style.Properties;
using Resources = EvmeVio.GUI.Style.Properties.Resources;
using EvmeVio.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


namespace EvmeVio.GUI.Controls.CalendarControls
{
    using Application = EvmeVio.Localization.Application;
    using Common = EvmeVio.Localization.Common;

    public partial class CalendarView : ActionForm
    {
        /// <summary>
        /// Popup content of _dropDownFunctions. Each item's DataObject is the click handler that
        /// ExtendedFunctionsListBoxSelectedIndexChanged invokes, and each mode method replaces the
        /// items through FillExtendedFunctions.
        /// </summary>
        private readonly EvmeVioListBox _extendedFunctionsListBox = new EvmeVioListBox();
        private readonly ResourceFilterPopup _resourceFilterPopup = new ResourceFilterPopup();
        /// <summary>
        /// Holds one TextListItem per team member column. CalendarPanelElementAdded adds them, and
        /// the week and month setups clear them before a new panel fills them again.
        /// </summary>
        private readonly EvmeVioListBox _teamMembersListBox = new EvmeVioListBox();
        /// <summary>
        /// The popup most recently opened by search or iCal import, which CloseIcalImport and
        /// AppointmentsOverviewFormAppointmentSelected close again.
        /// </summary>
        private Popup _activePopup;
        /// <summary>
        /// Id of an appointment to open once the selected date has loaded; an empty string means
        /// nothing is pending.
        /// </summary>
        private string _openAppointmentId = string.Empty;
        /// <summary>
        /// Bit flags read by IsButtonVisible; every toolbar element except the display mode switch
        /// takes its visibility from them.
        /// </summary>
        private CalendarViewToolbarButtons _visibleButtons;
        /// <summary>
        /// Starts empty, so SetFilter(string) finds nothing until InitializeResourceMode loads the
        /// stored filters.
        /// </summary>
        private List<ResourceFilter> _resourceFilter = new List<ResourceFilter>(0);
        private ToolTip _toolTip;

        /// <summary>
        /// Static, so all CalendarView instances share one list. The TeamMemberCache getter fills
        /// it lazily, and every mode setup reloads it.
        /// </summary>
        private static IEnumerable<ITeamMember> _teamMemberCache;
        /// <summary>
        /// True while PanelViewModeSwitchRadioButtonCheckedChanged builds a new mode. During that
        /// time SetSelectedTeamMember switches the view but leaves the date and scroll position
        /// alone.
        /// </summary>
        private bool _isSettingUpMode;

        /// <summary>
        /// Created anew on each InitializeToolPanel call, each carrying its handler as DataObject;
        /// the mode methods decide which appear as items and which as hidden items.
        /// </summary>
        private ImageTextListItem _listItemCopyDay;
        private ImageTextListItem _listItemCopyWeek;
        private ImageTextListItem _listItemCopyMonth;
        private ImageTextListItem _listItemDeleteFollowing;
        private ImageTextListItem _listItemImportICal;
        private ImageTextListItem _listItemFullSyncToMCSyncApi;
        private ImageTextListItem _listItemCustomerSyncToMCSyncApi;
        /// <summary>
        /// Progress window of the running sync; it is null whenever no sync window is open.
        /// </summary>
        private ProgressView _progress;

        /// <summary>
        /// Shared hub for the current panel controller, the current panel, the active team member
        /// views and the selected date, which carries over between modes.
        /// </summary>
        private CalendarViewController Controller { get; } = new CalendarViewController();

        public CalendarView()
        {
            AutoScaleDimensions = EvmeVioUI.Instance.AutoScaleDimensions;
            InitializeComponent();
            Globalize();
            // Without an application instance the constructor stops after layout and texts, so the
            // resource, team member and functions popups stay unwired.
            if (EvmeVioApplication.Instance == null)
                return;
            InitializeResourceFilterPopup();
            InitializeDropDownTeamMembers();
            InitializeExtendedFunctions();
        }

        /// <summary>
        /// Setting the flags re-runs InitializeToolPanel, which recomputes visibility and also
        /// recreates the function list items.
        /// </summary>
        public CalendarViewToolbarButtons VisibleButtons
        {
            get => _visibleButtons;
            set
            {
                _visibleButtons = value;
                InitializeToolPanel();
            }
        }

        /// <summary>
        /// Loads the team members on the first read only; the mode setups overwrite the backing
        /// field directly with a fresh list.
        /// </summary>
        public static IEnumerable<ITeamMember> TeamMemberCache
        {
            get
            {
                if (_teamMemberCache == null)
                {
                    _teamMemberCache = EvmeVioApplication.Instance.UserManager.GetTeamMembers(false);
                }
                return _teamMemberCache;
            }
        }

        public bool IsBirthdayPanelEnabled { get; set; }

        public override bool AvoidDisposing => true;

        public string PanelId { get; set; }

        /// <summary>
        /// Planning mode and the calendar mode live in the CalendarState singleton, so every view
        /// reads and writes the same values.
        /// </summary>
        public bool IsPlaningMode
        {
            get => CalendarState.Instance.IsInPlanningMode;
            set => CalendarState.Instance.IsInPlanningMode = value;
        }

        public CalendarMode Mode
        {
            get => CalendarState.Instance.Mode;
            set => CalendarState.Instance.Mode = value;
        }

        /// <summary>
        /// When a filter is picked, the popup closes, the dropdown shows the popup's
        /// SelectedFilterName, and the selected resources are applied to the current panel.
        /// </summary>
        private void InitializeResourceFilterPopup()
        {
            _resourceFilterPopup.IsResouceSelectionVisible = true;
            _resourceFilterPopup.FilterSelected += (s, args) =>
            {
                _extendedDropDownResourceFilter.ClosePopup();
                _extendedDropDownResourceFilter.UpdateText();
                SetFilter(_resourceFilterPopup.SelectedItems);
            };

            _extendedDropDownResourceFilter.PopupControlTextPropertyName = nameof(_resourceFilterPopup.SelectedFilterName);
            _extendedDropDownResourceFilter.PopupControl = _resourceFilterPopup;
            _extendedDropDownResourceFilter.DefaultText = Common.UserDefined;
        }

        /// <summary>
        /// The list is 40 scaled pixels wider than its dropdown and capped at 400×300 scaled. The
        /// dropdown reads its caption through the property path "SelectedItem.Text", so it shows
        /// the selected member's name.
        /// </summary>
        private void InitializeDropDownTeamMembers()
        {
            _teamMembersListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _teamMembersListBox.Width = _DropDownTeamMember.Width + this.AutoScaleWidth(40, AutoScaleDimensions);
            _teamMembersListBox.Location = new Point(0, 0);
            _teamMembersListBox.BorderStyle = BorderStyle.FixedSingle;
            _teamMembersListBox.Margin = new Padding(0);
            _teamMembersListBox.MaximumSize = this.AutoScaleSize(new Size(400, 300), AutoScaleDimensions);
            _teamMembersListBox.SelectedIndexChanged += TeamMembersListBoxSelectedIndexChanged;
            _DropDownTeamMember.PopupControl = _teamMembersListBox;
            _DropDownTeamMember.PopupControlTextPropertyName = "SelectedItem.Text";
            _DropDownTeamMember.Invalidate(true);
        }

        private void InitializeExtendedFunctions()
        {
            _extendedFunctionsListBox.Width = this.AutoScaleWidth(250, AutoScaleDimensions);
            // Height is 64 pixels per item, scaled; FillExtendedFunctions recomputes it unscaled
            // whenever the items are replaced.
            _extendedFunctionsListBox.Height = this.AutoScaleHeight(_extendedFunctionsListBox.Items.Count * 64, AutoScaleDimensions);
            _extendedFunctionsListBox.SelectedIndexChanged += ExtendedFunctionsListBoxSelectedIndexChanged;
            _dropDownFunctions.PopupControl = _extendedFunctionsListBox;
            _dropDownFunctions.Invalidate(true);

            // Both online sync buttons show only when service functions are enabled and the
            // application's "isSingleUser" entry is a boxed true; a missing or non-bool entry
            // counts as false.
            _buttonOnlineCalendarFullSync.Visible = EvmeVioApplication.Instance.ServiceFunctionsEnabled && (EvmeVioApplication.Instance["isSingleUser"] as bool? ?? default);
            _buttonOnlineTeamMembersFullSync.Visible = EvmeVioApplication.Instance.ServiceFunctionsEnabled && (EvmeVioApplication.Instance["isSingleUser"] as bool? ?? default);
        }

        /// <summary>
        /// Only items whose DataObject is an Action&lt;object, EventArgs&gt; react. The popup
        /// closes first, then the action runs with the dropdown as sender, which the copy handlers
        /// use as their anchor control.
        /// </summary>
        private void ExtendedFunctionsListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            var imageTextListItem = _extendedFunctionsListBox.SelectedItem as ImageTextListItem<Action<object, EventArgs>>;
            if (imageTextListItem == null)
                return;

            _dropDownFunctions.ClosePopup();
            imageTextListItem.DataObject(_dropDownFunctions, e);
        }

        private void TeamMembersListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            SetSelectedTeamMember($"TeamMembersListBoxSelectedIndexChanged_{sender.ToString()}");
        }

        /// <summary>
        /// Setzt den ausgewählten Teammitarbeiter als selektieren.
        /// </summary>
        private void SetSelectedTeamMember(string sender)
        {
            var selectedTeamMember = _teamMembersListBox.SelectedItem as TextListItem;
            var member = selectedTeamMember.DataObject as ITeamMember;
            MemorizeCalendarDateService.Instance.LastSelectedTeamMemberId = member.TeamMemberId;
            _DropDownTeamMember.UpdateText();
            _DropDownTeamMember.ClosePopup();
            var controller = Controller.ActiveViews.FirstOrDefault(v => v.TeamMember.TeamMemberId == member.TeamMemberId);
            if (controller == null)
                return;
            Controller.CurrentController.SetView(controller);
            // During a mode rebuild the new panel loads its own date, so syncing the date and
            // scrolling here is skipped.
            if (_isSettingUpMode)
            {
                return;
            }

            // Pushes the shared date into the current controller, then lets the panel scroll to
            // it.
            Controller.CurrentController.SelectedDate = Controller.SelectedDate;
            Controller.CurrentPanel.UpdateScrollPosition();
        }

        private void Globalize()
        {
            // A separate ToolTip from the designer's toolTip1; the localized texts set here
            // replace the designer's literal captions.
            _toolTip = new ToolTip();
            _toolTip.SetToolTip(_buttonSearch, Application.CalendarDefaultView_ButtonOverview);
            _toolTip.SetToolTip(_buttonToday, Application.CalendarDefaultView_TodayButtonMouseover);
            _toolTip.SetToolTip(_buttonBirthdays, Application.Calendar_ButtonNumberOfBirthdays);
            _toolTip.SetToolTip(_buttonRefresh, Application.CalendarView_ButtonRefresh);
            _toolTip.SetToolTip(_buttonGoogleSync, Application.CalendarView_GoogleSyncButton);
            _toolTip.SetToolTip(_rbDay, Application.CalendarDefaultView_ButtonDayView);
            _toolTip.SetToolTip(_rbMonth, Application.CalendarDefaultView_ButtonMonthView);
            _toolTip.SetToolTip(_rbWeek, Application.CalendarDefaultView_ButtonWeekView);
            _toolTip.SetToolTip(_rbFullSizeView, Application.CalendarDefaultView_ButtonFullSizeView);
            _toolTip.SetToolTip(_rbSlimSizeView, Application.CalendarDefaultView_ButtonSlimSizeView);
            _buttonSearch.Text = Application.CalendarDefaultView_ButtonOverviewShort;
            _buttonToday.Text = "";
            _buttonBirthdays.Text = Application.Calendar_ButtonNumberOfBirthdays;
            _dropDownFunctions.DefaultText = Application.Calendar_EnhancedFunctionality;
            _rbDay.Text = Common.Day;
            _rbMonth.Text = Common.Month;
            _rbWeek.Text = Common.Week;
            _buttonGoogleSync.Text = "";
            _DropDownTeamMember.Text = Application.CalendarView_TeamMember;
        }

        public override void SetActive()
        {
            base.SetActive();
            // The order matters: the controller is prepared first, then the toolbar and list items
            // are created, then the panel is built or reinitialized.
            Controller.Initialize();
            InitializeToolPanel();
            InitializeContentElements();
            var isSingleUser = EvmeVioApplication.Instance["isSingleUser"] as bool? ?? default;

            // A new panel is built when none exists or a cockpit temporary appointment is waiting.
            // The mode comes from whichever view radio button is currently checked; otherwise the
            // existing panel is only reinitialized.
            if (Controller.CurrentPanel == null || ParticipantsService.CockpitTempAppointment != null)
            {
                if (_rbWeek.Checked)
                {
                    SetWeekMode();
                }
                else if (_rbDay.Checked)
                {
                    SetDayMode();
                }
                else
                {
                    SetMonthMode();
                }
            }
            else
            {
                Controller.CurrentPanel.Initialize();
            }
            // Then a view is forced: week for single users, day in resource mode, else the
            // configured default, with week as fallback. Checking a button that was not already
            // checked raises PanelViewModeSwitchRadioButtonCheckedChanged, which rebuilds the
            // panel.
            if (isSingleUser)
            {
                _rbWeek.Checked = true;
            }
            else if (Mode == CalendarMode.Resource)
            {
                _rbDay.Checked = true;
            }
            else
            {
                switch (Controller.CurrentController.Configuration.DefaultView)
                {
                    case DefaultCalendarView.Day:
                        _rbDay.Checked = true;
                        break;
                    case DefaultCalendarView.Week:
                        _rbWeek.Checked = true;
                        break;
                    case DefaultCalendarView.Month:
                        _rbMonth.Checked = true;
                        break;
                    default:
                        _rbWeek.Checked = true;
                        break;
                }
            }
            // Paired with the removal in CleanUp; calling SetActive twice without CleanUp
            // subscribes the handler twice.
            AppointmentService.Synced += AppointmentServiceOnSynced;
        }

        public override void CleanUp()
        {
            base.CleanUp();
            // Pending cockpit state (customer, temporary appointment or reminder item) is cleared,
            // and placement, highlighting and drag on the current panel are stopped.
            if (ParticipantsService.CockpitSelectedCustomer != null || ParticipantsService.CockpitTempAppointment != null || ParticipantsService.CockpitSelectedReminderItem != null)
            {
                ParticipantsService.CockpitSelectedCustomer = null;
                ParticipantsService.CockpitTempAppointment = null;
                ParticipantsService.CockpitTempAppointmentCreatedCallback = null;
                ParticipantsService.CockpitSelectedReminderItem = null;
                Controller.CurrentPanel.CalendarPanelController.StopPlaceAppointment(false);
                Controller.CurrentPanel.StopHighlighting();
                Controller.CurrentPanel.CalendarPanelController.DragDropExtender.CalendarItemDroppedFinished();
            }
            AppointmentService.Synced -= AppointmentServiceOnSynced;
        }

        /// <summary>
        /// RefreshCalendar marshals to the UI thread itself when this is raised elsewhere.
        /// </summary>
        private void AppointmentServiceOnSynced(object sender, EventArgs eventArgs)
        {
            RefreshCalendar();
        }



        /// <summary>
        /// Marshals to the UI thread, does nothing without a panel, and otherwise forces a resize
        /// pass before the controller lays out again.
        /// </summary>
        private void LayoutCalendar()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(LayoutCalendar));
                return;
            }

            if (Controller.CurrentPanel == null)
                return;

            TriggerResizeEvent();

            Controller.RefreshLayout();
            Invalidate();

        }

        private void TriggerResizeEvent()
        {
            // Widening by 10 and restoring gives the panel two size changes with the same final
            // size, e.g. 962 → 972 → 962 pixels wide, so its resize handling runs.
            var originalSize = Controller.CurrentPanel.Size;
            Controller.CurrentPanel.Size = new Size(Controller.CurrentPanel.Size.Width + 10, Controller.CurrentPanel.Size.Height);
            Controller.CurrentPanel.Size = originalSize;
        }

        private void RefreshCalendar()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(RefreshCalendar));
                return;
            }

            if (Controller.CurrentPanel == null)
                return;

            // The controller reloads the current view; this does nothing until a panel exists.
            Controller.UpdateCurrentController();
            Invalidate();
        }

        private void RadioButtonPanelFilterSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_radioButtonPanelFilter.SelectedTab == null)
                return;

            // Tab names are filter ids, because InitializeResourceMode adds each tab with FilterId
            // as its key.
            var id = _radioButtonPanelFilter.SelectedTab.Name;
            SetFilter(id);
        }

        /// <summary>
        /// Resolves a filter id to resources; an unknown or null id changes nothing.
        /// </summary>
        private void SetFilter(string id)
        {
            var resourceFilter = _resourceFilter.FirstOrDefault(rf => rf.FilterId == id);
            if (resourceFilter == null)
                return;

            string locationId = EvmeVioApplication.Instance?.CRM?.CurrentLocation?.Id;

            // The "all" filter takes every user resource at the current location. Resources
            // without a location always pass, and all pass when no location is set; with location
            // "A", a resource at "B" is dropped. Other filters use their own resource list.
            SetFilter(resourceFilter.Equals(ResourceFilter.All)
                ? EvmeVioApplication.Instance.CalendarManager.ResourceConfiguration.UserResources.Where(UR => string.IsNullOrEmpty(UR.LocationId) || string.IsNullOrEmpty(locationId) || UR.LocationId == locationId)
                : resourceFilter.Resources.Select(rfr => rfr.Resource));
        }

        /// <summary>
        /// Assumes a current panel exists and returns only when it has no panel controller.
        /// Otherwise it filters the panel and updates its shown locations.
        /// </summary>
        private void SetFilter(IEnumerable<EvmeVio.Application.Calendar.Configuration.Resource> selectedResources)
        {
            if (Controller.CurrentPanel.CalendarPanelController == null)
                return;

            Controller.CurrentPanel.CalendarPanelController.SetResourceFilter(selectedResources);
            Controller.CurrentPanel.SetCalendarLocations();
        }

        private void EvmeVioToolbarButtonImportIcalClick(object sender, EventArgs e)
        {
            var gcw = new AppointmentImportControl();
            gcw.Close += CloseIcalImport;
            // AutoClose is off, so the import popup stays open until the import control raises its
            // Close event.
            _activePopup = new Popup(gcw);
            _activePopup.AutoClose = false;
            gcw.AppointmentChanged += (s, ea) =>
            {
                Controller.CurrentPanel.Reload();
            };
            _activePopup.Show(_buttonToday);
        }

        private void CloseIcalImport(object sender, EventArgs e)
        {
            _activePopup.Close();
        }

        private void EvmeVioToolbarButtonDeleteFollowingClick(object sender, EventArgs e)
        {
            var deleteIterationsQuestion = new DeleteIterationsQuestion();
            // The dialog is modal here: Cancel aborts, Yes deletes only this appointment, and any
            // other result deletes all following ones.
            EvmeVioUI.Instance.ShowDialogWithoutToolBar(deleteIterationsQuestion, Application.CalendarView_DeleteAppointmentsFromHere, 450, 150, null);
            if (deleteIterationsQuestion.DialogResult == DialogResult.Cancel)
                return;

            var deleteOnlyThis = deleteIterationsQuestion.DialogResult == DialogResult.Yes;

            Controller.CurrentPanel.CalendarPanelController.DeleteAllFollowingAppointments(deleteOnlyThis);
            // Blocks the UI thread for one second before the calendar is refreshed.
            Thread.Sleep(1000);
            RefreshCalendar();
        }

        private void CalendarDisplayModeSwitchRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            // Switching raises CheckedChanged on both buttons; only the newly checked one saves
            // the mode.
            if (!((RadioButton)sender).Checked)
            {
                return;
            }
            var teamMember = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
            // The choice is stored on the current team member and written to the database, then
            // the panel is laid out again.
            teamMember.CalendarDisplayMode = sender == _rbSlimSizeView ? CalendarDisplayModes.SlimSize : CalendarDisplayModes.FullSize;
            teamMember.UpdateDatabase();
            LayoutCalendar();
        }

        private void PanelViewModeSwitchRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object, EventArgs>(PanelViewModeSwitchRadioButtonCheckedChanged), sender, e);
                return;
            }
            // The button losing its check also raises this event; only the newly checked one
            // rebuilds.
            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            _isSettingUpMode = true;

            // Stays disabled until the new panel's SelectedDateLoaded handler enables it again,
            // which blocks a second switch mid-build.
            _panelViewModeSwitch.Enabled = false;

            // The old panel leaves the placeholder here; the mode method disposes it after adding
            // the new one.
            _panelPlaceholder.Controls.Clear();

            // Indices follow the Buttons array order set in the designer: 0 day, 1 week, 2 month.
            switch (_panelViewModeSwitch.SelectedIndex)
            {
                case 0:
                    SetDayMode();
                    break;
                case 1:
                    SetWeekMode();
                    break;
                case 2:
                    SetMonthMode();
                    break;
            }

            _isSettingUpMode = false;
        }

        private void SetMonthMode()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(SetMonthMode));
                return;
            }


            // Sequence shared with week mode: create the controller and view, hook the team list,
            // add the view, dispose the old panel, point Controller at the new pair, and clear the
            // views and team list so element events can refill them.
            var calendarPanelController = new CalendarMonthPanelController();
            var calendarPanel = calendarPanelController.View;

            _teamMemberCache = EvmeVioApplication.Instance.UserManager.GetTeamMembers(false);
            // After the panel is initialized, the remembered team member is selected, which in
            // turn switches the view.
            calendarPanel.Initialized += (s, args) =>
            {
                SelectMemorizedTeamMemberIfValid();

                _DropDownTeamMember.UpdateText();
            };
            calendarPanelController.CalendarPanelElementAdded += CalendarPanelElementAdded;

            calendarPanel.Width = _panelPlaceholder.Width;
            calendarPanel.Height = _panelPlaceholder.Height;
            calendarPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _panelPlaceholder.Controls.Add(calendarPanel);
            DisposeCurrentPanel();
            Controller.CurrentController = calendarPanelController;
            Controller.CurrentPanel = calendarPanel;
            Controller.ActiveViews.Clear();
            _teamMembersListBox.Items.Clear();
            _DropDownTeamMember.Visible = true;

            // Month offers only copy month; the two sync items and iCal import go into the hidden
            // items.
            FillExtendedFunctions(_listItemCopyMonth);

            FillHiddenFunctions(_listItemFullSyncToMCSyncApi, _listItemCustomerSyncToMCSyncApi, _listItemImportICal);

            // Each date change disables the view switch until the date has loaded and copies the
            // date into the shared Controller.
            Controller.CurrentController.SelectedDateChanged += (s, args) =>
            {
                _panelViewModeSwitch.Enabled = false;
                Controller.SelectedDate = Controller.CurrentController.SelectedDate;
            };
            Controller.CurrentController.SelectedDateLoaded += (s, args) =>
            {
                _panelViewModeSwitch.Enabled = true;
            };

            // Mode-specific setup has to run before UpdateCurrentController loads data into the
            // panel.
            InitializeMode();

            Controller.UpdateCurrentController();
        }

        /// <summary>
        /// Like month mode, except that the panel is not anchored, is made visible explicitly, and
        /// re-enables the switch through EnableViewModeSwitch, which marshals to the UI thread.
        /// </summary>
        private void SetWeekMode()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(SetWeekMode));
                return;
            }
            var calendarPanelController = new CalendarWeekPanelController();
            var calendarPanel = calendarPanelController.View;

            _teamMemberCache = EvmeVioApplication.Instance.UserManager.GetTeamMembers(false);
            calendarPanel.Initialized += (s, args) =>
            {
                SelectMemorizedTeamMemberIfValid();

                _DropDownTeamMember.UpdateText();
            };

            calendarPanelController.CalendarPanelElementAdded += CalendarPanelElementAdded;

            calendarPanel.Width = _panelPlaceholder.Width;
            calendarPanel.Height = _panelPlaceholder.Height;
            _panelPlaceholder.Controls.Add(calendarPanel);
            DisposeCurrentPanel();
            Controller.CurrentController = calendarPanelController;
            Controller.CurrentPanel = calendarPanel;
            Controller.ActiveViews.Clear();
            calendarPanel.Visible = true;
            _teamMembersListBox.Items.Clear();
            _DropDownTeamMember.Visible = true;

            // Week offers only copy week; the hidden items match month mode.
            FillExtendedFunctions(_listItemCopyWeek);
            FillHiddenFunctions(_listItemFullSyncToMCSyncApi, _listItemCustomerSyncToMCSyncApi, _listItemImportICal);

            Controller.CurrentController.SelectedDateChanged += (s, args) =>
            {
                _panelViewModeSwitch.Enabled = false;
                Controller.SelectedDate = Controller.CurrentController.SelectedDate;
            };
            Controller.CurrentController.SelectedDateLoaded += (s, args) =>
            {
                EnableViewModeSwitch();
            };

            InitializeMode();
            Controller.UpdateCurrentController();
        }

        private void EnableViewModeSwitch()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(EnableViewModeSwitch));
                return;
            }
            _panelViewModeSwitch.Enabled = true;
        }

        /// <summary>
        /// Falls back to the first member when the remembered id is invalid or not in the list.
        /// Setting the selection raises SelectedIndexChanged, which calls SetSelectedTeamMember.
        /// </summary>
        private void SelectMemorizedTeamMemberIfValid()
        {
            if (!MemorizeCalendarDateService.Instance.TeamMemberValid)
            {
                _teamMembersListBox.SelectedIndex = 0;
            }
            else
            {
                var lastId = MemorizeCalendarDateService.Instance.LastSelectedTeamMemberId;
                foreach (var item in _teamMembersListBox.Items)
                {
                    if (item is TextListItem)
                    {
                        var teamMember = (ITeamMember)(item as TextListItem)?.DataObject;
                        if (teamMember?.TeamMemberId == lastId)
                        {
                            _teamMembersListBox.SelectedItem = item;

                            return;
                        }
                    }
                }
            }
            _teamMembersListBox.SelectedIndex = 0;
        }
        private void CurrentControllerOnSelectedDateLoaded(object sender, EventArgs eventArgs)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => CurrentControllerOnSelectedDateLoaded(sender, eventArgs)));
                return;
            }
            _panelViewModeSwitch.Enabled = true;
        }

        /// <summary>
        /// Each team member column added by the week or month controller becomes a list entry and
        /// an active view, so SetSelectedTeamMember can find it by TeamMemberId.
        /// </summary>
        private void CalendarPanelElementAdded(object sender, CalendarPanelElementAddedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => CalendarPanelElementAdded(sender, e)));
                return;
            }
            var item = new TextListItem(e.ElementController.TeamMember.DisplayName, e.ElementController.TeamMember);
            _teamMembersListBox.Items.Add(item);
            // The list grows with the count at one pixel less than ItemHeight per row; for
            // example, an ItemHeight of 30 with 4 members gives 116.
            _teamMembersListBox.Height = ((item.ItemHeight - 1) * _teamMembersListBox.Items.Count);
            Controller.ActiveViews.Add(e.ElementController);
        }

        /// <summary>
        /// Day mode fills the placeholder and hides the team dropdown. It does not subscribe
        /// CalendarPanelElementAdded, so this file adds no active views in day mode.
        /// </summary>
        private void SetDayMode()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(SetDayMode));
                return;
            }
            var calendarDayPanelController = new CalendarDayPanelController();
            var calendarPanel = calendarDayPanelController.View;
            _teamMemberCache = EvmeVioApplication.Instance.UserManager.GetTeamMembers(false);
            calendarPanel.Width = _panelPlaceholder.Width;
            calendarPanel.Height = _panelPlaceholder.Height;
            _panelPlaceholder.Controls.Add(calendarPanel);
            DisposeCurrentPanel();
            Controller.CurrentController = calendarDayPanelController;
            Controller.CurrentPanel = calendarPanel;
            Controller.CurrentPanel.Dock = DockStyle.Fill;
            Controller.ActiveViews.Clear();
            _DropDownTeamMember.Visible = false;

            // Day offers copy day, copy week and delete following; the hidden items match the
            // other modes.
            FillExtendedFunctions(_listItemCopyDay, _listItemCopyWeek, _listItemDeleteFollowing);
            FillHiddenFunctions(_listItemFullSyncToMCSyncApi, _listItemCustomerSyncToMCSyncApi, _listItemImportICal);

            Controller.CurrentController.SelectedDateChanged += (s, args) =>
            {
                _panelViewModeSwitch.Enabled = false;
                Controller.SelectedDate = Controller.CurrentController.SelectedDate;
            };
            Controller.CurrentController.SelectedDateLoaded += CurrentControllerSelectedDateLoaded;
            InitializeMode();
            Controller.UpdateCurrentController();
        }

        private void CurrentControllerSelectedDateLoaded(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // Marshals through the InvokeSafe extension rather than Invoke, unlike the other
                // handlers here.
                this.InvokeSafe(new MethodInvoker(() => CurrentControllerSelectedDateLoaded(sender, e)));
                return;
            }

            _panelViewModeSwitch.Enabled = true;
        }

        /// <summary>
        /// Called only after the new panel is in the placeholder, so the placeholder is never empty
        /// during the swap.
        /// </summary>
        private void DisposeCurrentPanel()
        {
            if (Controller.CurrentPanel == null)
                return;
            Controller.CurrentPanel.Dispose();
            Controller.CurrentPanel = null;
        }

        private void ButtonGoogleSyncClick(object sender, EventArgs e)
        {
            // The button is disabled and its tooltip switched while AppointmentService.RunSync is
            // called, then both are restored.
            _buttonGoogleSync.Enabled = false;
            _toolTip.SetToolTip(_buttonGoogleSync, Application.CalendarView_GoogleSyncButtonActive);
            AppointmentService.RunSync();
            _toolTip.SetToolTip(_buttonGoogleSync, Application.CalendarView_GoogleSyncButton);
            _buttonGoogleSync.Enabled = true;
        }

        private void ToolBarButtonTodayClick(object sender, EventArgs e)
        {
            // Uses the current time, not just the date, and reloads the view at once; GoToToDay
            // sets only the date part without reloading.
            Controller.SelectedDate = DateTime.Now;
            Controller.UpdateCurrentController();
        }

        private void ToolBarButtonSearchClick(object sender, EventArgs e)
        {
            var gcw = new NewAppointmentSearchForm();
            // A finished search closes the popup; closing it also closes the search form and
            // unselects the toolbar button.
            gcw.SearchFinished += AppointmentsOverviewFormAppointmentSelected;
            _activePopup = new Popup(gcw);
            _activePopup.Closed += (s, args) =>
            {

                gcw.Close();
                _buttonSearch.IsSelected = false;
            };
            gcw.AppointmentChanged += (s, ea) =>
            {
                Controller.CurrentPanel.Reload();
            };
            _activePopup.Show(_buttonSearch);
            _buttonSearch.IsSelected = true;
        }

        private void AppointmentsOverviewFormAppointmentSelected(object sender, EventArgs e)
        {
            if (_activePopup != null)
            {
                _activePopup.Close();
            }
        }

        private void ButtonfreshClick(object sender, EventArgs e)
        {
            RefreshCalendar();
        }

        private void ButtonCopyDayClick(object sender, EventArgs e)
        {
            // The sender is the functions dropdown passed by
            // ExtendedFunctionsListBoxSelectedIndexChanged, so the copy UI is placed relative to
            // it.
            Controller.CurrentPanel.Copy(sender as Control, CalendarPeriod.Day);
        }

        private void ButtonCopyWeekClick(object sender, EventArgs e)
        {
            Controller.CurrentPanel.Copy(sender as Control, CalendarPeriod.Week);
        }

        private void ButtonCopyMonthClick(object sender, EventArgs e)
        {
            Controller.CurrentPanel.Copy(sender as Control, CalendarPeriod.Month);
        }

        private void InitializeContentElements()
        {
            // The indicator strip is shown only in planning mode, coloured with the product's main
            // color.
            _panelPlanningIndicator.Visible = IsPlaningMode;
            _panelPlanningIndicator.BackColor = EvmeVioStyle.MainProductColor;
        }

        private void InitializeToolPanel()
        {
            _evmeVioToolPanel.Height = this.AutoScaleHeight(50, AutoScaleDimensions);
            // Each element shows only when its flag is set in VisibleButtons; the display mode
            // switch is always shown.
            _buttonToday.Visible = IsButtonVisible(CalendarViewToolbarButtons.Today);
            _buttonSearch.Visible = IsButtonVisible(CalendarViewToolbarButtons.Search);
            _buttonRefresh.Visible = IsButtonVisible(CalendarViewToolbarButtons.Refresh);
            _extendedDropDownResourceFilter.Visible = IsButtonVisible(CalendarViewToolbarButtons.ResourceFilterDropDown);
            _buttonPanelDayWeekSwitch.Visible = IsButtonVisible(CalendarViewToolbarButtons.DayWeekSwitch);
            _radioButtonPanelFilter.Visible = IsButtonVisible(CalendarViewToolbarButtons.ResourceFilterTabs);
            _panelViewModeSwitch.Visible = IsButtonVisible(CalendarViewToolbarButtons.CalendarViewModeSwitch);
            _buttonPanelcalendarDisplayModeSwitch.Visible = true;
            _dropDownFunctions.Visible = IsButtonVisible(CalendarViewToolbarButtons.ExtendedFunctions);
            // The items are created anew on every call; the list box keeps the previous instances
            // until a mode method refills it.
            _listItemCopyDay = new ImageTextListItem<Action<object, EventArgs>>(null, Application.Calendar_CopyDay, ButtonCopyDayClick)
            {
                NoImageIcon = Resources.icon_calendarcopytoday,
            };
            _listItemCopyWeek = new ImageTextListItem<Action<object, EventArgs>>(null, Application.Calendar_CopyWeek, ButtonCopyWeekClick)
            {
                NoImageIcon = Resources.icon_calendarcopyweek,
            };
            _listItemCopyMonth = new ImageTextListItem<Action<object, EventArgs>>(null, Application.Calendar_CopyMonth, ButtonCopyMonthClick)
            {
                NoImageIcon = Resources.icon_calendarcopyweek,
            };
            _listItemDeleteFollowing = new ImageTextListItem<Action<object, EventArgs>>(null, Application.CalendarDefaultView_DeleteAppointmentsFrom, EvmeVioToolbarButtonDeleteFollowingClick)
            {
                NoImageIcon = Resources.icon_delete,
            };

            _listItemFullSyncToMCSyncApi = new ImageTextListItem<Action<object, EventArgs>>(null, Application.CalendarDefaultView_FullSyncToMCSyncApi, FullSyncToMCSyncApiClick)
            {
                NoImageIcon = Resources.icon_add_20,
            };
            _listItemCustomerSyncToMCSyncApi = new ImageTextListItem<Action<object, EventArgs>>(null, Application.CalendarDefaultView_SyncCustomersToMCSyncApi, SyncCustomersToMCSyncApiClick)
            {
                NoImageIcon = Resources.icon_add_20
            };
            _listItemImportICal = new ImageTextListItem<Action<object, EventArgs>>(null, Application.CalendarDefaultView_ImportAppointmentsFromICal, EvmeVioToolbarButtonImportIcalClick)
            {
                NoImageIcon = Resources.icon_add_20,
            };

            // The inner assignment sets slim to whether the member's mode is SlimSize, and full
            // gets the opposite; SlimSize yields slim checked and full unchecked. A change in
            // check state raises CalendarDisplayModeSwitchRadioButtonCheckedChanged, which saves
            // the mode again and relayouts.
            _rbFullSizeView.Checked = !(_rbSlimSizeView.Checked = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).CalendarDisplayMode == CalendarDisplayModes.SlimSize);
        }

        private void SyncCustomersToMCSyncApiClick(object sender, EventArgs e)
        {
            if (!EvmeVioApplication.Instance.ServiceFunctionsEnabled)
                return;
            // The whole customer sync runs on the UI thread between showing and closing this
            // progress window.
            _progress = new ProgressView();
            _progress.ShowInTaskbar = true;
            _progress.Text = @"Kundendaten Onlinesynchronisation...";
            _progress.Show(this);
            MCSyncService.Instance.SyncAllCustomers();
            _progress.Close();
            _progress.Dispose();
            _progress = null;
        }

        private void FullSyncToMCSyncApiClick(object sender, EventArgs e)
        {
            if (!EvmeVioApplication.Instance.ServiceFunctionsEnabled)
                return;
            _progress = new ProgressView();
            _progress.ShowInTaskbar = true;
            _progress.Text = Application.SyncTools_SyncInitiated;
            // The full sync runs on a worker thread; the progress window opens after the worker
            // has started.
            var bg = new BackgroundWorker();
            bg.DoWork += FullSyncAsync;
            bg.RunWorkerAsync();
            bg.RunWorkerCompleted += FullSyncRunCompleted;
            _progress.Show(this);
        }

        /// <summary>
        /// Result of SyncTools.FullSync; null means no reply to report. It is written on the worker
        /// thread and read in FullSyncRunCompleted.
        /// </summary>
        private Exception _syncReply;

        internal void FullSyncRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object, RunWorkerCompletedEventArgs>(FullSyncRunCompleted), sender, e);
                return;
            }
            // Marshalled to the UI thread, the progress window is closed and dropped before any
            // warning is shown.
            _progress.Close();
            _progress.Dispose();
            _progress = null;
            // An error from the worker, or else a non-null result from FullSync, is shown as a
            // warning, with its message and help link.
            var syncReply = e.Error ?? _syncReply;
            if (syncReply != null)
            {
                EvmeVioUI.Instance.ShowWarning(syncReply.Message, syncReply.HelpLink, false);
            }
        }

        internal void FullSyncAsync(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and passes the selected date and the first active view's
            // team member, which is null when there are no active views. Progress texts arrive
            // through UpdateProgressView.
            _syncReply = SyncTools.FullSync(Controller.SelectedDate, Controller?.ActiveViews?.FirstOrDefault()?.TeamMember, UpdateProgressView);
        }

        /// <summary>
        /// Called from the worker thread, so it re-invokes itself on the UI thread before changing
        /// the window text.
        /// </summary>
        public void UpdateProgressView(string progress)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateProgressView), progress);
                return;
            }
            _progress.Text = progress;
        }

        private void FillExtendedFunctions(params ImageTextListItem[] buttons)
        {
            _extendedFunctionsListBox.Items.Clear();
            foreach (var button in buttons)
            {
                _extendedFunctionsListBox.Items.Add(button);
            }
            // The height is 64 unscaled pixels per item; for example, three day-mode items give
            // 192.
            _extendedFunctionsListBox.Size = new Size(_extendedFunctionsListBox.Width, _extendedFunctionsListBox.Items.Count * 64);
        }

        private void FillHiddenFunctions(params ImageTextListItem[] buttons)
        {
            _extendedFunctionsListBox.HiddenItems.Clear();
            foreach (var button in buttons)
            {
                _extendedFunctionsListBox.HiddenItems.Add(button);
            }
        }

        private bool IsButtonVisible(CalendarViewToolbarButtons button)
        {
            // All bits of the asked flag must be set; with Today|Search set, Today and Search are
            // visible but Refresh is not.
            return (_visibleButtons & button) == button;
        }

        private void InitializeMode()
        {
            // Any other mode value initializes nothing here, so the panel's Initialize is not
            // called.
            switch (Mode)
            {
                case CalendarMode.Appointment:
                    InitializeAppointmentMode();
                    break;
                case CalendarMode.Resource:
                    InitializeResourceMode();
                    break;
                case CalendarMode.WorkShift:
                    InitializeWorkshiftMode();
                    break;
            }
        }

        private void InitializeAppointmentMode()
        {
            Controller.CurrentPanel.ShowResources = EvmeVioApplication.Instance.CalendarManager.Configuration.ShowResourceCompactView;
            Controller.CurrentPanel.Initialize();
            // && binds before ||: attendances show when planning without work shifts, or for a
            // single-user admin in any case.
            Controller.CurrentPanel.CalendarPanelController.ShowAttendances = IsPlaningMode && !EvmeVioApplication.Instance.CalendarManager.Configuration.UseWorkShifts
                                                                              || CalendarState.Instance.IsSingleUserAndAdmin;
            // The placeholder moves to (40, 60) scaled and stretches to the right edge.
            _panelPlaceholder.Location = this.AutoScalePoint(new Point(40, 60), AutoScaleDimensions);
            _panelPlaceholder.Width = Width - _panelPlaceholder.Location.X;
            Controller.CurrentPanel.CalendarPanelController.UpdateChildrenLayout();
        }

        /// <summary>
        /// Initialcheck the configuration and visibility of the elements for ResourceMode
        /// </summary>
        private void InitializeResourceMode()
        {
            // The resource dropdown gets the user resources sorted by title; resource selection
            // inside it is offered only in planning mode.
            if (_extendedDropDownResourceFilter.Visible == true)
            {
                var ressources = (IOrderedEnumerable<EvmeVio.Application.Calendar.Configuration.Resource>)EvmeVioApplication.Instance.CalendarManager.ResourceConfiguration.UserResources.OrderBy(r => r.Title);
                _resourceFilterPopup.FillResourceList(ressources);
                _resourceFilterPopup.IsResouceSelectionVisible = IsPlaningMode;
            }

            if (_radioButtonPanelFilter.Visible == true)
            {
                // Reloads the stored filters and rebuilds one tab per filter, keyed by FilterId.
                _resourceFilter = ResourceFilter.LoadResourceFilter();

                _radioButtonPanelFilter.TabPages.Clear();

                _radioButtonPanelFilter.Location = new Point(_radioButtonPanelFilter.Location.X, this.AutoScaleHeight(60, AutoScaleDimensions));
                _radioButtonPanelFilter.Width = Width - _radioButtonPanelFilter.Location.X;

                string locationId = EvmeVioApplication.Instance?.CRM?.CurrentLocation?.Id;

                foreach (var filter in _resourceFilter)
                {
                    // A filter's tab appears when the filter has no CRM location, no current
                    // location is set, the locations match, or it is the "all" filter. The default
                    // filter's tab is selected, which raises SelectedIndexChanged and applies it.
                    if ((filter.CRMLocationId == null) || string.IsNullOrEmpty(locationId) || (filter.CRMLocationId == locationId) || (filter.FilterId == ResourceFilter.All.FilterId))
                    {
                        _radioButtonPanelFilter.TabPages.Add(filter.FilterId, filter.Name);
                        if (filter.IsDefault)
                        {
                            _radioButtonPanelFilter.SelectTab(filter.FilterId);
                        }
                    }
                }
            }

            Controller.CurrentPanel.Initialize();
            Controller.CurrentPanel.CalendarPanelController.ShowAttendances = false;
            // The panel starts lower (130 instead of 60, scaled) when the filter tabs are visible,
            // and it fills the rest of the view.
            _panelPlaceholder.Location = this.AutoScalePoint(new Point(40, _radioButtonPanelFilter.Visible ? 130 : 60), AutoScaleDimensions);
            _panelPlaceholder.Width = Width - _panelPlaceholder.Location.X;
            _panelPlaceholder.Height = Height - _panelPlaceholder.Location.Y;
            // This reads the selected tab's name; with no tab selected, no filter is applied.
            SetFilter(_radioButtonPanelFilter.SelectedTab?.Name);
            Controller.CurrentPanel.CalendarPanelController.UpdateChildrenLayout();
        }

        private void InitializeWorkshiftMode()
        {
            // Work-shift mode forces the shared planning flag on for every view and always shows
            // attendances.
            CalendarState.Instance.IsInPlanningMode = true;
            Controller.CurrentPanel.Initialize();
            Controller.CurrentPanel.CalendarPanelController.ShowAttendances = true;
        }

        /// <summary>
        /// Sets the date on both controllers and remembers the id. The one-shot
        /// ControllerSelectedDateLoaded handler opens the appointment once the date's data has
        /// loaded.
        /// </summary>
        public void EditAppointment(DateTime date, string appointmentId)
        {
            Controller.SelectedDate = date;
            Controller.CurrentController.SelectedDate = date;
            _openAppointmentId = appointmentId;
            Controller.CurrentPanel.CalendarPanelController.SelectedDateLoaded += ControllerSelectedDateLoaded;
            Controller.UpdateCurrentController();
        }

        public void PreLoadCalendar(DateTime date)
        {
            Controller.SelectedDate = date;
            Controller.CurrentController.SelectedDate = date;
            Controller.UpdateCurrentController();
        }

        public void OpenAppointment(string appointmentId)
        {
            // Opens the pending _openAppointmentId if one exists but leaves it set.
            if (!String.IsNullOrEmpty(_openAppointmentId))
            {
                Controller.RefreshLayout();
                Controller.CurrentPanel.CalendarPanelController.OpenAppointmentIfExists(_openAppointmentId);
            }
        }

        private void ControllerSelectedDateLoaded(object sender, EventArgs e)
        {
            // The handler unsubscribes first, so it runs once per EditAppointment call, then it
            // opens and clears the pending id.
            Controller.CurrentPanel.CalendarPanelController.SelectedDateLoaded -= ControllerSelectedDateLoaded;

            if (!String.IsNullOrEmpty(_openAppointmentId))
            {
                Controller.RefreshLayout();
                Controller.CurrentPanel.CalendarPanelController.OpenAppointmentIfExists(_openAppointmentId);
                _openAppointmentId = string.Empty;
            }
        }

        internal void GoToToDay()
        {
            Controller.SelectedDate = DateTime.Now.Date;
        }

        private void _buttonOnlineCalendarFullSync_Click(object sender, EventArgs e)
        {
            // The same service-functions check is repeated inside FullSyncToMCSyncApiClick.
            if (EvmeVioApplication.Instance.ServiceFunctionsEnabled)
                FullSyncToMCSyncApiClick(sender, e);
        }

        private void _buttonOnlineTeamMembersFullSync_Click(object sender, EventArgs e)
        {
            // SyncCustomersToMCSyncApiClick checks the service-functions flag itself.
            SyncCustomersToMCSyncApiClick(sender, e);
        }
    }
}
