/*
 * Shows a list of customers, optionally tied to an Appointment, and lets the user add or remove
 * them in an edit mode. Adding goes through the Customers setter into FillList, which sorts with
 * CustomerProfileComparer, inserts a headline per category when ShowProfiles is set, and builds
 * each row through CreateCustomerListItem; removing deletes the checked rows directly. Turning
 * EditMode on shows the embedded CustomerSelector, makes it hide the current members and starts
 * CRM customer identification with this control as handler, so identified customers arrive through
 * CustomerIdentificated and AddCustomer. Changes raise CustomersAdded or CustomersDeleted, and
 * participation clicks set ParticipationChanged unless a fill is running.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.SyncServices;
using EvmeVio.GUI.Controls.CalendarControls;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using Action = System.Action;
using Image = System.Drawing.Image;
using ListBox = EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox;
using Point = System.Drawing.Point;

#endregion

namespace EvmeVio.GUI.Controls.Customer
{
    /// <summary>
    ///   View for assigning <see cref = "Application.DataObjects.Customer" />s.
    /// </summary>
    public class CustomerListView : UserControl, ICustomerIdentificationHandler
    {
        #region fields

        #region customer profile comparer

        /// <summary>
        ///   Compares two customers and their profiles for sorting
        /// </summary>
        public class CustomerProfileComparer : IComparer<EvmeVio.Application.DataObjects.Customer>
        {
            /// <summary>
            /// ShowProfiles is fixed for the comparer's lifetime; FillList creates a new comparer
            /// on every fill so the current sort mode applies.
            /// </summary>
            public CustomerProfileComparer(bool showProfiles)
            {
                ShowProfiles = showProfiles;
            }

            public bool ShowProfiles { get; private set; }

            /// <summary>Compares two customers.</summary>
            /// <remarks>The customers are first compared by profile. If the 2 profiles are the same, they are sorted
            ///   by their names.</remarks>
            /// <returns>
            ///   A 32-bit signed integer that indicates the relative values of x and y, as shown in the following table.
            ///   <list type="table"><listheader><term>Value</term><description>Meaning</description></listheader><item><term>
            ///     Less than zero
            ///   </term><description>
            ///     x is less than y.
            ///   </description></item><item><term>Zero</term><description>x equals y.</description></item><item><term>
            ///     Greater than zero
            ///   </term><description>x is greater than y.</description></item></list></returns>
            /// <param name="x">The first customer.</param>
            /// <param name="y">The second customer.</param>
            public int Compare(EvmeVio.Application.DataObjects.Customer x, EvmeVio.Application.DataObjects.Customer y)
            {
                // Null customers sort before any non-null customer, and two nulls are equal, so
                // the list handed to Sort may contain nulls; FillList skips them afterwards.
                if (x == null && y == null)
                    return 0;
                if (x == null)
                    return -1;
                if (y == null)
                    return 1;
                var result = 0;
                if (ShowProfiles)
                {
                    try
                    {
                        // The lookup runs for every comparison, so sorting n customers costs on
                        // the order of n log n category lookups. A customer whose CRMInformation
                        // is null makes this line throw, and the catch below leaves result at 0.
                        var c1 = EvmeVioApplication.Instance.CRM.GetCustomerCategory(x.CRMInformation.CRMCategoryId);
                        var c2 = EvmeVioApplication.Instance.CRM.GetCustomerCategory(y.CRMInformation.CRMCategoryId);
                        // Customers whose category cannot be resolved sort before those with one,
                        // matching the order in which FillList emits their headlines.
                        if (c1 == null && c2 == null)
                            return 0;
                        if (c1 == null)
                            return -1;
                        if (c2 == null)
                            return 1;
                        // Ordinal comparison orders by character code, so "Zeta" sorts before
                        // "alpha" because uppercase letters come first.
                        result = String.Compare(c1.DisplayName, c2.DisplayName, StringComparison.Ordinal);

                        if (result != 0)
                            return result;
                    }
                    catch (Exception ex)
                    {
                        // After a failed lookup the order falls back to the given-name and
                        // birthday comparisons below instead of aborting the sort.
                        result = 0;
                    }
                }
                else
                {
                    // In name mode null names count as empty, so a customer without a Name sorts
                    // first. In profile mode Name is not compared at all; ties go straight to the
                    // given name.
                    result = String.Compare(x.Name ?? "", y.Name ?? "", StringComparison.Ordinal);
                }
	            // Tie-break for both modes; with equal category or equal Name, "Anna" comes before
	            // "Berta".
	            if (result == 0)
		            result = string.Compare (x.GivenName??"", y.GivenName??"", StringComparison.Ordinal);
				// Last tie-break: with equal names the earlier birthday sorts first; identical
				// customers compare as 0.
				if (result == 0)
					return DateTime.Compare (x.Birthday, y.Birthday);
                return result;
            }
        }
        #endregion

        /// <summary>
        /// Drives both the sort order and whether category headlines are inserted by FillList; the
        /// constructor sets it to true and the sort radio buttons switch it before refilling.
        /// </summary>
        public bool ShowProfiles;

        private bool _inEditMode;

        private Appointment _appointment;

        /// <summary>
        /// Besides holding the appointment, it decides through CheckEmailAdress whether added
        /// customers need a valid email address.
        /// </summary>
        public Appointment Appointment
        {
            get { return _appointment; }
            set
            {
                // The results button visibility is recomputed on every assignment, including null.
                _appointment = value;
                InitAppointmentResultsAddon (Appointment);
            }
        }
        #endregion

        #region properties

        /// <summary>
        /// When true, AddCustomers leaves edit mode after a successful add. CustomerIdentificated
        /// clears it while adding an identified customer, so identification keeps edit mode open.
        /// </summary>
        public bool FinishAfterAddCustomers
        {
            get;
            set;
        }

        /// <summary>
        /// Optional factory for rows; when null, CreateCustomerListItem builds a plain
        /// CustomerListItem. Returning a ParticipantListItem enables the participation tracking.
        /// </summary>
        public Func<EvmeVio.Application.DataObjects.Customer, CustomerListItem> CreateCustomerDelegate
        {
            get;
            set;
        }

        /// <summary>
        /// 	gets/sets a value indicating whether the 
        /// 	control is in edit mode or not.
        /// </summary>
        public bool EditMode
        {
            get
            {
                return _inEditMode;
            }

            set
            {
                // Without a running application the value is not even stored, so EditMode keeps
                // its old value.
                if (EvmeVioApplication.Instance == null)
                {
                    return;
                }

                // The value is stored before the control check, so a value set before the list
                // exists is kept and applied by later fills through item.EditMode.
                _inEditMode = value;

                //Only do the following after the control has been created!
                if (_customerList == null)
                {
                    return;
                }

                // update list items
                foreach (EvmeVioListItem item in _customerList.Items)
                {
                    item.EditMode = _inEditMode;
                }

                _buttonFinishEditing.Visible = _inEditMode;
                _rbPanelSort.Visible = !_inEditMode;
                _editMembers.Visible = !_inEditMode;

                // visibility of edit mode
                _customerSearch.Visible = _inEditMode; //edit mode customer search
                _toolBarEdit.Visible = _inEditMode;
                _toolBar.DrawBottomLine = !_inEditMode;

                if (EditMode)
                {
                    // The search takes a third of the height but at least 200 pixels: at a height
                    // of 700 it gets 233, at 450 it gets 200.
                    _customerSearch.Height = Math.Max(200, Height / 3);
                    _toolBarEdit.Top = _customerSearch.Bottom;
                    _panelMembers.Top = _toolBarEdit.Bottom;

                    //nur Kunden anzeigen, die noch nicht in der Gruppe sind
                    _customerSearch.IgnoredCustomers = Customers;
                    // Reset runs after IgnoredCustomers is set, so the fresh search already hides
                    // the current members.
                    _customerSearch.Reset();
                    _customerSearch.Focus();

                    //Start Customer identification
                    EvmeVioApplication.Instance.CRM.StartCustomerIdentification(this);
                }
                else
                {
                    //End Customer Indentification
                    EvmeVioApplication.Instance.CRM.EndCustomerIdentification();

                    // 60 is the height of the top toolbar, so the members panel sits right below
                    // it once the search and edit toolbar are hidden.
                    _panelMembers.Top = 60;
                    // Both buttons are re-enabled only by later selection or check changes, so
                    // leaving edit mode never keeps a stale enabled state.
                    _buttonAdd.Enabled = _buttonRemove.Enabled = false;
                }

                _actionBar.Visible = EditMode;
                // Creating customers needs both the user right and a customer administration
                // system that allows local changes; the bar stays visible but disabled otherwise.
                _actionBar.Enabled = UserRights.Current.CanCreateCustomers &&
                                     EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.LocalChangesAreAllowed;

                // The members panel fills whatever height is left below its new top.
                _panelMembers.Height = Height - _panelMembers.Top;

                if (EditModeChanged != null)
                    EditModeChanged(this, new EventArgs());
            }
        }

        public int SearchResultItemWidth
        {
            get
            {
                return _customerSearch.SearchResultItemWidth;
            }

            set
            {
                _customerSearch.SearchResultItemWidth = value;
            }
        }

        public string EditButtonText
        {
            get
            {
                return _editMembers.Text;
            }

            set
            {
                _editMembers.Text = value;
            }
        }

        /// <summary>
        /// Write-only; each relation is resolved by CustomerId, relations whose customer cannot be
        /// found are skipped, and the rest replace the whole list.
        /// </summary>
        public IEnumerable<AppointmentCustomerRelation> CustomersByCustomerRelations
        {
            set
            {
                var ls = new List<EvmeVio.Application.DataObjects.Customer>();
                foreach (var relation in value)

                {
                    var s = EvmeVio.Application.DataObjects.Customer.GetCustomerById(relation.CustomerId);
                    if (s != null)
                        ls.Add(s);
                }
                FillList(ls);
            }
        }



        public EvmeVio.Application.DataObjects.Customer[] Customers
        {
            get
            {
                // Only CustomerListItem rows count, so headlines are skipped; the order is the
                // displayed, sorted order.
                return _customerList.Items.OfType<CustomerListItem>().Select(item => item.Customer).ToArray();
            }

            set
            {
                // Null disposes the images of the current rows but leaves the rows in the list.
                if (value == null)
                {
                    DisposeListItemImages();
                    return;
                }

                FillList(value);
            }
        }

        internal void LockGUIElementsForOnlineBookedAppointments(bool isOnlineBooked)
        {
                // For online-booked appointments editing, finishing and removing are blocked;
                // adding is not touched here.
                _editMembers.Enabled = _buttonFinishEditing.Enabled = _buttonRemove.Enabled = !isOnlineBooked;
        }

        /// <summary>
        ///   Whether the participation buttons of customer list items can be clicked or not.
        /// </summary>
        internal bool LockCustomerParticipationButtons
        {
            get
            {
                return _lockCustomerParticipationButtons;
            }

            set
            {
                // Locking also leaves edit mode and unlocking enters it, since EditMode is set to
                // the inverse. Listeners receive EditModeChanged from that setter and once more
                // below.
                _lockCustomerParticipationButtons = value;
                EditMode = !value;
                foreach (var item in _customerList.Items)
                {
                    if (item is ParticipantListItem)
                    {
                        ((ParticipantListItem)item).LockParticipationButtons = value;
                    }
                }

                if (EditModeChanged != null)
                    EditModeChanged(this, new EventArgs());
            }
        }

        public CustomerListItem GetItemForCustomer(EvmeVio.Application.DataObjects.Customer customer)
        {
            // Matches by Internal.InternalId rather than by reference, so a different instance of
            // the same customer is found; returns null when no row holds it.
            foreach (var item in _customerList.Items)
            {
                if (item is CustomerListItem && ((CustomerListItem)item).Customer.Internal.InternalId == customer.Internal.InternalId)
                    return (CustomerListItem)item;
            }
            return null;
        }

        /// <summary>
        ///   Gets or sets the current location to map to a customer while being identified in the future.
        /// </summary>
        /// <value>The current location.</value>
        public CRMLocation CurrentLocation
        {
            get
            {
                return _customerSearch.CurrentLocation;
            }
            set
            {
                _customerSearch.CurrentLocation = value;
            }
        }

        /// <summary>
        /// Gets whether this control has been edited since the property <see cref="Customers"/> had been set.
        /// </summary>
        public bool ParticipationChanged { get; internal set; }

        public Image NoImageIcon
        {
            get
            {
                // The icon field is static, so it is loaded once and shared by every
                // CustomerListView instance.
                if (_noImageIcon == null)
                {
                     _noImageIcon = GUITools.GetImage("internal::icon_customer_light", false);
                }
                return _noImageIcon;
            }
        }

        public Image NoImageIconOver
        {
            get
            {
                if (_noImageIconOver == null)
                {
                    _noImageIconOver = GUITools.GetImage("internal::icon_customer_white", false);
                }
                return _noImageIconOver;
            }
        }

        #endregion

        #region fields

        private static Image _noImageIcon;
        private static Image _noImageIconOver;

        public Action<EvmeVio.Application.DataObjects.Customer, CustomerListItem> CustomerAddedDelegate;

        #endregion

        #region local fields

        /// <summary>
        /// Holds FinishAfterAddCustomers while CustomerIdentificated temporarily clears it.
        /// </summary>
        private bool _finishAfterAddCustomersState;

        /// <summary>
        ///   Whether the participation buttons of the customer list items of this control can be clicked or not.
        /// </summary>
        private bool _lockCustomerParticipationButtons;

        /// <summary>
        ///   Whether the control is currently being initialized or filled.
        /// </summary>
        private bool InitMode;

        #endregion

        #region constructor(s) / destructor

        /// <summary>Initializes a new instance of the <see cref="CustomerListView"></see> class.</summary>
        public CustomerListView()
        {
            InitializeComponent();

            ShowProfiles = true;
            _rbPanelSort.RadioButtonStyle = EvmeVioRadioButtonStyle.Drawn;

            //Unregister Events on Form Closing
            if (ParentForm != null)
            {
                ParentForm.FormClosing += ParentFormClosing;
            }

            // Init writes texts to the controls created by InitializeComponent, so it must run
            // after it.
            Init();
        }

        private void ParentFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //Free Events
                if (ParentForm != null)
                {
                    ParentForm.FormClosing -= ParentFormClosing;
                }

                //Dispose Images
                DisposeListItemImages();
            }
            catch { }
        }

        #endregion

        #region initialization / identification

        /// <summary>
        ///   Adds an identified customer to the list.
        /// </summary>
        /// <param name="args">The identification event data.</param>
        /// <param name="customer">The identified customer.</param>
        public void CustomerIdentificated(CustomerIdentificationEventArgs args, EvmeVio.Application.DataObjects.Customer customer)
        {
            // The flag is suspended so that adding an identified customer does not end edit mode;
            // it is restored on both the null path and after the add.
            _finishAfterAddCustomersState = FinishAfterAddCustomers;
            FinishAfterAddCustomers = false;

            if (customer == null)
            {
                FinishAfterAddCustomers = _finishAfterAddCustomersState;
                return;
            }

            // Identification can report from another thread; Invoke blocks until AddCustomer has
            // run on the UI thread, so the restore below happens after the add.
            if (InvokeRequired)
            {
                Invoke(new Action<EvmeVio.Application.DataObjects.Customer>(AddCustomer), customer);
            }
            else
            {
                AddCustomer(customer);
            }

            FinishAfterAddCustomers = _finishAfterAddCustomersState;
        }

        /// <summary>Sets the localized texts and the action bar.</summary>
        private void Init()
        {
            // While InitMode is true, participation callbacks from new rows are ignored.
            InitMode = true;

            _buttonAdd.Text = EvmeVio.Localization.Common.ButtonAdd;
            _buttonRemove.Text = EvmeVio.Localization.Common.ButtonRemove;
            _buttonFinishEditing.Text = EvmeVio.Localization.Common.ButtonDone;
            _editMembers.Text = EvmeVio.Localization.Application.CustomerListView_EditMembers;
            _rbSortByProfile.Text = EvmeVio.Localization.Application.CustomerListView_SortByProfile;
            _rbSortByName.Text = EvmeVio.Localization.Application.CustomerListView_SortByName;
            _customerSearch.ResultTextNoCustomersFound = EvmeVio.Localization.Application.CustomerListView_ResultNoCustomers;
            _customerSearch.ResultTextNoSearch = EvmeVio.Localization.Application.CustomerListView_ResultTextNoSearch;
            _customerSearch.EmptySearchText = EvmeVio.Localization.Application.CustomerListView_EmptySearchText;
            _appointmentResultsButton.Text = EvmeVio.Localization.Application.AppointmentResults_AddResultsButtonText;

            CreateAddButton();

            InitMode = false;
        }

        /// <summary>Shows the results button only if the appointment's category has results.</summary>
        /// <param name="appointment">The appointment.</param>
        public void InitAppointmentResultsAddon(Appointment appointment)
        {
            // Delegates the decision to AppointmentResultService; the button is hidden when the
            // appointment's category has no results.
            _appointmentResultsButton.Visible = AppointmentResultService.AppointmentCategoryHasResults(appointment);
        }

        private void CreateAddButton()
        {
            // Reset clears earlier actions, so calling this again leaves exactly one add action.
            _actionBar.Reset();
            _actionBar.AddAction(EvmeVio.Localization.Common.ButtonAdd ?? string.Empty, GUITools.GetImage("internal::icon_add_20_white", false), new Action(AddClicked));
        }

        private void AddClicked()
        {
            // Creating a new customer is handled by the embedded CustomerSelector.
            _customerSearch.CreateCustomer();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Repeats the edit-mode layout from the EditMode setter; outside edit mode the anchors
            // of the members panel handle resizing.
            if (EditMode)
            {
                _customerSearch.Height = Math.Max(200, Height / 3);
                _toolBarEdit.Top = _customerSearch.Bottom;
                _panelMembers.Top = _toolBarEdit.Bottom;
                _panelMembers.Height = Height - _panelMembers.Top;
            }
        }

        #endregion

        #region events

        public event CustomersEventHandler CustomersAdded;

        public event CustomersEventHandler CustomersDeleted;


        public event EventHandler ResultsEdited;

        public event EventHandler EditModeChanged;


        /// <summary>
        ///   Raises the <see cref="E:CustomersAdded"></see> event.
        /// </summary>
        /// <param name="customers">The customers added. <see cref="DataObject"></see>
        /// 	s of type
        /// 	<see cref="Application.DataObjects.Customer"></see>.</param>
        protected virtual void OnCustomersAdded(EvmeVio.Application.DataObjects.Customer[] customers)
        {
            if (CustomersAdded != null)
            {
                CustomersAdded(this, customers);
            }
        }

        /// <summary>Raises the <see cref="E:CustomersDeleted"></see> event.</summary>
        /// <param name="customers">The deleted customers. <see cref="DataObject"></see>
        /// 	s of type
        /// 	<see cref="Application.DataObjects.Customer"></see>.</param>
        protected virtual void OnCustomersDeleted(EvmeVio.Application.DataObjects.Customer[] customers)
        {
            if (CustomersDeleted != null)
            {
                CustomersDeleted(this, customers);
            }
        }

        /// <summary>Handles the CheckedChanged event of the _rbSortByProfile control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"></see> instance containing the event data.</param>
        private void RbSortByProfileCheckedChanged(object sender, EventArgs e)
        {
            ShowProfiles = true;
            FillList(Customers);
        }

        /// <summary>Handles the Click event of the _rbSortByName control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"></see> instance containing the event data.</param>
        private void RbSortByNameCheckedChanged(object sender, EventArgs e)
        {
            ShowProfiles = false;
            FillList(Customers);
        }

        #endregion

        #region methods

        /// <summary>Fills the list.</summary>
        private void FillList(IEnumerable<EvmeVio.Application.DataObjects.Customer> customers)
        {
            // Without a running application nothing is filled and the current rows stay.
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            // Invoke is synchronous, so the caller returns only after the list has been refilled
            // on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new Action<IEnumerable<EvmeVio.Application.DataObjects.Customer>>(FillList), customers);
                return;
            }

            InitMode = true;
            // The list is always rebuilt from scratch, so every fill re-sorts and re-creates every
            // row and headline.
            _customerList.Items.Clear();


            if (customers == null)
            {
                return;
            }

            // Sorting a copy leaves the caller's collection untouched; List.Sort is not stable, so
            // customers that compare equal may swap places.
            var li = new List<EvmeVio.Application.DataObjects.Customer>(customers);
            li.Sort(new CustomerProfileComparer(ShowProfiles));
            // Because the list is sorted by category name, customers of one category are
            // contiguous and a headline is added each time the name changes: categories A, A, B
            // give headline A, two rows, headline B, one row. Since header starts empty, a leading
            // group whose name is "" gets no headline.
            var header = string.Empty;

            using (var session = new DatabaseSession())
            {
                var currentImageLoadingCounter = 0;

                foreach (var c in li)
                {
                    if (c == null)
                        continue;

                    if (ShowProfiles)
                    {
                        string n;
                        if (c.CRMInformation == null)
                        {
                            n = SystemStrings.ProfileNameNone;
                        }
                        else
                        {
                            var cat = EvmeVioApplication.Instance.CRM.GetCustomerCategory(c.CRMInformation.CRMCategoryId);
                            // An unresolvable category yields an empty name, grouping those
                            // customers under the empty header.
                            n = cat == null ? "" : cat.DisplayName;
                        }

                        if (header != n)
                        {
                            header = n;
                            _customerList.Items.Add(new HeadlineListItem(n)
                            {
                                IsSelectable = false
                            });
                        }
                    }

                    CustomerListItem newItem = CreateCustomerListItem(c);
                    newItem.IsSelectable = false;
                    // This overrides the EditMode that CreateCustomerListItem derived from
                    // LockCustomerParticipationButtons.
                    newItem.EditMode = EditMode;

                    newItem.NoImageIcon = NoImageIcon;
                    newItem.NoImageIconOver = NoImageIconOver;

                    newItem.SubText = c.ToolTipInfo();

                    // Thumbnails are loaded for at most MaxVisibleCustomerEntries rows, in sorted
                    // order; a negative value means no limit. With a limit of 20 the first 20 rows
                    // get an image and the rest keep the fallback icons set above; a limit of 0
                    // loads none.
                    if (currentImageLoadingCounter < NetworkingConfiguration.Instance.MaxVisibleCustomerEntries
                        || NetworkingConfiguration.Instance.MaxVisibleCustomerEntries < 0)
                    {
                        currentImageLoadingCounter++;
                        // All thumbnails of one fill share the single database session opened
                        // above.
                        c.LoadThumbnail(session.SessionId);
                        newItem.Image = c.Thumbnail;
                    }

                    _customerList.Items.Add(newItem);
                }
            }
            InitMode = false;
        }

        public virtual CustomerListItem CreateCustomerListItem(EvmeVio.Application.DataObjects.Customer customer)
        {
            // Virtual so derived views can change how rows are built; the delegate takes
            // precedence over the default CustomerListItem.
            var item = CreateCustomerDelegate == null ? new CustomerListItem(customer) : CreateCustomerDelegate(customer);
            item.EditMode = !LockCustomerParticipationButtons;

            // Absent, present and move clicks all report to ParticipationChangedHandler, which
            // sets ParticipationChanged.
            if (item is ParticipantListItem)
            {
                ((ParticipantListItem) item).LockParticipationButtons = LockCustomerParticipationButtons;
                ((ParticipantListItem) item).ParticipantSetAbsentDelegate += ParticipationChangedHandler;
                ((ParticipantListItem) item).ParticipantSetPresentDelegate += ParticipationChangedHandler;
                ((ParticipantListItem) item).ParticipantMoveClickedDelegate += ParticipationChangedHandler;
            }

            return item;
        }

        private void ParticipationChangedHandler(ParticipantListItem participantListItem)
        {
            // Callbacks raised while filling or initializing are not user edits and must not mark
            // the view as changed.
            if (InitMode) return;
            ParticipationChanged = true;
        }

        private void EditMembersClick(object sender, EventArgs e)
        {
            // Toggles edit mode; the same button is hidden while editing, so from here it only
            // enters edit mode.
            EditMode = !EditMode;
        }

        /// <summary>Handles the Click event of the _buttonFinishEditing control.
        ///   </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"></see> instance containing the event data.</param>
        private void ButtonFinishEditingClick(object sender, EventArgs e)
        {
            // The finish button is visible only in edit mode, so this toggle leaves it.
            EditMode = !EditMode;
        }

        /// <summary>Handles the DragDrop event of the _customerList control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"></see> instance containing the event
        ///   data.</param>
        private void CustomerListDragDrop(object sender, DragEventArgs e)
        {
            // Only move drags that carry a Customer object are accepted, matching the effect
            // granted in CustomerListDragEnter.
            if (e.AllowedEffect == DragDropEffects.Move
                && e.Data.GetDataPresent(typeof(EvmeVio.Application.DataObjects.Customer)))
            {
                AddCustomers(new[] { (EvmeVio.Application.DataObjects.Customer)e.Data.GetData(typeof(EvmeVio.Application.DataObjects.Customer)) });
            }
        }

        /// <summary>Adds the customers.</summary>
        /// <param name="customers">The customers to add.</param>
        public void AddCustomers(params EvmeVio.Application.DataObjects.Customer[] customers)
        {
            // A null array is ignored; an empty array still refills the list and raises
            // CustomersAdded with no customers.
            if (customers == null)
            {
                return;
            }

            // Marshals to the UI thread and returns, so the work below runs once.
            if (InvokeRequired)
            {
                Invoke(new Action<EvmeVio.Application.DataObjects.Customer[]>(AddCustomers), customers);
                return;
            }

            // Null means no email check applies; otherwise the list holds the customers whose
            // email is empty or invalid.
            List<EvmeVio.Application.DataObjects.Customer> invalidCustomers = CheckEmailAdress(customers);

            if (invalidCustomers != null && invalidCustomers?.Count != 0)
            {
                // One warning lists all affected customers by full name, joined with commas.
                ApplicationHelperTools.ShowWarning(EvmeVio.Localization.Application.CustomerListView_CustomerHasNoEmail, string.Format(EvmeVio.Localization.Application.CustomerListView_CustomerHasNoEmailDescription,CustomerNames(invalidCustomers)),false, false);
            }

            // The new set is built from the current members plus the incoming array and assigned
            // through Customers, so the whole list is re-sorted and rebuilt. No duplicate check
            // happens here; AddCustomer does that before calling.
            var li = new List<EvmeVio.Application.DataObjects.Customer>(Customers);

            if (invalidCustomers != null && invalidCustomers?.Count != 0)
            {
                foreach (EvmeVio.Application.DataObjects.Customer c in invalidCustomers)
                {
                    li.Remove(c);
                }
            }
                   
            li.AddRange(customers);
            Customers = li.ToArray();
            // Keeps the search from offering customers that are now members.
            _customerSearch.IgnoredCustomers = Customers;


            // The event carries only the incoming customers, not the full member set.
            OnCustomersAdded(customers);

            if (FinishAfterAddCustomers)
                EditMode = false;
        }

        /// <summary>
        /// Get a string of all customer names
        /// </summary>
        /// <param name="invalidCustomers"> List of invalid customers </param>
        /// <returns> string of customer names </returns>
        private string CustomerNames(List<EvmeVio.Application.DataObjects.Customer> invalidCustomers)
        {
            // Null and empty inputs both yield an empty string.
            if (invalidCustomers == null || invalidCustomers?.Count == 0)
            {
                return string.Empty;
            }

            string customerNames = string.Empty; 

            // Names are joined with ", ": customers "Anna Berg" and "Carl Dorn" give "Anna Berg,
            // Carl Dorn".
            foreach (EvmeVio.Application.DataObjects.Customer c in invalidCustomers)
            {
                if (customerNames == string.Empty)
                {
                    customerNames += c.FullName;
                }
                else
                {
                    customerNames = customerNames + ", " + c.FullName;
                }
            }

            return customerNames;
        }

        /// <summary>
        /// Check if emails are valid and return invalid emails
        /// </summary>
        /// <param name="customers"> Customers to check </param>
        /// <returns> List of invalid customers </returns>
        private List<EvmeVio.Application.DataObjects.Customer> CheckEmailAdress( EvmeVio.Application.DataObjects.Customer[] customers)
        {
            // Because ! applies to the nullable IsOnlineCourse, the check returns null unless the
            // appointment exists and is an online course, so other appointments skip the email
            // check.
            if (Appointment == null || !Appointment?.IsOnlineCourse == true)
            {
                return null;
            }
                
            // A customer counts as invalid when its email is missing, whitespace only, or rejected
            // by ApplicationHelperTools.IsValidEmail.
            List<EvmeVio.Application.DataObjects.Customer> invalidMails = customers?.Where( c =>  string.IsNullOrEmpty (c?.Contact?.Email?.Trim()) || !ApplicationHelperTools.IsValidEmail(c?.Contact?.Email)).ToList();

            if (invalidMails != null && invalidMails.Count > 0)
            {
                using (var session = new DatabaseSession())
                {
                    foreach (var cust in invalidMails)
                    {
                        // ItemConverters.ExpandCustomerWithIdentifyerEmail runs only for customers
                        // with no email at all, all in one database session.
                        if (string.IsNullOrEmpty(cust?.Contact?.Email?.Trim()))
                        {
                            ItemConverters.ExpandCustomerWithIdentifyerEmail(session.SessionId, cust);
                        }
                    }
                }
            }

            // The filter runs again so the returned list reflects the customers' state after the
            // call above.
            return customers?.Where(c => string.IsNullOrEmpty(c?.Contact?.Email?.Trim()) || !ApplicationHelperTools.IsValidEmail(c?.Contact?.Email))?.ToList();
        }

        public void AddCustomer(EvmeVio.Application.DataObjects.Customer customer)
        {
            // Unlike AddCustomers, this path skips customers already present, compared by
            // InternalId against the search's ignored customers, since identification can report
            // the same customer twice.
            if (customer == null)
            {
                return;
            }
            //prevent adding again duplicates(in identification they can occur) 
            if (_customerSearch.IgnoredCustomers.Any(ignoredCustomer => ignoredCustomer.Internal.InternalId == customer.Internal.InternalId))
            {
                return;
            }

            // The thumbnail is loaded here, independent of the visible-entry limit in FillList.
            customer.LoadThumbnail();
            AddCustomers(new[] { customer });

            // The row is looked up after the refill, because AddCustomers re-creates every row.
            CustomerAddedDelegate?.Invoke(customer, GetItemForCustomer(customer));
        }

        /// <summary>Removes the customers.</summary>
        /// <param name="customers">The customers to remove.</param>
        public void RemoveCustomers(params EvmeVio.Application.DataObjects.Customer[] customers)
        {
            // Rows are selected by Contains, which uses the customers' equality; the resulting
            // CustomerListItem array binds to the private IEnumerable overload.
            RemoveCustomers(_customerList.Items.Cast<object>().Where(item => item is CustomerListItem && customers.Contains((item as CustomerListItem).Customer)).Select(item => item as CustomerListItem).ToArray());
        }

        /// <summary>Handles the DragEnter event of the _customerList control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"></see> instance containing the event
        ///   data.</param>
        private void CustomerListDragEnter(object sender, DragEventArgs e)
        {
            // Only move drags carrying a Customer object show a drop effect; everything else is
            // refused.
            if (e.AllowedEffect == DragDropEffects.Move
                && e.Data.GetDataPresent(typeof(EvmeVio.Application.DataObjects.Customer)))
            {
                e.Effect = e.AllowedEffect;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>Handles the CustomerSelectionChanged event of the _customerSearch control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"></see> instance containing the event data.</param>
        private void CustomerSearchCustomerSelectionChanged(object sender, EventArgs e)
        {
            ProcessCustomerSelectionChanged();
        }

        /// <summary>Processes the customer selection being changed.</summary>
        private void ProcessCustomerSelectionChanged()
        {
            _buttonAdd.Enabled = _customerSearch.SelectedCustomers.Length != 0;
            // The button text shows the selection count, for example "(3)" for three selected
            // customers, and no suffix when nothing is selected.
            _buttonAdd.Text = EvmeVio.Localization.Application.CustomerListView_AddCustomer + (_buttonAdd.Enabled ? " (" + _customerSearch.SelectedCustomers.Length + ")" : string.Empty);
        }

        /// <summary>Handles the Click event of the _buttonAdd control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"></see> instance containing the event data.</param>
        private void ButtonAddClick(object sender, EventArgs e)
        {
            // Adds every selected search result at once; the button is disabled when nothing is
            // selected.
            AddCustomers(_customerSearch.SelectedCustomers);
        }

        /// <summary>
        ///   Handles the CustomerSelected event of the _customerSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="customer">The customer.</param>
        private void CustomerSearchCustomerSelected(object sender, EvmeVio.Application.DataObjects.Customer customer)
        {
            // A single selection from the search, such as a direct pick, is added immediately.
            AddCustomers(new[] { customer });
        }

        /// <summary>Handles the ItemCheckStateChanged event of the _customerList control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="item">The item.</param>
        private void CustomerListItemCheckStateChanged(object sender, EvmeVioListItem item)
        {
            // Headlines may not stay checked, so the remove action only ever sees customer rows.
            if (item is HeadlineListItem)
            {
                item.Checked = false;
                return;
            }

            ProcessRemoveButton();
        }

        /// <summary>Processes the remove button being clicked.</summary>
        private void ProcessRemoveButton()
        {
            // Enablement and the count suffix follow the number of checked rows, for example
            // "(2)".
            _buttonRemove.Enabled = _customerList.CheckedItems.Length != 0;
            _buttonRemove.Text = EvmeVio.Localization.Application.CustomerListView_RemoveCustomer + (_buttonRemove.Enabled ? " (" + _customerList.CheckedItems.Length.ToString() + ")" : string.Empty);
        }

        /// <summary>Handles the Click event of the _buttonRemove control.
        ///   </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"></see> instance containing the event data.</param>
        private void ButtonRemoveClick(object sender, EventArgs e)
        {
            // Every checked row is removed; headlines are never among them because their checks
            // are reset.
            var items = _customerList.CheckedItems;
            RemoveCustomers(items);
        }

        /// <summary>Removes the customers.</summary>
        /// <param name="items">The items.</param>
        private void RemoveCustomers(IEnumerable<EvmeVioListItem> items)
        {
            // The removed customers are collected for CustomersDeleted while their rows are taken
            // out of the list box.
            var li = new List<EvmeVio.Application.DataObjects.Customer>();
            foreach (var item in items)
            {
                li.Add(((CustomerListItem)item).Customer);
                // Rows are removed in place without a refill, so order and headlines remain; a
                // headline whose customers are all removed stays.
                _customerList.Items.Remove(item);
            }

            // Removed customers become available in the search again.
            _customerSearch.IgnoredCustomers = Customers;

            ProcessRemoveButton();
            ProcessCustomerSelectionChanged();
            // Buttons are refreshed before listeners learn about the removal.
            OnCustomersDeleted(li.ToArray());
        }


        private void _customerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Identification is ended only on explicit disposal, which also covers disposal while
            // still in edit mode.
            if (disposing)
            {
                EvmeVioApplication.Instance.CRM.EndCustomerIdentification();
            }

            // Row images are disposed on both the explicit and the finalizer path.
            DisposeListItemImages();

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void DisposeListItemImages()
        {
            // The cast throws for headline rows and for rows without a CustomerListItem type; the
            // catch skips them and continues with the next row.
            foreach (var item in _customerList.Items)
            {
                try
                {
                    var img = ((CustomerListItem) item)?.Image;
                    if (img != null)
                    {
                        img.Dispose();
                        img = null;
                    }
                }
                catch
                {
                    // ignored
                }
            }
        }

        private void AppointmentResultsButton_Click(object sender, EventArgs e)
        {
            // The dialog is modal and fixed to 346 by 360 pixels; a new one is created for each
            // click.
            var dialog = new AppointmentResultDialog(Appointment);
            dialog.Size = new Size(346, 360);
            dialog.ShowDialog();

            // Results are stored only when the dialog closes with OK.
            if (dialog.DialogResult == DialogResult.OK)
            {
                //Post results
                foreach (var result in dialog.GetResults ())
                {
					// Each result is inserted or updated on its own.
					AppointmentResultService.InsertOrUpdateDb (result);
                }

				// The appointment is created first when needed; ResultsEdited is raised only when
				// that call returns true and someone is listening.
				if (AppointmentResultService.CreateAppointmentIfNonexistant (Appointment) && ResultsEdited != null)
					ResultsEdited (this, new EventArgs ());
            }

            //Do nothing on cancel
        }

        #endregion

        #region components

        /// <summary>The listbox displaying the customers.</summary>
        private EvmeVioListBox _customerList;


        /// <summary>The required designer variable.</summary>
        private IContainer components;

        /// <summary>The all member customers panel</summary>
        private Panel _panelMembers;

        private EvmeVioToolBar _toolBar;
        private EvmeVioToolbarButton _editMembers;
        private EvmeVioRadioButtonPanel _rbPanelSort;
        private EvmeVioRadioButton _rbSortByProfile;
        private EvmeVioRadioButton _rbSortByName;
        /// <summary>
        /// Shown only in edit mode; its IgnoredCustomers always mirrors the current members so it
        /// offers only customers not yet in the list.
        /// </summary>
        private CustomerSelector _customerSearch;
        private EvmeVioToolBar _toolBarEdit;
        private EvmeVioToolbarButton _buttonFinishEditing;
        private EvmeVioToolbarButton _buttonRemove;
        private EvmeVioToolbarButton _buttonAdd;
        private EvmeVioActionBar _actionBar;
        private EvmeVioToolbarButton _appointmentResultsButton;

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerListView));
            this._panelMembers = new System.Windows.Forms.Panel();
            this._customerList = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._toolBarEdit = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._buttonAdd = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonRemove = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._toolBar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._appointmentResultsButton = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._buttonFinishEditing = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._editMembers = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._rbPanelSort = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbSortByProfile = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbSortByName = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._customerSearch = new EvmeVio.GUI.Controls.Customer.CustomerSelector();
            this._panelMembers.SuspendLayout();
            this._toolBarEdit.SuspendLayout();
            this._toolBar.SuspendLayout();
            this._rbPanelSort.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelMembers
            // 
            this._panelMembers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this._panelMembers.BackColor = System.Drawing.Color.White;
            this._panelMembers.Controls.Add(this._customerList);
            this._panelMembers.Location = new System.Drawing.Point(0, 310);
            this._panelMembers.Name = "_panelMembers";
            this._panelMembers.Size = new System.Drawing.Size(460, 394);
            this._panelMembers.TabIndex = 46;
            // 
            // _customerList
            // 
            this._customerList.AllowDrop = true;
            this._customerList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._customerList.BackColor = System.Drawing.Color.White;
            this._customerList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._customerList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._customerList.FocusOnMouseOver = false;
            this._customerList.IntegralHeight = false;
            this._customerList.ItemHeight = 40;
            this._customerList.Location = new System.Drawing.Point(0, 0);
            this._customerList.Name = "_customerList";
            this._customerList.Size = new System.Drawing.Size(460, 394);
            this._customerList.TabIndex = 0;
            this._customerList.ItemCheckStateChanged += new EvmeVio.GUI.Style.Controls.ListBox.ItemCheckStateChangedEventHandler(this.CustomerListItemCheckStateChanged);
            this._customerList.SelectedIndexChanged += new System.EventHandler(this._customerList_SelectedIndexChanged);
            this._customerList.DragDrop += new System.Windows.Forms.DragEventHandler(this.CustomerListDragDrop);
            this._customerList.DragEnter += new System.Windows.Forms.DragEventHandler(this.CustomerListDragEnter);
            // 
            // _toolBarEdit
            // 
            this._toolBarEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toolBarEdit.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolBarEdit.Controls.Add(this._buttonAdd);
            this._toolBarEdit.Controls.Add(this._buttonRemove);
            this._toolBarEdit.DrawBackground = true;
            this._toolBarEdit.DrawBottomLine = true;
            this._toolBarEdit.Location = new System.Drawing.Point(0, 250);
            this._toolBarEdit.Name = "_toolBarEdit";
            this._toolBarEdit.Size = new System.Drawing.Size(460, 60);
            this._toolBarEdit.TabIndex = 48;
            this._toolBarEdit.Visible = false;
            // 
            // _buttonAdd
            // 
            this._buttonAdd.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonAdd.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.AutoSize;
            this._buttonAdd.CenterText = false;
            this._buttonAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonAdd.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("_buttonAdd.Image")));
            this._buttonAdd.ImageId = "icon_arrow_down";
            this._buttonAdd.IsSelected = false;
            this._buttonAdd.Location = new System.Drawing.Point(10, 10);
            this._buttonAdd.Name = "_buttonAdd";
            this._buttonAdd.ProcessGlobalKeyEvents = true;
            this._buttonAdd.Size = new System.Drawing.Size(140, 40);
            this._buttonAdd.TabIndex = 52;
            this._buttonAdd.Text = "Hinzufügen";
            this._buttonAdd.UseVisualStyleBackColor = true;
            this._buttonAdd.Click += new System.EventHandler(this.ButtonAddClick);
            // 
            // _buttonRemove
            // 
            this._buttonRemove.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonRemove.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.WarningPlain;
            this._buttonRemove.CenterText = false;
            this._buttonRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonRemove.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonRemove.Image = ((System.Drawing.Image)(resources.GetObject("_buttonRemove.Image")));
            this._buttonRemove.ImageId = "icon_cancel";
            this._buttonRemove.IsSelected = false;
            this._buttonRemove.Location = new System.Drawing.Point(160, 10);
            this._buttonRemove.Name = "_buttonRemove";
            this._buttonRemove.ProcessGlobalKeyEvents = true;
            this._buttonRemove.Size = new System.Drawing.Size(130, 40);
            this._buttonRemove.TabIndex = 51;
            this._buttonRemove.Text = "Entfernen";
            this._buttonRemove.UseVisualStyleBackColor = true;
            this._buttonRemove.Click += new System.EventHandler(this.ButtonRemoveClick);
            // 
            // _toolBar
            // 
            this._toolBar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolBar.Controls.Add(this._appointmentResultsButton);
            this._toolBar.Controls.Add(this._actionBar);
            this._toolBar.Controls.Add(this._buttonFinishEditing);
            this._toolBar.Controls.Add(this._editMembers);
            this._toolBar.Controls.Add(this._rbPanelSort);
            this._toolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this._toolBar.DrawBackground = true;
            this._toolBar.DrawBottomLine = true;
            this._toolBar.Location = new System.Drawing.Point(0, 0);
            this._toolBar.Name = "_toolBar";
            this._toolBar.Size = new System.Drawing.Size(460, 60);
            this._toolBar.TabIndex = 47;
            // 
            // _appointmentResultsButton
            // 
            this._appointmentResultsButton.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._appointmentResultsButton.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.AutoSize;
            this._appointmentResultsButton.CenterText = false;
            this._appointmentResultsButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._appointmentResultsButton.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._appointmentResultsButton.Image = global::EvmeVio.GUI.Controls.Properties.Resources.options_18x18;
            this._appointmentResultsButton.ImageId = "icon_cancel";
            this._appointmentResultsButton.IsSelected = false;
            this._appointmentResultsButton.Location = new System.Drawing.Point(307, 0);
            this._appointmentResultsButton.Name = "_appointmentResultsButton";
            this._appointmentResultsButton.ProcessGlobalKeyEvents = true;
            this._appointmentResultsButton.Size = new System.Drawing.Size(105, 40);
            this._appointmentResultsButton.TabIndex = 53;
            this._appointmentResultsButton.Text = "Erfolge";
            this._appointmentResultsButton.UseVisualStyleBackColor = true;
            this._appointmentResultsButton.Click += new System.EventHandler(this.AppointmentResultsButton_Click);
            // 
            // _actionBar
            // 
            this._actionBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._actionBar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._actionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.Small;
            this._actionBar.Location = new System.Drawing.Point(420, 1);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new System.Drawing.Size(40, 39);
            this._actionBar.TabIndex = 51;
            this._actionBar.Visible = false;
            // 
            // _buttonFinishEditing
            // 
            this._buttonFinishEditing.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonFinishEditing.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.HighlightedPlain;
            this._buttonFinishEditing.CenterText = false;
            this._buttonFinishEditing.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonFinishEditing.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonFinishEditing.Image = ((System.Drawing.Image)(resources.GetObject("_buttonFinishEditing.Image")));
            this._buttonFinishEditing.ImageId = "icon_okay";
            this._buttonFinishEditing.IsSelected = true;
            this._buttonFinishEditing.Location = new System.Drawing.Point(0, 0);
            this._buttonFinishEditing.Name = "_buttonFinishEditing";
            this._buttonFinishEditing.ProcessGlobalKeyEvents = true;
            this._buttonFinishEditing.Size = new System.Drawing.Size(100, 40);
            this._buttonFinishEditing.TabIndex = 50;
            this._buttonFinishEditing.Text = "Fertig";
            this._buttonFinishEditing.UseVisualStyleBackColor = true;
            this._buttonFinishEditing.Visible = false;
            this._buttonFinishEditing.Click += new System.EventHandler(this.ButtonFinishEditingClick);
            // 
            // _editMembers
            // 
            this._editMembers.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._editMembers.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.AutoSize;
            this._editMembers.CenterText = false;
            this._editMembers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._editMembers.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._editMembers.Image = ((System.Drawing.Image)(resources.GetObject("_editMembers.Image")));
            this._editMembers.ImageId = "icon_group";
            this._editMembers.IsSelected = false;
            this._editMembers.Location = new System.Drawing.Point(10, 0);
            this._editMembers.Name = "_editMembers";
            this._editMembers.ProcessGlobalKeyEvents = true;
            this._editMembers.Size = new System.Drawing.Size(180, 40);
            this._editMembers.TabIndex = 48;
            this._editMembers.Text = "Mitglieder bearbeiten";
            this._editMembers.UseVisualStyleBackColor = true;
            this._editMembers.Click += new System.EventHandler(this.EditMembersClick);
            // 
            // _rbPanelSort
            // 
            this._rbPanelSort.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbSortByProfile,
        this._rbSortByName};
            this._rbPanelSort.Controls.Add(this._rbSortByProfile);
            this._rbPanelSort.Controls.Add(this._rbSortByName);
            this._rbPanelSort.Location = new System.Drawing.Point(200, 0);
            this._rbPanelSort.Name = "_rbPanelSort";
            this._rbPanelSort.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Drawn;
            this._rbPanelSort.SelectedIndex = 0;
            this._rbPanelSort.Size = new System.Drawing.Size(97, 41);
            this._rbPanelSort.TabIndex = 49;
            this._rbPanelSort.Text = "_filterPanel";
            // 
            // _rbSortByProfile
            // 
            this._rbSortByProfile.AlwaysShowChecked = false;
            this._rbSortByProfile.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbSortByProfile.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.AutoSize;
            this._rbSortByProfile.Checked = true;
            this._rbSortByProfile.CheckedImage = ((System.Drawing.Image)(resources.GetObject("_rbSortByProfile.CheckedImage")));
            this._rbSortByProfile.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbSortByProfile.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbSortByProfile.Image = ((System.Drawing.Image)(resources.GetObject("_rbSortByProfile.Image")));
            this._rbSortByProfile.ImageId = "icon_sortcategoryorder";
            this._rbSortByProfile.Location = new System.Drawing.Point(0, 0);
            this._rbSortByProfile.Name = "_rbSortByProfile";
            this._rbSortByProfile.OverImage = ((System.Drawing.Image)(resources.GetObject("_rbSortByProfile.OverImage")));
            this._rbSortByProfile.ProcessGlobalKeyEvents = true;
            this._rbSortByProfile.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Drawn;
            this._rbSortByProfile.ShowText = false;
            this._rbSortByProfile.Size = new System.Drawing.Size(48, 41);
            this._rbSortByProfile.TabIndex = 0;
            this._rbSortByProfile.TabStop = true;
            this._rbSortByProfile.Text = "Nach Kategorie sortiert";
            this._rbSortByProfile.UseVisualStyleBackColor = true;
            this._rbSortByProfile.CheckedChanged += new System.EventHandler(this.RbSortByProfileCheckedChanged);
            // 
            // _rbSortByName
            // 
            this._rbSortByName.AlwaysShowChecked = false;
            this._rbSortByName.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbSortByName.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.AutoSize;
            this._rbSortByName.CheckedImage = ((System.Drawing.Image)(resources.GetObject("_rbSortByName.CheckedImage")));
            this._rbSortByName.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbSortByName.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbSortByName.Image = ((System.Drawing.Image)(resources.GetObject("_rbSortByName.Image")));
            this._rbSortByName.ImageId = "icon_sortalphabeticalorder";
            this._rbSortByName.Location = new System.Drawing.Point(48, 0);
            this._rbSortByName.Name = "_rbSortByName";
            this._rbSortByName.OverImage = ((System.Drawing.Image)(resources.GetObject("_rbSortByName.OverImage")));
            this._rbSortByName.ProcessGlobalKeyEvents = true;
            this._rbSortByName.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.Drawn;
            this._rbSortByName.ShowText = false;
            this._rbSortByName.Size = new System.Drawing.Size(48, 41);
            this._rbSortByName.TabIndex = 1;
            this._rbSortByName.Text = "Alphabetisch sortiert";
            this._rbSortByName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbSortByName.UseVisualStyleBackColor = true;
            this._rbSortByName.CheckedChanged += new System.EventHandler(this.RbSortByNameCheckedChanged);
            // 
            // _customerSearch
            // 
            this._customerSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._customerSearch.BackColor = System.Drawing.Color.White;
            this._customerSearch.BackgroundImage = global::EvmeVio.GUI.Controls.Properties.Resources.toolbar2backPlain;
            this._customerSearch.CurrentLocation = null;
            this._customerSearch.CustomerCountThreshold = 10;
            this._customerSearch.DrawBottomBorder = false;
            this._customerSearch.EmptySearchText = "Suchen Sie hier nach Kundennamen ...";
            this._customerSearch.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._customerSearch.IgnoredCustomers = new EvmeVio.Application.DataObjects.Customer[0];
            this._customerSearch.Location = new System.Drawing.Point(0, 50);
            this._customerSearch.MultipleSelection = true;
            this._customerSearch.Name = "_customerSearch";
            this._customerSearch.ResultTextNoCustomersFound = "Es wurden keine Kunden gefunden...";
            this._customerSearch.ResultTextNoSearch = "... und fügen Sie die gefundenen Kunden von hier der Gruppe hinzu!";
            this._customerSearch.SearchResultItemWidth = 100;
            this._customerSearch.Size = new System.Drawing.Size(460, 200);
            this._customerSearch.TabIndex = 48;
            this._customerSearch.Visible = false;
            this._customerSearch.CustomerSelected += new EvmeVio.GUI.Controls.Customer.CustomerSelectedEventHandler(this.CustomerSearchCustomerSelected);
            this._customerSearch.CustomerSelectionChanged += new System.EventHandler(this.CustomerSearchCustomerSelectionChanged);
            // 
            // CustomerListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._customerSearch);
            this.Controls.Add(this._toolBarEdit);
            this.Controls.Add(this._toolBar);
            this.Controls.Add(this._panelMembers);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomerListView";
            this.Size = new System.Drawing.Size(460, 700);
            this._panelMembers.ResumeLayout(false);
            this._toolBarEdit.ResumeLayout(false);
            this._toolBar.ResumeLayout(false);
            this._rbPanelSort.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
