/*
 * Wraps each BodyfatResult as Data in a plain DataChangeEventArgs and raises DataChanged with
 * itself as sender, if anyone subscribed.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces.Tanita;

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    public class TanitaDataWatcher : IModuleDataWatcher
    {
        #region IModuleDataWatcher Member

        public event DataChangedEventHandler DataChanged;

        #endregion

        internal void OnBodyCompositionDataChanged(BodyfatResult data)
        {
            if (DataChanged != null)
                DataChanged(this, new DataChangeEventArgs { Data = data });            
        }
    }
}
