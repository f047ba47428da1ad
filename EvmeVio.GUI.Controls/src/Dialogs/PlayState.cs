/*
 * Internal playback states, with Init ahead of stopped, paused and running.
 */
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Dialogs
{
    internal enum PlayState
    {
        Init,
        Stopped,
        Paused,
        Running,
    }
}
