using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces.DravoNo;

namespace EvmeVio.Modules.DravoNo
{
    public class SellazoDataWatcher : IModuleDataWatcher
    {
        public event DataChangedEventHandler DataChanged;
        /// <summary>
        /// Raises DataChanged only when a handler is attached, so a watcher without subscribers
        /// ignores incoming data.
        /// </summary>
        public void OnSellazoDataChanged(DravoNoData data)
        {
            if (DataChanged != null)
            {
                DataChanged(this, new SellazoDataChangeEventArgs(data));
            }
        }
    }
    /// <summary>
    /// Carries the device result to handlers registered through the broker; SellazoModule casts
    /// incoming arguments to this type.
    /// </summary>
    public class SellazoDataChangeEventArgs : DataChangeEventArgs
    {
        public DravoNoData SellazoResult { get; private set; }
        public SellazoDataChangeEventArgs(DravoNoData data)
        {
            SellazoResult = data;
        }
    }
}
