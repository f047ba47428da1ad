/*
 * Optional body-fat module that plugs into the application's module broker. RegisterWatchers
 * publishes the two-, three- and seven-site skinfold formulas as named broker services.
 * RegisterToWatchers gives the UI those configured services the broker can provide, then
 * subscribes handlers for body data, body composition, TallaNex measurements and body-analysis
 * results. Each handler converts its event data and forwards it to the ModuleUI created in the
 * constructor. The service list comes from the static Configuration that Configure parses from
 * XML, so all instances share it.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces.TallaNex;
using System.Xml;
using EvmeVio.Application.Interfaces.Tanita;
using EvmeVio.Modules.RequiredModules.Koerperdaten;
using EvmeVio.Application;
using HealthCareManager = EvmeVio.Application.Interfaces.TallaNex.HealthCareManager;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
    public class Module : AbstractStatisticsModule
    {
        private readonly ModuleUI _ui;
        private readonly BodyMetrix _bodyMetrixService;
        private readonly Futrex _futrexService;
        private readonly JacksonPollock _jacksonPollockService;
        private readonly Sloan _sloanService;

        /// <summary>
        /// Static, so the last Configure call on any instance replaces it for all of them; it stays
        /// null until Configure runs.
        /// </summary>
        internal static Configuration Configuration { get; private set; }
        
        public Module()
        {
            // The UI gets a reference to this module; the UI and both formula objects are readonly
            // and live as long as the module.
            _ui = new ModuleUI(this);
            _jacksonPollockService = new JacksonPollock();
            _sloanService = new Sloan();
        }

        protected override void Configure(XmlNode config)
        {
            Configuration = EvmeVio.Modules.RequiredModules.Koerperfett.Configuration.FromXml(config);
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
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

        /// <summary>
        /// Each broker key is bound to an instance method of the formula objects; the two
        /// JacksonPollock keys come from its constants, and the Sloan key is written inline here.
        /// </summary>
        protected override void RegisterWatchers(IModuleBroker broker)
        {
            //Für die DreiFaltenFormel:
            broker.AddModuleService(
                 JacksonPollock.DreiFaltenFormelService,
                 new FaltenFormelDelegate(_jacksonPollockService.DreiFaltenFormel));
            //Für die SiebenFaltenFormel:
            broker.AddModuleService(
                 JacksonPollock.SiebenFaltenFormelService,
                 new FaltenFormelDelegate(_jacksonPollockService.SiebenFaltenFormel));
            //Für die ZweiFaltenFormel
            broker.AddModuleService(
                "Sloan2FaltenFormel",
                 new FaltenFormelDelegate(_sloanService.ZweiFaltenFormel));

            var versionType = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType;
        }
        

        public int GetTallaNexFeedback(string customerId, string checkId)
        {
            // Returns the Constitution of the first ModuleData entry of the given check, or -1 when
            // the customer has no such data.
            var modData = Controller.GetModuleData(customerId);
            // Sets that are null, empty or whose DataType is not ModuleData are skipped; the first
            // matching CheckId across all sets wins.
            if (modData != null)
            {
                foreach (var datas in modData)
                {
                    if (datas.DataType == typeof(ModuleData) && datas.DataSet != null && datas.DataSet.Count > 0)
                    {
                        foreach (ModuleData data in datas.DataSet)
                        {
                            if (data.CheckId == checkId)
                                return data.Constitution;
                        }
                    }
                }
            }
            return -1;
        }


        public override void RegisterToWatchers(IModuleBroker broker)
        {
            List<ServiceConfiguration> services = new List<ServiceConfiguration>();

            // Without a configuration the UI is still called, with an empty array. AddRange runs
            // the filter at once, so only ids the broker reports as available at this moment are
            // offered.
            if(Configuration != null && Configuration.Services != null)
            {
                services.AddRange(
                    Configuration.Services.Where(
                        (ServiceConfiguration service) => { return broker.ServiceAvailable(service.Id); }
                       )
                 );
            }
            _ui.SetServices(services.ToArray());

            // Registrieren der Events fuer den DataManager 
            broker.RegisterToDataWatcher("interfaces", "tallanex", OnTallanexDataReceived);
            // Each handler is keyed by a module name and a data name, and each one expects the
            // event data type that goes with its key.
            broker.RegisterToDataWatcher("Koerperdaten", "default", OnKoerperdatenChanged);
            broker.RegisterToDataWatcher("Koerperdaten", "bodyComposition", OnBodyCompositionChanged);
            broker.RegisterToDataWatcher("Koerperanalyse", "compositionData", OnBodyAnalysisDataReceived);
        }

        private void OnKoerperdatenChanged(object sender, DataChangeEventArgs e)
        {
            // Direct cast, so event args of any other type throw InvalidCastException here.
            KoerperdatenChangedEventArgs args = (KoerperdatenChangedEventArgs)e;
            _ui.SetWeight(args.Weight);
        }

        private void OnBodyCompositionChanged(object sender, DataChangeEventArgs e)
        {
            // Direct cast again: e.Data must be BodyCompositionData or null.
            _ui.SetBodyCompositionData((BodyCompositionData)e.Data);
        }

        
        private void OnTallanexDataReceived(object sender, DataChangeEventArgs args)
        {
            // Args of any other type are ignored without error.
            HealthCareManager.TallaNexMeasurementEventArgs tallanexMeasuremetEventArgs = args as HealthCareManager.TallaNexMeasurementEventArgs;
            if (tallanexMeasuremetEventArgs != null)
            {
                _ui.SetTallaNexData(tallanexMeasuremetEventArgs);
            }
        }

        private void OnBodyAnalysisDataReceived(object sender, DataChangeEventArgs args)
        {
            // Only BodyfatResult data is converted; any other data is ignored.
            BodyfatResult bodyfat = args.Data as BodyfatResult;
            if (bodyfat != null)
            {
                // The sender's ToString becomes the source name of the data, so sender must not be
                // null.
                BodyCompositionData bcData = new BodyCompositionData(sender.ToString());
                bcData.ECW_Kg = bodyfat.ExtracellularWaterMass;
                bcData.ECW_Percent = bodyfat.ExtracellularWaterPercentage;
                bcData.FFM_Kg = bodyfat.LeanBodyMass;
                bcData.FM_Kg = bodyfat.BodyFatAbsolute;
                bcData.FM_Percent = bodyfat.BodyFatPercentage;
                bcData.ICW_Kg = bodyfat.IntracellularWaterMass;
                bcData.ICW_Percent = bodyfat.IntracellularWaterPercentage;
                bcData.TBW_Kg = bodyfat.BodyWaterMass;
                // The water mass as a percent of bodyfat.Weight: 40 kg of 80 kg gives 50. A water
                // mass the scale did not supply (-1) keeps the -1 marker.
                if (bodyfat.Weight > 0 && bodyfat.BodyWaterMass >= 0)
                {
                    bcData.TBW_Percent = bodyfat.BodyWaterMass * 100 / bodyfat.Weight;
                }
                _ui.SetBodyCompositionData(bcData);
            }
        }


    }

}
