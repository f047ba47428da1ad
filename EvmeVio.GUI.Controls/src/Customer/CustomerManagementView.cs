using System.Windows.Forms;
using System.Drawing.Design;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.Customer
{
    /// <summary>
    /// Represents the method that handles an event carrying customers
    /// </summary>
    public delegate void CustomersEventHandler(object sender, EvmeVio.Application.DataObjects.Customer[] customers);
}
