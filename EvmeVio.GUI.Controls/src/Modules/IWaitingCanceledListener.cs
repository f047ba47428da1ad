/*
 * Callback for objects notified when a wait is canceled.
 */
namespace EvmeVio.GUI.Controls.Modules
{
    public interface IWaitingCanceledListener
    {
        void WaitingCanceled();
    }
}
