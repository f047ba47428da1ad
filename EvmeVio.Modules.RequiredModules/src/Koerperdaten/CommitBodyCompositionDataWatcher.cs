/*
 * Forwards EvmeVioBodyCompositionType objects to module data subscribers.
 * OnBodyCompositionDataChanged wraps one in DataChangeEventArgs and raises DataChanged, and skips
 * the call when no handler is attached.
 */
#region
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;

#endregion

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    public class CommitBodyCompositionDataWatcher : IModuleDataWatcher
    {
        #region IModuleDataWatcher Members

        public event DataChangedEventHandler DataChanged;

        #endregion

        internal void OnBodyCompositionDataChanged(EvmeVioBodyCompositionType data)
        {
            if (DataChanged != null)
            {
                DataChanged(this, new DataChangeEventArgs() { Data = data });
            }
        }
    }
}
