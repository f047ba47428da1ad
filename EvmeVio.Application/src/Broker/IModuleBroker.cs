/*
 * Contract for the broker between modules. It exposes the current customer, check and group as
 * read-only properties. Services are stored as plain Delegates under a string id, so callers must
 * cast or DynamicInvoke what GetModuleService returns. Data watchers are keyed by module id and
 * watcher id, and report providers by provider id.
 */
using System;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Application.Broker
{
    public interface IModuleBroker
    {
        Customer CurrentCustomer { get; }
        Check CurrentCheck { get; }
        Group CurrentGroup { get; }
        Check LastCheck { get; }
        bool IsWatcherAvailable(string moduleId, string watcherId);
        bool ServiceAvailable(string serviceId);
        Delegate GetModuleService(string serviceId);
        void AddModuleService(string serviceId, Delegate service);
        void AddModuleDataWatcher(string moduleId, string watcherId, IModuleDataWatcher watcher);
        void RegisterToDataWatcher(string moduleId, string watcherId, DataChangedEventHandler OnDataChanged);
        void RegisterReportProvider(string providerId, IReportProvider provider);
    }
}
