namespace EvmeVio.Application.Broker
{    
    /// <summary>
    /// Provides a module data watcher implementation.
    /// </summary>
    public interface IModuleDataWatcher
    {
        /// <summary>
        /// Occurs when data has been changed.
        /// </summary>
        event DataChangedEventHandler DataChanged;
    }
}
