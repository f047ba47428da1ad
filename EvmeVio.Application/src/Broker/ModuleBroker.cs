using System;
using System.Collections.Generic;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Application.Broker
{
    /// <summary>
    /// The one broker of the program: holds the customer and check the user works on, the
    /// services modules offer each other (untyped delegates by id), the data watchers by module
    /// and watcher id, and hands report providers on to the statistics manager.
    /// </summary>
    public class ModuleBroker : IModuleBroker
    {
        private static readonly ModuleBroker _instance = new ModuleBroker();

        private readonly Dictionary<string, Delegate> _services = new Dictionary<string, Delegate>();
        private readonly Dictionary<string, IModuleDataWatcher> _watchers = new Dictionary<string, IModuleDataWatcher>();

        public static ModuleBroker Instance
        {
            get { return _instance; }
        }

        public Customer CurrentCustomer { get; set; }
        public Check CurrentCheck { get; set; }
        public Group CurrentGroup { get; set; }
        public Check LastCheck { get; set; }

        /// <summary>
        /// The customer last chosen in a customer list.
        /// </summary>
        public Customer LastSelectedCustomer { get; set; }

        public bool IsWatcherAvailable(string moduleId, string watcherId)
        {
            lock (_watchers)
                return _watchers.ContainsKey(WatcherKey(moduleId, watcherId));
        }

        public bool ServiceAvailable(string serviceId)
        {
            lock (_services)
                return serviceId != null && _services.ContainsKey(serviceId);
        }

        /// <summary>
        /// The service registered under the id, or null.
        /// </summary>
        public Delegate GetModuleService(string serviceId)
        {
            Delegate service;
            lock (_services)
                return serviceId != null && _services.TryGetValue(serviceId, out service) ? service : null;
        }

        /// <summary>
        /// A later registration under the same id replaces the earlier one.
        /// </summary>
        public void AddModuleService(string serviceId, Delegate service)
        {
            lock (_services)
                _services[serviceId] = service;
        }

        public void AddModuleDataWatcher(string moduleId, string watcherId, IModuleDataWatcher watcher)
        {
            lock (_watchers)
                _watchers[WatcherKey(moduleId, watcherId)] = watcher;
        }

        /// <summary>
        /// Does nothing when no such watcher is registered.
        /// </summary>
        public void RegisterToDataWatcher(string moduleId, string watcherId, DataChangedEventHandler OnDataChanged)
        {
            IModuleDataWatcher watcher;
            lock (_watchers)
                _watchers.TryGetValue(WatcherKey(moduleId, watcherId), out watcher);
            if (watcher != null)
                watcher.DataChanged += OnDataChanged;
        }

        public void RegisterReportProvider(string providerId, IReportProvider provider)
        {
            EvmeVioApplication.Instance.Statistics.AddReportProvider(providerId, provider);
        }

        private static string WatcherKey(string moduleId, string watcherId)
        {
            return moduleId + "." + watcherId;
        }
    }
}
