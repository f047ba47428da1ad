/*
 * Provides a summary block that paints the current customer's name, birthday and picture onto a
 * graphics surface at a given vertical offset. The drawing entry point reads the customer from the
 * module broker and hands it to a static renderer. Other code in the assembly can call that
 * renderer with any customer and rectangle. The mouse, reset, XML export and configuration members
 * do nothing or return null.
 */
using System.Collections.Generic;
using EvmeVio.Application;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml;
using EvmeVio.GUI.Style;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.Modules
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    public class SummaryPersonData : ISummaryComplex
    {
        #region ISummaryComplex Member

        /// <summary>
        /// Draws into a fixed 250 by 50 box that starts 10 pixels from the left at y. It returns 50
        /// as the height used, so the caller can move its y down by that amount.
        /// </summary>
        public int DrawComplexContent(System.Drawing.Graphics g, int y)
        {
            Customer customer = ModuleBroker.Instance.CurrentCustomer;
            Rectangle rect = new Rectangle(10, y, 250, 50);
            RenderShortCustomerInfo(g, customer, rect);
            return rect.Height;

        }

        internal static void RenderShortCustomerInfo(Graphics g, Customer customer, Rectangle rect)
        {
            // Name and birthday go on two lines; the birthday uses the current culture's short
            // date format.
            var textInfo = $"{customer.GivenName} {customer.Name}\r\n{customer.Birthday.ToShortDateString()}";
            // Finds where a 50 by 50 picture square sits in rect with middle-left alignment and no
            // padding.
            var contentPosition = EvmeVioRenderer.GetContentPosition(new SizeF(50, 50), rect, new Padding(0, 0, 0, 0), System.Drawing.ContentAlignment.MiddleLeft);
            if (customer.Thumbnail == null)
            {
                EvmeVioRenderer.RenderRoundedIcon(g, contentPosition, GUITools.GetImage("internal::icon_customer_light", false), EvmeVioStyle.Background, EvmeVioStyle.Gray_20);
            }
            else
            {
                EvmeVioRenderer.RenderRoundedImage(g, contentPosition, EvmeVioStyle.Background, customer.Thumbnail);
            }
            using (var font = new Font(EvmeVioStyle.DefaultText.FontFamily, 9.25f, FontStyle.Bold))
            {
                // The 60-pixel left padding puts the text past the 50-pixel picture with a
                // 10-pixel gap, centred vertically in the same rect.
                var textFrame = GUITools.GetContentPosition(g.MeasureString(textInfo, font), rect, new Padding(60, 0, 0, 0), System.Drawing.ContentAlignment.MiddleLeft);
                using (Brush b = new SolidBrush(EvmeVioStyle.Gray_90))
                {
                    g.DrawString(textInfo, font, b, textFrame);
                }
            }
        }


        public void MouseMove(object sender, MouseEventArgs args)
        {

        }

        public void MouseClick(object sender, MouseEventArgs args)
        {

        }

        public void Reset()
        {

        }

        public XmlNode ToXml(XmlDocument doc, Dictionary<string, System.Drawing.Image> images)
        {
            return null;
        }

        public void Initialize(XmlNode configuration)
        {


        }

        #endregion
    }
}
