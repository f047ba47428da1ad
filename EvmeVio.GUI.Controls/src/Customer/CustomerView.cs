using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.Tools.Email;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Cockpit;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Common.SearchList;
using EvmeVio.GUI.Controls.Configuration;
using EvmeVio.GUI.Controls.Customer.ImportExport;
using EvmeVio.GUI.Controls.Customer.OnlineServices;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Controls.Reminder;
using EvmeVio.GUI.Modern.Controls.SearchList;
using EvmeVio.GUI.Modern.UserControls.CustomerView;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Tabbing;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using Appointment = EvmeVio.Application.Calendar.Appointment;
using Control = System.Windows.Forms.Control;

namespace EvmeVio.GUI.Controls.Customer
{
    using UserConfiguration = EvmeVio.Application.Tools.Email.UserConfiguration;
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    using Application = EvmeVio.Localization.Application;
    using Common = EvmeVio.Localization.Common;
    using Customer = EvmeVio.Application.DataObjects.Customer;

    /// <summary>
    /// Implementing ICustomerIdentificationHandler lets the CRM pass identified customers to
    /// CustomerIdentificated, but only between StartCustomerIdentification(this) and
    /// EndCustomerIdentification, which LoadCustomerData, AddIdentification and CleanUp call in
    /// turn.
    /// </summary>
    public class CustomerView : ActionForm, ICustomerIdentificationHandler
    {
        #region Member

        /// <summary>
        /// Tab index applied by the next SelectPreferredTab. It is static, so one value is shared
        /// by all instances; it is written by tab changes, the PreferredView setter, SetView and
        /// ShowFileItemPopup.
        /// </summary>
        private static int _preferredView;
        /// <summary>
        /// Only _dataPanel_SelectedIndexChanged takes this lock, so it only keeps that handler from
        /// running twice at once.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Null when the workout view could not be created; SetActive checks for null before
        /// toggling it.
        /// </summary>
        private readonly Control _noWorkoutRightsControl;
        /// <summary>
        /// Null when the workout type is missing or does not implement IWorkoutView; most callers
        /// use ?. for this reason.
        /// </summary>
        private readonly IWorkoutView _workoutView;
        /// <summary>
        /// Copied from the timeline in CustomerHistoryLoaded. While it holds its default value, the
        /// chat button is offered for every customer.
        /// </summary>
        private EvmeVioApiConnectionState _apiConnectionState;
        /// <summary>
        /// The customer shown, or null when none is shown. RefreshCurrentCustomer swaps it for a
        /// fresh database copy, so other objects keep only a snapshot of it.
        /// </summary>
        private Customer _currentCustomer;

        /// <summary>
        /// The location filter that every CustomerListDataSource built here receives; null means
        /// all locations.
        /// </summary>
        private CRMLocation _currentLocation;
        /// <summary>
        /// Reference month of the check-in page; RefreshCheckInView sends it in the URL as ticks.
        /// </summary>
        private DateTime _checkInRefDate = DateTime.Now;
        /// <summary>
        /// True only while SetActive runs, so resetting the location combo does not trigger a
        /// second reload.
        /// </summary>
        private bool _initializing;
        /// <summary>
        /// One pending callback that SetCustomer runs after the next customer has loaded and then
        /// clears; CreateWorkout sets it.
        /// </summary>
        private Action _runAfterCustomerLoadedAction;

        #endregion

        #region Ctor

        /// <summary>
        /// Two independent try blocks are used: a failure in building the UI is shown in a message
        /// box and construction still goes on to the workout tab, while a workout failure only
        /// hides that tab.
        /// </summary>
        public CustomerView()
        {
            try
            {
                InitializeComponent();
                Init();
                // CurrentInstance is assigned only after Init succeeds, so the static
                // PreferredView setter sees an instance whose tabs exist and can resolve indices
                // through GetView.
                CurrentInstance = this;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }

            try
            {
                // The workout view is loaded by type name at run time, so this control has no
                // compile-time reference to that assembly. If the type cannot be found, the
                // workout tab is hidden instead of failing.
                var type = Type.GetType("EvmeVio.GUI.Workout.WorkoutView,EvmeVio.Gui.Workout");
                if (type == null)
                    _tabWorkout.Visible = false;
                else
                {
                    // If the created instance does not implement IWorkoutView, the constructor
                    // returns early. The workout tab then stays visible but empty, and
                    // _noWorkoutRightsControl stays null.
                    _workoutView = type.Assembly.CreateInstance(type.FullName) as IWorkoutView;
                    if (_workoutView == null)
                        return;
                    // When the workout view reports changed documents, the whole view reloads, so
                    // new workout PDFs show up in the document list.
                    _workoutView.DocumentsChanged += (sender, args) => RefreshView();
                    // Filling the tab keeps the hosted workout control the same size as the other
                    // tab pages.
                    _workoutView.Control.Dock = DockStyle.Fill;
                    _tabWorkout.Controls.Add(_workoutView.Control);

                    // This overlay sits on top of the workout view and is shown in SetActive only
                    // when the user lacks workout rights. BringToFront keeps it above the view,
                    // which was added first.
                    var noWorkoutRightsControl = new NoRightsPanel
                    { Dock = DockStyle.Fill, Visible = false };
                    _tabWorkout.Controls.Add(noWorkoutRightsControl);
                    noWorkoutRightsControl.BringToFront();
                    _noWorkoutRightsControl = noWorkoutRightsControl;
                }
            }
            catch (Exception)
            {
                // Any failure while loading or wiring the workout view hides the tab, so the rest
                // of the screen keeps working.
                _tabWorkout.Visible = false;
            }
        }

        #endregion

        /// <summary>
        /// The most recently constructed view. The static PreferredView setter uses it; while it is
        /// null that setter falls back to computing the index from the enum.
        /// </summary>
        public static CustomerView CurrentInstance { get; private set; }

        #region Properties

        /// <summary>
        /// This setter turns a CustomerViews value into a tab index for the next
        /// SelectPreferredTab. Without a live instance it guesses the index: MainData is always 0,
        /// and every other view moves up by one when the therapy tab is inserted at index 1. For
        /// example, with therapy enabled, (int)value 2 becomes index 3.
        /// </summary>
        internal static CustomerViews PreferredView
        {
            set
            {
                try
                {
                    // With a live instance, the index comes from the tab's position through
                    // GetView, not from the enum value.
                    if (CurrentInstance != null)
                        _preferredView = CurrentInstance.GetView(value);
                    else if (value == CustomerViews.MainData)
                        _preferredView = 0;
                    else if (ContentConfiguration.TherapieHistoryAvailable)
                        _preferredView = (int)value + 1;
                    else
                        _preferredView = (int)value;
                }
                catch (Exception exception)
                {
                    // A failing setter reports the error in a message box and leaves
                    // _preferredView unchanged instead of throwing to the caller.
                    MessageBox.Show(exception.ToString());
                }
            }
        }

        /// <summary>
        /// This view is kept alive and reused. SetActive refreshes it each time it is shown, rather
        /// than a new instance being built.
        /// </summary>
        public override bool AvoidDisposing => true;

        #endregion

        #region Funktionen

        /// <summary>
        /// Write-only wrapper; reads go straight to _checkInRefDate, for example in
        /// RefreshCheckInView.
        /// </summary>
        private DateTime CheckInRefDate
        {
            set => _checkInRefDate = value;
        }

        #endregion

        #region ICustomerIdentificationHandler Members

        /// <summary>
        /// The identification args are not used. Selecting the id in the search list raises
        /// SelectedItemChanged, and _customerSearch_SelectedItemChanged then loads the customer; a
        /// null customer changes nothing.
        /// </summary>
        public void CustomerIdentificated(CustomerIdentificationEventArgs args, Customer customer)
        {
            if (customer != null)
                _customerSearch.SelectItem(customer.Internal.InternalId);
        }

        #endregion

        #region allgemeine Funktionen

        /// <summary>
        /// Applies localized texts, icons and the list item factory, sets a default statistics
        /// range and wires the two DocumentCompleted handlers that drain the pending browser URLs.
        /// IsInitializing keeps the picker assignments from reloading the history.
        /// </summary>
        private void Init()
        {
            IsInitializing = true;
            // Each search result is shown as a CustomerSearchListItem built from the list data
            // item.
            _customerSearch.CreateListItemDelegate = item => new CustomerSearchListItem(item);
            _customerSearch.NoImageIcon = GUITools.GetImage("internal::icon_customer_light");
            _customerSearch.NoImageIconOver = GUITools.GetImage("internal::icon_customer_white");
            _customerSearch.AddButtonImage = GUITools.GetImage("internal::icon_customer_add_white");

            _customerSearch.DefaultText = Application.CustomerView_SearchCustomer;
            _waitAniPDFProcessing.Text = Common.WaitAnmimationEmail;
            _tabData.Text = Application.CustomerView_CustomerCoreData;
            _tabDocuments.Text = Application.CustomerView_Documents;
            _tabHistory.Text = Application.CustomerView_History;
            _tabCheckIns.Text = Application.CustomerView_CheckInTab;
            _customerSearch.AddButtonText = Application.CustomerView_AddNewCustomerButton;
            _customerSearch.DefaultText = Application.CustomerView_SearchCustomer;
            _buttonEntry.Text = Application.CustomerView_NewHistoryEntry;
            _toolTip.SetToolTip(_buttonEntry, Application.CustomerView_NewHistoryEntryTooltip);
            _buttonCheckUp.Text = Application.CustomerView_CheckUpButton;
            _toolTip.SetToolTip(_buttonCheckUp, Application.CustomerView_CheckUpButtonTooltip);
            _buttonWorkout.Text = Application.CustomerView_WorkoutButton;
            _toolTip.SetToolTip(_buttonWorkout, Application.CustomerView_WorkoutButtonTooltip);
            evmeVioToolbarButtonDirektkauf.Text = Application.CustomerView_DirektkaufButton;
            _toolTip.SetToolTip(evmeVioToolbarButtonDirektkauf, Application.CustomerView_DirektkaufButtonTooltip);
            _buttonExportCsv.Text = Application.CustomerView_CSVImportMouseOver;
            _toolTip.SetToolTip(_buttonExportCsv, Application.CustomerView_CSVImportMouseOver);
            _waitAnimationContent.Text = Common.WaitAnimation;
            // Default range before any customer is loaded: from one year back plus one day up to
            // one month ahead, so today and the same day last year are not both included.
            // SetStatisticsTimeSpan replaces it per customer.
            _dateTimePickerBeginStatistics.Value = DateTime.Now.Date.AddYears(-1).AddDays(1);
            _dateTimePickerEndStatistics.Value = DateTime.Now.Date.AddMonths(1);
            // Without this handler a history URL queued while the browser was busy would never be
            // loaded, and the history busy flag would stay set.
            _browserHistory.DocumentCompleted += RefreshHistoryAfterBrowserBecomesFree;
            // This handler also makes the data browser visible again, because
            // NavigateBrowserForDataOrCacheIfBusy hides it while loading.
            _browserForData.DocumentCompleted += RefreshDataBrowserVisibleAfterPageLoaded;
            

            IsInitializing = false;
        }


        /// <summary>
        /// These pending/busy fields are static, so all CustomerView instances share them. At most
        /// one data-browser document can be queued, and a later request overwrites an earlier one.
        /// </summary>
        private static string PendingDatabrowserDocument;
        /// <summary>
        /// Set when a data-browser navigation starts and cleared only in
        /// RefreshDataBrowserVisibleAfterPageLoaded once nothing is pending, so it also covers the
        /// gap before IsBusy turns true.
        /// </summary>
        private static bool DataBrowserBusyFlag;
        /// <summary>
        /// When a page finishes loading, a queued URL takes priority. The queued URL is navigated
        /// and the busy flag stays set until that load completes too. The browser is shown again
        /// only once nothing is pending, so a stale page is never shown.
        /// </summary>
        private void RefreshDataBrowserVisibleAfterPageLoaded(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (PendingDatabrowserDocument != null)
            {
                var pendingDatabrowserDocument = PendingDatabrowserDocument;
                PendingDatabrowserDocument = null;
                // The pending value already carries the ",file" suffix, so it is navigated as
                // stored, and the busy flag stays set for this second load.
                _browserForData.Navigate(pendingDatabrowserDocument);
                return;
            }

            DataBrowserBusyFlag = false;
            _browserForData.Visible = true;
        }

        /// <summary>
        /// Takes the URL without the ",file" suffix and either navigates at once or queues it.
        /// </summary>
        private void NavigateBrowserForDataOrCacheIfBusy(string url)
        {
            // While the browser is busy, only the newest URL is kept. Earlier queued requests are
            // dropped.
            if (_browserForData.IsBusy || DataBrowserBusyFlag)
            {
                // The ",file" suffix is appended here and in the direct path, so both routes ask
                // the local HTTP service for the same document.
                PendingDatabrowserDocument = url + ",file";
                return;
            }
            // Any queued URL is dropped, because this request is newer and is loaded directly.
            PendingDatabrowserDocument = null;
            // The browser is hidden until DocumentCompleted finds no pending document, so
            // half-loaded content is not shown.
            _browserForData.Visible = false;
            DataBrowserBusyFlag = true;
            _browserForData.Navigate(url + ",file");
        }

        /// <summary>
        /// Holds at most one queued history URL; null or empty means none is queued. Like the busy
        /// flag below, it is static and shared by all instances.
        /// </summary>
        private static string PendingHistoryBrowserURL;
        /// <summary>
        /// Set when a history navigation starts and cleared in
        /// RefreshHistoryAfterBrowserBecomesFree once nothing is pending.
        /// </summary>
        private static bool HistorybrowserBusyflag;
        /// <summary>
        /// Works like the data-browser handler but never changes the history browser's visibility.
        /// </summary>
        private void RefreshHistoryAfterBrowserBecomesFree(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // An empty string here means "nothing pending", the same as null. The data browser
            // uses null alone for this.
            if (!string.IsNullOrEmpty(PendingHistoryBrowserURL))
            {
                var pendingHistoryBrowserDocument = PendingHistoryBrowserURL;
                PendingHistoryBrowserURL = string.Empty;
                _browserHistory.Navigate(pendingHistoryBrowserDocument);
                return;
            }
            HistorybrowserBusyflag = false;
        }

        /// <summary>
        /// Unlike the data-browser version, the caller passes the full URL here, including the
        /// ",history,begin,end" part.
        /// </summary>
        private void NavigateHistoryBrowserOrCacheIfBusy(string url)
        {
            // Navigating to the URL already shown is skipped, to avoid a reload when the same
            // history page is requested again.
            if (_browserHistory?.Url?.ToString() == url)
                return;
            // A request made while busy replaces any URL queued earlier, so only the newest
            // history range is loaded.
            if (_browserHistory.IsBusy || HistorybrowserBusyflag)
            {
                PendingHistoryBrowserURL = url;
                return;
            }
            // Clearing the queue here means a navigation started directly is not followed by an
            // older queued one.
            PendingHistoryBrowserURL = "";
            HistorybrowserBusyflag = true;
            _browserHistory.Navigate(url);
            
        }

