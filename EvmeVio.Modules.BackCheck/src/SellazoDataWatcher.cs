using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces.DravoNo;

namespace EvmeVio.Modules.BackCheck
{
    /// <summary>
    /// The interface module's "backcheckresult" watcher: hands a back check result to the measure
    /// modules registered to it.
    /// </summary>
    public class SellazoDataWatcher : IModuleDataWatcher
    {
        public event DataChangedEventHandler DataChanged;

        public void OnSellazoDataChanged(BackCheckData data)
        {
            if (DataChanged != null)
            {
                DataChanged(this, new BackCheckDataChangeEventArgs(data));
            }
        }
    }

    /// <summary>
    /// Carries the back check result; BackCheckModule casts incoming arguments to this type.
    /// </summary>
    public class BackCheckDataChangeEventArgs : DataChangeEventArgs
    {
        public BackCheckData BackCheckResult { get; private set; }

        public BackCheckDataChangeEventArgs(BackCheckData data)
        {
            BackCheckResult = data;
        }
    }
}
