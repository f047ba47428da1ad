/*
 * Contract for fetching, registering and aborting actions, implemented by ActionManager.
 */
namespace EvmeVio.Application.Actions
{
    public interface IActionManager
    {
        IAction GetAction(string id);

        void RegisterAction(IAction action);

        void AbortCurrentAction();
    }
}
