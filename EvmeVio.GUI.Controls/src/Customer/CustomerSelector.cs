/*
 * Joins a search box and a customer picker and sets them up at load time. On load, the add button
 * is shown only where local customer changes are allowed, and the search delay and minimum text
 * length come from the networking configuration. Most public properties pass straight through to
 * the picker. The add button runs the customer-creation action, and a created customer is then
 * searched for by name. The picker is disabled from the start of each search until its end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using log4net;

namespace EvmeVio.GUI.Controls.Customer
{

    /// <summary>
    /// Search box and result picker combined; a typed pattern feeds the picker, and its events are
    /// raised again with this control as the sender.
    /// </summary>
    public class CustomerSelector : UserControl
    {
        private IContainer components;
        private SearchTextBox _customerSearch;
        private CustomerPicker _customerPicker;

        public CustomerSelector()
        {
            InitializeComponent();
            // Set here because the designer code assigns null to AddAction.
            _customerSearch.AddAction = CreateCustomer;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The early return for the designer still runs the finally block, so base.OnLoad and
            // the Load event happen in every case.
            try
            {
                // The instance is null in the designer, so the runtime setup is skipped there.
                if (EvmeVioApplication.Instance == null)
                {
                    return;
                }
                // If this line throws, the catch skips the timing setup below, so the search keeps
                // the designer's 500 ms delay.
                _customerSearch.ShowAddButton = EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.LocalChangesAreAllowed;
                // Without networking configuration the search waits 1000 ms and starts after 1
                // character, replacing the designer's 500 ms.
                if (NetworkingConfiguration.Instance == null)
                {
                    _customerSearch.DueTime = 1000;
                    _customerSearch.TextLength = 1;
                }
                else
                {
                    // These values are used as they are, with no range check here.
                    _customerSearch.DueTime = NetworkingConfiguration.Instance.DueTime;
                    _customerSearch.TextLength = NetworkingConfiguration.Instance.StartSearchLength;
                }
            }
            catch (Exception ex)
            {
                // Setup errors are only logged, so the control still loads with its designer
                // defaults.
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
            finally
            {
                base.OnLoad(e);
            }
        }

        /// <summary>
        /// The text shown in the empty search box.
        /// </summary>
        public string EmptySearchText
        {
            get { return _customerSearch.DefaultText; }
            set { _customerSearch.DefaultText = value; }
        }

        public string ResultTextNoSearch
        {
            get { return _customerPicker.ResultTextNoSearch; }
            set { _customerPicker.ResultTextNoSearch = value; }
        }

        public string ResultTextNoCustomersFound
        {
            get { return _customerPicker.ResultTextNoCustomersFound; }
            set { _customerPicker.ResultTextNoCustomersFound = value; }
        }

        /// <summary>
        /// Caps how many found customers the picker handles; the designer sets it to 10.
        /// </summary>
        public int CustomerCountThreshold
        {
            get { return _customerPicker.MaxFoundCustomerCount; }
            set { _customerPicker.MaxFoundCustomerCount = value; }
        }

        public event CustomerSelectedEventHandler CustomerSelected;
        public event EventHandler CustomerSelectionChanged;

        /// <summary>
        /// The patterns are passed on unchanged; their shape is decided by the search box.
        /// </summary>
        private void CustomerSearchSearchTextChanged(object sender, string[][] searchPatterns)
        {
            _customerPicker.InitWithSearchPattern(searchPatterns);
        }

        public bool MultipleSelection
        {
            get { return _customerPicker.MultipleSelection; }
            set { _customerPicker.MultipleSelection = value; }
        }

        private void CustomerPickerSearchBegin(object sender, EventArgs e)
        {
            // The picker is disabled while a search runs and enabled again on SearchEnd.
            _customerPicker.Enabled = false;
        }

        private void CustomerPickerSearchEnd(object sender, EventArgs e)
        {
            _customerPicker.Enabled = true;
        }

        /// <summary>
        /// The customer is passed on as received, and nothing happens when no handler is attached.
        /// </summary>
        private void CustomerPickerCustomerSelected(object sender, Application.DataObjects.Customer customer)
        {
            if (CustomerSelected != null)
            {
                CustomerSelected(this, customer);
            }
        }

        /// <summary>
        /// Customers listed here are given to the picker's ignore list; the designer starts it as
        /// an empty array.
        /// </summary>
        public Application.DataObjects.Customer[] IgnoredCustomers
        {
            get { return _customerPicker.IgnoreCustomers; }
            set { _customerPicker.IgnoreCustomers = value; }
        }

        public bool DrawBottomBorder
        {
            get { return _customerPicker.DrawBottomBorder; }
            set
            {
                // Invalidate(true) also repaints the child controls, so the picker's changed
                // border shows at once.
                _customerPicker.DrawBottomBorder = value;
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// Read only here; the selection changes only through the picker.
        /// </summary>
        public Application.DataObjects.Customer[] SelectedCustomers
        {
            get { return _customerPicker.SelectedCustomers; }
        }

        private void CustomerPickerCustomerSelectionChanged(object sender, EventArgs e)
        {
            if (CustomerSelectionChanged != null)
            {
                // A new EventArgs is sent rather than the picker's own arguments.
                CustomerSelectionChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Clears the results and the search text.
        /// </summary>
        internal void Reset()
        {
            // Null is assigned here, while the designer starts the list as an empty array.
            _customerPicker.Customers = null;
            _customerSearch.Reset();
        }

        public int SearchResultItemWidth
        {
            get { return _customerPicker.SearchResultItemWidth; }
            set { _customerPicker.SearchResultItemWidth = value; }
        }

        /// <summary>
        /// Also bound to the search box's add button in the constructor; the action is looked up by
        /// its name and reports back to CustomerCreated.
        /// </summary>
        public void CreateCustomer()
        {
            EvmeVioUI.Instance.RunAction(@"CreateNewCustomer", this.CustomerCreated);
        }

        private void CustomerCreated(IAction sender, ActionEventArgs args)
        {
            // A cancelled or failed creation leaves the search unchanged.
            if (args.Success == false)
            {
                return;
            }

            // The cast expects the action run under that name to be a CreateNewCustomerAction; any
            // other type would throw here.
            var customer = ((CreateNewCustomerAction)sender).Customer;
            if (customer == null)
            {
                return;
            }

            // Searching for the new customer's given name and name shows them in the picker, as
            // long as the search text change starts a search.
            _customerSearch.SearchText = string.Format(@"{0} {1}", customer.GivenName, customer.Name);
        }

        /// <summary>
        /// Passed to the picker as it is; the designer sets it to null.
        /// </summary>
        public CRMLocation CurrentLocation
        {
            get { return _customerPicker.CurrentLocation; }
            set { _customerPicker.CurrentLocation = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerSelector));
            this._customerSearch = new EvmeVio.GUI.Controls.Common.SearchTextBox();
            this._customerPicker = new EvmeVio.GUI.Controls.Customer.CustomerPicker();
            this.SuspendLayout();
            // 
            // _customerSearch
            // 
            this._customerSearch.AddAction = null;
            this._customerSearch.AddImage = ((System.Drawing.Image)(resources.GetObject("_customerSearch.AddImage")));
            this._customerSearch.AddText = "Neuen Kunde anlegen";
            this._customerSearch.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this._customerSearch.BackColor = System.Drawing.Color.White;
            this._customerSearch.DefaultText = "Suchen Sie hier nach Kundennamen ...";
            this._customerSearch.DueTime = 500;
            this._customerSearch.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._customerSearch.Location = new System.Drawing.Point(0, 0);
            this._customerSearch.Name = "_customerSearch";
            this._customerSearch.SearchText = "";
            this._customerSearch.Size = new System.Drawing.Size(630, 40);
            this._customerSearch.TabIndex = 1;
            this._customerSearch.SearchTextChanged += new EvmeVio.GUI.Controls.Common.SearchTextChangedEventHandler(this.CustomerSearchSearchTextChanged);
            // 
            // _customerPicker
            // 
            this._customerPicker.AllowDragCustomers = true;
            this._customerPicker.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this._customerPicker.CurrentLocation = null;
            this._customerPicker.Customers = new Application.DataObjects.Customer[0];
            this._customerPicker.DrawBottomBorder = true;
            this._customerPicker.DrawTopBorder = false;
            this._customerPicker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._customerPicker.IgnoreCustomers = new Application.DataObjects.Customer[0];
            this._customerPicker.Location = new System.Drawing.Point(0, 40);
            this._customerPicker.MaxFoundCustomerCount = 10;
            this._customerPicker.MultipleSelection = false;
            this._customerPicker.Name = "_customerPicker";
            this._customerPicker.ResultTextNoCustomersFound = "Es wurden keine Kunden gefunden...";
            this._customerPicker.ResultTextNoSearch = "... und fügen Sie die gefundenen Kunden von hier der Gruppe hinzu!";
            this._customerPicker.SearchResultItemWidth = 0;
            this._customerPicker.Size = new System.Drawing.Size(630, 200);
            this._customerPicker.TabIndex = 2;
            this._customerPicker.CustomerSelected += new EvmeVio.GUI.Controls.Customer.CustomerSelectedEventHandler(this.CustomerPickerCustomerSelected);
            this._customerPicker.CustomerSelectionChanged += new System.EventHandler(this.CustomerPickerCustomerSelectionChanged);
            this._customerPicker.SearchBegin += new System.EventHandler(this.CustomerPickerSearchBegin);
            this._customerPicker.SearchEnd += new System.EventHandler(this.CustomerPickerSearchEnd);
            // 
            // CustomerSelector
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._customerSearch);
            this.Controls.Add(this._customerPicker);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CustomerSelector";
            this.Size = new System.Drawing.Size(630, 240);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
