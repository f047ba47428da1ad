/*
 * Raises DataChanged with a BodyfatResult wrapped in a DataChangeEventArgs each time
 * OnBodyCompositionDataChanged is called, passing this watcher as the sender.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces.Tanita;

namespace EvmeVio.Modules.OptionalModules.Koerperanalyse
{
    public class KoerperanalyseDataWatcher : IModuleDataWatcher
    {
        #region IModuleDataWatcher Members

        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// Event, wenn die Koerperdaten geändert werden
        /// </summary>
        internal void OnBodyCompositionDataChanged(BodyfatResult data)
        {
            // When no handler is attached, the call does nothing.
            if (DataChanged != null)
                DataChanged(this, new DataChangeEventArgs() { Data = data });
        }

        #endregion
    }
}
