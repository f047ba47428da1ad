/*
 * States of a progress dialog: stopped, running or paused.
 */
namespace EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler.Controls
{
    public enum ProgressDialogState
    {
        Stopped,
        Running,
        Paused
    }
}
