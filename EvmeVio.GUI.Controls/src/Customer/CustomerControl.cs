/*
 * Handler for a selected customer, and the views a customer control offers, numbered 0 to 3.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.Customer
{
    public delegate void CustomerSelectedEventHandler(object sender, EvmeVio.Application.DataObjects.Customer customer);

    public enum CustomerViews
    {
        MainData = 0,
        Documents = 1,
        File = 2,
        Workout = 3
    }
}
