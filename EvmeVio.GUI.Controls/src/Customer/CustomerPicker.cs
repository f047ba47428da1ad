/*
 * Lists customers as tiles in a scrolling panel, fills it from a background search, and swaps a
 * wait animation or a message label in place of the panel. InitWithSearchPattern stores the
 * pattern, and DoInitWidthSearchPattern starts the BackgroundWorker unless it is busy. The
 * worker's query result is assigned to Customers, whose setter rebuilds every tile through
 * ProcessCustomers. If the pattern changed during the search, completion starts another search.
 * Tile events drive single or multiple selection and are passed on as this control's events.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Extensions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using Control = System.Windows.Forms.Control;

#endregion

namespace EvmeVio.GUI.Controls.Customer
{
    public partial class CustomerPicker : UserControl
    {
        /// <summary>
        /// Shown in place of the panel while a search runs.
        /// </summary>
        private readonly WaitAnimation _waitAnimation;
        #region Fields

        /// <summary>
        /// Shows the no-search and no-results messages over the panel area.
        /// </summary>
        private Label _resultText;

        /// <summary>
        /// Last assigned result. The getter turns null into an empty array.
        /// </summary>
        private Application.DataObjects.Customer[] _customers;

        /// <summary>
        /// Customers whose InternalId matches any entry here get no tile.
        /// </summary>
        private Application.DataObjects.Customer[] _ignoreCustomers;

        /// <summary>
        /// Location passed to the search. When null, the CRM's current location is used.
        /// </summary>
        private CRMLocation _currentLocation;

        /// <summary>
        /// Latest requested pattern, stored even while another search is running.
        /// </summary>
        private string[][] _currentSearchPattern;

        /// <summary>
        /// Pattern handed to the running worker. On completion it is compared with the latest
        /// pattern by reference.
        /// </summary>
        private string[][] _runningSearchPattern;

        #endregion

        #region Constructors, initializer

        public CustomerPicker()
        {
            InitializeComponent();
            _waitAnimation = new WaitAnimation
                                 {
                                     Dock = DockStyle.Fill,
                                     Text = Localization.Common.WaitAnimation,
                                     Margin = new Padding(10),
                                     Visible = false
                                 };

            _resultText = new Label
                              {
                                  Dock = DockStyle.Fill,
                                  Location = new Point(1, 1),
                                  Size = new Size(Width - 2, Height - 2),
                                  Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                                  Visible = false,
                                  Text = "",
                                  TextAlign = ContentAlignment.MiddleCenter,
                                  ForeColor = GUITools.GetColor(EvmeVioColors.LightText),
                                  Font = new Font(EvmeVioStyle.DefaultText.FontFamily, 9F)
                              };
            Controls.Add(_waitAnimation);
            Controls.Add(_resultText);
            // Puts the label above the panel and the animation in z-order, so its messages are not
            // hidden.
            _resultText.BringToFront();

            MaxFoundCustomerCount = 10;
        }

        /// <summary>
        /// If no customers were assigned before loading, the empty-search message is shown instead
        /// of an empty panel.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (Customers == null || Customers.Length == 0)
            {
                _flowPanel.Visible = false;
                _resultText.Text = ResultTextNoSearch ?? Localization.Application.CustomerPicker_EmptySearchText;
                _resultText.Visible = true;
            }
        }

        public int MaxFoundCustomerCount { get; set; }

        public bool DrawTopBorder { get; set; }

        public bool DrawBottomBorder { get; set; }

        public string ResultTextNoSearch { get; set; }

        public string ResultTextNoCustomersFound { get; set; }
        #endregion

        #region Operations

        /// <summary>
        /// Every assignment, even of the same array, rebuilds all tiles at once. Null is stored as
        /// an empty array.
        /// </summary>
        public Application.DataObjects.Customer[] Customers
        {
            get { return _customers ?? new Application.DataObjects.Customer[0]; }
            set
            {
                _customers = value ?? new Application.DataObjects.Customer[0];
                ProcessCustomers();
            }
        }

        /// <summary>
        /// Changing the ignore list also rebuilds the tiles, so ignored customers disappear or
        /// reappear at once.
        /// </summary>
        public Application.DataObjects.Customer[] IgnoreCustomers
        {
            get { return _ignoreCustomers ?? new Application.DataObjects.Customer[0]; }
            set
            {
                _ignoreCustomers = value ?? new Application.DataObjects.Customer[0];
                ProcessCustomers();
            }
        }

        /// <summary>
        /// CustomerSelected fires on a tile double-click. CustomerSelectionChanged fires on
        /// selection changes and on each rebuild.
        /// </summary>
        public event CustomerSelectedEventHandler CustomerSelected;
        public event EventHandler CustomerSelectionChanged;

        public bool MultipleSelection { get; set; }

        public bool AllowDragCustomers { get; set; }

        /// <summary>
        /// Built from the tiles on each call, so the order matches the sorted display order. Every
        /// child of the panel is cast to CustomerTile.
        /// </summary>
        public Application.DataObjects.Customer[] SelectedCustomers
        {
            get { return _flowPanel.Controls.Cast<CustomerTile>().Where(tile => tile.Selected).Select(tile => tile.Customer).ToArray(); }
        }

        /// <summary>
        /// The pattern is stored before marshalling, so DoInitWidthSearchPattern reads it on the UI
        /// thread.
        /// </summary>
        public void InitWithSearchPattern(string[][] pattern)
        {
            _currentSearchPattern = pattern;

            if (InvokeRequired)
            {
                this.InvokeSafe(DoInitWidthSearchPattern);
                return;
            }
            DoInitWidthSearchPattern();
        }

        private void DoInitWidthSearchPattern()
        {
            var pattern = _currentSearchPattern;

            // A null or empty pattern, or an empty first row such as new[] { new string[0] },
            // counts as no search. Setting Customers to null rebuilds to zero tiles, which sets
            // the no-results text, so the no-search text is written afterwards to replace it.
            if (pattern == null || pattern.Length == 0 || pattern[0].Length == 0)
            {
                _waitAnimation.Visible = false;
                _flowPanel.Visible = false;
                Customers = null;
                _resultText.Text = ResultTextNoSearch ?? Localization.Application.CustomerPicker_EmptySearchText;
                _resultText.Visible = true;
                return;
            }

            // While a search runs, a new pattern is stored but not started; it is started when
            // the running search completes.
            if (!_loadDataWorker.IsBusy)
            {
                if (SearchBegin != null)
                {
                    SearchBegin(this, new EventArgs());
                }

                _flowPanel.Visible = false;
                _waitAnimation.Visible = true;
                _resultText.Visible = false;

                // Recorded so that completion can tell whether a newer pattern arrived while this
                // one ran.
                _runningSearchPattern = pattern;
                _loadDataWorker.RunWorkerAsync(pattern);
            }
        }

        /// <summary>
        /// Runs on the worker thread. If the query throws, e.Result stays null, and completion then
        /// assigns null, giving zero tiles and the no-results text.
        /// </summary>
        private void LoadDataWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var searchPattern = (string[][]) e.Argument;
                var customers = Application.DataObjects.Customer.GetCustomersBySearchPattern(_currentLocation ?? EvmeVioApplication.Instance.CRM.CurrentLocation, searchPattern);
                e.Result = customers;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void LoadDataWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised through the synchronization context that started the
            // worker, so in a WinForms UI this runs on the UI thread.
            var result = (Application.DataObjects.Customer[]) e.Result;
            Customers = result;
            _waitAnimation.Visible = false;

            if (SearchEnd != null)
            {
                SearchEnd(this, new EventArgs());
            }

            // The comparison is by reference, so a new array with the same contents still searches
            // again. Example: "Mei" runs, the user sends "Meier", "Mei" completes, the references
            // differ, and a search for "Meier" starts. A pattern cleared to null meanwhile shows
            // the no-search text instead.
            if (!ReferenceEquals(_runningSearchPattern, _currentSearchPattern))
            {
                DoInitWidthSearchPattern();
            }
        }

        #endregion

        #region Overrides of Control

        /// <summary>
        /// The bottom line is drawn at Height - 1 so it falls inside the client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(GUITools.GetColor(EvmeVioColors.Gray)))
            {
                if (DrawTopBorder)
                {
                    e.Graphics.DrawLine(pen, 0, 0, Width, 0);
                }

                if (DrawBottomBorder)
                {
                    e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
                }
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the tiles from Customers and IgnoreCustomers. Invoke blocks the calling thread
        /// until the UI thread has finished the rebuild.
        /// </summary>
        private void ProcessCustomers()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(ProcessCustomers));
                return;
            }
            lock (Customers)
            {
                foreach (CustomerTile control in _flowPanel.Controls.Cast<CustomerTile>().ToArray())
                {
                    // Handlers are detached before disposal so that old tiles can no longer raise
                    // selection or double-click events here.
                    control.DoubleClick -= CustomerTileDoubleClick;
                    control.SelectionChanged -= CustomerTileSelectionChanged;
                    control.Dispose();
                }
                _flowPanel.Controls.Clear();

                // Raised after clearing, so listeners see an empty selection.
                OnCustomerSelectionChanged();

                // Sorting a copy leaves the caller's array in its original order.
                var customers = new System.Collections.Generic.List<Application.DataObjects.Customer>(Customers);

                // Sorts by Name and then by GivenName, using ordinal, case-sensitive comparison.
                // For example, "Meier, Anna" comes before "Meier, Bernd", and "Zeller" comes
                // before "de Vries" because upper case sorts first.
                customers.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name) == 0 ?
                                             string.CompareOrdinal(a.GivenName, b.GivenName) :
                                             string.CompareOrdinal(a.Name, b.Name));

                // A customer is kept only if its InternalId differs from every ignored one. With
                // an empty ignore list, All is true for everyone.
                foreach (var customer in customers.Where(customer => IgnoreCustomers.All(ignCustomer => customer.Internal.InternalId != ignCustomer.Internal.InternalId)))
                {
                    _flowPanel.Controls.Add(CreateCustomerItem(customer));
                }

                // This covers both no results and results that were all ignored.
                if (_flowPanel.Controls.Count == 0)
                {
                    _flowPanel.Visible = false;
                    _resultText.Text = ResultTextNoCustomersFound ?? Localization.Application.CustomerPicker_NoCustomersFound;
                    _resultText.Visible = true;
                }
                else
                {
                    _flowPanel.Visible = true;
                    _resultText.Visible = false;
                }
            }
        }

        /// <summary>
        /// Each tile's Top comes from the panel's current child count, so tiles stack 40 pixels
        /// apart: the third tile gets Top 80. Anchoring left and right lets tiles stretch with the
        /// panel.
        /// </summary>
        private Control CreateCustomerItem(Application.DataObjects.Customer customer)
        {
            var customerSmallTile = new CustomerSmallTile
                                        {
                                            Customer = customer,
                                            Width = _flowPanel.Width,
                                            Height = 40,
                                            Top = _flowPanel.Controls.Count * 40,
                                            TextHeight = 38,
                                            Cursor = Cursors.Hand,
                                            AllowDrag = AllowDragCustomers,
                                            Margin = Padding.Empty,
                                            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                                        };
            customerSmallTile.DoubleClick += CustomerTileDoubleClick;
            customerSmallTile.SelectionChanged += CustomerTileSelectionChanged;

            return customerSmallTile;
        }

        /// <summary>
        /// While other tiles are being deselected, their own SelectionChanged events return early
        /// here. One click therefore produces one CustomerSelectionChanged, and the deselection
        /// loop does not re-enter.
        /// </summary>
        private bool _processElectionChanged = true;
        private void CustomerTileSelectionChanged(object sender, EventArgs e)
        {
            if (!_processElectionChanged)
            {
                return;
            }
            // In single-selection mode every tile except the sender is deselected.
            if (!MultipleSelection)
            {
                _processElectionChanged = false;

                foreach (CustomerTile control in _flowPanel.Controls)
                {
                    if (control != sender)
                    {
                        control.Selected = false;
                    }
                }
                _processElectionChanged = true;
            }

            OnCustomerSelectionChanged();
        }

        private void OnCustomerSelectionChanged()
        {
            if (CustomerSelectionChanged != null)
            {
                CustomerSelectionChanged(this, new EventArgs());
            }
        }
        private void CustomerTileDoubleClick(object sender, EventArgs e)
        {
            if (CustomerSelected != null)
            {
                CustomerSelected(this, ((CustomerTile)sender).Customer);
            }
        }

        /// <summary>
        /// SearchBegin fires only when a search actually starts. SearchEnd fires after each
        /// completed one.
        /// </summary>
        public event EventHandler SearchBegin;
        public event EventHandler SearchEnd;

        public int SearchResultItemWidth { get; set; }

        /// <summary>
        /// Setting the location re-runs the stored pattern against the new location. With no stored
        /// pattern, the no-search text is shown.
        /// </summary>
        public CRMLocation CurrentLocation
        {
            get { return _currentLocation; }
            set
            {
                _currentLocation = value;
                InitWithSearchPattern(_currentSearchPattern);
            }
        }
    }
}
