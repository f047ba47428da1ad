/*
 * Connects the basal metabolic rate module to the broker. The constructor builds one ModuleUI and
 * a handler bound to it, and that same UI is returned as the module's interface. RegisterWatchers
 * offers the UI's SetBMR as the BasalMetabolicRate service. RegisterToWatchers subscribes the
 * handler to default Koerperdaten data and to Grundumsatz data from Stufentest. The module
 * declares no dependencies and is not required.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using System.Collections.Generic;
using System.Xml;

namespace EvmeVio.Modules.RequiredModules.Grundumsatz
{
    /// <summary>
    /// Klasse für das von EvmeVio benötigte Grundumsatz-Modul
    /// </summary>
    public class Module : AbstractStatisticsModule
    {
        private readonly KoerpdatenChangedHandler _handler;
        private readonly ModuleUI _moduleUI;

        public Module()
        {
            // The UI is created first because the handler keeps this reference to it.
            _moduleUI = new ModuleUI() { Module = this };
            _handler = new KoerpdatenChangedHandler(_moduleUI);
        }


        public override long ActivationCode
        {
            get { return 8482; }
        }

        public override bool Required
        {
            get { return false; ; }
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
           

            broker.AddModuleService("BasalMetabolicRate", new SetBMRDelegate(_moduleUI.SetBMR));

        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            broker.RegisterToDataWatcher("Koerperdaten", "default", _handler.KoerperdatenChanged);

            broker.RegisterToDataWatcher("Stufentest", "Grundumsatz", _handler.GrundumsatzChanged);

        }

        protected override void Configure(XmlNode config)
        {

        }

        protected override IModuleUI CreateUserInterface()
        {
            return _moduleUI;
        }

        private delegate void SetBMRDelegate(double BMR);
    }
}
