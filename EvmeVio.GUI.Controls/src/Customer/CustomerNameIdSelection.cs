/*
 * Lets the user pick one customer from a list that narrows as they type. SetCustomerData stores
 * the full array, and FillList rebuilds the list box from it against the current search text. Each
 * key released in the search box refills the list, except that the down arrow moves focus into the
 * list. SelectedCustomer reads the chosen entry back.
 */
using System;
using System.Text;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style;
using EvmeVio.Application;
using System.Drawing.Design;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.GUI.Controls.Customer
{
    public partial class CustomerNameIdSelection : UserControl
    {
        /// <summary>
        /// Holds the full, unfiltered set from the last SetCustomerData call. The list box only
        /// ever holds the part that matches the search text, and null leaves the list empty.
        /// </summary>
        private CustomerInfo[] _data = null;

        public CustomerNameIdSelection()
        {
            InitializeComponent();
            Initialize();
        }

        public CustomerInfo SelectedCustomer
        {
            get
            {
                if (_lbCustomers.SelectedIndex > -1)
                {
                    // FillList adds only CustomerInfoListItem wrappers, so this cast recovers the
                    // original CustomerInfo.
                    return ((CustomerInfoListItem)_lbCustomers.Items[_lbCustomers.SelectedIndex]).Info;
                }
                return null;
            }
        }

        private void Initialize()
        {
            // Styling and localisation are skipped in the designer, or when no application
            // instance exists.
            if (!this.DesignMode && EvmeVioApplication.Instance != null)
            {
                _lbCustomers.ItemHeight = 30;

                _lbCustomers.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _lbCustomers.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

                _toolLabelSearch.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "selectCustomer.labelSearch");

                _toolTextSearch.Focus();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _toolTextSearch.Focus();
            base.OnLoad(e);
        }

        public void SetCustomerData(CustomerInfo[] data)
        {
            _data = data;
            FillList();
            _toolTextSearch.Focus();
        }

        private void FillList()
        {
            _lbCustomers.Items.Clear();
            if (_data != null)
            {
                foreach (CustomerInfo info in _data)
                {
                    if (_toolTextSearch.Text == string.Empty)
                    {
                        _lbCustomers.Items.Add(new CustomerInfoListItem(info));
                    }
                    else
                    {
                        // Each space-separated search word must be the start of at least one word
                        // of the display name, ignoring case. For example, "mü an" keeps "Anna
                        // Müller", because "an" starts "Anna" and "mü" starts "Müller", but it
                        // drops "Anna Maier". A trailing or doubled space gives an empty word,
                        // which every name word starts with, so it filters nothing out.
                        String[] search = _toolTextSearch.Text.Split(" ".ToCharArray());

                        bool all = true;

                        String[] customerSplit = info.DisplayName.Split(" ".ToCharArray());

                        foreach (String s in search)
                        {
                            bool any = false;
                            foreach (String cs in customerSplit)
                            {
                                any |= cs.ToLower().StartsWith(s.ToLower());
                            }
                            all &= any;
                        }

                        if (all)
                        {
                            _lbCustomers.Items.Add(new CustomerInfoListItem(info));
                        }
                    }
                }
            }
        }

        private void _toolTextSearch_TextChanged(object sender, EventArgs e)
        {
        }

        private void _toolTextSearch_Click(object sender, EventArgs e)
        {
        }

        private void _toolTextSearch_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void _toolTextSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Down moves into the results without refiltering. Return changes nothing. Any other
            // key, including arrows and modifiers, rebuilds the list from the current text.
            if (e.KeyCode == Keys.Down)
            {
                _lbCustomers.Focus();
            }
            else if (e.KeyCode != Keys.Return)
            {
                FillList();
            }
        }
    }
}
