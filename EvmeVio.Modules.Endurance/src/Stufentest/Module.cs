/*
 * Defines the step-test module, which holds shared configuration, a template manager and three
 * data watchers in static fields so that static helpers can push data to whichever watchers are
 * current. The constructor creates the watchers and the UI. RegisterWatchers then publishes the
 * watchers and a dataset service to the broker, and Configure loads the configuration and builds
 * the template manager. Static Send methods forward step-test results, metabolic data and rest
 * pulse to the watchers. DoGetStufentestDataset rebuilds a customer's stored entries, settings and
 * workout results into one StufentestDataset for callers such as the print definition.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Interfaces.Aerolution;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.Endurance.Properties;
using EvmeVio.Modules.RequiredModules.Grundumsatz;
using EvmeVio.Modules.RequiredModules.Ruhepuls;

namespace EvmeVio.Modules.Endurance.Stufentest
{
    /// <summary>
    /// Every instance overwrites the static watcher fields in its constructor, while _config and
    /// the template manager change only when Configure runs.
    /// </summary>
    public class Module : AbstractModule
    {
        /// <summary>
        /// Static so the print definition and static helpers can read the config without a Module
        /// instance; replaced by Configure.
        /// </summary>
        private static Configuration _config = new Configuration();

        /// <summary>
        /// Stays null until Configure runs, so template lookups before configuration find no
        /// manager.
        /// </summary>
        private static PropertiesTemplateManager _propertiesTemplateManager = null;

        /// <summary>
        /// Receives every StufentestDataset passed to SendDataToWatcher and is registered under the
        /// name "StufentestResult".
        /// </summary>
        private static StufentestResultWatcher _watcher = null;

        /// <summary>
        /// Created once per instance, so CreateUserInterface hands back the same object on every
        /// call.
        /// </summary>
        private readonly ModuleUI _ui;

        /// <summary>
        /// Returns null before the first Configure call, and the instance from the latest call
        /// after it.
        /// </summary>
        internal static PropertiesTemplateManager PropertiesTemplateManager
        {
            get
            {
                return _propertiesTemplateManager;
            }
        }

        internal static Configuration Config
        {
            get
            {
                return _config;
            }
        }

        public override long ActivationCode
        {
            get
            {
                return 0x2122;
            }
        }

        public override bool Required
        {
            get
            {
                return false;
            }
        }

        #region Watchers

        /// <summary>
        /// Registered as "Grundumsatz" and "Ruhepuls", and fed only through SendGrundumsatz and
        /// SendRestPulse.
        /// </summary>
        private static GrundumsatzDataWatcher _grundumsatzWatcher = null;
        private static DataWatcher _ruhepulsWatcher = null;

        #endregion

        /// <summary>
        /// The watchers are static and reassigned by every instance, so the last constructed Module
        /// owns them.
        /// </summary>
        public Module()
        {
            // Replacing these objects does not update broker registrations made earlier with the
            // old ones.
            _watcher = new StufentestResultWatcher();
            _grundumsatzWatcher = new GrundumsatzDataWatcher();
            _ruhepulsWatcher = new DataWatcher();

            _ui = new ModuleUI();
        }

        /// <summary>
        /// Null checks cover calls made before any Module has been constructed.
        /// </summary>
        internal static void SendDataToWatcher(StufentestDataset currentSet)
        {
            // Passes the dataset through unchanged, and does nothing when no watcher exists yet.
            if (_watcher != null)
            {
                _watcher.SendData(currentSet);
            }
        }

        internal static void SendGrundumsatz(string sender, MetabolicData mrdata)
        {
            if (_grundumsatzWatcher != null)
            {
                // Only the metabolic rate and evaluation are passed on; the sender string becomes
                // the source of the change.
                _grundumsatzWatcher.OnGrundumsatzDataChanged(new GrundumsatzData(sender, mrdata.BasalMetabolicRate, mrdata.Evalutation));
            }
        }

        internal static void SendRestPulse(string sender, double pulse)
        {
            if (_ruhepulsWatcher != null)
            {
                // sender is not forwarded to the rest-pulse watcher.
                _ruhepulsWatcher.OnDataChange(pulse);
            }
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {

            // This instance's constructor has already assigned all three static watchers, so none
            // is null here. They may still be replaced by a Module constructed later.
            broker.AddModuleDataWatcher(this.ID, "StufentestResult", _watcher);
            broker.AddModuleDataWatcher(this.ID, "Grundumsatz", _grundumsatzWatcher);
            broker.AddModuleDataWatcher(this.ID, "Ruhepuls", _ruhepulsWatcher);

            // Registered as "<ID>.stufentestData", the key the print definition looks up as
            // "Stufentest.stufentestData".
            broker.AddModuleService(this.ID + ".stufentestData", (GetStufentestDataset)DoGetStufentestDataset);
        }

        /// <summary>
        /// Left empty, so the module subscribes to no other module's data.
        /// </summary>
        public override void RegisterToWatchers(IModuleBroker broker)
        {

        }

        /// <summary>
        /// Must run before DoGetStufentestDataset reads templates, since the template manager is
        /// created here.
        /// </summary>
        protected override void Configure(System.Xml.XmlNode config)
        {
            // The static field is replaced, so reads through Config after this point see the new
            // values, including reads from other instances.
            _config = Configuration.FromXml(config);
            // The manager reads templates from the configured TemplatePath and is given this
            // module instance.
            _propertiesTemplateManager = new PropertiesTemplateManager(_config.TemplatePath, this);
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        /// <summary>
        /// Returns null only when the controller has no data list; otherwise a set whose sections
        /// stay default when their data type is absent.
        /// </summary>
        public StufentestDataset DoGetStufentestDataset(string customerId)
        {
            // Collects every stored data set for the customer. They are matched below by DataType,
            // and types not listed below are skipped.
            List<ModuleDataSet> datasets = this.Controller.GetModuleData(customerId);

            StufentestDataset set = new StufentestDataset();

            if (datasets != null)
            {
                // When two data sets share a type, the later one overwrites the fields set by the
                // earlier one.
                foreach (ModuleDataSet dataset in datasets)
                {
                    if (dataset.DataType == typeof(ModuleDataEntries))
                    {
                        if (dataset.DataSet != null && dataset.DataSet.Count > 0)
                        {
                            int counter = 0;

                            // Entries keep the stored order; printed step labels depend on this
                            // order.
                            EntryData[] data = new EntryData[dataset.DataSet.Count];

                            // The foreach casts each item to ModuleDataEntries. Fields are copied
                            // one by one into a new EntryData, so the result does not share
                            // objects with the stored entries.
                            foreach (ModuleDataEntries entryData in dataset.DataSet)
                            {
                                EntryData ed = new EntryData();
                                data[counter] = ed;
                                data[counter].Blutdruck = entryData.Blutdruck;
                                data[counter].BorgType = entryData.BorgType;
                                data[counter].BorgValue = entryData.BorgValue;
                                data[counter].Laktat = entryData.Laktat;
                                data[counter].Number = entryData.Number;
                                data[counter].Power = entryData.Power;
                                data[counter].Puls = entryData.Puls;
                                // The stored StepTime becomes the entry's Time.
                                data[counter].Time = entryData.StepTime;
                                data[counter].VCO2 = entryData.VCO2;
                                data[counter].VO2 = entryData.VO2;

                                data[counter].CarbPercent = entryData.CarbPercent;
                                data[counter].CarbValue = entryData.CarbValue;
                                data[counter].FatPercent = entryData.FatPercent;
                                data[counter].FatValue = entryData.FatValue;
                                data[counter].Energy = entryData.Energy;
                                data[counter].RQValue = entryData.RQValue;

                                counter++;
                            }

                            // Entries stay null when the data set is null or empty, because this
                            // assignment is skipped.
                            set.Entries = data;
                        }
                    }
                    else if (dataset.DataType == typeof(ModuleData))
                    {
                        if (dataset.DataSet != null && dataset.DataSet.Count > 0)
                        {
                            // Only the first settings record is used; later ones are ignored.
                            ModuleData data = dataset.DataSet[0] as ModuleData;

                            set.AnalysisType = data.AnalysisType;
                            set.DeviceType = data.DeviceType;
                            set.PowerAtStartup = data.PowerAtStartup;
                            set.PowerIncrement = data.PowerIncrement;
                            set.PowerUnit = data.PowerUnit;
                            set.PWCType = data.PWCType;
                            set.PWCi = data.PWCi;
                            // The stored numeric value is cast straight to the Trainlevels enum
                            // with no range check.
                            set.Trainlevel = (EvmeVio.Application.Interfaces.PWCi.PWCiConfiguratorParameterSet.Trainlevels)data.Trainlevel;
                            set.ShowBlutdruck = data.ShowBlutdruck;
                            set.ShowBorg = data.ShowBorg;
                            set.BorgType = data.BorgType;
                            set.ShowLaktat = data.ShowLaktat;
                            set.ShowPWC = data.ShowPWC;
                            set.ShowSpiro = data.ShowSpiro;
                            set.ShowAsPulseTime = data.ShowAsPulseTime;
                            set.StartWithZero = data.StartWithZero;
                            set.ShowEnergy = data.ShowEnergy;
                            set.Stufendauer = data.Stufendauer;
                            // The stored value is cast to DataSource in the same way, with no
                            // validation.
                            set.MeasureDataSource = (DataSource)data.MeasureDataSource;
                            set.IsCollapsed = data.Collapsed;

                            // TemplateID -1 means no template; an index beyond the current
                            // template list is also left unset.
                            if (data.TemplateID > -1)
                            {
                                PropertiesTemplate[] templates = PropertiesTemplateManager.GetTemplates();

                                // With three templates, TemplateID 2 selects templates[2]. With
                                // only two templates, TemplateID 2 fails this check and Template
                                // keeps its default.
                                if (data.TemplateID < templates.Length)
                                {
                                    set.Template = templates[data.TemplateID];
                                }
                            }
                        }
                    }
                    else if (dataset.DataType == typeof(AerolutionWorkoutModuleData))
                    {
                        if (dataset.DataSet != null && dataset.DataSet.Count > 0)
                        {
                            // A direct cast is used here, where the settings branch uses "as". An
                            // item of another type throws InvalidCastException instead of
                            // producing null.
                            AerolutionWorkoutModuleData data = (AerolutionWorkoutModuleData)dataset.DataSet[0];

                            // Only the first workout record is used; ResultImage is decoded anew
                            // from stored bytes.
                            set.AerolutionWorkoutData = new AerolutionWorkoutData()
                            {
                                FatMax = data.FatMax,
                                HeartRateFatMax = data.HeartRateFatMax,
                                HeartRateRQ1 = data.HeartRateRQ1,
                                LoadFatMax = data.LoadFatMax,
                                LoadRQ1 = data.LoadRQ1,
                                ResultImage = data.ResultImage,
                                TB1LoadMax = data.TB1LoadMax,
                                TB1PulsMax = data.TB1PulsMax,
                                TB2LoadMax = data.TB2LoadMax,
                                TB2PulsMax = data.TB2PulsMax,
                                TB3LoadMax = data.TB3LoadMax,
                                TB3PulsMax = data.TB3PulsMax,
                                TBRegLoadMax = data.TBRegLoadMax,
                                TBRegPulsMax = data.TBRegPulsMax,
                                TBRegSet = data.TBRegSet
                            };
                        }
                    }
                }

                // A non-null list gives a set even when nothing matched. For example, an empty
                // list returns an all-default StufentestDataset.
                return set;
            }

            // Reached only when GetModuleData returned null.
            return null;
        }
    }
}
