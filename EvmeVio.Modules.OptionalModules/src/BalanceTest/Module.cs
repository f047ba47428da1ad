/*
 * Plugs the balance test into the statistics module framework as an optional module with
 * activation code 8480, no dependencies and no watchers. The UI is created once in the constructor
 * and returned by CreateUserInterface. Configure stores the parsed XML in a static field that
 * every instance shares. That field stays null until Configure has run, and the latest call
 * replaces it.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using System.Collections.Generic;
using System.Xml;

namespace EvmeVio.Modules.OptionalModules.BalanceTest
{
    public class Module : AbstractStatisticsModule
    {
        /// <summary>
        /// Konfigurationsklasse
        /// </summary>
        private static Configuration _config;

        /* the module's ui */
        private readonly ModuleUI _ui;

        public Module() { _ui = new ModuleUI(); }

        internal static Configuration Configuration => _config;

        public override long ActivationCode => 8480;

        public override bool Required => false;

        public override void RegisterToWatchers(IModuleBroker broker)
        {
        }

        protected override void Configure(XmlNode config)
        {
            _config = BalanceTest.Configuration.FromXml(config);
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
        }
    }
}
