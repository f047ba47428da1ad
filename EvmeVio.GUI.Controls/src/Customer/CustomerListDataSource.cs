/*
 * Supplies customer rows to a search list for one CRM location. Both LoadDataItems overloads query
 * customers across all states or for one state, the first also by a starting string. ProcessItems
 * wraps each customer in a list item and marks the preselected customer while an id is set.
 * LoadThumbnail fills an item's image only when needed and draws a centered overlay onto the
 * images of locked customers.
 */
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.GUI.Modern.Controls.SearchList;
using EvmeVio.GUI.Modern.UserControls.CustomerView;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Properties;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Customer
{
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    using Customer = EvmeVio.Application.DataObjects.Customer;

    internal class CustomerListDataSource : SearchListDataSource
    {
        private readonly CRMLocation _location;
        /// <summary>
        /// Internal id of the customer to flag as selected; while it is null no item is flagged.
        /// ClearPreselectedCustomer resets it.
        /// </summary>
        private string _selectedCustomerId;

        public CustomerListDataSource(CRMLocation location)
        {
            _location = location;
        }

        public CustomerListDataSource(CRMLocation location, string selectedCustomerId)
        {
            _location = location;
            _selectedCustomerId = selectedCustomerId;
        }

        public void ClearPreselectedCustomer()
        {
            _selectedCustomerId = null;
        }

        /// <summary>
        /// An empty prefix returns no items without querying. A filter key of -1 means all states;
        /// any other key is cast to Customer.CustomerState.
        /// </summary>
        public SearchListDataItem[] LoadDataItems(KeyValuePair<int, string> filter, string startWith)
        {
            if (startWith == "")
            {
                return new SearchListDataItem[] { };
            }

            Customer[] customers = filter.Key == -1
                ? Customer.GetCustomersStartsWith(_location, startWith)
                : Customer.GetCustomers((Customer.CustomerState)filter.Key, _location, startWith);

            return ProcessItems(customers);
        }

        public SearchListDataItem[] LoadDataItems(KeyValuePair<int, string> filter)
        {
            Customer[] customers = filter.Key == -1
                ? Customer.GetCustomers(_location)
                : Customer.GetCustomers((Customer.CustomerState)filter.Key, _location);

            return ProcessItems(customers);
        }

        /// <summary>
        /// Items that are not customer items are ignored. The thumbnail loads only when it is
        /// missing or refresh is set, and imageCounter counts only those loads; e.g. three items
        /// with one missing thumbnail add 1.
        /// </summary>
        public void LoadThumbnail(int session, SearchListDataItem item, ref int imageCounter, bool refresh)
        {
            if (!(item is CustomerSearchListDataItem))
            {
                return;
            }

            var customer = ((Customer)((CustomerSearchListDataItem)item).DataObject);

            if (customer.Thumbnail == null || refresh)
            {
                customer.LoadThumbnail(session);
                imageCounter++;
            }

            item.Image = customer.Thumbnail;

            if (customer.Internal.Locked)
            {
                DrawLockedOverly(item);
            }
        }

        /// <summary>
        /// Falls back to a 50-pixel no-image thumbnail so there is something to draw on, then draws
        /// a clone of the forbidden image centered on it; the using disposes the clone afterwards.
        /// </summary>
        private void DrawLockedOverly(SearchListDataItem item)
        {
            if (item.Image == null)
            {
                item.Image = ImageTools.CreateThumbnail(Resources.noImage_customer, 50);
            }

            using (Image image = (Image)EvmeVio.GUI.Controls.Properties.Resources.forbidden.Clone())
            {
                var location = GUITools.GetContentPosition(new SizeF(image.Width, image.Height), new Rectangle(0, 0, item.Image.Width, item.Image.Height), Padding.Empty, ContentAlignment.MiddleCenter);
                DrawImageOverImage(image, item.Image, location);
            }
        }

        /// <summary>
        /// Draws all of overImage into overPosition directly on backgroundImage, changing that
        /// image object in place.
        /// </summary>
        private void DrawImageOverImage(Image overImage, Image backgroundImage, RectangleF overPosition)
        {
            using (Graphics g = Graphics.FromImage(backgroundImage))
            {
                g.DrawImage(overImage, overPosition, new RectangleF(0, 0, overImage.Width, overImage.Height), GraphicsUnit.Pixel);
            }
        }

        private SearchListDataItem[] ProcessItems(IEnumerable<Customer> customers)
        {
            var customerItems = new List<SearchListDataItem>();

            foreach (Customer c in customers)
            {
                if (_selectedCustomerId == null)
                {
                    customerItems.Add(new CustomerSearchListDataItem(c));
                }
                else
                {
                    // With a preselected id, each item is flagged by comparing its internal id.
                    customerItems.Add(new CustomerSearchListDataItem(c, c.Internal.InternalId == _selectedCustomerId));
                }
            }

            return customerItems.ToArray();
        }
    }
}
