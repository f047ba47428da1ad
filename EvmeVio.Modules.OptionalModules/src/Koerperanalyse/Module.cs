/*
 * Connects an optional body analysis screen to the module broker. It subscribes to three channels
 * published under "Koerperdaten", casts each payload to the type that channel carries, and hands
 * it to the ModuleUI. The constructor creates the UI and one KoerperanalyseDataWatcher and gives
 * that watcher to the UI. RegisterWatchers then publishes the same watcher under this module's ID
 * as "compositionData". CreateUserInterface returns that same UI instance and does not build a new
 * one.
 */
using System.Collections.Generic;
using System.Xml;
using System.Drawing;

using EvmeVio.Application.Modules;
using EvmeVio.Application.Broker;
using EvmeVio.Modules.RequiredModules.Koerperdaten;
using EvmeVio.Application.Interfaces.Tanita;
using EvmeVio.Modules.RequiredModules.Koerperfett;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.OptionalModules.Koerperanalyse
{
    public class Module
        : AbstractStatisticsModule
    {
        ModuleUI _ui;
        private readonly KoerperanalyseDataWatcher _koerperAnalyseDataWatcher;

        public Module()
        {
            _ui = new ModuleUI();
            _koerperAnalyseDataWatcher = new KoerperanalyseDataWatcher();
            // The UI and the broker registration share this single watcher instance, so events
            // raised through the UI reach subscribers of "compositionData".
            _ui.KoerperAnalyseDataWatcher = _koerperAnalyseDataWatcher;
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            // Each call names one channel of the Koerperdaten publisher. The matching handler
            // below casts the payload to the type that channel carries.
            broker.RegisterToDataWatcher("Koerperdaten", "default", new DataChangedEventHandler(OnKoerperdatenChanged));
            broker.RegisterToDataWatcher("Koerperdaten", "bodyComposition", new DataChangedEventHandler(OnBodyCompositionChanged));
            broker.RegisterToDataWatcher("Koerperdaten", "evmeVioBodyCompositionType", new DataChangedEventHandler(OnCommonBodyCompositionDataReceived));
        }

        void OnKoerperdatenChanged(object sender, DataChangeEventArgs e)
        {
            // This is a direct cast, so default-channel args of any other type throw
            // InvalidCastException.
            KoerperdatenChangedEventArgs args = (KoerperdatenChangedEventArgs)e;
            _ui.ReceiveBodyData(args);
        }

        private void OnBodyCompositionChanged(object sender, DataChangeEventArgs e)
        {
            _ui.ReceiveBodyCompositionData((BodyCompositionData)e.Data);
        }

        private void OnCommonBodyCompositionDataReceived(object sender, DataChangeEventArgs e)
        {
            _ui.ReceivedCommonCompositionData((EvmeVioBodyCompositionType)e.Data);
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleDataWatcher(ID, "compositionData", _koerperAnalyseDataWatcher);
        }

        public override System.Drawing.Image Icon
        {
            get { return null; }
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

        protected override void Configure(XmlNode config)
        {
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }
    }

}
