/*
 * Ok/Cancel outcome of an action form, and the delegate type its finished event uses.
 */
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Actions
{
    public enum ActionFormResult
    {
        Ok,
        Cancel
    }

    public delegate void ActionFinishedEventHandler(ActionForm form, ActionFormResultEventArgs args);
}
