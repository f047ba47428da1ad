/*
 * Connects the pulse-limit module to the application broker. It publishes two services that return
 * a customer's stored PulsgrenzenSet, and it subscribes its UI to the Ruhepuls, Endurance,
 * Vorerkrankungen, Medikamente and Stufentest data watchers. The static Configuration property
 * stays null until Configure runs and is shared by every Module instance. LoadPulsgrenzen loads a
 * customer's data for a session and caches the result for that session.
 */
using System.Collections.Generic;
using System.Linq;

using System.Xml;
using System.Drawing;
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.Endurance.Pulsgrenzen {
    public class Module : AbstractModule {
        public const string PulsgrenzenDataService = "Pulsgrenzen.data";
        public const string PulsgrenzenDataLoadingService = "Pulsgrenzen.data.loading";

        readonly ModuleUI _ui;
        /// <summary>
        /// Static, so the configuration from the most recent Configure call is what every instance
        /// sees.
        /// </summary>
        private static Configuration _config;

        internal static Configuration Configuration {
            get {
                return _config;
            }
        }

        public Module() {
            _ui = new ModuleUI(this);
        }

        protected override List<ModuleDependency> CreateDependencies() {
            return null;
        }

        /// <summary>
        /// Each service wraps an instance method as a delegate, so callers of the two service names
        /// reach GetPulsgrenzen and LoadPulsgrenzen on this module.
        /// </summary>
        protected override void RegisterWatchers(IModuleBroker broker) {
            broker.AddModuleService(PulsgrenzenDataService,
                                           new PulsgrenzenDataService(GetPulsgrenzen));
            broker.AddModuleService(PulsgrenzenDataLoadingService,
                                            new PulsgrenzenDataLoadingService(LoadPulsgrenzen));
        }

        public override void RegisterToWatchers(IModuleBroker broker) {
            broker.RegisterToDataWatcher("Ruhepuls", "default", _ui.ReceiveRuhepuls);

            broker.RegisterToDataWatcher("Endurance", "Pulsgrenzen", _ui.ReceivePulsgrenzen);
            broker.RegisterToDataWatcher("Vorerkrankungen", "default", _ui.ReceiveMedicalMaxPulse);
            broker.RegisterToDataWatcher("Medikamente", "default", _ui.ReceiveBetaBlockerMaxPulse);
            broker.RegisterToDataWatcher("Stufentest", "StufentestResult", _ui.ReceiveStufentestData);

        }

        protected override void Configure(XmlNode config) {
            _config = EvmeVio.Modules.Endurance.Pulsgrenzen.Configuration.FromXml(config);
        }

        protected override IModuleUI CreateUserInterface() {
            return _ui;
        }

        /// <summary>
        /// Single-entry cache: index 0 holds the session as a boxed int and index 1 holds the set
        /// found for it, which may be null.
        /// </summary>
        object[] _lastLoadedData = null;

        public override long ActivationCode {
            get {
                return 0x00002122;
            }
        }


        public override bool Required {
            get { return false; }
        }

        /// <summary>
        /// Keeps datasets of type PulsgrenzenSet that are non-null and carry data, flattens their
        /// entries and returns the first one, or null if there are none. Cast throws if an entry is
        /// not a PulsgrenzenSet.
        /// </summary>
        public PulsgrenzenSet GetPulsgrenzen(string customerId) {
            var allSets = Controller.GetModuleData(customerId)
                .Where(dataset => dataset != null && dataset.DataType == typeof(PulsgrenzenSet))
                .Where(dataset => dataset.DataSet != null)
                .SelectMany(dataset => dataset.DataSet.Cast<PulsgrenzenSet>(), (dataset, set) => set);
            return allSets.FirstOrDefault();
        }

        public PulsgrenzenSet LoadPulsgrenzen(int session, Application.DataObjects.Check check, Customer customer) {
            // The cache is keyed by session alone, so a repeat call with the same session returns
            // the stored set, including a stored null, whatever customer or check is passed.
            if (_lastLoadedData != null && (int) _lastLoadedData[0] == session) {
                return (PulsgrenzenSet)_lastLoadedData[1];
            }

            // The data controller is initialized for this one customer and loaded for the given
            // session and check before the module data is queried.
            DataController.Initialize(new Customer[] {customer});
            DataController.LoadData(session, new Dictionary<Customer, Application.DataObjects.Check> {
                                                                                                         {
                                                                                                             customer,
                                                                                                             check
                                                                                                             }
                                                                                                     });

            List<ModuleDataSet> dataSets = Controller.GetModuleData(customer.Internal.InternalId);
            var allSets = dataSets
                .Where(dataset => dataset != null && dataset.DataType == typeof(PulsgrenzenSet))
                .Where(dataset => dataset.DataSet != null)
                .SelectMany(dataset => dataset.DataSet.Cast<PulsgrenzenSet>(), (dataset, set) => set);
            // Replaces any earlier cache entry with this session and its result.
            _lastLoadedData = new object[] { session, allSets.FirstOrDefault() };
            return (PulsgrenzenSet)_lastLoadedData[1];
        }
    }

    [DataTable("Pulsgrenzen")]
    public class ModuleData : AbstractModuleData {
        /// <summary>
        /// Writes only an empty Pulsgrenzen element, with no set values inside it.
        /// </summary>
        protected override XmlNode AbstractContentAsXmlNode( IModule module, XmlDocument doc, Dictionary<string, Image> images ) {
            return doc.CreateElement( "Pulsgrenzen" );
        }
    }
}
