/*
 * Connects the TheraBalance device to the rest of the program. Other modules call the
 * createMeasurement service with a measure type. The module then takes level and duration from its
 * UI and asks the device interface to measure for the current customer. It hands the result to its
 * watcher, which raises measurementData events to subscribers.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.TheraBalance;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.TheraBalance.InterfaceModule
{
    public class Module : AbstractModule
    {
        private readonly ModuleUI _ui;
        private readonly TheraBalanceWatcher _watcher;
        private static readonly ILog Logger = LogManager.GetLogger(typeof (Module));

        /// <summary>
        /// Set by the constructor, so it refers to the most recently created instance.
        /// </summary>
        internal static Module Instance { get; private set; }

        public Module()
        {
            Instance = this;
            _watcher = new TheraBalanceWatcher();
            _ui = new ModuleUI(this);
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleService(ID + ".createMeasurement",new CreateMeasurementHandler(CreateMeasurement));
            // Registers the watcher under the name measurementData, which subscribers such as the
            // evaluation module use to receive results.
            broker.AddModuleDataWatcher(ID,"measurementData", _watcher);
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
        }

        protected override void Configure(XmlNode config)
        {
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        public override long ActivationCode
        {
            get { return 0x2122; }
        }

        public override bool Required
        {
            get { return false; }
        }

        /// <summary>
        /// Nothing happens when the TheraBalance interface is unavailable, and the caller gets no
        /// signal either way.
        /// </summary>
        private void CreateMeasurement(int measureType)
        {
            if (!EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("TheraBalance"))
            {
                return;
            }
            var level = _ui.GetLevel();
            var duration = _ui.GetDuration();
            var type = measureType;
            var res = ((ITheraBalance)EvmeVioApplication.Instance.Interfaces.GetInterface("TheraBalance")).CreateMeasurement(ModuleBroker.Instance.CurrentCustomer,type,level,duration);
            // A null result from the device raises no event, so subscribers receive nothing for
            // that call.
            if(res!=null)
                _watcher.OnTheraBalanceDataChanged(res.MeasureType, res.Point, res.Index, res.Beurteilung, res.Description, res.ResultImage, res.AllocationImage);
        }
    }
}
