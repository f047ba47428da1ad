using System;
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.MuscleChecks.Summary
{
    /// <summary>
    /// The shared part of a device interface module (DravoNo, back check): it needs no other module,
    /// reads no configuration and listens to no watcher; it publishes the start service its UI calls
    /// and the watcher its result modules register to (under this module's id).
    /// </summary>
    public abstract class DeviceInterfaceModule : AbstractStatisticsModule
    {
        private readonly string _startServiceId;
        private readonly string _resultWatcherId;

        protected DeviceInterfaceModule(string startServiceId, string resultWatcherId)
        {
            _startServiceId = startServiceId;
            _resultWatcherId = resultWatcherId;
        }

        /// <summary>The start service the UI's button calls, in the delegate type the UI casts it to.</summary>
        protected abstract Delegate StartService { get; }
        protected abstract IModuleDataWatcher ResultWatcher { get; }

        public override bool Required
        {
            get { return false; }
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
        }

        protected override void Configure(XmlNode config)
        {
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleService(_startServiceId, StartService);
            broker.AddModuleDataWatcher(ID, _resultWatcherId, ResultWatcher);
        }
    }
}
