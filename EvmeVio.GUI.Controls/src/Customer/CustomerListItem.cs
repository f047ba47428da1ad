/*
 * List box item showing a customer's thumbnail, full name and birthday, and handling clicks on it.
 * In edit mode a click goes to the base item; otherwise it goes to MouseClickDelegate if one is
 * set, and failing that a customer popup opens at the item's screen rectangle. When the popup
 * reports a change, the item rebuilds its text from the changed customer and redraws.
 */
using System;
using System.Drawing;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.Customer
{
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    using Customer = EvmeVio.Application.DataObjects.Customer;

    public class CustomerListItem : ImageTextListItem
    {
        public Action<CustomerListItem> MouseClickDelegate { get; set; }

        public override void MouseClick(EvmeVioListBox box, Rectangle itemBounds, Point position)
        {
            if (EditMode)
            {
                base.MouseClick(box, itemBounds, position);
                return;
            }

            if (MouseClickDelegate != null)
            {
                MouseClickDelegate(this);
                return;
            }

            var poc = new CustomerPopup
            {
                Customer = Customer
            };

            // Builds a temporary item through the customer constructor so that the name and
            // birthday formatting stays in one place, then copies its data and texts onto this
            // item.
            poc.CustomerChanged += (sender, args) =>
            {
                var item = new CustomerListItem((((CustomerPopup)sender).Customer));
                this.Customer = item.Customer;
                this.Text = item.Text;
                this.SubText = item.SubText;
                this.ForceRedraw();
            };

            new Popup(poc).Show(box.RectangleToScreen(itemBounds));
        }

        public CustomerListItem(Image img, string text, object obj) : base(img, text, obj)
        {
        }

        public CustomerListItem(Image img, string text, string subtext, object obj) : base(img, text, subtext, obj)
        {
        }

        /// <summary>
        /// Text is the given name followed by the name; subtext is the birthday as a short date
        /// inside "(*...)".
        /// </summary>
        public CustomerListItem(Customer customer) : base(customer.Thumbnail, string.Format("{0} {1}", customer.GivenName, customer.Name), string.Format("(*{0})", customer.Birthday.ToShortDateString()), customer)
        {
        }

        public Customer Customer
        {
            get { return (Customer)DataObject; }
            private set { DataObject = value; }
        }

        protected override void RenderCustomOverIcon(Graphics g, RectangleF position, Color background)
        {
            // Uses the info icon unless CustomMouseOverIcon is set.
            EvmeVioRenderer.RenderRoundedIcon(g, position, CustomMouseOverIcon ?? Resources.info, background, EvmeVioStyle.Gray_40);
        }

        public Image CustomMouseOverIcon { get; set; }

        public Color BackgroundColor { get; set; }
    }
}
