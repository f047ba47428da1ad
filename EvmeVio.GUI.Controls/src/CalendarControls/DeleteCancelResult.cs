/*
 * Outcome of a delete-or-cancel choice, with None as the zero default.
 */
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public enum DeleteCancelResult
    {
        None = 0,
        Delete = 10,
        Cancel = 20,
    }
}
