/*
 * Draws a customer row in the search list with extra marks from the customer's cached reminder
 * items. The constructor fetches the reminders once and notes whether the customer has an API id.
 * DrawContent then adds a colored status square and, if there is an API id, an app icon. Rows
 * whose data is not a Customer keep the base drawing only.
 */
using System.Drawing;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.GUI.Controls.Common.SearchList;
using EvmeVio.GUI.Modern.Controls.SearchList;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Application.Reminder;

namespace EvmeVio.GUI.Controls.Customer
{
    public class CustomerSearchListItem : SearchListDataListItem
    {
        private readonly IJournaledReminderItem[] _items;
        private readonly bool _isCustomerConnectedToApi;

        internal CustomerSearchListItem(SearchListDataItem data)
            : base(data)
        {
            var customer = data.DataObject as Application.DataObjects.Customer;
            // Leaves _items null and the API flag false, so DrawContent draws only the base
            // content.
            if (customer == null) return;
            _items = EvmeVioApplication.Instance.Reminder.GetCachedReminderItems(customer);
            _isCustomerConnectedToApi = !string.IsNullOrEmpty(customer.ApiId);
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            base.DrawContent(box,g, clip, active, over, focus);

            // The API icon is also skipped here, because this check comes before it.
            if (_items == null || _items.Length == 0)
            {
                return;
            }

            // The appended -1 keeps Max from running on an empty sequence. For example, display
            // types {0, 1} give 1, which is yellow.
            var maxStatus = _items.Select(item => item.GetDisplayType()).Concat(new[]{-1}).Max();
            
            if (_isCustomerConnectedToApi)
            {
                this.DrawApiConnectedIcon(g);
            }

            Color color;
            // Anything other than 0 or 1 is red, including -1 and any value above 1.
            switch (maxStatus)
            {
                case 1: color = EvmeVioStyle.Yellow; break;
                case 0: color = EvmeVioStyle.Green; break;
                default: color = EvmeVioStyle.Red; break;
            }

            using (SolidBrush brush = new SolidBrush(color))
            {
                // A 5x5 square placed relative to the row's clip rectangle.
                g.FillRectangle(brush, clip.X + 12, clip.Y + 16, 5, 5);
            }
        }

        private void DrawApiConnectedIcon(Graphics graphics)
        {
            using (var img = ImageTools.CreateThumbnail(EvmeVio.GUI.Style.Properties.Resources.icon_app, 15))
            {
                // Drawn at fixed coordinates (7, 28), not offset by a clip rectangle.
                graphics.DrawImage(img, 7, 28);
            }
        }
    }
}
