/*
 * Lets the user pick one customer from an array handed in through Customers. Assigning it loads
 * each thumbnail inside one data-layer session, then FillList rebuilds the list box sorted by name
 * and selects the first entry. Every change of the search text runs FillList again, using that
 * text as the filter. While the search box has focus, Up and Down move the list selection, Enter
 * raises CustomerSelected and Escape raises CustomerSelectionCanceled. Double-click and the Ok
 * button also raise CustomerSelected, and the cancel button raises the cancel event. Handlers read
 * the result through SelectedCustomer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Modules
{
	public partial class SelectCustomerList : UserControl
	{
        #region Private members

        /// <summary>
        /// The full, unfiltered customer set. The list box only ever shows a filtered, sorted copy
        /// of it, so refiltering never loses customers. While this is null, FillList leaves the
        /// list empty.
        /// </summary>
        private Application.DataObjects.Customer[] _customers;

        #endregion

        #region constructors

        public SelectCustomerList()
		{
			InitializeComponent();
			Initialize();
        }

	    #endregion
        
        #region Properties

        /// <summary>
        /// Assigning loads thumbnails first and then rebuilds the list with no filter. The first
        /// customer by name ends up selected, and any search text is not applied until it next
        /// changes.
        /// </summary>
        public Application.DataObjects.Customer[] Customers
        {
            get { return _customers;}
            set 
            {
                _customers = value; 
                LoadThumbnails();
                FillList(null);
            }
        }

        /// <summary>
        /// Returns the customer behind the selected list entry, or null when nothing is selected.
        /// Handlers of CustomerSelected read the choice here.
        /// </summary>
        public Application.DataObjects.Customer SelectedCustomer
        {
            get
            {
                var customer = _listCustomers.SelectedItem as CustomerListItem;
                if (customer == null)
                {
                    return null;
                }
                return customer.Customer;
            }
        }

        #endregion

        #region Events

        public event EventHandler CustomerSelected;
        public event EventHandler CustomerSelectionCanceled;

        #endregion

        private void Initialize()
        {
            if (!DesignMode)
            {
				_listCustomers.BackColor = GUITools.GetColor(EvmeVioColors.Background);
				_listCustomers.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
				_toolLabelSearch.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
				// Replaces the item height of 50 set in InitializeComponent, which is why
				// Initialize must run after it.
				_listCustomers.ItemHeight = 30;
            }
        }

        #region Public methods

        /// <summary>
        /// Setting the search text raises TextChanged when the text actually changes, which
        /// rebuilds the unfiltered list. The match afterwards compares InternalId, so a separate
        /// Customer object with the same id still selects its entry. If no entry matches, the
        /// selection left by FillList stays.
        /// </summary>
        public void Reset(Application.DataObjects.Customer customer)
        {
            _toolTextSearch.Text = "";
            if (customer != null)
            {
                foreach (CustomerListItem item in _listCustomers.Items)
                {
                    if (customer.Internal.InternalId == item.Customer.Internal.InternalId)
                    {
                        _listCustomers.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        #endregion

        #region Protected methods

        protected override void OnLoad(EventArgs e)
        {
            _toolTextSearch.Focus();
        }

        #endregion

        #region private methods

        /// <summary>
        /// A session value of -1 marks one that was never opened, so finally only closes a session
        /// that OpenSession returned. A failure is shown to the user and not rethrown, so the
        /// Customers setter still goes on to fill the list.
        /// </summary>
        private void LoadThumbnails()
        {
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                foreach (var customer in _customers)
                {
                    customer.LoadThumbnail(session);
                }
            }
            catch (Exception exception)
            {
                EvmeVioUI.Instance.ShowError(exception.Message, exception.ToString(), exception, true);
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }

        }

        /// <summary>
        /// Every space-separated token must be a case-insensitive prefix of either the given name
        /// or the name. Example: the filter "an mü" keeps Anna Müller but drops Anna Schmidt,
        /// because "mü" matches neither of her names. Empty tokens from repeated spaces are
        /// skipped, so a filter of only spaces keeps everyone.
        /// </summary>
        private void FillList(string filter)
        {
            _listCustomers.Items.Clear();
            if (_customers != null)
            {
                var list = new List<Application.DataObjects.Customer>();
                foreach (var customer in _customers)
                {
                    if (string.IsNullOrEmpty(filter))
                    {
                        list.Add(customer);
                    }
                    else
                    {
                        var commands = filter.Split(" ".ToCharArray());
                        var result = true;
                        foreach (var command in commands)
                        {
                            var str = command.Trim();
                            if (str.Length>0)
                            {
                                var r = customer.GivenName.ToLower().StartsWith(str.ToLower()) || customer.Name.ToLower().StartsWith(str.ToLower());
                                result = result && r;
                            }
                        }
                        if (result)
                        {
                            list.Add(customer);
                        }
                    }
                }
                list.Sort(SortByName);
                foreach (var customer in list)
                {
                    _listCustomers.Items.Add(new CustomerListItem(customer));
                }
                // Preselecting the first hit lets Enter in the search box confirm it at once and
                // enables the Ok button.
                if (_listCustomers.Items.Count > 0)
                {
                    _listCustomers.SelectedItem = _listCustomers.Items[0];
                }
            }
        }

        /// <summary>
        /// Ordinal comparison orders by character code, so uppercase letters sort before lowercase
        /// and umlauts after Z. For example, "Zander" comes before both "abel" and "Ärger". Equal
        /// names fall back to the given name.
        /// </summary>
        private int SortByName(Application.DataObjects.Customer customer1, Application.DataObjects.Customer customer2)
        {
            var result = string.Compare(customer1.Name, customer2.Name, StringComparison.Ordinal);
            if (result == 0)
            {
                result = string.Compare(customer1.GivenName, customer2.GivenName, StringComparison.Ordinal);
            }
            return result;
        }

        private void _toolTextSearch_TextChanged(object sender, EventArgs e)
        {
            FillList(_toolTextSearch.Text);
        }

        #region Public methods

        /// <summary>
        /// Does nothing when nothing is selected or the first entry is already selected.
        /// </summary>
        public void MoveSelectedUp()
        {
            if (_listCustomers.SelectedItems.Count > 0 && _listCustomers.SelectedIndex > 0)
            {
                _listCustomers.SelectedIndex--;
            }
        }

        /// <summary>
        /// With no selection the first entry is chosen; at the last entry the selection stays where
        /// it is.
        /// </summary>
        public void MoveSelectedDown()
        {
            if (_listCustomers.Items.Count > 0)
            {
                if (_listCustomers.SelectedItems.Count == 0)
                {
                    _listCustomers.SelectedIndex = 0;
                }
                else if (_listCustomers.SelectedIndex < (_listCustomers.Items.Count - 1))
                {
                    _listCustomers.SelectedIndex++;
                }
            }
        }

        #endregion

        /// <summary>
        /// Enter only confirms when an entry is selected. Up and Down move the list selection while
        /// focus stays in the search box.
        /// </summary>
        private void _toolTextSearch_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (_listCustomers.SelectedItem != null)
                    {
                        e.Handled = true;
                        Finish();
                    }
                    break;
                case Keys.Down:
                    MoveSelectedDown();
                    e.Handled = true;
                    break;
                case Keys.Up:
                    MoveSelectedUp();
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The event carries no data; the chosen customer is read through SelectedCustomer.
        /// </summary>
        private void Finish()
        {
            if (CustomerSelected != null)
            {
                CustomerSelected(this, new EventArgs());
            }
        }

        private void Cancel()
        {
            if (CustomerSelectionCanceled != null)
            {
                CustomerSelectionCanceled(this, new EventArgs());
            }
        }

        private void _listCustomers_DoubleClick(object sender, EventArgs e)
        {
            if (_listCustomers.SelectedItems.Count > 0)
            {
                Finish();
            }
        }

        #endregion

        internal void SetFocus()
        {
            _toolTextSearch.Focus();
        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// Keeps the Ok button, disabled at start, enabled exactly while an entry is selected.
        /// </summary>
        private void _listCustomers_SelectedIndexChanged(object sender, EventArgs e)
        {
			_buttonOk.Enabled = _listCustomers.SelectedIndices.Count > 0;
        }

        private void _buttonOk_Click(object sender, EventArgs e)
        {
            Finish();
        }

        private void _toolTextSearch_Click(object sender, EventArgs e)
        {

        }

        private void _toolTextSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                Cancel();
            }
        }



        /// <summary>
        /// Marks the Enter character as handled so the text box does not process it. The
        /// confirmation itself happens in the KeyUp handler, and Escape is handled in KeyDown.
        /// </summary>
        private void _toolTextSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }
    }
}
