/*
 * Evaluation module that receives TheraBalance measurements from the interface module and exposes
 * the stored result for printing. It subscribes to the interface's measurementData watcher and
 * forwards each event for its configured exercise to its UI. It also offers a printDefinition
 * service that reads the customer's first stored BaseModuleData and packs it, with decoded images,
 * into a TheraBalanceResult. Configure must run before measurement events arrive, because the
 * event filter reads the configuration it loads.
 */
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Interfaces.TheraBalance;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Modules.TheraBalance.InterfaceModule;

namespace EvmeVio.Modules.TheraBalance.Auswertung
{
    public class Module : AbstractStatisticsModule
    {
        private readonly ModuleUI _ui;
        private TBConfiguration _config;

        public Module()
        {
            _ui = new ModuleUI(this);
        }

        /// <summary>
        /// Declares that the module needs TheraBalanceInterface at version 1.0, which is the source
        /// of the measurement events.
        /// </summary>
        protected override List<ModuleDependency> CreateDependencies()
        {
            return new List<ModuleDependency>()
            {
                new ModuleDependency("TheraBalanceInterface",1.0),
            };
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleService(ID + ".printDefinition",new GetTheraBalancePrintData(this.GetPrintData));
        }

        public TheraBalanceResult GetPrintData(string customerId)
        {
            return DoGetModuleData(customerId);
        }

        /// <summary>
        /// Returns null when the module is not in use or no record exists. Only the first data set
        /// and its first entry are read, so further records for the customer are ignored.
        /// </summary>
        private TheraBalanceResult DoGetModuleData(string customerId)
        {
            if (InUse)
            {
                var d = Controller.GetModuleData(customerId);
                if (d == null) return null;
                if (d.Count == 0) return null;
                var m = d[0];
                if (m.DataSet == null) return null;
                if (m.DataSet.Count == 0) return null;
                var data = m.DataSet[0] as BaseModuleData;
                if(data==null)return null;
                // Both image fields hold byte arrays, which are empty by default, and ImageTools
                // turns them back into images.
                return TheraBalanceResult.Create(data.Points, data.MeasureIndex, data.Text, data.Beurteilung,
                                                 ImageTools.ImageFromByteArray((byte[]) data.ResultImageData),
                                                 ImageTools.ImageFromByteArray((byte[]) data.AnalysisImageData), ID);
            }
            return null;
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            broker.RegisterToDataWatcher("TheraBalanceInterface", "measurementData", OnTheraBalanceDataReceived);
        }

        protected override void Configure(XmlNode config)
        {
            _config = TBConfiguration.FromXml(config);
            _ui.Initialize(_config);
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

        private void OnTheraBalanceDataReceived(object sender, DataChangeEventArgs args)
        {
            if (args == null) return;
            var dataEvent = (TheraBalanceDataEventArgs) args;
            // Events whose measure type differs from the configured exercise are dropped.
            if (dataEvent.MeasureType != _config.Exercise) return;
            _ui.SetData(dataEvent);
        }
    }
}
