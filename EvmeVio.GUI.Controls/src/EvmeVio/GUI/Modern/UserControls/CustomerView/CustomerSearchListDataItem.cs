/*
 * Wraps a Customer as a search list item. The customer is the data object, its status is the
 * single filter value, and its name, given name, short-date birthday and customer code become the
 * sortable columns. The constructor and RefreshCustomer both go through RefreshData, so id,
 * filter, columns and subtext are rebuilt together from one customer. The subtext, tooltip and
 * ToString are text built from the customer's fields, and the Customer property casts DataObject
 * back to Customer.
 */
#region Using Statements

using System;
using System.IO;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Modern.Controls.SearchList;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.GUI.Modern.UserControls.CustomerView
{
    /// <summary>
    /// Represents a customer for element lists.
    /// </summary>
    public class CustomerSearchListDataItem : SearchListDataItem
    {
        public CustomerSearchListDataItem(Customer customer)
            : this(customer, false)
        {
        }

        /// <summary>
        /// The item of a customer; selected marks the customer chosen before the list is shown.
        /// </summary>
        public CustomerSearchListDataItem(Customer customer, bool selected)
            : base(customer.Internal.InternalId, customer, new[] {(int) customer.Status})
        {
            // The base constructor receives no columns and no subtext, so this call fills them
            // before the item is used; without it CompareTo would see an empty column array.
            RefreshCustomer(customer);
            IsSelected = selected;
        }

        public Customer Customer
        {
            get { return (Customer) DataObject; }
        }

        internal void RefreshCustomer(Customer customer)
        {
            // Column order sets the sort order: CompareTo compares ordinally by name, then given
            // name, then the birthday text, then the code text. For example, "Berg, Anna" sorts
            // before "Berg, Ben" because the names tie and the given names decide. Birthdays
            // compare as formatted strings, not as dates.
            RefreshData(customer.Internal.InternalId, customer,
                new[] {(int) customer.Status},
                new[]
                {
                    customer.Name, customer.GivenName,
                    customer.Birthday.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern),
                    customer.CustomerCode.ToString()
                });
            Subtext = CreateSubtext(customer);
        }

        private static String CreateSubtext(Customer customer)
        {
            var subText =
                Localization.Application.CustomerSearchListDataItem_Born + "\t" +
                    customer.Birthday.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern);
            // A code of -1 or lower leaves out the second line, so only customers with a code show
            // it.
            if (customer.CustomerCode > -1)
            {
                // The second line repeats the first line's layout: a localized label, then a tab,
                // then the value.
                subText += "\n\r" +
                           Localization.Application.CustomerSearchListDataItem_CustomerAbbrev + "\t" +
                               customer.CustomerCode.ToString();
            }
            return subText;
        }

        /// <summary>
        /// With given name "Anna", name "Berg", empty streets, zip "12345" and city "Ulm", this
        /// returns "Anna Berg (*&lt;short date&gt;) 12345 Ulm". Each address part is written only
        /// when it is not empty.
        /// </summary>
        public override String GetToolTip()
        {
            var customer = (Customer) DataObject;
            using (var toolTipText = new StringWriter())
            {
                toolTipText.Write(customer.GivenName);
                toolTipText.Write(" ");
                toolTipText.Write(customer.Name);
                toolTipText.Write(" (*");
                toolTipText.Write(
                    customer.Birthday.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern));
                toolTipText.Write(") ");
                if (customer.Address.Street1 != String.Empty)
                {
                    toolTipText.Write(customer.Address.Street1);
                }
                if (customer.Address.Street2 != String.Empty)
                {
                    toolTipText.Write(customer.Address.Street2);
                }
                if (customer.Address.Zip != String.Empty)
                {
                    toolTipText.Write(customer.Address.Zip);
                    toolTipText.Write(" ");
                }
                if (customer.Address.City != String.Empty)
                {
                    toolTipText.Write(customer.Address.City);
                }
                return toolTipText.ToString();
            }
        }

        /// <summary>
        /// Returns the given name followed by the name, for example "Anna Berg".
        /// </summary>
        public override String ToString()
        {
            var customer = (Customer) DataObject;
            return customer.GivenName + " " + customer.Name;
        }
    }
}