        /// <summary>
        /// Does nothing in the designer or before the application instance exists; otherwise it
        /// only sets the timeline's check-in display and hides the toolbar buttons until a customer
        /// is shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode)
                return;
            try
            {
                if (EvmeVioApplication.Instance == null)
                    return;
                if (DesignMode)
                    return;
                // Check-in markers appear on the timeline only when check-in is in use.
                _timeline.ShowCheckIns = EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn;
                //wird beim load nicht verwendet!
                ShowButtons(false);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        /// <summary>
        /// Every button requires visible to be true and then its own condition, so
        /// ShowButtons(false) hides them all. It marshals itself to the UI thread first.
        /// </summary>
        private void ShowButtons(bool visible)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(ShowButtons), visible);
                return;
            }

            // The quick-buy button also depends on the back-office setting that enables quick-buy
            // buttons.
            evmeVioToolbarButtonDirektkauf.Visible = visible && EvmeVio.Application.BackOffice.BackOfficeConfiguration.Instance.EnableQuickBuyButtons;
            // The check-in button is only offered when automatic check-in is configured.
            _buttonCheckIn.Visible = visible && EvmeVioApplication.Instance.CRM.CheckIn.Configuration.AutomaticCheckIn;
            _buttonEntry.Visible = visible;
            // The check-up button also requires the right to edit check-ups.
            _buttonCheckUp.Visible = visible && UserRights.Current.CanEditCheckUps;
            // The application value "enableWorkout" is read as bool?; a missing value becomes
            // null, and null != false is true, so the button stays visible unless the value is
            // explicitly false.
            _buttonWorkout.Visible = visible && UserRights.Current.CanEditWorkouts
                && (bool?)EvmeVioApplication.Instance["enableWorkout"] != false;
            // The chat button depends on the API connection state reported by the timeline. With
            // the default state it is always offered. Otherwise the customer must be a
            // companion-app user and the sync service must be enabled.
            _buttonChat.Visible = visible && (_apiConnectionState == default(EvmeVioApiConnectionState)
                                              || _currentCustomer.IsLanvaRio3User && MCSyncService.Config?.Enabled == true);
            // Uses the same "enableWorkout" rule as the workout button, without the rights check.
            _buttonConnectWithApi.Visible = visible && (bool?)EvmeVioApplication.Instance["enableWorkout"] != false;
            _buttonConnectWithApi.Text = Application.CustomerView_ApiPopupButton;
        }

        public override void SetActive()
        {
            // _initializing stops _comboLocation_SelectedIndexChanged from calling RefreshView
            // while RefreshLocations resets the combo. LoadCustomerData runs once explicitly
            // below.
            _initializing = true;
            // Konfigurationswerte setzen
            if (NetworkingConfiguration.Instance != null)
                _customerSearch.MaxDisplayedResults = NetworkingConfiguration.Instance.MaxVisibleCustomerEntries;
            // The check-in page starts from the current month each time the view is shown.
            CheckInRefDate = DateTime.Now;
            // Without networking configuration, the search falls back to a 1000 ms delay and
            // starts from the first typed character.
            if (NetworkingConfiguration.Instance == null)
            {
                _customerSearch.DueTime = 1000;
                _customerSearch.TextLength = 1;
            }
            else
            {
                _customerSearch.DueTime = NetworkingConfiguration.Instance.DueTime;
                _customerSearch.TextLength = NetworkingConfiguration.Instance.StartSearchLength;
            }
            // Kunden können nur angelegt werden wenn das Administrations-System im localOnly-Modus oder der Server im Online-Modus laeuft
            _customerSearch.EditButtonEnabled =
                EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.LocalChangesAreAllowed
                && UserRights.Current.CanCreateCustomers;
            
            // Toggled on every activation, so a change of user or rights shows or hides the
            // no-rights overlay without rebuilding the view.
            if (_noWorkoutRightsControl != null)
                _noWorkoutRightsControl.Visible = !UserRights.Current.CanEditWorkouts;
            // && binds tighter than ||, so a user whose state equals "AD" always sees the button;
            // anyone else needs both an open license and the right to create customers.
            _buttonExportCsv.Visible = UserRights.Current.RelatedUserState == "AD" ||
                                       EvmeVioApplication.Instance.UserManager.GetCurrentLicense().IsOpen &&
                                       UserRights.Current.CanCreateCustomers;
            // RefreshLocations, called below, may hide the combo again when there is no location
            // besides "all locations".
            _comboLocation.Visible = UserRights.Current.CanChangeLocation;
            _documents.IsAllowed = UserRights.Current.CanSeeCustomerDocs;
            // The location combo is made narrower when the export button is visible, to leave room
            // for it.
            _comboLocation.Width = _buttonExportCsv.Visible ? 140 : 190;
            // The search text and list are reset before the location filter is rebuilt and the
            // list is reloaded.
            _customerSearch.Reset();
            RefreshLocations();
            LoadCustomerData(); // außerdem wird RefreshSelectedTab() aufgerufen
            _initializing = false;
        }

        /// <summary>
        /// Identification is ended when the view is cleaned up, so card scans are not routed to an
        /// inactive view.
        /// </summary>
        public override void CleanUp()
        {
            base.CleanUp();
            //Identifikation stoppen
            EvmeVioApplication.Instance.CRM.EndCustomerIdentification();
        }

        /// <summary>
        /// Identification is stopped before the list is reloaded and restarted afterwards, so a
        /// card scan does not select a customer while the list is being replaced.
        /// </summary>
        private void LoadCustomerData()
        {
            EvmeVioApplication.Instance.CRM.EndCustomerIdentification();
            var customer = ModuleBroker.Instance.LastSelectedCustomer;
            // Without a previously selected customer, the list loads unselected and the no-data
            // page is shown. Otherwise the list preselects that customer by id.
            if (customer == null)
            {
                // The second argument 0 is passed the same way by every LoadContentData call here.
                _customerSearch.LoadContentData(new CustomerListDataSource(_currentLocation), 0);
                ShowCustomer(string.Empty);
            }
            else
            {
                _customerSearch.LoadContentData(new CustomerListDataSource(_currentLocation, customer.Internal.InternalId), 0);
            }

            EvmeVioApplication.Instance.CRM.StartCustomerIdentification(this);
        }

        /// <summary>
        /// Raised by the search list when the selection changes, including selections made through
        /// CustomerIdentificated, AddNewCustomer and the list reloads that preselect an id.
        /// </summary>
        private void _customerSearch_SelectedItemChanged(object sender, SearchListElementEventArgs args)
        {
            // An empty selection clears the view only if a customer was shown. This avoids a
            // second reset when nothing was selected.
            if (args?.DataItem?.DataObject == null)
            {
                if (_currentCustomer != null)
                    SetCustomer(null);
                return;
            }
            // waiting for completion of last operation (2 seconds only)
            while (_processingDisplayCustomer && _lastClick > DateTime.Now.AddSeconds(-2))
            {
                // The wait is bounded by _lastClick: a second selection half a second after the
                // first waits at most another one and a half seconds, even if the first never
                // cleared the flag.
                Thread.SpinWait(50);
            }
            _processingDisplayCustomer = true;
            // This timestamp starts the two-second window that the loop above checks.
            _lastClick = DateTime.Now;

            // The item selected at this moment is compared with the event's item to spot events
            // that are out of date.
            var item = _customerSearch.GetSelectedItem;
            var customer = (Customer)args.DataItem.DataObject;
            // If the list selection has moved on since this event was raised, the stale event is
            // ignored. _processingDisplayCustomer stays set, so the next click waits until the
            // two-second window has passed.
            if (customer != ((CustomerSearchListDataItem)item).DataObject)
            {
                return;
            }

            // The customer is reloaded from the database by id, so the list item's possibly
            // outdated copy is not shown.
            customer = RefreshCurrentCustomer(customer);
            SetCustomer(customer);
            // The flag is cleared only after the whole SetCustomer run, so a following click waits
            // for it, within the two-second limit.
            _processingDisplayCustomer = false;
        }

        /// <summary>
        /// Toolbar buttons are hidden first and are shown again only when ShowCustomer ends waiting
        /// mode. A null customer clears the timeline and leaves no customer selected. Exceptions
        /// are shown in a message box.
        /// </summary>
        private void SetCustomer(Customer customer)
        {
            try
            {
                ShowButtons(false);
                if (customer == null)
                {
                    _timeline.InitWithCustomer(null, null);
                    _currentCustomer = null;
                }
                else
                {
                    // SetStatisticsTimeSpan also assigns and reloads _currentCustomer, so
                    // ProcessCustomer receives the same customer object.
                    SetStatisticsTimeSpan(customer);
                    ProcessCustomer(customer);
                    // An action queued by CreateWorkout runs once, after the customer is loaded,
                    // and is then cleared.
                    if (_runAfterCustomerLoadedAction == null)
                        return;

                    // The queued action runs after ProcessCustomer returns; the timeline load
                    // started there may not be finished yet.
                    _runAfterCustomerLoadedAction();
                    _runAfterCustomerLoadedAction = null;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        private void SetStatisticsTimeSpan(Customer customer)
        {
            // _currentCustomer is set before RefreshCurrentCustomer, because that method reloads
            // whichever customer is current.
            _currentCustomer = customer;
            RefreshCurrentCustomer();
            // Date drops the time, so the range begins at midnight of the creation day.
            var minDate = customer.Internal.Created.Date;
            // The range runs from the customer's creation date to the end of the day one month
            // ahead. For example, a customer created on 3 March, viewed on 10 May, gets 3 March to
            // 10 June, end of day.
            var maxDate = DateTimeExtensions.DayEnd(DateTime.Now.AddMonths(1));
            // IsInitializing suppresses StatisticsTimeSpan_ValueChanged, so setting both pickers
            // does not trigger two history reloads. Values are assigned only when they differ.
            IsInitializing = true;
            // Comparing first avoids assigning an equal value to the picker.
            if (_dateTimePickerBeginStatistics.Value != minDate)
                _dateTimePickerBeginStatistics.Value = minDate;
            if (_dateTimePickerEndStatistics.Value != maxDate)
                _dateTimePickerEndStatistics.Value = maxDate;
            IsInitializing = false;
        }

        /// <summary>
        /// Marshals to the UI thread, enters waiting mode, fits the optional tabs to the
        /// configuration, rebuilds the action bar and starts the timeline load. Waiting mode ends
        /// only when the timeline raises CustomerHistoryLoaded and ShowCustomer runs.
        /// </summary>
        private void ProcessCustomer(Customer customer)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<Customer>(ProcessCustomer), customer);
                return;
            }

            // Tabs, action bar and timeline stay hidden behind the wait animation until
            // CustomerHistoryLoaded.
            SetWaitingMode(true);
            _currentCustomer = customer;

            // The check-in and therapy tabs are added or removed on every customer load, so
            // configuration changes take effect without restarting. The therapy tab always goes to
            // index 1, which shifts later tab indices by one.
            if (EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn && !_dataPanel.TabPages.Contains(_tabCheckIns))
                _dataPanel.TabPages.Add(_tabCheckIns);
            else if (!EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn && _dataPanel.TabPages.Contains(_tabCheckIns))
                _dataPanel.TabPages.Remove(_tabCheckIns);

            if (ContentConfiguration.TherapieHistoryAvailable && !_dataPanel.TabPages.Contains(_tabTherapie))
                _dataPanel.TabPages.Insert(1, _tabTherapie);
            else if (!ContentConfiguration.TherapieHistoryAvailable && _dataPanel.TabPages.Contains(_tabTherapie))
                _dataPanel.TabPages.Remove(_tabTherapie);

            // The action bar is rebuilt for the newly loaded customer and the tab selected now.
            SetActionButtons();
            // The month navigator's range depends on each customer's validity or creation date.
            SetMonthNavigator(customer);
            // The workout view receives the customer only after the timeline has loaded the
            // customer. CreateUi is called right away, without waiting for that.
            _timeline.InitWithCustomer(customer, c =>
            {
                _workoutView?.SetCustomer(customer);
            });
            _workoutView?.CreateUi();

            // The selected customer is remembered globally, so LoadCustomerData can reselect it
            // when the view is shown again.
            ModuleBroker.Instance.LastSelectedCustomer = _currentCustomer;
        }

        private void SetMonthNavigator(Customer customer)
        {
            // The lower bound is the CRM validity start if one is set, otherwise the creation
            // date. A start in the future is clamped to today.
            var minRef = string.IsNullOrEmpty(customer.CRMInformation.ValidFrom)
                ? customer.Internal.Created
                : CRMInformation.ParseCRMDateTimeString(customer.CRMInformation.ValidFrom);
            // For example, a ValidFrom date next month gives minRef equal to today at midnight, so
            // the navigator still has a valid range.
            if (minRef > DateTime.Now)
                minRef = DateTime.Now.Date;

            // MaxRefDate is raised first whenever it lies below the new minimum. Setting
            // MinRefDate above the current maximum could otherwise be rejected.
            if (_monthNavigator.MaxRefDate < minRef)
                _monthNavigator.MaxRefDate = DateTime.Now;
            // With the maximum at least minRef, the minimum can be set without crossing it.
            _monthNavigator.MinRefDate = minRef;
            _monthNavigator.MaxRefDate = DateTime.Now;
            // The navigator always starts at the current month for a newly loaded customer.
            _monthNavigator.Value = DateTime.Now;
        }

        /// <summary>
        /// Three states result: waiting shows only the wait animation; not waiting with data shows
        /// tabs, action bar, timeline and buttons; not waiting without data shows the no-data page,
        /// action bar and timeline but no buttons.
        /// </summary>
        private void SetWaitingMode(bool waiting, bool noData = false)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool, bool>(SetWaitingMode), waiting, noData);
                return;
            }

            // With waiting set, only the animation shows. When not waiting, either the tabs or the
            // no-data page shows, depending on noData.
            _dataPanel.Visible = !waiting && !noData;
            _browserForNoDataMessage.Visible = !waiting && noData;
            _actionBar.Visible = !waiting;
            _timeline.Visible = !waiting;

            _waitAnimationContent.Visible = waiting;
            // Buttons are shown only when a customer is displayed and loading has finished.
            ShowButtons(!noData && !waiting);
        }

        /// <summary>
        /// Refreshing goes through LoadCustomerData, so identification is ended and restarted and
        /// the last selected customer is selected again.
        /// </summary>
        public override void RefreshView()
        {
            LoadCustomerData();
        }

        /// <summary>
        /// A customer must be shown and must still exist, because its id is read right after the
        /// reload.
        /// </summary>
        public void ReloadHistory()
        {
            RefreshCurrentCustomer();
            _customerSearch.LoadContentData(new CustomerListDataSource(_currentLocation, _currentCustomer.Internal.InternalId), 0);
            _browserHistory.Refresh();
        }

        private void _buttonEntry_Click(object sender, EventArgs e)
        {
            AddFileItem();
        }

        private void _customerSearch_ButtonAddClicked(object sender, EventArgs e)
        {
            AddNewCustomer();
        }

        /// <summary>
        /// Uses the same condition as the add button in SetActive. When the create action succeeds
        /// and returns a customer, the list is reloaded with that customer's id so it is selected.
        /// </summary>
        private void AddNewCustomer()
        {
            if (EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.LocalChangesAreAllowed
                && UserRights.Current.CanCreateCustomers)
                EvmeVioUI.Instance.RunAction("CreateNewCustomer", (action, args) =>
                {
                    // A cancelled or failed create action leaves the list unchanged.
                    if (!args.Success)
                        return;
                    var createNewCustomerAction = (CreateNewCustomerAction)action;
                    if (createNewCustomerAction.Customer == null)
                        return;
                    _customerSearch.LoadContentData(new CustomerListDataSource(_currentLocation, createNewCustomerAction.Customer.Internal.InternalId), 0);
                }, null);
        }

        /// <summary>
        /// Marshals to the UI thread, ends waiting mode, and shows either the no-data page or the
        /// customer's tabs.
        /// </summary>
        private void ShowCustomer(string id)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ShowCustomer), id);
                return;
            }
            // All customer pages come from the application's local HTTP service. An empty id makes
            // the service return the no-data page.
            var url = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port + "/" + "getCustomerFile:" + id;
            // For example, ShowCustomer(null) from the delete action counts as empty too, because
            // IsNullOrEmpty is true for null.
            var empty = string.IsNullOrEmpty(id);
            SetWaitingMode(false, empty);
            if (empty)
            {
                // While the no-data browser is busy the request is dropped, with no queue.
                if (!_browserForNoDataMessage.IsBusy)
                    _browserForNoDataMessage.Navigate(url + ",file");
            }
            else
            {
                // "A", "B" and "C" only mark which caller triggered RefreshSelectedTab. The method
                // does not use the value.
                RefreshSelectedTab("A");
                // When the preferred index differs from the current one, the tab change raises
                // SelectedIndexChanged, which refreshes the newly selected tab.
                SelectPreferredTab();
            }
        }

        private void _browserForData_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
        }

        /// <summary>
        /// Applies the static index; SelectedIndexChanged then stores the same index back through
        /// TryDataPanelSelectedIndexChanged.
        /// </summary>
        private void SelectPreferredTab()
        {
            _dataPanel.SelectedIndex = _preferredView;
        }

        /// <summary>
        /// Does nothing without a customer. The check-up button stays selected while the action
        /// runs and is cleared in the callback.
        /// </summary>
        private void _buttonCheckUp_Click(object sender, EventArgs e)
        {
            if (_currentCustomer == null)
                return;
            _buttonCheckUp.IsSelected = true;
            RefreshCurrentCustomer();

            EvmeVioUI.Instance.RunAction("DoCheckUp",
                (action, args) =>
                {
                    _buttonCheckUp.IsSelected = false;
                    if (!args.Success)
                        return;
                    // On success the customer is processed again, so the timeline and tabs include
                    // the new check.
                    ProcessCustomer(_currentCustomer);

                    // The PreferredView setter resolves the index through CurrentInstance, not
                    // necessarily this instance.
                    PreferredView = CustomerViews.Documents;
                    if (args.Result == null)
                        return;
                    // When the action returns a document id, it is opened on the documents tab.
                    ShowDocument(args.Result.ToString());
                }, _currentCustomer, _buttonCheckUp
            );
        }

        /// <summary>
        /// Does nothing when the workout view could not be loaded; otherwise it switches to the
        /// workout tab before the new workout is created.
        /// </summary>
        private void _buttonWorkout_Click(object sender, EventArgs e)
        {
            if (_workoutView == null)
                return;
            _workoutView.SetCustomer(_currentCustomer);
            SetView(CustomerViews.Workout);
            _workoutView.CreateNewWorkout();
        }

        /// <summary>
        /// Chooses the print path from the selected tab; any tab other than documents, therapy or
        /// history falls through to the data browser branch.
        /// </summary>
        private void Print()
        {
            if (_dataPanel.SelectedTab == _tabDocuments)
                _documents.Print();
            else if (_dataPanel.SelectedTab == _tabTherapie && !_browserTherapy.IsBusy)
            {
                // The therapy page is reloaded before the print preview. ShowPrintPreviewDialog is
                // called straight away and does not wait for the reload to finish.
                _browserTherapy.Navigate(_browserTherapy.Url);
                // The preview is opened right after Navigate starts, so it may show the page as it
                // was before the reload.
                _browserTherapy.ShowPrintPreviewDialog();
            }
            else if (_dataPanel.SelectedTab == _tabHistory && !_browserHistory.IsBusy)
            {
                // The history print preview opens only after the reload completes. The handler
                // removes itself, so it fires only once per print.
                _browserHistory.DocumentCompleted += PrintHistoryNavigationCompleted;
                // The pending URL is cleared, so RefreshHistoryAfterBrowserBecomesFree does not
                // navigate away before the preview opens.
                PendingHistoryBrowserURL = string.Empty;
                _browserHistory.Navigate(_browserHistory.Url);
            }
            else
            {
                // A busy data browser means a page load is in progress, so the print is turned
                // into a queued reload.
                if (_browserForData.IsBusy)
                {
                    // While the data browser is busy, the print request becomes a pending reload
                    // and no preview opens. The user has to print again.
                    PendingDatabrowserDocument = _browserForData.Url.ToString();
                    return;
                }
                _browserForData.Navigate(_browserForData.Url);
                _browserForData.ShowPrintPreviewDialog();
            }
        }

        /// <summary>
        /// Runs once after the history reload that Print started, opens the preview and then
        /// removes itself.
        /// </summary>
        private void PrintHistoryNavigationCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _browserHistory.ShowPrintPreviewDialog();
            _browserHistory.DocumentCompleted -= PrintHistoryNavigationCompleted;
        }

        private void _browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Pages signal commands through links of the form "action:name[:parameter]". These
            // links are cancelled and handled here; any other URL navigates normally. A parameter
            // that itself contains ':' splits into more than three parts and is then passed as
            // null.
            var strArray = e.Url.OriginalString.Split(":".ToCharArray());
            if (strArray[0] != "action")
                return;
            // For example, "action:showDocument:42" splits into three parts and calls
            // ProcessAction("showDocument", "42"); "action:addCustomer" has two parts, so the
            // parameter is null.
            ProcessAction(strArray[1], strArray.Length == 3 ? strArray[2] : null);
            e.Cancel = true;
        }

        /// <summary>
        /// Marshals to the UI thread, because the handlers it calls open popups and change
        /// controls.
        /// </summary>
        private void ProcessAction(string action, string parameter)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string, string>(ProcessAction), action, parameter);
                return;
            }

            // Known commands are handled locally. Any other name is looked up in the application's
            // action registry.
            switch (action)
            {
                case "editFileItem":
                    EditFileItem(parameter);
                    break;
                case "deleteFileItem":
                    DeleteFileItem(parameter);
                    break;
                case "showDocument":
                    ShowDocument(parameter);
                    break;
                case "editCheck":
                    EditCheck(parameter, true);
                    break;
                case "editWorkout":
                    EditWorkout(parameter);
                    break;
                case "timeline":
                    // DateTime.Parse uses the current culture, so the page must write the date in
                    // a format that culture reads.
                    _timeline.ShowDate(DateTime.Parse(parameter));
                    break;
                case "addCustomer":
                    AddNewCustomer();
                    break;
                case "solveReminderItem":
                    SolveReminderItem(parameter);
                    break;
                case "showCalendarWithDate":
                    ShowCalenderWithDate(parameter);
                    break;
                case "connectWithApi":
                    ConnectWithApi();
                    break;
                case "inviteCustomer":
                    InviteCustomer();
                    break;
                case "revokeCustomer":
                    RevokeOnlineServices();
                    break;
                default:
                    ExecuteAction(action, parameter);
                    break;
            }
        }

        /// <summary>
        /// Reloads the customer first so the invitation dialog receives current contact data; the
        /// dialog is modal.
        /// </summary>
        private void InviteCustomer()
        {
            RefreshCurrentCustomer();
            var invitationDialog = new OnlinebookingInvitationEmail(_currentCustomer);
            invitationDialog.ShowDialog();
        }

        private void RevokeOnlineServices()
        {
        }

        /// <summary>
        /// Runs the full SetCustomer path again, which reloads the timeline and tabs and so updates
        /// the connection state.
        /// </summary>
        private void ConnectWithApi()
        {
            RefreshCurrentCustomer();
            SetCustomer(_currentCustomer);
        }

        /// <summary>
        /// Static because it only sets calendar state and navigates through the main menu; the
        /// view's state is not used.
        /// </summary>
        private static void ShowCalenderWithDate(string parameter)
        {
            // The parameter is "date,appointmentId". With fewer than two parts nothing happens.
            var tokens = parameter.Split(',').ToList();
            if (tokens.Count < 2)
                return;
            var date = DateTime.Parse(tokens[0]);
            // The appointment's team member is remembered so the calendar opens on that member's
            // schedule.
            var appointment = AppointmentService.GetAppointment(tokens[1]);
            MemorizeCalendarDateService.Instance.LastSelectedTeamMemberId = appointment.TeamMemberId;
            MemorizeCalendarDateService.Instance.LastSelectedCalendarDate = date;

            // Problem ist, dass man nicht weiß, ob der CalendarView schon initialisiert wurde oder nicht, deshalb muss man zunächst die Kalender aktualisieren UND danach
            // den Termin öffnen.
            EvmeVioUI.Instance.GoToMainMenu("organization", control => ((CalendarControls.CalendarView)control).PreLoadCalendar(date));
            // Two navigations are used: the calendar is preloaded for the date first, then the
            // appointment is opened, whether or not the calendar view already existed.
            EvmeVioUI.Instance.GoToMainMenu("organization", control => ((CalendarControls.CalendarView)control).OpenAppointment(tokens[1]));
        }

        /// <summary>
        /// Looks the id up in the application's action registry; exceptions from the action are
        /// shown through ShowError and are not passed to the page.
        /// </summary>
        private static void ExecuteAction(string actionId, string parameter)
        {
            var action = EvmeVioApplication.Instance.Actions.GetAction(actionId);
            // An unknown action id is ignored without a message.
            if (action == null)
                return;
            try
            {
                action.Execute(parameter);
            }
            catch (Exception exception)
            {
                EvmeVioUI.Instance.ShowError(exception.Message, exception.ToString(), exception);
            }
        }

        private void SolveReminderItem(string parameter)
        {
            RefreshCurrentCustomer();
            if (_currentCustomer == null)
            {
                // The message format is filled with an empty name, and the list then selects its
                // default customer.
                ApplicationHelperTools.ShowConfirm(string.Format(Application.EditCustomerAction_CustomerNoLongerAvailable, ""));
                _customerSearch.SelectDefaultCustomer();
                return;
            }

            // The parameter is "customerId,itemId". tokens[0] is also reused to reselect the
            // customer after the item is resolved.
            var tokens = parameter.Split(",".ToCharArray());
            var reminderItem = EvmeVioApplication.Instance.Reminder.GetItemById(tokens[0], tokens[1]);
            if (reminderItem == null)
                return;
            // The cursor position is in screen coordinates and is converted to this control's
            // coordinates, because the placeholder is added to this control.
            var mousePosition = PointToClient(Cursor.Position);
            // A 1×1 control at the mouse position gives the resolver a place to anchor its popup.
            // It is removed and disposed in the callback.
            var placeholder = new Control(string.Empty, mousePosition.X, mousePosition.Y, 1, 1);
            Controls.Add(placeholder);
            reminderItem.Resolve(placeholder, (resolvedItem, calendarEvent) =>
            {
                Controls.Remove(placeholder);
                placeholder.Dispose();
                // Reminder-Kunde wurde im Prozess entfernt
                if (!calendarEvent)
                    return;
                _customerSearch.LoadContentData(new CustomerListDataSource(_currentLocation, tokens[0]), 0);
            });
        }

        /// <summary>
        /// Runs the edit action for one check id. On success the customer is processed again, the
        /// documents tab becomes preferred and any returned document is shown; forceRefresh is
        /// passed on to SelectDocument.
        /// </summary>
        private void EditCheck(string checkId, bool forceRefresh = false)
        {
            EvmeVioUI.Instance.RunAction("DoEditCheckUp", (action, args) =>
            {
                _buttonCheckUp.IsSelected = false;
                if (!args.Success)
                    return;

                ProcessCustomer(_currentCustomer);
                PreferredView = CustomerViews.Documents;
                if (args.Result == null)
                    return;
                ShowDocument(args.Result.ToString(), forceRefresh);
            }, _currentCustomer, checkId);
        }

        /// <summary>
        /// Passes the id straight to the workout view.
        /// </summary>
        private void EditWorkout(string workoutId)
        {
            _workoutView.EditWorkout(workoutId);
        }

        /// <summary>
        /// Selecting the documents tab raises SelectedIndexChanged, which assigns the customer to
        /// the document list before the document is selected.
        /// </summary>
        public void ShowDocument(string documentId, bool forceRefresh = false)
        {
            _dataPanel.SelectedTab = _tabDocuments;
            _documents.SelectDocument(documentId, forceRefresh);
        }

        /// <summary>
        /// Deletes only after the user answers Yes. The timeline is rebuilt and the history browser
        /// is fully reloaded, without going through the pending-URL queue.
        /// </summary>
        private void DeleteFileItem(string parameter)
        {
            if (EvmeVioUI.Instance.ShowQuestion(this, GlobalizationManager.Instance.GetString("forms",
                DictionaryType.System, "customer.manualEntries.delete")) != DialogResult.Yes)
                return;
            RefreshCurrentCustomer();
            CustomerFileEntry.GetEntry(parameter).Delete();
            _timeline.InitWithCustomer(_currentCustomer, null);
            _browserHistory.Refresh(WebBrowserRefreshOption.Completely);
        }

        /// <summary>
        /// Opens the entry editor at the cursor, filled with the entry's headline and text, in edit
        /// mode.
        /// </summary>
        private void EditFileItem(string parameter)
        {
            var entry = CustomerFileEntry.GetEntry(parameter);
            var control = new CustomerEntryControl
            {
                Dock = DockStyle.Fill,
                EntryHeadline = entry.Headline,
                EntryText = entry.DescriptionText,
                EditMode = true
            };
            ShowFileItemPopup(control, entry, null, Cursor.Position);
        }

        /// <summary>
        /// The entry button stays selected until the popup closes; the Closed handler clears it
        /// because the button is passed as parent.
        /// </summary>
        private void AddFileItem()
        {
            _buttonEntry.IsSelected = true;
            var control = new CustomerEntryControl
            {
                Dock = DockStyle.Fill
            };

            ShowFileItemPopup(control, null, _buttonEntry, Point.Empty);
        }

        /// <summary>
        /// A null item means a new journal entry, and otherwise the given entry is updated. A null
        /// parent shows the popup at altPosition, and otherwise under the parent button, which is
        /// also deselected on close.
        /// </summary>
        private void ShowFileItemPopup(CustomerEntryControl control, CustomerFileEntry item, EvmeVioToolbarButton parent, Point altPosition)
        {
            // The same disposal guard is repeated in each handler, because the popup events can
            // fire after the entry control has been torn down.
            if (control == null || (control != null && control.Disposing))
                return;

            // The popup hosts the entry control; every path that saves goes through its Closed
            // event.
            var popup = new Popup(control);
            control.CreateEntryValueChanged += (o, args) =>
            {
                if (control == null || (control != null && control.Disposing))
                    return;
                // Choosing to create the entry closes the popup. The Closed handler below then
                // saves it.
                if (control.CreateEntry)
                    popup.Close(ToolStripDropDownCloseReason.ItemClicked);
            };
            popup.Closed += (o, args) =>
            {
                if (control == null || (control != null && control.Disposing))
                    return;

                if (parent != null)
                    parent.IsSelected = false;

                // Closing without the create flag, for example by clicking outside, saves nothing.
                if (!control.CreateEntry)
                    return;
                // The customer is reloaded before saving, so the entry is added to the current
                // database copy.
                RefreshCurrentCustomer();

                var entryText = control.EntryText;
                // An entry without body text is saved only if it has a headline and short entries
                // are not switched off in the history configuration.
                if (string.IsNullOrEmpty(entryText))
                    if (string.IsNullOrEmpty(control.EntryHeadline)
                        || CustomerHistoryConfiguration.GetConfiguration()?.AllowShortHistoryEntries == false)
                        return;

                // New entries go to the current customer's journal with the therapy flag chosen in
                // the editor.
                if (item == null)
                    _currentCustomer.AddJournalEntry(control.EntryHeadline, entryText, control.IsTherapyContent, false);
                else
                {
                    item.Headline = control.EntryHeadline;
                    item.DescriptionText = entryText;
                    item.IsTherapyItem = control.IsTherapyContent;
                    item.Update();
                }
                // After saving, the tab where the entry will appear becomes the preferred view, so
                // the next SelectPreferredTab opens it.
                if (control.IsTherapyContent && _dataPanel.TabPages.Contains(_tabTherapie))
                {
                    if (_dataPanel.SelectedTab != _tabTherapie)
                        _preferredView = _dataPanel.TabPages.IndexOf(_tabTherapie);
                }
                else if (_dataPanel.SelectedTab != _tabHistory)
                    _preferredView = _dataPanel.TabPages.IndexOf(_tabHistory);
                // Rebuilding the timeline reloads its events, so the saved entry appears there.
                _timeline.InitWithCustomer(_currentCustomer, null);
            };
            if (parent != null)
                popup.Show(parent);
            else
                popup.Show(altPosition);
        }

        /// <summary>
        /// Looks up the clicked timeline event and shows it on the therapy tab or the history tab,
        /// scrolled to its anchor. Unknown ids are ignored.
        /// </summary>
        private void TimelineEventSelected(object sender, string id)
        {
            var timelineEvent = _timeline.GetEvent(id);
            if (timelineEvent == null)
                return;
            // The same local HTTP service serves the no-data, data, history, therapy and check-in
            // pages.
            var baseUrl = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
            if (timelineEvent.IsTherapyElement && _dataPanel.TabPages.Contains(_tabTherapie))
            {
                if (_dataPanel.SelectedTab != _tabTherapie)
                {
                    // _refreshHistory is cleared while the tab is switched, so the tab change does
                    // not load the full history range. The anchored URL below is loaded instead.
                    _refreshHistory = false;
                    _dataPanel.SelectedTab = _tabTherapie;
                    _refreshHistory = true;
                }
                // The therapy browser has no pending queue; a click while it is busy shows nothing
                // new.
                if (!_browserTherapy.IsBusy)
                {
                    baseUrl = $"{baseUrl}/getCustomerFile:{_currentCustomer.Internal.InternalId}";
                    // The tick value makes each URL unique, so the browser reloads instead of only
                    // jumping to the #id anchor.
                    _browserTherapy.Navigate($"{baseUrl},therapy{DateTime.Now.Ticks},#{id}");
                }
            }
            else
            {
                if (_dataPanel.SelectedTab != _tabHistory)
                {
                    _refreshHistory = false;
                    _dataPanel.SelectedTab = _tabHistory;
                    _refreshHistory = true;
                }

                baseUrl = $"{baseUrl}/getCustomerFile:{_currentCustomer.Internal.InternalId}";
                // A start of 1 January 1980 and an end of "now" make the page include all entries,
                // so the anchored event is sure to be present.
                NavigateHistoryBrowserOrCacheIfBusy($"{baseUrl},history,{new DateTime(1980, 1, 1).Ticks},{DateTime.Now.Ticks}#{id}");
            }
        }

        /// <summary>
        /// This is the step that ends waiting mode: ShowCustomer turns off the wait animation and
        /// loads the selected tab.
        /// </summary>
        private void CustomerHistoryLoaded(object sender, EventArgs e)
        {
            // The timeline reports the companion-app connection state once the history is loaded.
            // ShowButtons uses it for the chat button.
            _apiConnectionState = _timeline.ApiConnectionState;
            ShowCustomer(_currentCustomer == null ? string.Empty : _currentCustomer.Internal.InternalId);
        }

        /// <summary>
        /// Erstellt das Dropdown-Menü mit den Filialfiltern.
        /// </summary>
        private void RefreshLocations()
        {
            // Clearing and refilling raises SelectedIndexChanged; SetActive sets _initializing
            // first so those events do not reload the list.
            _comboLocation.Items.Clear();

            _comboLocation.Items.Add(Localization.Application.LocationData_AllLocations);
            var availableCustomerLocations = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();
            var selected = 0;
            // Index 0 is "all locations", so location i sits at combo index i + 1. The current CRM
            // location is preselected, or 0 if there is none.
            for (var i = 0; i < availableCustomerLocations.Length; i++)
            {
                var location = availableCustomerLocations[i];
                _comboLocation.Items.Add(location);
                if (EvmeVioApplication.Instance.CRM.CurrentLocation != null
                    && location.Id == EvmeVioApplication.Instance.CRM.CurrentLocation.Id)
                    selected = i + 1;
            }
            // Assigning the index raises _comboLocation_SelectedIndexChanged, which is how
            // _currentLocation is set before LoadCustomerData builds its data source.
            _comboLocation.SelectedIndex = selected;
            // The combo is hidden when only the "all locations" entry exists.
            _comboLocation.Visible = _comboLocation.Items.Count > 1 && UserRights.Current.CanChangeLocation;
        }

        /// <summary>
        /// Index 0 is the "all locations" entry, and any other index holds a CRMLocation.
        /// </summary>
        private void _comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means no location filter.
            _currentLocation = _comboLocation.SelectedIndex > 0 ? (CRMLocation)_comboLocation.SelectedItem : null;

            // Outside SetActive, picking a location reloads the list with the new filter.
            if (!_initializing)
                RefreshView();
        }

        /// <summary>
        /// Wird aufgerufen, wenn ein neuer Tab ausgewählt wurde.
        /// </summary>
        private void _dataPanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lock prevents a second run of this handler from overlapping with one still in
            // progress; no other code uses _lock.
            lock (_lock)
            {
                TryDataPanelSelectedIndexChanged(_dataPanel.SelectedIndex);
            }
        }

        /// <summary>
        /// Stores the new index as the preferred view, so the next customer opens on the same tab,
        /// then rebuilds the action bar and loads the tab.
        /// </summary>
        private void TryDataPanelSelectedIndexChanged(int selectedIndex)
        {
            try
            {
                _preferredView = selectedIndex;
                SetActionButtons();
                RefreshSelectedTab("B");
            }
            catch (ObjectDisposedException exception)
            {
                // Both catch blocks show the same general error; a disposed control during a tab
                // change is reported rather than thrown.
                EvmeVioUI.Instance.ShowError(Common.ErrorCommon, "Es ist eine unbehandelte Ausnahme aufgetreten", exception);
            }
            catch (Exception exception)
            {
                EvmeVioUI.Instance.ShowError(Common.ErrorCommon, "Es ist eine unbehandelte Ausnahme aufgetreten", exception);
            }
        }

        /// <summary>
        /// Reentrancy guard for RefreshSelectedTab. It is static, so it is shared by all instances.
        /// </summary>
        private static bool _isBusy;
        /// <summary>
        /// Set while a selected customer is being shown. It is static and, together with
        /// _lastClick, bounds the wait in _customerSearch_SelectedItemChanged.
        /// </summary>
        private static bool _processingDisplayCustomer;

        /// <summary>
        /// Reloads the customer, then loads content only for the selected tab. A customer missing
        /// from the database makes the list select its default customer instead.
        /// </summary>
        private void RefreshSelectedTab(string reference)
        {
            RefreshCurrentCustomer();
            if (_currentCustomer == null)
            {
                _customerSearch.SelectDefaultCustomer();
                return;
            }
            // This static guard drops reentrant calls. The browser Navigate calls below can pump
            // messages and raise tab or picker events again.
            if (_isBusy)
                return;
            _isBusy = true;
            // Nothing is loaded while the view or the data browser is being disposed, but _isBusy
            // is still reset below.
            if (!Disposing && !_browserForData.Disposing)
            {
                // The document list is reassigned only when the customer changed, so it does not
                // reload on every tab switch.
                if (_dataPanel.SelectedTab == _tabDocuments && !_browserForData.IsBusy
                    && _documents.Customer != _currentCustomer)
                    _documents.Customer = _currentCustomer;

                // The check-in page is reloaded on every visit to its tab.
                if (_dataPanel.SelectedTab == _tabCheckIns && !_browserForData.IsBusy)
                    RefreshCheckInView();

                // The workout view rebuilds its UI each time its tab is selected.
                if (_dataPanel.SelectedTab == _tabWorkout && !_browserForData.IsBusy)
                    _workoutView?.CreateUi();


                // Anzeige Stammdaten/Protokoll übernimmt Browserkomponente
                if (_dataPanel.SelectedTab == _tabData && _browserForData != null)
                {
                    // The ",file" suffix is added inside NavigateBrowserForDataOrCacheIfBusy.
                    var url = @"http://127.0.0.1:" +
                              EvmeVioApplication.Instance.HttpService.Port + "/" +
                              "getCustomerFile:" + _currentCustomer?.Internal?.InternalId;
                    NavigateBrowserForDataOrCacheIfBusy(url);
                }


                // _refreshHistory is false only while TimelineEventSelected switches tabs, so the
                // anchored URL is not replaced by the full-range one.
                if (_dataPanel.SelectedTab == _tabHistory && _refreshHistory && _browserHistory != null)
                {
                    var url = @"http://127.0.0.1:" +
                              EvmeVioApplication.Instance.HttpService.Port + "/" +
                              "getCustomerFile:" +
                              _currentCustomer.Internal.InternalId;

                    // The history page is given the picker range as tick values: begin first, then
                    // end.
                    NavigateHistoryBrowserOrCacheIfBusy($"{url},history,{_dateTimePickerBeginStatistics.Value.Ticks},{_dateTimePickerEndStatistics.Value.Ticks}");
                }

                // Unlike history, the therapy page is loaded without a date range, and a busy
                // therapy browser skips the load.
                if (_dataPanel.SelectedTab == _tabTherapie && _refreshHistory && _browserTherapy != null && !_browserTherapy.IsBusy)
                {
                    var therapyUrl = @"http://127.0.0.1:" +
                               EvmeVioApplication.Instance.HttpService.Port + "/" +
                               "getCustomerFile:" +
                               _currentCustomer.Internal.InternalId;
                    _browserTherapy.Navigate(therapyUrl + ",therapy");
                }
            }

            _isBusy = false;
        }

        /// <summary>
        /// Rebuilds the action bar from scratch for the current customer and selected tab. With no
        /// customer the bar stays empty.
        /// </summary>
        private void SetActionButtons()
        {
            if (InvokeRequired)
            {
                this.InvokeSafe(SetActionButtons);
                return;
            }
            _actionBar.Reset();
            if (_currentCustomer == null)
                return;
            // The display name is inserted into the action captions through string.Format.
            var name = _currentCustomer.GivenName + " " + _currentCustomer.Name;
            if (_dataPanel.SelectedTab == _tabData)
            {
                CreateEditCustomerAction(name);
                CreatePrintCustomerAction(name);
                CreateDeleteCustomerAction(name);
            }
            if (_dataPanel.SelectedTab == _tabHistory)
                CreatePrintCustomerAction(name);

            if (_dataPanel.SelectedTab == _tabTherapie)
                CreatePrintCustomerAction(name);

            if (_dataPanel.SelectedTab == _tabDocuments)
            {
                CreateShowDocumentListAction(name);
                CreateEditDocumentAction();
                CreatePrintDocumentAction(name);
                CreateDeleteDocumentAction();
                CreateSendDocumentEmailAction(name);
                CreateSaveDocumentAction();
                CreateOpenDocumentAction();
                CreateUploadDocumentAction();
            }
            // Check-in actions are added only on the check-in tab.
            if (_dataPanel.SelectedTab != _tabCheckIns)
                return;
            // The check-in actions appear only with automatic check-in or at least one
            // identification device.
            if (!EvmeVioApplication.Instance.CRM.CheckIn.Configuration.AutomaticCheckIn && EvmeVioApplication.Instance.CRM.GetAvailableCustomerIdentificationDevices().Length == 0)
                return;
            CreateAddIdentificationAction();
            CreateDenyAccessAction();
        }

        private void CreateDenyAccessAction()
        {
            _actionBar.AddAction(Application.CustomerView_GrantDenyAccess, EvmeVioStyle.Icons.ActionDenyIdentification, SetDenyAccessState);
        }

        /// <summary>
        /// Does nothing if the action is not registered.
        /// </summary>
        private void SetDenyAccessState()
        {
            EvmeVioApplication.Instance.Actions.GetAction("SetDenyAccessState")?.Execute(_currentCustomer);
        }

        /// <summary>
        /// Runs the token action for the freshly loaded customer, with identification paused around
        /// it.
        /// </summary>
        private void AddIdentification()
        {
            RefreshCurrentCustomer();
            var action = EvmeVioApplication.Instance.Actions.GetAction("CreateIdentificationToken");
            if (action == null)
                return;

            // Identification is stopped while the token is created and restarted when the action
            // finishes. Otherwise the scan that binds the medium would also select a customer.
            action.ActionFinished += (sender, args) => EvmeVioApplication.Instance.CRM.StartCustomerIdentification(this);
            // The restart handler is attached before identification ends and the action runs, so
            // it is in place when the action finishes.
            EvmeVioApplication.Instance.CRM.EndCustomerIdentification();
            action.Execute(_currentCustomer);
        }

        private void CreateAddIdentificationAction()
        {
            _actionBar.AddAction(Application.CustomerView_BindToIDMedium, EvmeVioStyle.Icons.ActionAddIdentification, AddIdentification);
        }

        /// <summary>
        /// Offered only with document rights and a selected document; bound to Ctrl+S.
        /// </summary>
        private void CreateSaveDocumentAction()
        {
            if (!UserRights.Current.CanSeeCustomerDocs)
                return;

            if (_documents.DocumentAvailable)
                _actionBar.AddAction(Application.CustomerView_SavePDF, EvmeVioStyle.Icons.ActionSave, SaveSelectedDocumentAsPdf, Keys.S | Keys.Control);
        }

        /// <summary>
        /// Added only when the document view supplies an edit action; bound to Ctrl+E.
        /// </summary>
        private void CreateEditDocumentAction()
        {
            if (!UserRights.Current.CanSeeCustomerDocs)
                return;

            if (_documents.DocumentAvailable)
                if (_documents.EditButtonAction != null)
                    _actionBar.AddAction(Application.CustomerView_EditPDF, EvmeVioStyle.Icons.ActionEdit, _documents.EditButtonAction, Keys.E | Keys.Control);
        }

        /// <summary>
        /// Added only when the document view supplies a delete action; bound to Ctrl+Delete.
        /// </summary>
        private void CreateDeleteDocumentAction()
        {
            if (!UserRights.Current.CanSeeCustomerDocs)
                return;

            if (_documents.DocumentAvailable)
                if (_documents.DeleteButtonAction != null)
                    _actionBar.AddAction(Application.CustomerView_DeletePDF, EvmeVioStyle.Icons.ActionDelete, _documents.DeleteButtonAction, Keys.Delete | Keys.Control);
        }

        /// <summary>
        /// The action toggles the document history list. With no document the list is hidden and no
        /// action is added.
        /// </summary>
        private void CreateShowDocumentListAction(string name)
        {
            if (!UserRights.Current.CanSeeCustomerDocs)
                return;

            if (_documents.DocumentAvailable)
                _actionBar.AddAction(string.Format(Application.CustomerView_ShowAllDocuments, name), EvmeVioStyle.Icons.ActionShowList,
                    () => _documents.HistoryVisible = !_documents.HistoryVisible);
            else
                _documents.HistoryVisible = false;
        }

        /// <summary>
        /// Offered only when mail sending is configured and the customer allows mails.
        /// </summary>
        private void CreateSendDocumentEmailAction(string name)
        {
            if (!UserRights.Current.CanSeeCustomerDocs)
                return;

            if (!_documents.DocumentAvailable)
                return;
            var mailMessenger = new MailMessenger();
            if (MailMessenger.IsConfigured && _currentCustomer.AllowMails)
                _actionBar.AddAction(string.Format(Application.CustomerView_SendDocumentEmail, name), EvmeVioStyle.Icons.ActionEmail, SendEmail);
        }

        private void CreatePrintDocumentAction(string name)
        {
            if (!UserRights.Current.CanSeeCustomerDocs)
                return;

            if (_documents.DocumentAvailable)
                _actionBar.AddAction(string.Format(Application.CustomerView_PrintDocument, name), EvmeVioStyle.Icons.ActionPrint, Print, Keys.P | Keys.Control);
        }

        /// <summary>
        /// The second upload action is added for every loaded customer, whether or not a document
        /// is selected or document rights are held.
        /// </summary>
        private void CreateUploadDocumentAction()
        {
            RefreshCurrentCustomer();
            if (_currentCustomer == null)
                return;

            if (_documents.DocumentAvailable && UserRights.Current.CanSeeCustomerDocs)
                _actionBar.AddAction("App-Upload", EvmeVioStyle.Icons.ActionUploadToApp, _documents.UploadToApi);

            _actionBar.AddAction(Application.CustomerView_FileUploadToMC, EvmeVioStyle.Icons.ActionFileToApp, _documents.FileUploadToApp);
        }

        private void CreateOpenDocumentAction()
        {
            if (!UserRights.Current.CanSeeCustomerDocs)
                return;

            if (_documents.DocumentAvailable)
                _actionBar.AddAction(Application.CustomerView_ShowWithReader, EvmeVioStyle.Icons.ActionOpenInAcrobatReader, _documents.OpenInAcrobat);
        }

        /// <summary>
        /// Needs delete rights; imported customers are also excluded while their administration
        /// system is available.
        /// </summary>
        private void CreateDeleteCustomerAction(string name)
        {
            if (!UserRights.Current.CanDeleteCustomers)
                return;

            // Imported customers cannot be deleted here while their administration system is
            // reachable.
            if (_currentCustomer.Internal.IsImported && EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.IsAdministrationSystemAvailable)
                return;

            _actionBar.AddAction(string.Format(Application.CustomerView_ButtonDeleteCustomer, name), EvmeVioStyle.Icons.ActionDelete,
                () => EvmeVioUI.Instance.RunAction("DeleteCustomer", (action, args) =>
                {
                    if (!args.Success)
                        return;
                    // The list is reloaded with the deleted customer's id before _currentCustomer
                    // is cleared, because the id is read from it.
                    _customerSearch.LoadContentData(new CustomerListDataSource(_currentLocation, _currentCustomer.Internal.InternalId), 0);
                    // The customer is cleared before ShowCustomer(null), so the no-data page and
                    // hidden buttons match the empty selection.
                    _currentCustomer = null;
                    ShowButtons(false);
                    ShowCustomer(null);
                    EvmeVio.GUI.Controls.Cockpit.CockpitView.ResetViewData();
                }, _currentCustomer, false));
        }

        /// <summary>
        /// The print action calls Print, which chooses what to print from the selected tab.
        /// </summary>
        private void CreatePrintCustomerAction(string name)
        {
            _actionBar.AddAction(string.Format(Application.CustomerView_PrintCustomerFile, name), EvmeVioStyle.Icons.ActionPrint, Print, Keys.P | Keys.Control);
        }

        /// <summary>
        /// The customer is reloaded before the action is built, so the edit action receives the
        /// current copy; after a successful edit the list is reloaded to show the changes.
        /// </summary>
        private void CreateEditCustomerAction(string name)
        {
            if (!UserRights.Current.CanEditCustomers)
                return;

            RefreshCurrentCustomer();
            _actionBar.AddAction(string.Format(Application.CustomerView_ButtonEditCustomer, name), EvmeVioStyle.Icons.ActionEdit, () =>
                EvmeVioUI.Instance.RunAction("EditCustomer", (action, args) =>
                {
                    if (!args.Success)
                        return;
                    _customerSearch.LoadContentData(new CustomerListDataSource(_currentLocation,
                        _currentCustomer.Internal.InternalId), 0);
                }, _currentCustomer), Keys.E | Keys.Control);
        }

        /// <summary>
        /// Shorthand used wherever the shown customer should be read again from the database.
        /// </summary>
        private Customer RefreshCurrentCustomer()
        {
            return RefreshCurrentCustomer(_currentCustomer);
        }

        /// <summary>
        /// This always replaces _currentCustomer with a fresh copy from the database. It becomes
        /// null if the customer no longer exists.
        /// </summary>
        private Customer RefreshCurrentCustomer(Customer customer)
        {
            if (customer == null)
                return null;
            _currentCustomer = Customer.GetCustomerById(customer.Internal.InternalId);
            return _currentCustomer;
        }

        /// <summary>
        /// Sends the selected document as a PDF attachment to the customer's email address, using
        /// the template for workouts or for documents. The message is sent asynchronously; cleanup
        /// happens either in the catch blocks here or in mailSendCompleted.
        /// </summary>
        private void SendEmail()
        {
            var pdfDatabaseObject = _documents.DocumentInfos;

            if (pdfDatabaseObject == null)
                return;

            // The email settings are read from the stored user configuration "EmailProperties" on
            // every send.
            var userConfiguration = UserConfiguration.FromXml(EvmeVioApplication.Instance
                .Configuration.LoadUserConfiguration("EmailProperties"));
            // The template category and the history headline depend on whether the document is a
            // workout PDF.
            var isWorkout = pdfDatabaseObject.PrintType == PrintType.Workout.ToString();
            // No matching template gives null, and ?. then passes a null subject and body
            // template.
            var emailTemplate = isWorkout
                ?
                userConfiguration.Templates.FirstOrDefault(
                    t => t.CategoryId == SystemStrings.IDs_EmailTemplateSendWorkoutPDF)
                : userConfiguration.Templates.FirstOrDefault(
                    t => t.CategoryId == SystemStrings.IDs_EmailTemplateSendDocument);

            // The history headline stays empty when mail logging is off. It is only used when
            // logging is on.
            var customerhistoryHeadline = userConfiguration.LogMailInCustomerHistory
                ? isWorkout
                    ? Application.CustomerView_SendEmailHistoryHeadlineWorkout
                    : Application.CustomerView_SendEmailHistoryHeadlineDocument
                : string.Empty;
            // The history text combines the document title, its creation date in the localized
            // short date pattern and the recipient address.
            var customerhistoryText =
                string.Format(
                    Application.CustomerView_SendEmailHistoryBody,
                    _documents.DocumentInfos.DocumentTitle, _documents.DocumentInfos.Created.ToString(LocalizationProperties.LocalizedShortDatePattern),
                    _currentCustomer.Contact.Email);
            var mailMessenger = new MailMessenger();
            MemoryStream memoryStream = null;
            // The configuration is checked before any progress display or stream is created, so
            // this early return needs no cleanup.
            if (!MailMessenger.IsConfigured)
            {
                EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString("controls", DictionaryType.System, "HomeControl.Reminder.invalidConfiguration"),
                    GlobalizationManager.Instance.GetString("controls", DictionaryType.System, "HomeControl.Reminder.invalidConfigurationDescription"));
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                _waitAniPDFProcessing.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.System, "PrintControl.sendingMail");
                ShowProgress();
                // The PDF bytes are wrapped in a stream that the attachment reads when the message
                // is sent. The stream is closed in mailSendCompleted, not here, because sending
                // continues after this method returns.
                memoryStream = new MemoryStream(_documents.DownloadData());
                // Success and error both go through mailSendCompleted, which closes the stream,
                // restores the cursor and hides the progress display.
                mailMessenger.SendCompleted += (s, ea) => mailSendCompleted(ea, ref memoryStream);
                mailMessenger.SendError += (s, ea) => mailSendCompleted(ea, ref memoryStream);
                var attachments = new List<Attachment>();
                var mailAttachment = new Attachment(memoryStream, pdfDatabaseObject.DocumentTitle + ".pdf",
                    "application/pdf");
                attachments.Add(mailAttachment);
                EvmeVioApplication.Instance.UserManager.GetCurrentUser();
                var placeholderManager = new PlaceholderManager(userConfiguration);
                RefreshCurrentCustomer();
                // Placeholders in the template body are filled from the freshly reloaded customer.
                var body = placeholderManager.FillTemplatePlaceholder(emailTemplate?.Body, _currentCustomer);
                mailMessenger.SendMessage(
                    userConfiguration.ServerConfiguration,
                    _currentCustomer.Contact.Email,
                    emailTemplate?.Subject,
                    body,
                    attachments);

                // The history entry is written as soon as the message is handed off, before the
                // send result is known.
                if (userConfiguration.LogMailInCustomerHistory)
                    _currentCustomer.AddJournalEntry(customerhistoryHeadline, customerhistoryText, false, true);
            }
            catch (SmtpException exception)
            {
                HandleSmtpError(exception);
                memoryStream?.Dispose();
                HideProgress();
                Cursor = Cursors.Default;
            }
            catch (MailConfigurationException exception)
            {
                EvmeVioUI.Instance.ShowWarning(Localization.Application.AppointmentEditor_SmtpConfigError, exception.Message + "\r\n" + exception.StackTrace);
                EvmeVioUI.Instance.Cursor = Cursors.Default;
                memoryStream?.Dispose();
                HideProgress();
                Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString("controls", DictionaryType.System, "HomeControl.Reminder.mailboxError"), exception.InnerException?.ToString() ?? exception.ToString(), false);
                // The stream is closed here on a general failure. A failed send goes through
                // mailSendCompleted.
                if (memoryStream != null)
                {
                    memoryStream.Close();
                    memoryStream.Dispose();
                }
                HideProgress();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Both send events share the stream variable captured by reference, so whichever event
        /// arrives closes the attachment stream. The cursor is reset on the UI thread, and a
        /// cancelled or failed send shows the error with the server settings while success shows a
        /// confirmation.
        /// </summary>
        private void mailSendCompleted(AsyncCompletedEventArgs ea, ref MemoryStream memoryStream)
        {
            if (memoryStream != null)
            {
                memoryStream.Close();
                memoryStream.Dispose();
            }
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => Cursor = Cursors.Default));
            else
                Cursor = Cursors.Default;
            // A cancelled send is reported as a failure too, with an empty error message before
            // the server settings.
            if (ea.Cancelled || ea.Error != null)
                EvmeVioUI.Instance.ShowWarning(
                    GlobalizationManager.Instance.GetString("controls", DictionaryType.System, "HomeControl.Reminder.mailboxError"),
                    ea.Error?.Message + "\r\n" + MailMessenger.MailConfiguration.ServerConfiguration.DisplayConfigString(), false);
            else
                EvmeVioUI.Instance.ShowConfirm(GlobalizationManager.Instance.GetString("controls", DictionaryType.System, "PrintControl.sendedMailSuccessfully"));
            HideProgress();
        }

        /// <summary>
        /// Disables the action bar while the PDF wait animation is visible, so no second send or
        /// save can start; marshals through InvokeSafe.
        /// </summary>
        private void ShowProgress()
        {
            if (InvokeRequired)
            {
                this.InvokeSafe(ShowProgress);
                return;
            }
            _actionBar.Enabled = false;
            _waitAniPDFProcessing.Visible = true;
        }

        /// <summary>
        /// Undoes ShowProgress; callable from any thread.
        /// </summary>
        private void HideProgress()
        {
            if (InvokeRequired)
            {
                this.InvokeSafe(HideProgress);
                return;
            }
            _actionBar.Enabled = true;
            _waitAniPDFProcessing.Visible = false;
        }

        /// <summary>
        /// Maps SMTP status codes to localized texts. For example, MailboxUnavailable gives the
        /// service-unavailable text plus the mailbox error text; any other code keeps
        /// exception.Message.
        /// </summary>
        private static void HandleSmtpError(SmtpException exception)
        {
            string errorText = exception.Message;
            // Only authentication and mailbox/service errors get dedicated texts. All other status
            // codes show the raw exception message.
            switch (exception.StatusCode)
            {
                case SmtpStatusCode.ClientNotPermitted:
                    errorText = Localization.Application.AppointmentEditor_SmtpAuthenticationError + "\r\n"
                    + GlobalizationManager.Instance.GetString("controls", DictionaryType.System, "HomeControl.Reminder.authenticationError");
                    break;
                case SmtpStatusCode.ServiceNotAvailable:
                case SmtpStatusCode.MailboxUnavailable:
                    errorText = Localization.Application.AppointmentEditor_SmtpServiceNotAvailable + "\r\n"
                    + GlobalizationManager.Instance.GetString("controls", DictionaryType.System, "HomeControl.Reminder.mailboxError");
                    break;
            }
            EvmeVioUI.Instance.ShowWarning(errorText, exception.ToString());
        }

        /// <summary>
        /// Saves the selected document to a path chosen by the user; nothing happens without a
        /// document or when the dialog is not confirmed with OK.
        /// </summary>
        private void SaveSelectedDocumentAsPdf()
        {
            var pdfDatabaseObject = _documents.DocumentInfos;
            if (pdfDatabaseObject == null)
                return;

            // The document title is suggested as the file name, and the filter allows only PDF
            // files.
            var saveFileDialog = new SaveFileDialog
            {
                FileName = pdfDatabaseObject.DocumentTitle,
                DefaultExt = ".pdf",
                Filter = "Pdf|*.pdf"
            };

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                _waitAniPDFProcessing.Text = GlobalizationManager.Instance.GetString(
                    "controls", DictionaryType.System, "PrintControl.savingDocument");

                // The progress display is always hidden in finally, even when the dialog is
                // cancelled after the file name was chosen or saving fails.
                ShowProgress();
                _documents.SaveFile(saveFileDialog.FileName);
            }
            catch (Exception exception)
            {
                EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString("controls", DictionaryType.System, "PrintControl.saveError"),
                    exception.Message + "\r\n" + exception.StackTrace);
            }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// Document list requests to edit a check use the same path as "editCheck" page links,
        /// always with forceRefresh.
        /// </summary>
        private void _documents_EditCheckUpRequested(string checkId)
        {
            EditCheck(checkId, true);
        }

        private void _documents_EditWorkoutRequested(string workoutId)
        {
            EditWorkout(workoutId);
        }

        /// <summary>
        /// Document actions depend on the selected document, so the bar is rebuilt only while the
        /// documents tab is shown.
        /// </summary>
        private void _documents_CurrentDocumentChanged(object sender, EventArgs e)
        {
            if (_dataPanel.SelectedTab == _tabDocuments)
                SetActionButtons();
        }

        /// <summary>
        /// Marshals to the UI thread and maps the view to a tab index through GetView.
        /// </summary>
        internal void SetView(CustomerViews customerViews)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<CustomerViews>(SetView), customerViews);
                return;
            }
            var view = GetView(customerViews);
            // Choosing the view that is already preferred reloads the documents instead of
            // switching tabs. This happens after a check or workout has produced a new document.
            if (view == _preferredView)
                _documents.Reload();
            else
            {
                _preferredView = view;
                SelectPreferredTab();
            }
        }

        /// <summary>
        /// GetView uses the position of each page in the tab collection. Unknown views map to 0, the
        /// master data tab.
        /// </summary>
        private int GetView(CustomerViews customerViews)
        {
            switch (customerViews)
            {
                case CustomerViews.Documents:
                    return _dataPanel.TabPages.IndexOf(_tabDocuments);
                case CustomerViews.File:
                    return _dataPanel.TabPages.IndexOf(_tabHistory);
                case CustomerViews.MainData:
                    return _dataPanel.TabPages.IndexOf(_tabData);
                case CustomerViews.Workout:
                    return _dataPanel.TabPages.IndexOf(_tabWorkout);
            }
            return 0;
        }
        
        /// <summary>
        /// Cleared only briefly in TimelineEventSelected around a tab switch.
        /// </summary>
        private bool _refreshHistory = true;

        /// <summary>
        /// Loads the check-in overview for the reference month; does nothing when check-in is off
        /// or the browser is busy.
        /// </summary>
        private void RefreshCheckInView()
        {
            RefreshCurrentCustomer();
            if (!EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn || _browserCheckInOverview.IsBusy)
                return;
            // The check-in page is requested for the customer id and the reference month as ticks.
            // For example, the URL ends with "getCustomerCheckIns:<id>,<ticks>".
            _browserCheckInOverview.Navigate("http://127.0.0.1:" +
                EvmeVioApplication.Instance.HttpService.Port +
                "/" +
                "getCustomerCheckIns:" +
                _currentCustomer.Internal.InternalId +
                "," +
                _checkInRefDate.Ticks);
        }

        /// <summary>
        /// Moving the month navigator reloads the check-in page for the chosen month.
        /// </summary>
        private void _monthNavigator_ValueChanged(object sender, EventArgs e)
        {
            CheckInRefDate = _monthNavigator.Value;
            RefreshCheckInView();
        }

        /// <summary>
        /// Opens a small list under the export button with import and export entries, each carrying
        /// the method it starts.
        /// </summary>
        private void _buttonExportCsv_Click(object sender, EventArgs e)
        {
            var list = new EvmeVioListBox
            {
                Width = 200,
                Height = 150
            };
            var popup = new Popup(list);
            list.Items.Add(new TextListItem(Application.CustomerView_CSVPopupImport, "(csv,txt,vCard)", new Action(StartImport)));
            list.Items.Add(new TextListItem(Application.CustomerView_CSVPopupExport, "(csv,txt)", new Action(StartExport)));
            list.SelectedIndexChanged += (o, args) =>
            {
                if (list.SelectedItem == null)
                    return;
                // Each list item carries the Action to run. The popup closes before the action
                // starts, so import and export dialogs do not open behind it.
                var action = (Action)((TextListItem)list.SelectedItem).DataObject;
                popup.Close();
                action?.Invoke();
            };
            popup.Show(_buttonExportCsv);
        }

        /// <summary>
        /// The disclaimer is shown first; after the import the list is reloaded so imported
        /// customers appear.
        /// </summary>
        private void StartImport()
        {
            EvmeVioUI.Instance.ShowConfirm(Application.CsvImportHandler_ImportDisclaimer);
            CustomerImport.Import();
            RefreshView();
        }

        /// <summary>
        /// Each list data item supplies its Customer to the export.
        /// </summary>
        private void StartExport()
        {
            // Only the customers currently loaded in the search list are exported.
            CustomerExport.SaveCustomerExport(_customerSearch.Items.Cast<CustomerSearchListDataItem>()
                .Select(item => item.Customer).ToList());
        }

        /// <summary>
        /// Keeps the workout view on the same reference date as the timeline.
        /// </summary>
        private void _timeline_RefDateChanged(object sender, EventArgs e)
        {
            _workoutView?.SetRefDate(_timeline.CurrentDate);
        }

        /// <summary>
        /// Switches to the workout tab for the customer already shown.
        /// </summary>
        public void ShowWorkout(Customer customer)
        {
            SetView(CustomerViews.Workout);
        }

        public void CreateWorkout()
        {
            // The workout is created only once the next customer finishes loading (see
            // SetCustomer). It is not created immediately.
            _runAfterCustomerLoadedAction = () => { _workoutView.CreateNewWorkout(_currentCustomer); };
        }

        /// <summary>
        /// The popup size is scaled from 637×500 by AutoScaleSize using the form's scale
        /// dimensions.
        /// </summary>
        private void ButtonChatClick(object sender, EventArgs e)
        {
            RefreshCurrentCustomer();
            var chatControl = new ChatControl(_currentCustomer);
            var popup = new Popup(chatControl)
            {
                Size = this.AutoScaleSize(new Size(637, 500), AutoScaleDimensions)
            };
            // Closing the popup closes the chat control too. Initialize runs after Show, once the
            // control is on screen.
            popup.Closed += (o, args) => chatControl.Close();
            popup.Show(_buttonChat);

            chatControl.Initialize();
        }

        private void ButtonConnectApiClick(object sender, EventArgs e)
        {
            ShowOnlineServicePopup();
        }

        /// <summary>
        /// Opens the online service popup for the freshly reloaded customer. When it closes through
        /// CloseWindow, the chat button is re-evaluated and the customer is reloaded.
        /// </summary>
        private void ShowOnlineServicePopup()
        {
            RefreshCurrentCustomer();
            var control = new OnlineServicePopup(_currentCustomer)
            {
                Dock = DockStyle.Fill
            };

            var popup = new Popup(control);
            control.CloseWindow += (o, args) =>
            {
                popup.Close(ToolStripDropDownCloseReason.CloseCalled);
                // Same visibility rule as in ShowButtons, but it also works when no customer is
                // shown.
                _buttonChat.Visible = _apiConnectionState == default(EvmeVioApiConnectionState)
                                              || _currentCustomer?.IsLanvaRio3User == true
                                              && MCSyncService.Config?.Enabled == true;
                RefreshCurrentCustomer();
            };
            popup.Closed += (o, args) =>
            {
                if (_buttonConnectWithApi != null)
                    _buttonConnectWithApi.IsSelected = false;
            };
            
            if (_buttonConnectWithApi != null)
            {
                // The online service popup opens to the left of its button, offset by the button
                // width plus 220 pixels. AutoClose is off, so it closes only through CloseWindow.
                var clientLocation = PointToScreen(_buttonConnectWithApi.Location) - new Size(_buttonConnectWithApi.Width + 220, 0);
                popup.AutoClose = false;
                popup.Show(clientLocation);
            }
            else
                popup.Show(new Point(0, 0));
        }

        /// <summary>
        /// While true, StatisticsTimeSpan_ValueChanged ignores picker changes; Init and
        /// SetStatisticsTimeSpan set it around their assignments.
        /// </summary>
        private bool IsInitializing { set; get; }

        /// <summary>
        /// Always set when ValueChanged occures in _dateTimePickerBeginStatistics or
        /// _dateTimePickerEndStatistics.
        /// </summary>

        private void StatisticsTimeSpan_ValueChanged(object sender, EventArgs e)
        {
            // Outside initialization, a change of either picker reloads the selected tab, so the
            // history uses the new range.
            if (IsInitializing)
                return;
            RefreshSelectedTab("C");
        }

        /// <summary>
        /// MinValue puts the first selection outside the two-second window, so it never waits.
        /// </summary>
        private DateTime _lastClick = DateTime.MinValue;

        /// <summary>
        /// Does nothing without a customer; the button stays selected until the buy-now popup
        /// closes.
        /// </summary>
        private void ButtonDirektkauf_Click(object sender, EventArgs e)
        {
            if (_currentCustomer == null)
                return;
            evmeVioToolbarButtonDirektkauf.IsSelected = true;
            ShowBuyNowPopup(evmeVioToolbarButtonDirektkauf);
        }

        /// <summary>
        /// The buy-now popup closes on the control's CloseWindow event, and its Closed handler
        /// deselects the button.
        /// </summary>
        private void ShowBuyNowPopup(EvmeVioToolbarButton parentButton)
        {
            RefreshCurrentCustomer();
            var control = new CockpitBuyNowControl(_currentCustomer)
            {
                Dock = DockStyle.Fill
            };

            var popup = new Popup(control);
            control.CloseWindow += (o, args) => popup.Close(ToolStripDropDownCloseReason.CloseCalled);
            popup.Closed += (o, args) =>
            {
                if (parentButton != null)
                    parentButton.IsSelected = false;
            };
							
            if (parentButton != null)
            {
                // The buy-now popup opens one button width to the left of its button.
                var clientLocation = PointToScreen(parentButton.Location) - new Size(parentButton.Width, 0);
                popup.Show(clientLocation);
            }
            else
                popup.Show(new Point(0, 0));
        }

        #endregion

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            // The components container holds the tool tip and the timeline.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Builds the control tree and wires the events. Tabs are added in the order data, therapy,
        /// documents, history, workout, check-ins, and ProcessCustomer later inserts or removes the
        /// therapy and check-in tabs, which changes the indices that _preferredView holds. F2, F3,
        /// F4 and F6 are global shortcuts for entry, check-up, workout and chat.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomerView));
            _buttonEntry = new EvmeVioToolbarButton();
            _browserForData = new WebBrowser();
            _dataPanel = new EvmeVioTabControl();
            _tabData = new TabPage();
            _tabTherapie = new TabPage();
            _browserTherapy = new WebBrowser();
            _tabDocuments = new TabPage();
            _documents = new CustomerDocumentView();
            _tabHistory = new TabPage();
            panel1 = new Panel();
            _browserHistory = new WebBrowser();
            _labelEndStatistics = new Label();
            _beginStatistics = new Label();
            _dateTimePickerEndStatistics = new DateTimePicker();
            _dateTimePickerBeginStatistics = new DateTimePicker();
            _tabWorkout = new TabPage();
            _tabCheckIns = new TabPage();
            _monthNavigator = new MonthNavigator();
            _browserCheckInOverview = new WebBrowser();
            _buttonDenyCheckIn = new EvmeVioToolbarButton();
            _buttonCheckIn = new EvmeVioToolbarButton();
            _browserForNoDataMessage = new WebBrowser();
            _timeline = new CustomerTimeline(components);
            _comboLocation = new ComboBox();
            _waitAniPDFProcessing = new WaitAnimation();
            _customerSearch = new SearchListControl();
            _spacer = new VerticalControlSpace();
            _evmeVioToolPanel = new EvmeVioToolBar();
            _buttonConnectWithApi = new EvmeVioToolbarButton();
            evmeVioToolbarButtonDirektkauf = new EvmeVioToolbarButton();
            _buttonCheckUp = new EvmeVioToolbarButton();
            _buttonWorkout = new EvmeVioToolbarButton();
            _buttonChat = new EvmeVioToolbarButton();
            _actionBar = new EvmeVioActionBar();
            _waitAnimationContent = new WaitAnimation();
            _buttonExportCsv = new EvmeVioToolbarButton();
            _toolTip = new ToolTip(components);
            _dataPanel.SuspendLayout();
            _tabData.SuspendLayout();
            _tabTherapie.SuspendLayout();
            _tabDocuments.SuspendLayout();
            _tabHistory.SuspendLayout();
            panel1.SuspendLayout();
            _tabCheckIns.SuspendLayout();
            _evmeVioToolPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _buttonEntry
            // 
            _buttonEntry.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonEntry.ButtonStyle = EvmeVioButtonStyle.Default;
            _buttonEntry.CenterText = false;
            _buttonEntry.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonEntry.ForeColor = Color.White;
            _buttonEntry.GlobalShortCut = Keys.F2;
            _buttonEntry.Image = ((Image)(resources.GetObject("_buttonEntry.Image")));
            _buttonEntry.ImageId = "icon_newEntry";
            _buttonEntry.IsSelected = false;
            _buttonEntry.Location = new Point(60, 0);
            _buttonEntry.Name = "_buttonEntry";
            _buttonEntry.ProcessGlobalKeyEvents = true;
            _buttonEntry.Size = new Size(100, 40);
            _buttonEntry.SuppressHotkeyDisplay = true;
            _buttonEntry.TabIndex = 4;
            _buttonEntry.Text = "Eintrag";
            _buttonEntry.UseVisualStyleBackColor = true;
            _buttonEntry.Visible = false;
            _buttonEntry.Click += _buttonEntry_Click;
            // 
            // _browserForData
            // 
            _browserForData.AllowWebBrowserDrop = false;
            _browserForData.Dock = DockStyle.Fill;
            _browserForData.IsWebBrowserContextMenuEnabled = false;
            _browserForData.Location = new Point(0, 0);
            _browserForData.Margin = new Padding(0);
            _browserForData.MinimumSize = new Size(20, 20);
            _browserForData.Name = "_browserForData";
            _browserForData.Size = new Size(834, 600);
            _browserForData.TabIndex = 2;
            _browserForData.WebBrowserShortcutsEnabled = false;
            _browserForData.Navigating += this._browser_Navigating;
            // 
            // _dataPanel
            // 
            _dataPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            _dataPanel.Controls.Add(_tabData);
            _dataPanel.Controls.Add(_tabTherapie);
            _dataPanel.Controls.Add(_tabDocuments);
            _dataPanel.Controls.Add(_tabHistory);
            _dataPanel.Controls.Add(_tabWorkout);
            _dataPanel.Controls.Add(_tabCheckIns);
            _dataPanel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _dataPanel.ItemSize = new Size(73, 40);
            _dataPanel.Location = new Point(330, 60);
            _dataPanel.Margin = new Padding(0);
            _dataPanel.Name = "_dataPanel";
            _dataPanel.Padding = new Point(0, 0);
            _dataPanel.SelectedIndex = 0;
            _dataPanel.Size = new Size(842, 648);
            _dataPanel.TabIndex = 3;
            _dataPanel.SelectedIndexChanged += this._dataPanel_SelectedIndexChanged;
            // 
            // _tabData
            // 
            _tabData.Controls.Add(_browserForData);
            _tabData.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _tabData.Location = new Point(4, 44);
            _tabData.Margin = new Padding(0);
            _tabData.Name = "_tabData";
            _tabData.Size = new Size(834, 600);
            _tabData.TabIndex = 0;
            _tabData.Text = "Stammdaten";
            _tabData.UseVisualStyleBackColor = true;
            // 
            // _tabTherapie
            // 
            _tabTherapie.Controls.Add(_browserTherapy);
            _tabTherapie.Location = new Point(4, 44);
            _tabTherapie.Name = "_tabTherapie";
            _tabTherapie.Size = new Size(834, 600);
            _tabTherapie.TabIndex = 5;
            _tabTherapie.Text = "Kartei";
            _tabTherapie.UseVisualStyleBackColor = true;
            // 
            // _browserTherapy
            // 
            _browserTherapy.AllowWebBrowserDrop = false;
            _browserTherapy.Dock = DockStyle.Fill;
            _browserTherapy.IsWebBrowserContextMenuEnabled = false;
            _browserTherapy.Location = new Point(0, 0);
            _browserTherapy.Margin = new Padding(0);
            _browserTherapy.MinimumSize = new Size(20, 20);
            _browserTherapy.Name = "_browserTherapy";
            _browserTherapy.Size = new Size(834, 600);
            _browserTherapy.TabIndex = 4;
            _browserTherapy.WebBrowserShortcutsEnabled = false;
            _browserTherapy.Navigating += this._browser_Navigating;
            // 
            // _tabDocuments
            // 
            _tabDocuments.Controls.Add(_documents);
            _tabDocuments.Location = new Point(4, 44);
            _tabDocuments.Margin = new Padding(0);
            _tabDocuments.Name = "_tabDocuments";
            _tabDocuments.Padding = new Padding(0, 16, 0, 0);
            _tabDocuments.Size = new Size(834, 600);
            _tabDocuments.TabIndex = 2;
            _tabDocuments.Text = "Dokumente";
            _tabDocuments.UseVisualStyleBackColor = true;
            // 
            // _documents
            // 
            _documents.BackColor = Color.White;
            _documents.Customer = null;
            _documents.DialogMode = false;
            _documents.Dock = DockStyle.Fill;
            _documents.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _documents.HistoryVisible = false;
            _documents.IsAllowed = false;
            _documents.Location = new Point(0, 16);
            _documents.Margin = new Padding(0);
            _documents.Name = "_documents";
            _documents.Size = new Size(834, 584);
            _documents.TabIndex = 0;
            _documents.CurrentDocumentChanged += this._documents_CurrentDocumentChanged;
            _documents.EditCheckUpRequested += this._documents_EditCheckUpRequested;
            _documents.EditWorkoutRequested += this._documents_EditWorkoutRequested;
            // 
            // _tabHistory
            // 
            _tabHistory.Controls.Add(panel1);
            _tabHistory.Controls.Add(_labelEndStatistics);
            _tabHistory.Controls.Add(_beginStatistics);
            _tabHistory.Controls.Add(_dateTimePickerEndStatistics);
            _tabHistory.Controls.Add(_dateTimePickerBeginStatistics);
            _tabHistory.Location = new Point(4, 44);
            _tabHistory.Margin = new Padding(0);
            _tabHistory.Name = "_tabHistory";
            _tabHistory.Size = new Size(834, 600);
            _tabHistory.TabIndex = 1;
            _tabHistory.Text = "Betreuungshistorie";
            _tabHistory.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right))));
            panel1.Controls.Add(_browserHistory);
            panel1.Location = new Point(0, 35);
            panel1.Name = "panel1";
            panel1.Size = new Size(834, 565);
            panel1.TabIndex = 11;
            // 
            // _browserHistory
            // 
            _browserHistory.AllowWebBrowserDrop = false;
            _browserHistory.Dock = DockStyle.Fill;
            _browserHistory.IsWebBrowserContextMenuEnabled = false;
            _browserHistory.Location = new Point(0, 0);
            _browserHistory.Margin = new Padding(0);
            _browserHistory.MinimumSize = new Size(20, 20);
            _browserHistory.Name = "_browserHistory";
            _browserHistory.Size = new Size(834, 565);
            _browserHistory.TabIndex = 3;
            _browserHistory.WebBrowserShortcutsEnabled = false;
            _browserHistory.Navigating += this._browser_Navigating;
            // 
            // _labelEndStatistics
            // 
            _labelEndStatistics.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _labelEndStatistics.Location = new Point(239, 5);
            _labelEndStatistics.Name = "_labelEndStatistics";
            _labelEndStatistics.Size = new Size(128, 18);
            _labelEndStatistics.TabIndex = 10;
            _labelEndStatistics.Text = "bis:";
            _labelEndStatistics.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _beginStatistics
            // 
            _beginStatistics.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _beginStatistics.Location = new Point(3, 5);
            _beginStatistics.Name = "_beginStatistics";
            _beginStatistics.Size = new Size(102, 18);
            _beginStatistics.TabIndex = 9;
            _beginStatistics.Text = "Von:";
            _beginStatistics.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _dateTimePickerEndStatistics
            // 
            _dateTimePickerEndStatistics.CalendarMonthBackground = Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            _dateTimePickerEndStatistics.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _dateTimePickerEndStatistics.Format = DateTimePickerFormat.Short;
            _dateTimePickerEndStatistics.Location = new Point(373, 3);
            _dateTimePickerEndStatistics.Name = "_dateTimePickerEndStatistics";
            _dateTimePickerEndStatistics.Size = new Size(122, 23);
            _dateTimePickerEndStatistics.TabIndex = 8;
            _dateTimePickerEndStatistics.ValueChanged += this.StatisticsTimeSpan_ValueChanged;
            // 
            // _dateTimePickerBeginStatistics
            // 
            _dateTimePickerBeginStatistics.CalendarMonthBackground = Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            _dateTimePickerBeginStatistics.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _dateTimePickerBeginStatistics.Format = DateTimePickerFormat.Short;
            _dateTimePickerBeginStatistics.Location = new Point(111, 3);
            _dateTimePickerBeginStatistics.Name = "_dateTimePickerBeginStatistics";
            _dateTimePickerBeginStatistics.Size = new Size(122, 23);
            _dateTimePickerBeginStatistics.TabIndex = 7;
            _dateTimePickerBeginStatistics.ValueChanged += this.StatisticsTimeSpan_ValueChanged;
            // 
            // _tabWorkout
            // 
            _tabWorkout.Location = new Point(4, 44);
            _tabWorkout.Name = "_tabWorkout";
            _tabWorkout.Size = new Size(834, 600);
            _tabWorkout.TabIndex = 4;
            _tabWorkout.Text = "Training";
            _tabWorkout.UseVisualStyleBackColor = true;
            // 
            // _tabCheckIns
            // 
            _tabCheckIns.Controls.Add(_monthNavigator);
            _tabCheckIns.Controls.Add(_browserCheckInOverview);
            _tabCheckIns.Location = new Point(4, 44);
            _tabCheckIns.Name = "_tabCheckIns";
            _tabCheckIns.Size = new Size(834, 600);
            _tabCheckIns.TabIndex = 3;
            _tabCheckIns.Text = "Check In";
            _tabCheckIns.UseVisualStyleBackColor = true;
            // 
            // _monthNavigator
            // 
            _monthNavigator.BackColor = Color.White;
            _monthNavigator.Font = new Font("Tahoma", 8.25F);
            _monthNavigator.Location = new Point(3, 16);
            _monthNavigator.MaxRefDate = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            _monthNavigator.MinRefDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            _monthNavigator.Name = "_monthNavigator";
            _monthNavigator.Size = new Size(284, 40);
            _monthNavigator.TabIndex = 4;
            _monthNavigator.Value = new DateTime(2014, 6, 20, 16, 53, 21, 912);
            _monthNavigator.ValueChanged += this._monthNavigator_ValueChanged;
            // 
            // _browserCheckInOverview
            // 
            _browserCheckInOverview.AllowWebBrowserDrop = false;
            _browserCheckInOverview.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right))));
            _browserCheckInOverview.IsWebBrowserContextMenuEnabled = false;
            _browserCheckInOverview.Location = new Point(3, 56);
            _browserCheckInOverview.Margin = new Padding(0);
            _browserCheckInOverview.MinimumSize = new Size(20, 20);
            _browserCheckInOverview.Name = "_browserCheckInOverview";
            _browserCheckInOverview.Size = new Size(831, 544);
            _browserCheckInOverview.TabIndex = 3;
            _browserCheckInOverview.WebBrowserShortcutsEnabled = false;
            // 
            // _buttonDenyCheckIn
            // 
            _buttonDenyCheckIn.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            _buttonDenyCheckIn.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonDenyCheckIn.ButtonStyle = EvmeVioButtonStyle.Highlighted;
            _buttonDenyCheckIn.CenterText = false;
            _buttonDenyCheckIn.Enabled = false;
            _buttonDenyCheckIn.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _buttonDenyCheckIn.ForeColor = Color.White;
            _buttonDenyCheckIn.GlobalShortCut = Keys.None;
            _buttonDenyCheckIn.ImageId = "";
            _buttonDenyCheckIn.IsSelected = false;
            _buttonDenyCheckIn.Location = new Point(8, 79);
            _buttonDenyCheckIn.Name = "_buttonDenyCheckIn";
            _buttonDenyCheckIn.ProcessGlobalKeyEvents = false;
            _buttonDenyCheckIn.Size = new Size(176, 40);
            _buttonDenyCheckIn.SuppressHotkeyDisplay = false;
            _buttonDenyCheckIn.TabIndex = 51;
            _buttonDenyCheckIn.Text = "Check-In sperren";
            _buttonDenyCheckIn.UseVisualStyleBackColor = true;
            // 
            // _buttonCheckIn
            // 
            _buttonCheckIn.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            _buttonCheckIn.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonCheckIn.ButtonStyle = EvmeVioButtonStyle.Primary;
            _buttonCheckIn.CenterText = false;
            _buttonCheckIn.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _buttonCheckIn.ForeColor = Color.White;
            _buttonCheckIn.GlobalShortCut = Keys.None;
            _buttonCheckIn.ImageId = "";
            _buttonCheckIn.IsSelected = false;
            _buttonCheckIn.Location = new Point(8, 33);
            _buttonCheckIn.Name = "_buttonCheckIn";
            _buttonCheckIn.ProcessGlobalKeyEvents = false;
            _buttonCheckIn.Size = new Size(176, 40);
            _buttonCheckIn.SuppressHotkeyDisplay = false;
            _buttonCheckIn.TabIndex = 5;
            _buttonCheckIn.Text = "Check-In aktivieren";
            _buttonCheckIn.UseVisualStyleBackColor = true;
            // 
            // _browserForNoDataMessage
            // 
            _browserForNoDataMessage.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            _browserForNoDataMessage.Location = new Point(270, 60);
            _browserForNoDataMessage.MinimumSize = new Size(20, 20);
            _browserForNoDataMessage.Name = "_browserForNoDataMessage";
            _browserForNoDataMessage.ScrollBarsEnabled = false;
            _browserForNoDataMessage.Size = new Size(902, 710);
            _browserForNoDataMessage.TabIndex = 34;
            _browserForNoDataMessage.WebBrowserShortcutsEnabled = false;
            _browserForNoDataMessage.Navigating += this._browser_Navigating;
            // 
            // _timeline
            // 
            _timeline.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            _timeline.CurrentDate = new DateTime(2021, 6, 23, 15, 4, 4, 259);
            _timeline.Font = new Font("Tahoma", 8.25F);
            _timeline.Location = new Point(270, 710);
            _timeline.Name = "_timeline";
            _timeline.ShowCheckIns = false;
            _timeline.Size = new Size(901, 60);
            _timeline.TabIndex = 4;
            _timeline.Text = "customerTimeline1";
            _timeline.Visible = false;
            _timeline.TimelineEventSelected += this.TimelineEventSelected;
            _timeline.CustomerHistoryLoaded += CustomerHistoryLoaded;
            _timeline.RefDateChanged += this._timeline_RefDateChanged;
            // 
            // _comboLocation
            // 
            _comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboLocation.FormattingEnabled = true;
            _comboLocation.Location = new Point(20, 10);
            _comboLocation.Name = "_comboLocation";
            _comboLocation.Size = new Size(140, 21);
            _comboLocation.TabIndex = 3;
            _comboLocation.SelectedIndexChanged += this._comboLocation_SelectedIndexChanged;
            // 
            // _waitAniPDFProcessing
            // 
            _waitAniPDFProcessing.Anchor = AnchorStyles.None;
            _waitAniPDFProcessing.Bordered = true;
            _waitAniPDFProcessing.IsSmallAnimation = false;
            _waitAniPDFProcessing.Location = new Point(661, 328);
            _waitAniPDFProcessing.Name = "_waitAniPDFProcessing";
            _waitAniPDFProcessing.Size = new Size(144, 119);
            _waitAniPDFProcessing.TabIndex = 13;
            _waitAniPDFProcessing.Text = "Email wird gesendet";
            _waitAniPDFProcessing.Visible = false;
            // 
            // _customerSearch
            // 
            _customerSearch.AddButtonImage = Resources.icon_customer_add_30_white;
            _customerSearch.AddButtonText = "Neuen Kunden hinzufügen";
            _customerSearch.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)));
            _customerSearch.BackColor = Color.White;
            _customerSearch.DefaultText = "Kundensuche...";
            _customerSearch.DueTime = 1000;
            _customerSearch.EditButtonEnabled = true;
            _customerSearch.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _customerSearch.LetterChooserType = LetterChooserTypes.Scroll;
            _customerSearch.ListToolTip = "";
            _customerSearch.Location = new Point(0, 0);
            _customerSearch.MaxDisplayedResults = -1;
            _customerSearch.Name = "_customerSearch";
            _customerSearch.NoImageIcon = null;
            _customerSearch.NoImageIconOver = null;
            _customerSearch.ShowLetterChooser = true;
            _customerSearch.Size = new Size(260, 770);
            _customerSearch.TabIndex = 0;
            _customerSearch.TextLength = 1;
            _customerSearch.ButtonAddClicked += this._customerSearch_ButtonAddClicked;
            _customerSearch.SelectedItemChanged += this._customerSearch_SelectedItemChanged;
            // 
            // _spacer
            // 
            _spacer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)));
            _spacer.Location = new Point(260, 0);
            _spacer.Name = "_spacer";
            _spacer.Size = new Size(10, 776);
            _spacer.SpacerMode = SpacerMode.LineOnly;
            _spacer.TabIndex = 49;
            _spacer.Text = "_spacer";
            // 
            // _evmeVioToolPanel
            // 
            _evmeVioToolPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            _evmeVioToolPanel.AutoScaleDimensions = new SizeF(96F, 96F);
            _evmeVioToolPanel.Controls.Add(_buttonConnectWithApi);
            _evmeVioToolPanel.Controls.Add(evmeVioToolbarButtonDirektkauf);
            _evmeVioToolPanel.Controls.Add(_buttonEntry);
            _evmeVioToolPanel.Controls.Add(_buttonCheckUp);
            _evmeVioToolPanel.Controls.Add(_buttonWorkout);
            _evmeVioToolPanel.Controls.Add(_buttonChat);
            _evmeVioToolPanel.DrawBackground = true;
            _evmeVioToolPanel.DrawBottomLine = false;
            _evmeVioToolPanel.Location = new Point(270, 0);
            _evmeVioToolPanel.Name = "_evmeVioToolPanel";
            _evmeVioToolPanel.Size = new Size(903, 67);
            _evmeVioToolPanel.TabIndex = 1;
            // 
            // _buttonConnectWithApi
            // 
            _buttonConnectWithApi.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonConnectWithApi.ButtonStyle = EvmeVioButtonStyle.Default;
            _buttonConnectWithApi.CenterText = false;
            _buttonConnectWithApi.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonConnectWithApi.ForeColor = Color.White;
            _buttonConnectWithApi.GlobalShortCut = Keys.None;
            _buttonConnectWithApi.Image = ((Image)(resources.GetObject("_buttonConnectWithApi.Image")));
            _buttonConnectWithApi.ImageId = "icon_app";
            _buttonConnectWithApi.IsSelected = false;
            _buttonConnectWithApi.Location = new Point(400, 0);
            _buttonConnectWithApi.Name = "_buttonConnectWithApi";
            _buttonConnectWithApi.ProcessGlobalKeyEvents = true;
            _buttonConnectWithApi.Size = new Size(120, 40);
            _buttonConnectWithApi.SuppressHotkeyDisplay = true;
            _buttonConnectWithApi.TabIndex = 6;
            _buttonConnectWithApi.Text = "Mit lanvario verknüpfen";
            _buttonConnectWithApi.UseVisualStyleBackColor = true;
            _buttonConnectWithApi.Visible = false;
            _buttonConnectWithApi.Click += this.ButtonConnectApiClick;
            // 
            // evmeVioToolbarButtonDirektkauf
            // 
            evmeVioToolbarButtonDirektkauf.AutoScaleDimensions = new SizeF(96F, 96F);
            evmeVioToolbarButtonDirektkauf.ButtonStyle = EvmeVioButtonStyle.Default;
            evmeVioToolbarButtonDirektkauf.CenterText = false;
            evmeVioToolbarButtonDirektkauf.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            evmeVioToolbarButtonDirektkauf.ForeColor = Color.White;
            evmeVioToolbarButtonDirektkauf.GlobalShortCut = Keys.None;
            evmeVioToolbarButtonDirektkauf.Image = ((Image)(resources.GetObject("evmeVioToolbarButtonDirektkauf.Image")));
            evmeVioToolbarButtonDirektkauf.ImageId = "icon_checkup";
            evmeVioToolbarButtonDirektkauf.IsSelected = false;
            evmeVioToolbarButtonDirektkauf.Location = new Point(640, 0);
            evmeVioToolbarButtonDirektkauf.Name = "evmeVioToolbarButtonDirektkauf";
            evmeVioToolbarButtonDirektkauf.ProcessGlobalKeyEvents = true;
            evmeVioToolbarButtonDirektkauf.Size = new Size(110, 40);
            evmeVioToolbarButtonDirektkauf.SuppressHotkeyDisplay = false;
            evmeVioToolbarButtonDirektkauf.TabIndex = 7;
            evmeVioToolbarButtonDirektkauf.Text = "Direktkauf";
            evmeVioToolbarButtonDirektkauf.UseVisualStyleBackColor = true;
            evmeVioToolbarButtonDirektkauf.Visible = false;
            evmeVioToolbarButtonDirektkauf.Click += this.ButtonDirektkauf_Click;
            // 
            // _buttonCheckUp
            // 
            _buttonCheckUp.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonCheckUp.ButtonStyle = EvmeVioButtonStyle.Default;
            _buttonCheckUp.CenterText = false;
            _buttonCheckUp.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonCheckUp.ForeColor = Color.White;
            _buttonCheckUp.GlobalShortCut = Keys.F3;
            _buttonCheckUp.Image = ((Image)(resources.GetObject("_buttonCheckUp.Image")));
            _buttonCheckUp.ImageId = "icon_checkup";
            _buttonCheckUp.IsSelected = false;
            _buttonCheckUp.Location = new Point(170, 0);
            _buttonCheckUp.Name = "_buttonCheckUp";
            _buttonCheckUp.ProcessGlobalKeyEvents = true;
            _buttonCheckUp.Size = new Size(100, 40);
            _buttonCheckUp.SuppressHotkeyDisplay = true;
            _buttonCheckUp.TabIndex = 3;
            _buttonCheckUp.Text = "Check";
            _buttonCheckUp.UseVisualStyleBackColor = true;
            _buttonCheckUp.Visible = false;
            _buttonCheckUp.Click += this._buttonCheckUp_Click;
            // 
            // _buttonWorkout
            // 
            _buttonWorkout.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonWorkout.ButtonStyle = EvmeVioButtonStyle.Default;
            _buttonWorkout.CenterText = false;
            _buttonWorkout.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonWorkout.ForeColor = Color.White;
            _buttonWorkout.GlobalShortCut = Keys.F4;
            _buttonWorkout.Image = ((Image)(resources.GetObject("_buttonWorkout.Image")));
            _buttonWorkout.ImageId = "icon_workout";
            _buttonWorkout.IsSelected = false;
            _buttonWorkout.Location = new Point(280, 0);
            _buttonWorkout.Name = "_buttonWorkout";
            _buttonWorkout.ProcessGlobalKeyEvents = true;
            _buttonWorkout.Size = new Size(110, 40);
            _buttonWorkout.SuppressHotkeyDisplay = true;
            _buttonWorkout.TabIndex = 2;
            _buttonWorkout.Text = "Training";
            _buttonWorkout.UseVisualStyleBackColor = true;
            _buttonWorkout.Visible = false;
            _buttonWorkout.Click += this._buttonWorkout_Click;
            // 
            // _buttonChat
            // 
            _buttonChat.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonChat.ButtonStyle = EvmeVioButtonStyle.Default;
            _buttonChat.CenterText = false;
            _buttonChat.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonChat.ForeColor = Color.White;
            _buttonChat.GlobalShortCut = Keys.F6;
            _buttonChat.Image = ((Image)(resources.GetObject("_buttonChat.Image")));
            _buttonChat.ImageId = "icon_chat";
            _buttonChat.IsSelected = false;
            _buttonChat.Location = new Point(530, 0);
            _buttonChat.Name = "_buttonChat";
            _buttonChat.ProcessGlobalKeyEvents = true;
            _buttonChat.Size = new Size(100, 40);
            _buttonChat.SuppressHotkeyDisplay = true;
            _buttonChat.TabIndex = 5;
            _buttonChat.Text = "Chat";
            _buttonChat.UseVisualStyleBackColor = true;
            _buttonChat.Visible = false;
            _buttonChat.Click += this.ButtonChatClick;
            // 
            // _actionBar
            // 
            _actionBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)));
            _actionBar.AutoScaleDimensions = new SizeF(96F, 96F);
            _actionBar.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.Default;
            _actionBar.Location = new Point(270, 120);
            _actionBar.Name = "_actionBar";
            _actionBar.Size = new Size(40, 586);
            _actionBar.TabIndex = 50;
            // 
            // _waitAnimationContent
            // 
            _waitAnimationContent.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            _waitAnimationContent.Bordered = false;
            _waitAnimationContent.IsSmallAnimation = false;
            _waitAnimationContent.Location = new Point(270, 60);
            _waitAnimationContent.Name = "_waitAnimationContent";
            _waitAnimationContent.Size = new Size(902, 715);
            _waitAnimationContent.TabIndex = 41;
            _waitAnimationContent.Text = "Bitte warten...";
            _waitAnimationContent.Visible = false;
            // 
            // _buttonExportCsv
            // 
            _buttonExportCsv.AutoScaleDimensions = new SizeF(96F, 96F);
            _buttonExportCsv.ButtonStyle = EvmeVioButtonStyle.Default;
            _buttonExportCsv.CenterText = false;
            _buttonExportCsv.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _buttonExportCsv.ForeColor = Color.White;
            _buttonExportCsv.GlobalShortCut = Keys.None;
            _buttonExportCsv.Image = ((Image)(resources.GetObject("_buttonExportCsv.Image")));
            _buttonExportCsv.ImageId = "icon_export";
            _buttonExportCsv.IsSelected = false;
            _buttonExportCsv.Location = new Point(170, 0);
            _buttonExportCsv.Name = "_buttonExportCsv";
            _buttonExportCsv.ProcessGlobalKeyEvents = true;
            _buttonExportCsv.Size = new Size(40, 40);
            _buttonExportCsv.SuppressHotkeyDisplay = false;
            _buttonExportCsv.TabIndex = 52;
            _buttonExportCsv.UseVisualStyleBackColor = true;
            _buttonExportCsv.Click += this._buttonExportCsv_Click;
            // 
            // CustomerView
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_buttonExportCsv);
            Controls.Add(_timeline);
            Controls.Add(_spacer);
            Controls.Add(_waitAniPDFProcessing);
            Controls.Add(_comboLocation);
            Controls.Add(_evmeVioToolPanel);
            Controls.Add(_customerSearch);
            Controls.Add(_waitAnimationContent);
            Controls.Add(_browserForNoDataMessage);
            Controls.Add(_dataPanel);
            Controls.Add(_actionBar);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Name = "CustomerView";
            Size = new Size(1172, 770);
            _dataPanel.ResumeLayout(false);
            _tabData.ResumeLayout(false);
            _tabTherapie.ResumeLayout(false);
            _tabDocuments.ResumeLayout(false);
            _tabHistory.ResumeLayout(false);
            panel1.ResumeLayout(false);
            _tabCheckIns.ResumeLayout(false);
            _evmeVioToolPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region Felder

        /// <summary>
        /// Owns the tool tip and the timeline, which receive it in their constructors.
        /// </summary>
        private Container components;
        private SearchListControl _customerSearch;
        private EvmeVioToolBar _evmeVioToolPanel;
        private WebBrowser _browserForData;
        private EvmeVioToolbarButton _buttonCheckUp;
        private EvmeVioToolbarButton _buttonWorkout;
        /// <summary>
        /// Tab positions in this control are the values stored in _preferredView and returned by
        /// GetView.
        /// </summary>
        private EvmeVioTabControl _dataPanel;
        private TabPage _tabData;
        private TabPage _tabHistory;
        private WebBrowser _browserHistory;
        /// <summary>
        /// Raises the event-selected, history-loaded and reference-date events that drive most of
        /// the view's refreshes.
        /// </summary>
        private CustomerTimeline _timeline;
        private ComboBox _comboLocation;
        private TabPage _tabDocuments;
        private CustomerDocumentView _documents;
        private WaitAnimation _waitAniPDFProcessing;
        /// <summary>
        /// Shows the page served for an empty customer id; SetWaitingMode switches between it and
        /// the tabs.
        /// </summary>
        private WebBrowser _browserForNoDataMessage;
        private VerticalControlSpace _spacer;
        private EvmeVioActionBar _actionBar;
        private WaitAnimation _waitAnimationContent;
        private TabPage _tabCheckIns;
        private WebBrowser _browserCheckInOverview;
        private MonthNavigator _monthNavigator;
        private EvmeVioToolbarButton _buttonExportCsv;
        private TabPage _tabWorkout;
        private ToolTip _toolTip;
        private TabPage _tabTherapie;
        private WebBrowser _browserTherapy;
        private EvmeVioToolbarButton _buttonEntry;
        private EvmeVioToolbarButton _buttonChat;
        private EvmeVioToolbarButton _buttonConnectWithApi;
        private EvmeVioToolbarButton _buttonCheckIn;
        private EvmeVioToolbarButton _buttonDenyCheckIn;
        /// <summary>
        /// Together with the begin picker, sets the range that RefreshSelectedTab sends to the
        /// history page as ticks.
        /// </summary>
        private DateTimePicker _dateTimePickerEndStatistics;
        private DateTimePicker _dateTimePickerBeginStatistics;
        private Label _labelEndStatistics;
        private Label _beginStatistics;

        #endregion Felder

        /// <summary>
        /// Holds the history browser below the date pickers on the history tab.
        /// </summary>
        private Panel panel1;
        private EvmeVioToolbarButton evmeVioToolbarButtonDirektkauf;
    }
}
