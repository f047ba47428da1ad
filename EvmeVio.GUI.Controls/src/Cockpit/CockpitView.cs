/*
 * Shows customers as tiles in a scrolling panel, fed by several sources: typed search patterns,
 * selected keywords, appointments and open-task lists from the day view on the left, and customer
 * identification devices. Each source ends by assigning the Customers property on the UI thread.
 * Its setter sorts the customers and rebuilds the tile grid through CreateCustomerTiles. Database
 * queries run on two BackgroundWorkers, whose completion handlers feed results back through the
 * Customers and CheckInMonitorCustomers setters. When there is no search pattern and no result,
 * the check-in worker fills the panel with recently checked-in customers instead. Selecting a tile
 * opens an information panel under its row and pushes lower rows down. A static flag, kept set for
 * 30 seconds after user activity, stops the automatic check-in watcher from resetting the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Tools.Email;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.GUI.Controls.Customer.ImportExport;
using EvmeVio.GUI.Controls.Email;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using Localization = EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Cockpit
{
    using Group = EvmeVio.Application.DataObjects.Group;
    using UserConfiguration = EvmeVio.Application.Tools.Email.UserConfiguration;
    using Customer = EvmeVio.Application.DataObjects.Customer;

    public class CockpitView : ActionForm, ICustomerIdentificationHandler
    {
        /// <summary>
        /// Button images are shared by every instance. Each is created and scaled on first use,
        /// with the AutoScaleDimensions of the instance that first builds that button.
        /// </summary>
        private static Image _emailButtonImage;
        private static Image _exportButtonImage;
        private static Image _searchButtonImage;
        /// <summary>
        /// Set by StartBlockRefreshTimer and cleared by BlockRefreshTimerElapsed.
        /// ResetViewDataFromAutoCheckinWatcher reads it and skips the reset while it is true.
        /// </summary>
        private static bool _blockRefreshCustomers;

        /// <summary>
        /// A one-shot 30 second System.Timers timer. Its Elapsed event runs on a thread-pool
        /// thread, so the handler only clears the static flag and touches no controls.
        /// </summary>
        private readonly System.Timers.Timer _blockRefreshTimer = new System.Timers.Timer{Interval = 30000, AutoReset = false};
        /// <summary>
        /// Unscaled height of the band above the tiles. The search box is sized to it, the buttons
        /// and result label sit at this y, and the first tile row starts 40 below it.
        /// </summary>
        private readonly int _contentOffset = 80;
        private Customer[] _checkInMonitorCustomers;
        /// <summary>
        /// True while CreateCustomerTiles runs. ControlPanelSizeChanged checks it so that resizes
        /// caused by the rebuild do not start another rebuild.
        /// </summary>
        private bool _creatingTiles;
        /// <summary>
        /// Null, an empty array, or a first row with no entries all count as "no active search".
        /// The Customers setter then falls back to the check-in monitor.
        /// </summary>
        private string[][] _currentSearchPattern;
        private CockpitCustomerInformation _customerInformation;
        private Customer[] _customers;
        /// <summary>
        /// Set in SetActive before showing a preselected appointment. The next SearchTextChanged is
        /// then swallowed so it does not replace the appointment's participants.
        /// </summary>
        private bool _ignoreNextSearchData;
        /// <summary>
        /// The list last passed to CreateCustomerTiles. ControlPanelSizeChanged uses it to rebuild
        /// the grid without querying again.
        /// </summary>
        private List<Customer> _listCustomers;
        /// <summary>
        /// Status text for the "ProcessText" label. It is built in pieces: a search sets " " plus a
        /// message, and the completion handler prefixes the hit count.
        /// </summary>
        private string _processText;
        private Appointment _selectedAppointment;
        /// <summary>
        /// _processSelectedChanged is a re-entrancy guard. Selecting one tile deselects the others,
        /// and that raises their SelectionChanged events inside the first handler.
        /// </summary>
        private bool _showResetSearch, _processSelectedChanged = true;
        /// <summary>
        /// Tiles per row in the current grid, recomputed by CreateCustomerTiles. The selection and
        /// unselection layouts use it to find each tile's row.
        /// </summary>
        private int _tilesPerRow = 3;
        private IContainer components;

        /// <summary>
        /// The last constructed view becomes the static Instance. The search box is then undocked,
        /// given the scaled _contentOffset height, and anchored so it stretches horizontally with
        /// the control panel.
        /// </summary>
        public CockpitView()
        {
            Instance = this;
            InitializeComponent();

            // some double buffering voodoo to prevent flicker
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            _search.Height = this.AutoScaleHeight(_contentOffset, AutoScaleDimensions);
            _search.Left = _controlPanel.Left;
            _search.Dock = DockStyle.None;

            _search.Width = _controlPanel.Width;
            _search.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            _blockRefreshTimer.Elapsed += BlockRefreshTimerElapsed;
        }

        /// <summary>
        /// Static hook used by ResetViewData and ResetViewDataFromAutoCheckinWatcher, which do
        /// nothing while it is null.
        /// </summary>
        internal static CockpitView Instance { get; set; }

        public override bool AvoidDisposing
        {
            get { return true; }
        }

        public static Customer[] PreselectedCustomers { get; set; }

        /// <summary>
        /// Consumed once by SetActive, which shows that appointment's participants and sets this
        /// back to null.
        /// </summary>
        public static Appointment PreselectedAppointment { get; set; }

        /// <summary>
        /// The getter never returns null. The setter releases the images of the outgoing customers,
        /// stores the new array (null becomes empty) and rebuilds the tiles. It then either starts
        /// or stops the check-in monitor.
        /// </summary>
        protected Customer[] Customers
        {
            get { return _customers ?? new Customer[0]; }
            set
            {
                ApplicationHelperTools.ResourceTrack("StartSearch");
                DisposeCustomerImages(_customers);
                ApplicationHelperTools.ResourceTrack("StartSearch");

                _customers = value ?? new Customer[0];
                ProcessCustomers();

                // With no active pattern and an empty result, the check-in monitor starts. In
                // every other case, including a real search with zero hits, the check-in timer is
                // stopped. For example, pattern null with 0 customers starts the monitor, while
                // pattern [["smi"]] with 0 customers stops it.
                if (_currentSearchPattern == null || _currentSearchPattern.Length == 0 || _currentSearchPattern[0].Length == 0)
                {
                    if (_customers.Length == 0)
                    {
                        StartCheckInMonitor();
                        return;
                    }
                }

                StopCheckInMonitor();
            }
        }

        /// <summary>
        /// Holds the check-in result separately from Customers. Its tiles are drawn only while
        /// Customers is empty, because ProcessCheckInMonitorCustomers returns early otherwise.
        /// </summary>
        protected Customer[] CheckInMonitorCustomers
        {
            get { return _checkInMonitorCustomers ?? new Customer[0]; }
            set

            {
                ApplicationHelperTools.ResourceTrack("CheckIn");
                DisposeCustomerImages(_checkInMonitorCustomers);
                ApplicationHelperTools.ResourceTrack("CheckIn");

                _checkInMonitorCustomers = value ?? new Customer[0];
                ProcessCheckInMonitorCustomers();
            }
        }

        /// <summary>
        /// Called for an identified customer once SetActive has registered this view through
        /// StartCustomerIdentification. The label text is set before the assignment because the
        /// setter builds the tiles at once. A null customer gives an empty result, which can bring
        /// back the check-in list.
        /// </summary>
        public void CustomerIdentificated(CustomerIdentificationEventArgs args, Customer customer)
        {
            _processText = string.Format(Localization.Application.Cockpit_CustomerIdentifiedBy, args.DeviceName);
            _selectedAppointment = null;
            Customers = (customer == null) ? new Customer[0] : new[] {customer};
        }

        /// <summary>
        /// Static entry point. It does nothing when no view has been constructed.
        /// </summary>
        public static void ResetViewData()
        {
            if (Instance != null)
                Instance.ResetData();
        }

        /// <summary>
        /// Called by the automatic check-in watcher. It is suppressed while a search or tile
        /// selection has armed the 30 second block.
        /// </summary>
        public static void ResetViewDataFromAutoCheckinWatcher()
        {
            if (!_blockRefreshCustomers)
                ResetViewData();
        }

        /// <summary>
        /// Runs itself again on the UI thread when needed. The pattern is cleared before Customers
        /// is set to null, so the setter sees "no search" and starts the check-in monitor.
        /// </summary>
        private void ResetData()
        {
            if (InvokeRequired)
            {
                this.InvokeSafe(ResetData);
                return;
            }

            _search.ResetSearch();
            _showResetSearch = false;
            _currentSearchPattern = null;
            _selectedAppointment = null;

            ResetControlPanel();
            Customers = null;
            _search.Focus();
        }

        public void RefreshCheckIn()
        {
            StartCheckInMonitor();
        }


        /// <summary>
        /// Runs only when the application exists and both check-in options are on. The IsBusy check
        /// matters because BackgroundWorker.RunWorkerAsync throws InvalidOperationException while
        /// the worker is still running.
        /// </summary>
        private void StartCheckInMonitor()
        {
            if (EvmeVioApplication.Instance == null || !EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn ||
                !EvmeVioApplication.Instance.CRM.CheckIn.Configuration.ShowCheckedInCustomerInCockpit)
                return;

            if (_checkInMonitorWorker.IsBusy)
                return;

            _checkInMonitorWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Only disables the timer. A worker that is already running still completes, and its
        /// completion handler discards the result if Customers is not empty.
        /// </summary>
        private void StopCheckInMonitor()
        {
            _checkInMonitorTimer.Enabled = false;
        }

        /// <summary>
        /// Each tick starts one query unless the previous one is still running. Overlapping ticks
        /// are dropped, not queued.
        /// </summary>
        private void CheckInMonitorTimerTick(object sender, EventArgs e)
        {
            if (_checkInMonitorWorker.IsBusy)
                return;

            _checkInMonitorWorker.RunWorkerAsync();
        }

        private void MyDayAppointmentSelected(object sender, Appointment appointment)
        {
            ShowAppointmentCustomers(appointment);
        }

        /// <summary>
        /// Acts only for appointment categories that have participants and at least one booking;
        /// otherwise nothing changes. Customers is assigned only when at least one participant
        /// resolves to an existing customer. If none do, the search is still reset and the label
        /// text still changes.
        /// </summary>
        private void ShowAppointmentCustomers(Appointment appointment)
        {
            if (appointment.CategoryObject.HasParticipants && appointment.GetNumberOfBookedParticipants() > 0)
            {
                _search.ResetSearch();
                _processText = string.Format(Localization.Application.Cockpit_ParticipatingAt, appointment.Title);
                _selectedAppointment = appointment;
                _showResetSearch = true;

                // Participant ids that are missing become an empty string. Customers that
                // GetCustomerById does not find are left out of the array.
                var relevantCustomers = appointment.Participants?.Select(relation => Customer.GetCustomerById(relation?.CustomerId ?? string.Empty))?.Where(customer => customer != null).ToArray();

                if (relevantCustomers != null && relevantCustomers.Length != 0)
                {
                    Customers = relevantCustomers;
                }
            }
        }

        /// <summary>
        /// A null array is ignored. Otherwise the label shows the number of customers passed in,
        /// before CreateCustomerTiles reloads them from the database.
        /// </summary>
        private void MyDayOpenTasksCustomersSelected(object sender, Customer[] customers)
        {
            if (customers == null)
                return;

            _search.ResetSearch();
            _processText = string.Format(Localization.Application.Cockpit_CustomersWithTasks, customers.Length);
            _selectedAppointment = null;
            _showResetSearch = true;

            Customers = customers;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _search.BackColor = ColorTranslator.FromHtml("#fafafa");
            _controlPanel.AutoScaleDimensions = AutoScaleDimensions;
        }

        /// <summary>
        /// Must be paired with CleanUp, which removes the same check-in handler and ends
        /// identification. Without networking configuration the search uses DueTime 1000 and
        /// TextLength 1. A pending PreselectedAppointment is shown instead of the usual reset.
        /// </summary>
        public override void SetActive()
        {
            EvmeVioApplication.Instance.CRM.CheckIn.CheckInDataChanged += CheckIn_CheckInDataChanged;
            EvmeVioApplication.Instance.CRM.StartCustomerIdentification(this);
            _myDay.SetActive();
            _search.ShowAddButton = EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.LocalChangesAreAllowed;
            _search.Focus();
            if (NetworkingConfiguration.Instance == null)
            {
                _search.DueTime = 1000;
                _search.TextLength = 1;
            }
            else
            {
                _search.DueTime = NetworkingConfiguration.Instance.DueTime;
                _search.TextLength = NetworkingConfiguration.Instance.StartSearchLength;
            }

            if (PreselectedAppointment != null)
            {
                _ignoreNextSearchData = true;
                ShowAppointmentCustomers(PreselectedAppointment);
                PreselectedAppointment = null;
            }
            else
            {
                ResetViewData();
            }
        }

        /// <summary>
        /// Invoke is synchronous, so the raising thread waits until RefreshCheckIn has run on the
        /// UI thread. CreateCustomerInformation also attaches this handler to the information
        /// panel's CheckInChanged.
        /// </summary>
        private void CheckIn_CheckInDataChanged(object sender, EventArgs e)
        {
            Invoke(new MethodInvoker(RefreshCheckIn));
        }

        /// <summary>
        /// Reverses SetActive: the check-in handler is unsubscribed before identification ends and
        /// the base cleanup runs.
        /// </summary>
        public override void CleanUp()
        {
            EvmeVioApplication.Instance.CRM.CheckIn.CheckInDataChanged -= CheckIn_CheckInDataChanged;
            _myDay.CleanUp();
            EvmeVioApplication.Instance.CRM.EndCustomerIdentification();
            base.CleanUp();
        }


        private void SearchSearchKeywordSelected(object sender, string keyword)
        {
            LoadCustomersByKeyword(keyword);
        }

        /// <summary>
        /// Marshals to the UI thread, locks the search box and empties the panel. Exceptions while
        /// disposing the old controls are swallowed. If the worker is busy, this keyword is not
        /// queried, and the search box stays locked until the running query completes.
        /// </summary>
        private void LoadCustomersByKeyword(string keyword)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(LoadCustomersByKeyword), keyword);
                return;
            }

            _search.Lock = true;
            try
            {
                _controlPanel.Controls.ClearAndDispose();
                _controlPanel.Controls.Clear();
            }
            catch
            {
            }

            _controlPanel.AutoScrollPosition = new Point(0, 0);
            _controlPanel.Invalidate();
            // The leading space leaves room for the count that
            // LoadCustomersWorkerRunWorkerCompleted prefixes. With 5 hits, the label reads "5"
            // followed by " " and the message.
            _processText = " " + string.Format(Localization.Application.CockpitView_ResultsMessage, keyword);

            _showResetSearch = true;
            if (!_loadCustomersWorker.IsBusy)
                _loadCustomersWorker.RunWorkerAsync(keyword);
        }

        /// <summary>
        /// Every accepted text change arms the refresh block, so the check-in watcher cannot wipe
        /// out results the user is typing toward.
        /// </summary>
        private void SearchSearchTextChanged(object sender, string[][] parsedSearch)
        {
            if (_ignoreNextSearchData)
            {
                _ignoreNextSearchData = false;
            }
            else
            {
                StartBlockRefreshTimer();
                LoadCustomersByPattern(parsedSearch);
            }
        }

        /// <summary>
        /// The pattern is stored before marshalling, so the UI-thread continuation always reads the
        /// latest pattern, even when several calls arrive close together.
        /// </summary>
        public void LoadCustomersByPattern(string[][] parsedSearch)
        {
            _currentSearchPattern = parsedSearch;
            _selectedAppointment = null;

            if (InvokeRequired)
                this.InvokeSafe(DoLoadCustomersByPattern);
            else
                DoLoadCustomersByPattern();
        }

        /// <summary>
        /// An empty pattern clears the view and assigns Customers = null, which starts the check-in
        /// monitor and unlocks the search box at once. A non-empty pattern is queried in the
        /// background. If the worker is busy, the pattern stays stored but is not queried.
        /// </summary>
        private void DoLoadCustomersByPattern()
        {
            _search.Lock = true;
            ResetControlPanel();

            string[][] pattern = _currentSearchPattern;

            if (pattern == null || pattern.Length == 0 || pattern[0].Length == 0)
            {
                _processText = string.Empty;
                _showResetSearch = false;
                Customers = null;
                _search.Lock = false;
                _search.Focus();
                return;
            }

            _processText = " " + string.Format(Localization.Application.Cockpit_SearchHits, _search.SearchText);
            _showResetSearch = true;
            if (!_loadCustomersWorker.IsBusy)
                _loadCustomersWorker.RunWorkerAsync(pattern);
        }

        /// <summary>
        /// Releases tile images before removing the controls. Controls.Clear detaches the controls
        /// without disposing them.
        /// </summary>
        private void ResetControlPanel()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ResetControlPanel));
                return;
            }
            DisposeCustomerTileImages();
            _controlPanel.Controls.Clear();
            _controlPanel.AutoScrollPosition = new Point(0, 0);
            _showResetSearch = false;
            _processText = string.Empty;
            _controlPanel.Invalidate();
        }

        /// <summary>
        /// Runs on a thread-pool thread. The argument type picks the query: a string means a
        /// keyword lookup, anything else is treated as a parsed pattern. If the query throws,
        /// e.Result stays null and the completion handler treats it as zero hits.
        /// </summary>
        private void LoadCustomersWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var crm = EvmeVioApplication.Instance.CRM.CurrentLocation;

            try
            {
                if (e.Argument is string)
                {
                    var customers = Customer.GetCustomersByKeyword(crm, e.Argument.ToString());
                    e.Result = customers;
                }
                else
                {
                    string[][] search = (string[][])e.Argument;
                    var customers = Customer.GetCustomersBySearchPattern(crm, search);
                    e.Result = customers;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// DoWork catches every exception, so e.Error is null here and reading e.Result does not
        /// throw. The count is prefixed to the label text. Customers is assigned before the search
        /// box is unlocked, and the setter rebuilds the tiles synchronously.
        /// </summary>
        private void LoadCustomersWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
                return;

            Customer[] customers = e.Result as Customer[];
            _processText = ((customers != null) ? customers.Length : 0) + _processText;

            // With no hits the reset, export and mail buttons are not created. The search box
            // itself still holds the text.
            if (customers == null || customers.Length == 0)
            {
                _showResetSearch = false;
            }
            Customers = customers;
            _search.Lock = false;
            _search.Focus();
        }

        /// <summary>
        /// With check-out enabled, everyone currently checked in is loaded; otherwise only the most
        /// recent check-ins.
        /// </summary>
        private void CheckInMonitorWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var customers = EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckOut ? EvmeVioApplication.Instance.CRM.CheckIn.GetAllCheckedInCustomers() : EvmeVioApplication.Instance.CRM.CheckIn.GetLastCheckedInCustomers();
                e.Result = customers;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Results are dropped when the view is disposed or regular customers are already shown, so
        /// a late check-in query cannot overwrite search results. The label text is set before the
        /// assignment because the setter builds the tiles.
        /// </summary>
        private void CheckInMonitorWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object, RunWorkerCompletedEventArgs>(CheckInMonitorWorkerRunWorkerCompleted), sender, e);
                return;
            }

            if (IsDisposed || (Customers != null && Customers.Length != 0))
                return;

            ResetControlPanel();

            var customers = e.Result as Customer[];
            _processText = Localization.Application.CockpitView_LastCheckedIn;
            CheckInMonitorCustomers = customers;
            _search.Focus();
        }

        /// <summary>
        /// Accepts a null array. Elements must be non-null, because each one has DisposeImages
        /// called on it.
        /// </summary>
        private void DisposeCustomerImages(Customer[] customers)
        {
            if (customers == null)
                return;

            foreach (Customer customer in customers)
                customer.DisposeImages();
        }

        /// <summary>
        /// Runs on the UI thread. It sorts a copy by Name, then by GivenName, both compared
        /// ordinally (case-sensitive). For example, ("Berg","Anna") comes before ("Berg","Paul"),
        /// which comes before ("Zeh","Al"), and "berg" sorts after "Zeh" because lowercase letters
        /// have higher code points. Passing true makes a single hit open automatically.
        /// </summary>
        private void ProcessCustomers()
        {
            if (IsDisposed)
                return;

            if (InvokeRequired)
            {
                this.InvokeSafe(ProcessCustomers);
                return;
            }

            lock (_customers)
            {
                List<Customer> sortedCustomers = new List<Customer>(Customers);
                sortedCustomers.Sort((a, b) => (String.CompareOrdinal(a.Name, b.Name) == 0) ? String.CompareOrdinal(a.GivenName, b.GivenName) : String.CompareOrdinal(a.Name, b.Name));
                CreateCustomerTiles(sortedCustomers, true);
            }
        }

        /// <summary>
        /// Does nothing while regular customers are shown. The check-in list keeps its incoming
        /// order and is cut to ShowCheckInCount; for example, 12 customers with a count of 8 gives
        /// tiles for the first 8. These tiles never auto-open.
        /// </summary>
        private void ProcessCheckInMonitorCustomers()
        {
            if (IsDisposed || (Customers != null && Customers.Length != 0))
                return;

            if (InvokeRequired)
            {
                this.InvokeSafe(ProcessCheckInMonitorCustomers);
                return;
            }

            int showCount = EvmeVioApplication.Instance.CRM.CheckIn.Configuration.ShowCheckInCount;

            lock (_checkInMonitorCustomers)
            {
                List<Customer> sortedCustomers = new List<Customer>(_checkInMonitorCustomers);

                if (sortedCustomers.Count > showCount)
                {
                    CreateCustomerTiles(sortedCustomers.GetRange(0, showCount), false);
                }
                else
                {
                    CreateCustomerTiles(sortedCustomers, false);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole grid inside a new "TilePanel". The finally block clears
        /// _creatingTiles on every exit path, including the early return for null. Each customer is
        /// reloaded from the database in one session before its tile is made.
        /// </summary>
        private void CreateCustomerTiles(List<Customer> customers, bool openOnSingleItem)
        {
            _creatingTiles = true;

            try
            {
                if (customers == null)
                    return;

                _listCustomers = customers;

                _controlPanel.SuspendLayout();
                RemoveCustomerInformation();
                DisposeCustomerTileImages();
                _controlPanel.Controls.Clear();

                var cockpitConfiguration = CockpitConfiguration.Load() ?? new CockpitConfiguration();

                int maxTilesPerRow = GetMaxTilesForControlSize();
                var customerCount = 0;
                // A configured value of 0 means "as many as fit". Otherwise the configured value
                // is capped at what fits, and the result is never below 1. For example, fit 5 with
                // config 0 gives 5, and fit 5 with config 7 gives 5.
                _tilesPerRow = (cockpitConfiguration.TilesPerRow == 0) ? maxTilesPerRow : Math.Min(cockpitConfiguration.TilesPerRow, maxTilesPerRow);
                _tilesPerRow = Math.Max(_tilesPerRow, 1);

                CockpitTilePanel tilePanel = new CockpitTilePanel
                {
                    Dock = DockStyle.Top,
                    Name = "TilePanel",
                    AutoSize = true,
                    BackColor = Color.Transparent,
                    AutoScaleDimensions = AutoScaleDimensions
                };

                tilePanel.Click += delegate { UnselectOnClick(); };

                // The action buttons exist only for search-like results. The mail button needs at
                // least two customers.
                if (_showResetSearch)
                {
                    CreateAndAddResetSearchButton(tilePanel);
                    CreateAndAddExportButton(customers, tilePanel);
                    if (customers.Count > 1)
                        CreateAndAddEmailButton(customers, tilePanel);
                }

                AddAndCreateSearchResultLabel(customers, tilePanel);

                CustomerTile firstItem = null;

                // Creating the customer items in GUI from the customer numbers
                using (DatabaseSession session = new DatabaseSession())
                {
                    for (int i = 0; i < customers.Count; i++)
                    {
                        // Unscaled grid: 210 wide per cell starting at x 30, and 200 high per row
                        // starting at _contentOffset + 40. With 4 per row, i = 5 gives x = 30 +
                        // 210 = 240 and y = 120 + 200 = 320.
                        int x = this.AutoScaleWidth(30 + 210 * (i % _tilesPerRow), AutoScaleDimensions), y = this.AutoScaleHeight(_contentOffset + 40 + 200 * (i / _tilesPerRow), AutoScaleDimensions);

                        // RefreshCustomerData replaces the list entry in place. Customers that no
                        // longer exist become null and get no tile, but they still use up an index
                        // in the grid.
                        RefreshCustomerData(ref customers, i, session.SessionId);

                        if (customers[i] == null)
                            continue;

                        CustomerTile tile = CreateCustomerItem(customers[i], x, y, i);
                        if (firstItem == null)
                            firstItem = tile;

                        tilePanel.Controls.Add(tile);
                        customerCount++;

                        // The limit compares the index, not the number of tiles made, so skipped
                        // null entries count toward MaxTilesCount. For example, a limit of 50 with
                        // 80 customers stops after index 49.
                        if (cockpitConfiguration.MaxTilesCount > 0 && i == cockpitConfiguration.MaxTilesCount - 1)
                            break;
                    }
                }

                // A single hit selects itself once its details have loaded, which opens the
                // information panel through SelectionChanged.
                if (openOnSingleItem && customers.Count == 1 && firstItem != null)
                {
                    firstItem.CustomerDetailsLoaded = delegate
                    {
                        firstItem.Selected = true;
                    };
                }

                // Fewer tiles than customers, whether from the limit or from deleted customers,
                // appends the limit message. The label already exists, so it is updated through
                // its "ProcessText" name.
                if (customerCount != customers.Count)
                {
                    _processText = _processText + " " + string.Format(Localization.Application.CockpitView_DisplayCustomerLimit, customerCount);
                    if (tilePanel.Controls.ContainsKey("ProcessText"))
                        tilePanel.Controls["ProcessText"].Text = _processText;
                }

                _controlPanel.Controls.Add(tilePanel);

                _controlPanel.ResumeLayout(true);
                _controlPanel.Invalidate(true);

                tilePanel.BringToFront();

                // Integer division by row. For example, 7 customers at 3 per row gives 120 + 200 ×
                // 2 = 520 unscaled. The panel is only ever made taller, never shorter.
                int neededHeight = _contentOffset + 40 + 200*(customers.Count/_tilesPerRow);
                neededHeight = this.AutoScaleHeight(neededHeight, AutoScaleDimensions);

                if (tilePanel.Height < neededHeight)
                    tilePanel.Height = neededHeight;

                tilePanel.Width = _controlPanel.Width - tilePanel.Left;
            }
            finally
            {
                _creatingTiles = false;
            }
        }

        /// <summary>
        /// Checks only the direct children of _controlPanel and calls DisposeImage on those that
        /// are CustomerTile. Other controls are left as they are.
        /// </summary>
        private void DisposeCustomerTileImages()
        {
            foreach (object control in _controlPanel.Controls)
                if (control is CustomerTile)
                    ((CustomerTile)control).DisposeImage();
        }

        /// <summary>
        /// Looks the customer up again by internal id within the caller's session. If the lookup
        /// returns null for an existing entry, that customer's id is removed from the reminder item
        /// cache. The entry is overwritten even with null, and the caller skips null entries.
        /// </summary>
        private static void RefreshCustomerData(ref List<Customer> customers, int index, int sessionId)
        {
            Customer customer = Customer.GetCustomerById(sessionId, customers[index]?.Internal?.InternalId);
            if (customer == null && customers[index] != null)
            {
                EvmeVioApplication.Instance.Reminder.DeleteCustomerFromItemCache(customers[index].Internal.InternalId);
            }
            customers[index] = customer;
        }

        /// <summary>
        /// Counts how many 210-wide cells fit after the 30 margin, but never fewer than 3. For
        /// example, a 1102 wide panel at factor 1 gives (1102 − 30) / 210 = 5, and a 500 wide panel
        /// gives 2, which is raised to 3.
        /// </summary>
        private int GetMaxTilesForControlSize()
        {
            return Math.Max(3, (_controlPanel.Width - this.AutoScaleWidth(30, AutoScaleDimensions)) / this.AutoScaleWidth(210, AutoScaleDimensions));
        }

        private void CreateAndAddEmailButton(List<Customer> customers, CockpitTilePanel panel)
        {
            if (_emailButtonImage == null)
            {
                _emailButtonImage = this.AutoScaleImage(GUITools.GetImage("internal::icon_mail", false), AutoScaleDimensions);
            }

            PictureBox mail = new PictureBox
            {
                Image = _emailButtonImage,
                Size = this.AutoScaleSize(new Size(30, 30), AutoScaleDimensions),
                Location = this.AutoScalePoint(new Point(60, _contentOffset), AutoScaleDimensions),
                SizeMode = PictureBoxSizeMode.CenterImage,
                Cursor = Cursors.Hand
            };

            mail.MouseEnter += delegate { mail.BackColor = EvmeVioStyle.Gray_20; };
            mail.MouseLeave += delegate { mail.BackColor = EvmeVioStyle.Background; };
            // The customers list is captured by reference. CreateCustomerTiles later fills it with
            // refreshed objects or null, which is why each entry is null-checked here. Only
            // customers allowing both mails and marketing mails and having an address are added,
            // joined by ";". The mail client opens through a mailto URI passed to Process.Start.
            mail.MouseClick += delegate
            {
                UserConfiguration userConfiguration = UserConfiguration.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("EmailProperties"));
                string to = string.Empty;

                foreach (Customer customer in customers)
                {
                    if (customer != null && customer.AllowMails && customer.AllowMarketingMails && !string.IsNullOrEmpty(customer.Contact.Email))
                    {
                        to += customer.Contact.Email;
                        if (customers.LastOrDefault() != customer)
                        {
                            to += ";";
                        }
                    }
                }

                string replyTo = ApplicationHelperTools.GetReplyToEmail(EvmeVioApplication.Instance.UserManager.GetCurrentUser(), userConfiguration);
                string bcc = ApplicationHelperTools.GetSenderEmail(userConfiguration.ServerConfiguration);
                // Bcc is added only when the sender address differs from the reply-to address
                // after trimming.
                string bccHelper = (!bcc.Trim().Equals(replyTo.Trim())) ? "&bcc=" + bcc : "";

                Process.Start("mailto:" + to + "?replyto:" + replyTo + bccHelper);
            };

            _toolTip.SetToolTip(mail, Localization.Application.CockpitView_MailButtonTooltipText);

            panel.Controls.Add(mail);
        }

        private void CreateAndAddExportButton(IEnumerable<Customer> customers, CockpitTilePanel panel)
        {
            if (_exportButtonImage == null)
            {
                _exportButtonImage = this.AutoScaleImage(GUITools.GetImage("internal::icon_export", false), AutoScaleDimensions);
            }

            // With a single customer there is no mail button, and the export button sits further
            // right at 180 instead of 90.
            int export_x = (customers.Count() == 1) ? 180 : 90;

            PictureBox export = new PictureBox
            {
                Image = _exportButtonImage,
                Size = this.AutoScaleSize(new Size(30, 30), AutoScaleDimensions),
                Location = this.AutoScalePoint(new Point(export_x, _contentOffset), AutoScaleDimensions),
                SizeMode = PictureBoxSizeMode.CenterImage,
                Cursor = Cursors.Hand
            };

            export.MouseEnter += delegate { export.BackColor = EvmeVioStyle.Gray_20; };
            export.MouseLeave += delegate { export.BackColor = EvmeVioStyle.Background; };
            export.MouseClick += delegate { ExportCustomers(export, customers); };

            _toolTip.SetToolTip(export, Localization.Application.CockpitView_ExportButtonTooltipText);

            panel.Controls.Add(export);
        }

        /// <summary>
        /// Builds a popup list whose items each carry an Action&lt;IEnumerable&lt;Customer&gt;&gt;
        /// in DataObject. Selecting an item closes the popup and then calls that action with the
        /// captured customers. Some items depend on workout-editing rights, statistics
        /// availability, a non-empty search text and the IsVTC flag.
        /// </summary>
        private void ExportCustomers(Control sender, IEnumerable<Customer> customers)
        {
            EvmeVioListBox list = new EvmeVioListBox
            {
                Size = this.AutoScaleSize(new Size(300, 400), AutoScaleDimensions)
            };

            Popup popup = new Popup(list);

            list.SelectedIndexChanged += (o, args) =>
            {
                // SelectedIndex is -1 when the selection is cleared. That is not a real choice, so
                // it is ignored.
                if (list.SelectedIndex == -1)
                    return;

                TextListItem item = list.Items[list.SelectedIndex] as TextListItem;

                if (((SimpleTextListItem)item).DataObject != null)
                {
                    popup.Close();
                    ((Action<IEnumerable<Customer>>)((SimpleTextListItem)item).DataObject)(customers);
                }
            };

            list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_ExportSearchResults, new Action<IEnumerable<Customer>>(CustomerExport.SaveCustomerExport))
            {
                NoImageIcon = GUITools.GetImage("internal::icon_load", false)
            });
            list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_GroupInvitation, new Action<IEnumerable<Customer>>(CustomerExport.GroupInvitation)));
            // The null-conditional chain makes a missing application, user manager, team member or
            // rights object count as "no right".
            if (EvmeVioApplication.Instance?.UserManager?.GetCurrentTeamMember(false)?.UserRights?.CanEditWorkouts == true)
                list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_WorkoutFromSearchResult, new Action<IEnumerable<Customer>>(CustomerExport.StartSendGroupWorkoutAction)));
            if (ContentConfiguration.StatisticsAvailable)
                list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_SearchResultsToGroup, new Action<IEnumerable<Customer>>(customerEnum =>
                {
                    Group group = CustomerExport.CreateGroup(customerEnum, sender);
                    if (group != null)
                        EvmeVioUI.Instance.GoToMainMenu("administration", control =>
                        {
                            ModuleBroker.Instance.CurrentGroup = group;
                            EvmeVioUI.Instance.GoToSubMenu("ShowGroupView");
                        });
                })) { NoImageIcon = GUITools.GetImage("internal::icon_group", false) });

            // Asks for a customer category in a modal dialog with the first category preselected.
            // On OK with a selection, that category id is written to every customer and each
            // change is saved with a sync request in one database session.
            list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_SearchResultsToProfileAction, new Action<IEnumerable<Customer>>(customerEnum =>
                {
                    ComboBox profile = new ComboBox
                    {
                        Location = this.AutoScalePoint(new Point(3, 2), AutoScaleDimensions),
                        Size = this.AutoScaleSize(new Size(395, 35), AutoScaleDimensions),
                        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                    };

                    Panel popupPanel = new Panel
                    {
                        Dock = DockStyle.Fill,
                        Size = this.AutoScaleSize(new Size(400, 40), AutoScaleDimensions)
                    };
                    popupPanel.Controls.Add(profile);

                    // get profiles
                    foreach (CustomerCategory category in EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories())
                    {
                        profile.Items.Add(new ProfileListItem<string>(category.DisplayName, category.CategoryId));
                    }

                    if (profile.Items.Count > 0)
                    {
                        profile.SelectedIndex = 0;
                    }

                    if (EvmeVioUI.Instance.ShowDialog(popupPanel, Localization.Application.CockpitView_SelectProfile, this.AutoScaleWidth(520, AutoScaleDimensions), this.AutoScaleHeight(135, AutoScaleDimensions), true, false) == DialogResult.OK)
                    {
                        if (profile.SelectedItem != null)
                        {
                            var session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                            foreach (Customer customer in customerEnum)
                            {
                                customer.CRMInformation.CRMCategoryId = ((ProfileListItem<string>)profile.SelectedItem).Value;
                                customer.UpdateDbEntry(session, Customer.SyncDirective.RequestSync);
                            }
                            EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                        }
                    }
                    profile.Dispose();
                })) { NoImageIcon = GUITools.GetImage("internal::icon_group", false) });

            if (ContentConfiguration.StatisticsAvailable)
                list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_CheckUpStatisticsFromSearchResult, new Action<IEnumerable<Customer>>(customerEnum => CustomerExport.CreateCheckUpStatistics(customerEnum, sender))) { NoImageIcon = GUITools.GetImage("internal::icon_statistics", false) });

            if (ContentConfiguration.StatisticsAvailable && !string.IsNullOrEmpty(_search.SearchText))
                list.Items.Add(new ImageTextListItem(null, "Kundenauswertungen", new Action<IEnumerable<Customer>>((customerEnum => CustomerExport.OpenStatistics(_search.SearchText, sender)))) { NoImageIcon = GUITools.GetImage("internal::icon_statistics", false) });

            if (!EvmeVioApplication.Instance.IsVTC)
                list.Items.Add(new ImageTextListItem(null, Localization.Application.CockpitView_MessageDialigButtonTooltipText, new Action<IEnumerable<Customer>>((customerEnum => new GroupMailDialog { Recipients = customerEnum }.ShowDialog()))) { NoImageIcon = GUITools.GetImage("internal::icon_group", false) });

            popup.Show(sender);
        }

        /// <summary>
        /// Pairs the combo-box display text with a value. Here the value is a category id.
        /// </summary>
        internal class ProfileListItem<T> : ListItem
        {
            public ProfileListItem(string displayText, T value) : base(displayText)
            {
                Value = value;
            }

            public T Value { get; set; }
        }

        /// <summary>
        /// The red reset button runs the same ResetData as the static reset, clearing the search
        /// and returning to the check-in view.
        /// </summary>
        private void CreateAndAddResetSearchButton(CockpitTilePanel panel)
        {
            if (_searchButtonImage == null)
            {
                _searchButtonImage = this.AutoScaleImage(GUITools.GetImage("internal::icon_cancel_red", false), AutoScaleDimensions);
            }

            PictureBox close = new PictureBox
            {
                Image = _searchButtonImage,
                Size = this.AutoScaleSize(new Size(30, 30), AutoScaleDimensions),
                Location = this.AutoScalePoint(new Point(30, _contentOffset), AutoScaleDimensions),
                SizeMode = PictureBoxSizeMode.CenterImage,
                Cursor = Cursors.Hand
            };

            close.MouseEnter += delegate { close.BackColor = EvmeVioStyle.Gray_20; };
            close.MouseLeave += delegate { close.BackColor = EvmeVioStyle.Background; };
            close.MouseClick += delegate { ResetData(); };

            panel.Controls.Add(close);
        }

        /// <summary>
        /// Named "ProcessText" so CreateCustomerTiles can find it and update its text after the
        /// tiles are counted. Without the button row the label starts at x 30 and is 480 wide. With
        /// buttons for several customers it starts at 130, past the buttons at 30, 60 and 90.
        /// </summary>
        private void AddAndCreateSearchResultLabel(List<Customer> customers, CockpitTilePanel panel)
        {
            panel.Controls.Add(new Label
            {
                Name = "ProcessText",
                BackColor = Color.Transparent,
                ForeColor = EvmeVioStyle.Gray_90,
                Text = _processText,
                Location = new Point(_showResetSearch ? (customers.Count > 1 ? this.AutoScaleWidth(130, AutoScaleDimensions) : this.AutoScaleHeight(60, AutoScaleDimensions)) : this.AutoScaleWidth(30, AutoScaleDimensions), this.AutoScaleHeight(_contentOffset, AutoScaleDimensions)),
                Size = new Size(_showResetSearch ? (customers.Count > 1 ? this.AutoScaleWidth(390, AutoScaleDimensions) : this.AutoScaleHeight(450, AutoScaleDimensions)) : this.AutoScaleWidth(480, AutoScaleDimensions), this.AutoScaleHeight(30, AutoScaleDimensions)),
                TextAlign = ContentAlignment.MiddleLeft,
                Anchor = AnchorStyles.Top | AnchorStyles.Left
            });
        }

        /// <summary>
        /// Each tile is 190 × 180 inside a 210 × 200 grid cell, leaving a 20 gap each way. A tile
        /// gets the selected appointment when its customer is among that appointment's
        /// participants.
        /// </summary>
        private CustomerTile CreateCustomerItem(Customer customer, int x, int y, int index)
        {
            CustomerTile customerTile = new CustomerTile
            {
                Customer = customer,
                Width = this.AutoScaleWidth(190, AutoScaleDimensions),
                Height = this.AutoScaleHeight(180, AutoScaleDimensions),
                TextHeight = this.AutoScaleHeight(60, AutoScaleDimensions),
                Cursor = Cursors.Hand,
                AllowDrag = false,
                Location = new Point(x, y),
                Margin = new Padding(0, 0, 0, 0),
                TileIndex = index
            };

            if (_selectedAppointment?.Participants.FirstOrDefault(relation => relation.CustomerId == customer.Internal.InternalId) != null)
            {
                customerTile.RelatedAppointment = _selectedAppointment;
            }

            // Flags tiles whose name and given name match another entry of Customers with a
            // different internal id. For example, two "Berg, Anna" records with ids 7 and 9 both
            // show the birthday.
            if (Customers.Any(test => test.Name == customer.Name && test.GivenName == customer.GivenName && test.Internal.InternalId != customer.Internal.InternalId))
            {
                customerTile.ShowBirthday = true;
            }

            // While this handler runs, _processSelectedChanged is false. The SelectionChanged
            // events raised by tiles it deselects therefore return at once and do not re-layout
            // the grid again.
            customerTile.SelectionChanged += (sender, args) =>
            {
                if (!_processSelectedChanged)
                    return;

                _controlPanel.SuspendLayout();
                _processSelectedChanged = false;

                CustomerTile tile = (CustomerTile)sender;

                if (tile.Selected)
                {
                    ProcessTileSelected(customerTile, tile);
                }
                else
                {
                    ProcessTileUnselected();
                }

                _processSelectedChanged = true;

                _controlPanel.ResumeLayout(true);
                _controlPanel.Invalidate();
            };

            return customerTile;
        }

        /// <summary>
        /// Closes the information panel and puts every tile back on its row, with y = 150 + 190 ×
        /// row. For example, row 1 gives 340 before scaling.
        /// </summary>
        private void ProcessTileUnselected()
        {
            _controlPanel.SuspendLayout();
            RemoveCustomerInformation();

            Control target = _controlPanel.Controls["TilePanel"];

            int i = 0;
            foreach (CustomerTile tile in target.Controls.Cast<object>().Where(control => control is CustomerTile))
            {
                int y = 150 + 190*(i/_tilesPerRow);
                tile.Top = this.AutoScaleHeight(y, AutoScaleDimensions);
                i++;
            }
            _controlPanel.ResumeLayout(true);
        }

        /// <summary>
        /// The CheckInChanged handler is detached before disposal so the disposed panel no longer
        /// calls into this view. Removing through TilePanel works even when the grid has already
        /// been cleared.
        /// </summary>
        private void RemoveCustomerInformation()
        {
            if (_customerInformation != null)
            {
                _customerInformation.CheckInChanged -= CheckIn_CheckInDataChanged;
                _controlPanel.Controls["TilePanel"]?.Controls.Remove(_customerInformation);
                _customerInformation.Dispose();
                _customerInformation = null;
            }
        }

        /// <summary>
        /// Arms the refresh block so an open customer is not replaced by an automatic reset. Any
        /// other selected tile moves up 10, which undoes the offset a selected tile gets, and is
        /// deselected. Rows below the selected tile then move down 350 to make room for the
        /// 320-high information panel.
        /// </summary>
        private void ProcessTileSelected(CustomerTile customerTile, CustomerTile tile)
        {
            StartBlockRefreshTimer();

            _controlPanel.SuspendLayout();
            Control target = _controlPanel.Controls["TilePanel"];

            foreach (CustomerTile ct in target.Controls.Cast<object>().Where(control => control is CustomerTile && control != customerTile))
            {
                if (ct.Selected)
                    ct.Top -= this.AutoScaleHeight(10, AutoScaleDimensions);
                ct.Selected = false;
            }

            ConfigureInformationControl(tile);

            int i = 0;
            foreach (CustomerTile ct in target.Controls.Cast<object>().Where(control => control is CustomerTile))
            {
                // At factor 1 with 3 per row, selecting index 4 (row 1, y 320) moves that tile to
                // 330. Row 2 moves from 520 to 870, and the information panel top becomes 330 +
                // 180 + 20 = 530.
                int y = _contentOffset + 40 + 200*(i/_tilesPerRow);
                y = this.AutoScaleHeight(y, AutoScaleDimensions);

                if (y > tile.Top)
                    y += this.AutoScaleHeight(350, AutoScaleDimensions);
                ct.Top = y;

                if (ct == tile)
                {
                    ct.Top = ct.Top + this.AutoScaleHeight(10, AutoScaleDimensions);
                    _customerInformation.Top = tile.Bottom + this.AutoScaleHeight(20, AutoScaleDimensions);
                }

                i++;
            }

            _controlPanel.ResumeLayout(true);
            // Scrolls so the selected tile sits 90 below the top of the viewport. Check-in polling
            // is stopped while a customer is open.
            _controlPanel.AutoScrollPosition = new Point(0, tile.Top - this.AutoScaleHeight(90, AutoScaleDimensions));
            ProcessScrolling(_controlPanel.AutoScrollPosition.Y * -1);
            StopCheckInMonitor();
        }

        /// <summary>
        /// Marshals to the UI thread. Setting Interval on an enabled System.Timers timer restarts
        /// the countdown, so each call extends the block to 30 seconds after the latest activity.
        /// </summary>
        private void StartBlockRefreshTimer()
        {
            if (InvokeRequired)
            {
                Invoke((Action)(() => StartBlockRefreshTimer()));
                return;
            }

            _blockRefreshCustomers = true;
            _blockRefreshTimer.Enabled = true;
            _blockRefreshTimer.Interval = 30000;
        }

        /// <summary>
        /// Runs on a thread-pool thread, and after it the automatic check-in watcher may reset the
        /// view again. The flag is static, so this applies to all instances.
        /// </summary>
        private void BlockRefreshTimerElapsed(object sender, ElapsedEventArgs e)
        {
            _blockRefreshCustomers = false;
            _blockRefreshTimer.Enabled = false;
        }

        /// <summary>
        /// Removing first keeps at most one information panel in the tile panel.
        /// </summary>
        private void ConfigureInformationControl(CustomerTile tile)
        {
            RemoveCustomerInformation();

            CreateCustomerInformation(tile);
        }

        /// <summary>
        /// The panel lives inside TilePanel, 30 from the left edge and 60 narrower than the tile
        /// panel. ProcessTileSelected sets its top.
        /// </summary>
        private void CreateCustomerInformation(CustomerTile tile)
        {
            Control target = _controlPanel.Controls["TilePanel"];

            _customerInformation = new CockpitCustomerInformation
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Left,
                BorderStyle = System.Windows.Forms.BorderStyle.None,
                BackColor = EvmeVioStyle.Background
            };
            _customerInformation.SetTile(tile);
            _customerInformation.Width = target.Width - 60;
            _customerInformation.Height = this.AutoScaleHeight(320, AutoScaleDimensions);
            _customerInformation.Left = 30;

            // On a data change the panel is disabled while its tile refreshes. The panel reloads
            // its own data and re-enables itself in the tile's callback, so it never shows data
            // older than the tile.
            _customerInformation.DataChanged += (sender, args) =>
            {
                CockpitCustomerInformation info = (CockpitCustomerInformation)sender;
                info.Enabled = false;
                info.Owner.RefreshTile(delegate
                {
                    info.RefreshData();
                    info.Enabled = true;
                });
            };
            // A check-in made from the panel refreshes the check-in list the same way as the
            // global check-in event.
            _customerInformation.CheckInChanged += CheckIn_CheckInDataChanged;

            target.Controls.Add(_customerInformation);
        }

        /// <summary>
        /// Only vertical scrolling is passed on to ProcessScrolling.
        /// </summary>
        private void ControlPanelScroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation != ScrollOrientation.VerticalScroll)
                return;

            ProcessScrolling(e.NewValue);
        }

        private void ProcessScrolling(int scrollValue)
        {
        }

        /// <summary>
        /// Returns early when no customers have been assigned yet. A rebuild happens only when the
        /// grid has 3 or more per row, the configuration is automatic or larger than what now fits,
        /// and the fitting count changed. For example, config 0 with 5 per row that shrinks to a
        /// fit of 4 rebuilds, while config 4 with a fit of 6 does not.
        /// </summary>
        private void ControlPanelSizeChanged(object sender, EventArgs e)
        {
            if (_customers == null)
                return;

            if (_creatingTiles)
            {
                ProcessScrolling(_controlPanel.AutoScrollPosition.Y * -1);
                return;
            }

            var cockpitConfiguration = CockpitConfiguration.Load() ?? new CockpitConfiguration();
            int maxTilesPerRow = GetMaxTilesForControlSize();

            if (_tilesPerRow >= 3 && (cockpitConfiguration.TilesPerRow == 0 || cockpitConfiguration.TilesPerRow > maxTilesPerRow) && maxTilesPerRow != _tilesPerRow)
            {
                // Rebuilding from _listCustomers reuses the last shown list, whether search
                // results or check-ins, without querying again.
                CreateCustomerTiles(_listCustomers, true);
            }
            else
            {
                ProcessScrolling(_controlPanel.AutoScrollPosition.Y * -1);
            }
        }

        private void ControlPanelClick(object sender, EventArgs e)
        {
            UnselectOnClick();
        }

        /// <summary>
        /// Selection keeps at most one tile selected, so clearing the first selected one deselects
        /// all. That tile's SelectionChanged closes the information panel.
        /// </summary>
        private void UnselectOnClick()
        {
            Control target = _controlPanel.Controls["TilePanel"];

            if (target == null)
                return;

            foreach (CustomerTile tile in target.Controls.Cast<object>().Where(control => control is CustomerTile).Cast<CustomerTile>().Where(tile => tile.Selected))
            {
                tile.Selected = false;
                break;
            }
        }

        /// <summary>
        /// components holds the check-in timer and the tooltip. Child controls are disposed by the
        /// base Control.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The design base is 120 dpi with DPI scaling, and the AutoScale helpers used above scale
        /// against it. The search box is docked Top here, and the constructor undocks it
        /// afterwards. The check-in timer interval is 10 seconds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._controlPanel = new EvmeVio.GUI.Controls.Cockpit.CockpitControlPanel();
            this._search = new EvmeVio.GUI.Controls.Cockpit.CockpitSearch();
            this._loadCustomersWorker = new System.ComponentModel.BackgroundWorker();
            this._verticalSpace = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._topLine = new EvmeVio.GUI.Controls.Cockpit.CockpitTopLine();
            this._myDay = new EvmeVio.GUI.Controls.Cockpit.MyDayView();
            this._checkInMonitorWorker = new System.ComponentModel.BackgroundWorker();
            this._checkInMonitorTimer = new System.Windows.Forms.Timer(this.components);
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _controlPanel
            // 
            this._controlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._controlPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._controlPanel.AutoScroll = true;
            this._controlPanel.BackColor = System.Drawing.Color.White;
            this._controlPanel.Location = new System.Drawing.Point(229, 1);
            this._controlPanel.Name = "_controlPanel";
            this._controlPanel.Size = new System.Drawing.Size(1102, 612);
            this._controlPanel.TabIndex = 1;
            this._controlPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ControlPanelScroll);
            this._controlPanel.SizeChanged += new System.EventHandler(this.ControlPanelSizeChanged);
            this._controlPanel.Click += new System.EventHandler(this.ControlPanelClick);
            // 
            // _search
            // 
            this._search.BackColor = System.Drawing.Color.White;
            this._search.DueTime = 500;
            this._search.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._search.Location = new System.Drawing.Point(230, 0);
            this._search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._search.Lock = false;
            this._search.Dock = System.Windows.Forms.DockStyle.Top;
            this._search.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._search.Name = "_search";
            this._search.ShowAddButton = true;
            this._search.Size = new System.Drawing.Size(764, 170);
            this._search.TabIndex = 2;
            this._search.TextLength = 0;
            this._search.SearchTextChanged += new EvmeVio.GUI.Controls.Common.SearchTextChangedEventHandler(this.SearchSearchTextChanged);
            this._search.SearchKeywordSelected += new EvmeVio.GUI.Controls.Cockpit.SearchKeywordSelected(this.SearchSearchKeywordSelected);
            // 
            // _loadCustomersWorker
            // 
            this._loadCustomersWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadCustomersWorkerDoWork);
            this._loadCustomersWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LoadCustomersWorkerRunWorkerCompleted);
            // 
            // _verticalSpace
            // 
            this._verticalSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this._verticalSpace.Location = new System.Drawing.Point(220, 0);
            this._verticalSpace.Name = "_verticalSpace";
            this._verticalSpace.Size = new System.Drawing.Size(10, 612);
            this._verticalSpace.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Both;
            this._verticalSpace.TabIndex = 3;
            // 
            // _topLine
            // 
            this._topLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._topLine.Location = new System.Drawing.Point(230, 0);
            this._topLine.Name = "_topLine";
            this._topLine.Size = new System.Drawing.Size(1102, 1);
            this._topLine.TabIndex = 0;
            // 
            // _myDay
            // 
            this._myDay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this._myDay.BackColor = System.Drawing.Color.White;
            this._myDay.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._myDay.Location = new System.Drawing.Point(0, 0);
            this._myDay.Name = "_myDay";
            this._myDay.Size = new System.Drawing.Size(220, 612);
            this._myDay.TabIndex = 5;
            this._myDay.AppointmentSelected += new EvmeVio.GUI.Controls.Cockpit.AppointmentClickedEventHandler(this.MyDayAppointmentSelected);
            this._myDay.OpenTasksCustomersSelected += new EvmeVio.GUI.Controls.Cockpit.OpenTasksCustomersSelectedEventHandler(this.MyDayOpenTasksCustomersSelected);
            // 
            // _checkInMonitorWorker
            // 
            this._checkInMonitorWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CheckInMonitorWorkerDoWork);
            this._checkInMonitorWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.CheckInMonitorWorkerRunWorkerCompleted);
            // 
            // _checkInMonitorTimer
            // 
            this._checkInMonitorTimer.Interval = 10000;
            this._checkInMonitorTimer.Tick += new System.EventHandler(this.CheckInMonitorTimerTick);
            // 
            // CockpitView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._myDay);
            this.Controls.Add(this._topLine);
            this.Controls.Add(this._verticalSpace);
            this.Controls.Add(this._search);
            this.Controls.Add(this._controlPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CockpitView";
            this.Size = new System.Drawing.Size(1332, 612);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The scrolling host for the results. Its tile content is the child named "TilePanel",
        /// which the layout and selection code looks up by that name.
        /// </summary>
        private CockpitControlPanel _controlPanel;
        private CockpitSearch _search;
        private BackgroundWorker _loadCustomersWorker;
        private VerticalControlSpace _verticalSpace;
        private CockpitTopLine _topLine;
        private MyDayView _myDay;
        private BackgroundWorker _checkInMonitorWorker;
        private System.Windows.Forms.Timer _checkInMonitorTimer;
        private ToolTip _toolTip;
    }
}
