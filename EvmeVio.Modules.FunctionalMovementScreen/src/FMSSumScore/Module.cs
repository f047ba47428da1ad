/*
 * Totals the scored FMS tests into one sum score. RegisterToWatchers subscribes
 * ObservedModulesChanged to the "datachanged" event of each module listed in the configuration.
 * Each event stores that module's latest value in _moduleResults, keyed by module ID. Once enough
 * scored tests have a value, the values of the tests that are not clearing tests are summed and
 * pushed to the UI; otherwise the UI gets -2. The "fmsscore.default" service reads a stored sum
 * back for a customer, and the static configuration is shared with ModuleData and ModuleUI.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.BodyView;


namespace EvmeVio.Modules.FunctionalMovementScreen.FMSSumScore
{
    public class Module : AbstractStatisticsModule
    {
        /// <summary>
        /// Static so that ModuleData and ModuleUI can read the scale values through
        /// Module.Configuration without a module instance. It stays null until Configure runs.
        /// </summary>
        private static Configuration _config;

        /// <summary>
        /// Holds the latest value per observed module ID. Entries are overwritten but never
        /// removed, and any value of -1 among the scored tests turns the sum into -2.
        /// </summary>
        private readonly Dictionary<string, int> _moduleResults = new Dictionary<string, int>();
        private readonly ModuleUI _ui;


        public Module()
        {
            _ui = new ModuleUI(this);
        }


        internal static Configuration Configuration
        {
            get { return _config; }
        }

        public override long ActivationCode
        {
            get { return 8480L; }
        }

        public override bool Required
        {
            get { return false; }
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            // If Configure has not run yet, nothing is subscribed, so Configure must come before
            // this call.
            if (_config != null)
            {
                foreach (var obsModuleId in _config.Watcher.Modules)
                {
                    broker.RegisterToDataWatcher(obsModuleId, "datachanged", ObservedModulesChanged);
                }
            }
        }

        public void ObservedModulesChanged(object sender, DataChangeEventArgs args)
        {
            // read values
            if (args != null)
            {
                // Every non-null args is cast to FMSDataChangedEventArgs. A null args, as sent by
                // ModuleUI.Reset, stores nothing and only recomputes the sum.
                var changedArgs = (FMSDataChangedEventArgs)args;
                if (_moduleResults.ContainsKey(changedArgs.ModuleId))
                {
                    _moduleResults[changedArgs.ModuleId] = changedArgs.Value;
                }
                else
                {
                    _moduleResults.Add(changedArgs.ModuleId, changedArgs.Value);
                }
            }

            // When an entry keyed "FMSTHand" exists, six scored tests are enough; otherwise seven
            // are needed.
            int needed = (_moduleResults?.Any(r => r.Key == "FMSTHand")).GetValueOrDefault() ? 6: 7;
            // calc sum
            if (NumberOfCountableTests >= needed)
            {
                int sum = 0;
                foreach (var keyValuePair in _moduleResults)
                {
                    if (!ModuleIsClearingTest(keyValuePair.Key))
                    {
                        if (keyValuePair.Value == -1)
                        {
                            // The value is -2 and not -1 because the UI's Sum setter treats -1 as
                            // a request to load the stored score and would replace it.
                            sum = -2;
                            break;
                        }
                        else
                        {
                            sum += keyValuePair.Value;
                        }
                    }
                }
                _ui.Sum = sum;
                _ui.RefreshSummary(sum);
            }
            else
            {
                _ui.Sum = -2;
                _ui.RefreshSummary(-2);
            }
        }

        /// <summary>
        /// Clearing tests are kept in _moduleResults next to the scored tests, but they are left
        /// out of both the count and the sum.
        /// </summary>
        private bool ModuleIsClearingTest(string moduleKey)
        {
            switch (moduleKey)
            {
                case "FMSAnkleClearing":
                    return true;
                case "FMSShoulderClearing":
                    return true;
                case "FMSHipFlexorClearing":
                    return true;
                case "FMSLWSClearing":
                    return true;
                default:
                    return false;
            }
        }

        private int NumberOfCountableTests
        {
            get
            {
                if (_moduleResults == null)
                {
                    return -1;
                }
                int countableMembers = 0;
                foreach (var keyValuePair in _moduleResults)
                {
                    if (!ModuleIsClearingTest(keyValuePair.Key) )
                    {
                        if (keyValuePair.Value >= 0)
                        {
                            countableMembers++;
                        }
                    }
                }
                return countableMembers;
            }
        }

        protected override void Configure(XmlNode config)
        {
            _config = Configuration.FromXml(config);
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
            // ModuleUI.Sum calls this service when it is given -1.
            broker.AddModuleService("fmsscore.default", (GetFMSScoreDelegate)GetFMSScoreForCustomer);
        }

        private int GetFMSScoreForCustomer(string customerId)
        {
            // Returns -1 when no dataset of type ModuleData exists. Otherwise it returns the
            // FMSSumScore of the last record seen across all matching datasets.
            int sum = -1;
            foreach (ModuleDataSet dataSet in Controller.GetModuleData(customerId))
            {
                if (dataSet?.DataSet != null && dataSet.DataType == typeof(ModuleData))
                {
                    foreach (ModuleData fmsData in dataSet.DataSet)
                    {
                        sum = fmsData.FMSSumScore;
                        if (sum == -1)
                        {
                            sum = fmsData.FMSSumScore;
                        }
                    }
                }
            }
            return sum;
        }
    }
}
