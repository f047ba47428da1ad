/*
 * Declares an empty public class in the modules namespace; it has no fields, methods or state.
 */
using EvmeVio.Application.DataObjects;
using Printing = EvmeVio.Application.Printing;
using System.Windows.Forms;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.Modules
{
    public class CheckTools
    {

    }
}
