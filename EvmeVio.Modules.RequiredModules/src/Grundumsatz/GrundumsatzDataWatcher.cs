/*
 * Raises DataChanged with itself as sender for each GrundumsatzData passed in, and does nothing
 * while no handler is subscribed.
 */
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.RequiredModules.Grundumsatz
{
    public class GrundumsatzDataWatcher : IModuleDataWatcher
    {
        public event DataChangedEventHandler DataChanged;

        public void OnGrundumsatzDataChanged(GrundumsatzData data)
        {
            if (DataChanged != null)
                DataChanged(this, data);
        }
    }
}
