/*
 * Relays body composition results to module data subscribers. OnBodyCompositionDataChanged wraps
 * the data in DataChangeEventArgs and raises DataChanged, and does nothing when no handler is
 * attached.
 */
#region
using EvmeVio.Application.Broker;
using EvmeVio.Modules.RequiredModules.Koerperfett;

#endregion

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    public class BodyComponentsWatcher : IModuleDataWatcher
    {
        #region IModuleDataWatcher Members

        public event DataChangedEventHandler DataChanged;

        #endregion

        internal void OnBodyCompositionDataChanged(BodyCompositionData data)
        {
            if (DataChanged != null)
            {
                DataChanged(this, new DataChangeEventArgs() { Data = data });
            }
        }
    }
}
