/*
 * Declares a delegate that takes a customer id string and returns a string.
 */
using System.Windows.Forms;

using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Workout
{
    public delegate string GetBetreuungsschemaDelegate(string customerID);

}
