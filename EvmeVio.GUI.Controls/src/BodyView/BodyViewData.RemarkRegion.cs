/*
 * Regions a remark can belong to, and the delegate type for storing body view print data for a
 * customer.
 */
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.BodyView
{
    public enum RemarkRegion
    {
        WS,
        Knie,
        Schulter,
        Huefte,
        Allgemein,
        Fuesse
    }

    public delegate bool SetBodyViewPrintDataService(string customerId, BodyViewData data);
}
