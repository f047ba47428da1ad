/*
 * Ruhepuls statistics module that connects a ModuleUI and a DataWatcher and registers both with
 * the module broker. It listens for TallaNex measurements, which it forwards to the UI, and for
 * Ruhepuls values from the "Stufentest" source, which it rounds and writes into the current
 * customer's data object. It also publishes a broker service that reads the stored value back for
 * any customer ID. Configure parses the XML section into a static field, so every instance shares
 * the configuration that was loaded last.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.Interfaces.TallaNex.HealthCareManager;
using EvmeVio.Application.Interfaces.Tanita;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Modules.RequiredModules.Ruhepuls
{
    public class Module : AbstractStatisticsModule
    {
        /// <summary>
        /// Static, so every Module instance shares it and the most recent Configure call wins.
        /// </summary>
        private static Configuration _config;
        private readonly ModuleUI _ui;
        private readonly DataWatcher _watcher;

        public Module()
        {
            // The watcher is created before the UI because the UI receives this same instance.
            // RegisterWatchers later publishes that instance, so UI and broker share one watcher.
            _watcher = new DataWatcher();
            _ui = new ModuleUI(this)
            {
                Watcher = _watcher
            };
        }

        internal static Configuration Configuration
        {
            get
            {
                return _config;
            }
        }

        public override long ActivationCode
        {
            get { return 8482; }
        }

        public override bool Required
        {
            get { return false; }
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            // Publishes the watcher under this module's ID with the name "default", so other
            // modules can subscribe to Ruhepuls changes.
            broker.AddModuleDataWatcher(ID, "default", _watcher);
            // Exposes GetRuhepulsForCustomer as the broker service "Ruhepuls.default".
            broker.AddModuleService("Ruhepuls.default", new GetRuhepulsDelegate(GetRuhepulsForCustomer));
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
          // Subscribes to two sources: TallaNex measurements from the interfaces module, and
          // values named "Ruhepuls" from the "Stufentest" module.
          broker.RegisterToDataWatcher("interfaces", "tallanex", OnTallanexDataReceived);
          broker.RegisterToDataWatcher("Stufentest", "Ruhepuls", OnRuhepulsReceived);
        }

        private void OnTallanexDataReceived(object sender, DataChangeEventArgs args)
        {
            // Other argument types from the same source fail the cast and are ignored.
            var changeArgs = args as TallaNexMeasurementEventArgs;
            if (changeArgs != null)
            {
                _ui.SetTallaNexData(changeArgs);
            }
        }

        protected override void Configure(XmlNode config)
      {
        _config = Ruhepuls.Configuration.FromXml(config);
      }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        /// <summary>
        /// Walks every stored data set of type ModuleData and every item in it, overwriting the
        /// result each time, so the last item read wins. Returns -1 when the customer has no such
        /// data. When an item's Ruhepuls is -1, Tagespuls is used instead; for example, Ruhepuls -1
        /// and Tagespuls 72 gives 72.
        /// </summary>
        private double GetRuhepulsForCustomer(string customerId)
        {
          double ruhepuls = -1;
          foreach (var set in Controller.GetModuleData(customerId))
          {
            if (set != null && set.DataSet != null)
            {
              if (set.DataType == typeof(ModuleData))
              {
                foreach (ModuleData data in set.DataSet)
                {
                  ruhepuls = data.Ruhepuls;
                  if (ruhepuls == -1)
                  {
                    ruhepuls = data.Tagespuls;
                  }
                }
              }
            }
          }
          return ruhepuls;
        }

        /// <summary>
        /// Stores an incoming value on the current customer's first ModuleData item and creates
        /// that item if the set is empty.
        /// </summary>
        private void OnRuhepulsReceived(object sender, DataChangeEventArgs args)
        {
            var changeArgs = args as RuhepulsChangedEventArgs;
            if (changeArgs != null)
            {
                foreach (var set in Controller.GetModuleData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId))
                {
                  if (set.DataType == typeof(ModuleData))
                  {
                    if (set.DataSet.Count == 0)
                      {
                        set.DataSet.Add(CreateDataObject());
                      }
                    var data = (ModuleData)set.DataSet[0];
                    // Math.Round with zero digits rounds halves to even by default, so 63.6
                    // becomes 64 and 62.5 becomes 62.
                    data.Ruhepuls = Math.Round(changeArgs.Ruhepuls, 0);
                    // Setting Tagespuls to -1 marks it unused, while Ruhepuls now carries the
                    // received value.
                    data.Tagespuls = -1;
                    data.EingabePuls = Math.Round(changeArgs.Ruhepuls, 0);
                    data.SekundenMessung = false;
                    // Pushes the new values to the UI summary right after they are stored.
                    _ui.SetSummaryData(data.Ruhepuls, data.Tagespuls);

                }
                }
            }
        }
    }
}
