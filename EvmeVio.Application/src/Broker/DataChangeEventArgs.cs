using System;

namespace EvmeVio.Application.Broker
{
    /// <summary>
    /// Carries the changed data from a module data watcher to its listeners.
    /// </summary>
    public class DataChangeEventArgs : EventArgs
    {
        public object Data { get; set; }
    }
}
