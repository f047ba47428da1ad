/*
 * Exposes the configured training goals (Trainingsziele) to other modules and builds text
 * summaries of a customer's stored goal selections. Configure reads the module XML, loads the goal
 * catalogue from the template file into _ziele and lays out the UI. The broker services, the
 * static GetTrainingsziel lookup, summary building and the chart configuration dialog all read
 * that catalogue, so they depend on Configure having run. A summary is built by filtering the
 * customer's module data for ModuleData rows and joining primary and secondary entries into
 * comma-separated strings through CreateZielString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Localization;
using EvmeVio.Modules.RequiredModules.Trainingsziele.Controls;

namespace EvmeVio.Modules.RequiredModules.Trainingsziele
{
    /// <summary>
    /// Module to handle the Trainingsziel (equivalent of "Trainingsautrag" in german physiotherapie)
    /// </summary>
    public class Module : AbstractModule
    {
        /// <summary>
        /// Created once in the constructor, filled by Configure through DoLayout and returned
        /// unchanged by CreateUserInterface.
        /// </summary>
        private readonly ModuleUI _ui;
        private ModuleConfiguration _config;
        /// <summary>
        /// Goal catalogue loaded in Configure; it stays null until then, and every lookup below
        /// dereferences it.
        /// </summary>
        private TrainingszieleConfiguration _ziele;

        /// <summary>
        /// Initializes a new instance of the <see cref="Module"/> class.
        /// </summary>
        public Module()
        {
            // GetTrainingsziel is static and reaches the catalogue through this reference, so the
            // module constructed last supplies the catalogue that is used.
            Instance = this;
            _ui = new ModuleUI();
        }

        internal static Module Instance { get; private set; }

        public override long ActivationCode
        {
            get { return 0x2112; }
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
            // Service keys are prefixed with the module ID; the casts turn the method groups into
            // the delegate types that consumers retrieve.
            broker.AddModuleService(ID + ".trainingsziele", (TrainingszielService) GetTrainingsziele);
            broker.AddModuleService(ID + ".config", (TrainingszielConfigService) GetTrainingszielConfig);

            // Unlike the two services above, this key has no ID prefix.
            broker.AddModuleService("CreateChartsConfiguration", new Action(ActionStartChartConfiguration));
        }

        private void ActionStartChartConfiguration()
        {
            var configdialog = new TrainingGoalChartItemsConfiguration();
            var configstring = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("TrainingGoalsChartsConfig", false);
            // An empty or missing stored string falls back to a default chart configuration.
            var configuration = string.IsNullOrEmpty(configstring)
                ? new TrainingGoalChartConfiguration()
                    : TrainingGoalChartConfiguration.FromXml(configstring);

            configdialog.Setup(_ziele, configuration);

            // Only an OK result writes the edited configuration back under the same user key; any
            // other result discards the dialog's changes.
            if (EvmeVio.GUI.Controls.EvmeVioUI.Instance.ShowDialog(configdialog,
                EvmeVio.Localization.Application.TrainingGoalCharts_DialogHeadline, 800, 600, true, true) ==
                DialogResult.OK)
            {
                EvmeVioApplication.Instance.Configuration.SaveUserConfiguration("TrainingGoalsChartsConfig",
                    configdialog.GetConfiguration().ToXml());
            }
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            
        }

        protected override void Configure(XmlNode config)
        {
            _config = ModuleConfiguration.FromXml(config);
            // The catalogue must be loaded before DoLayout, which receives it.
            _ziele = TrainingszieleConfiguration.FromFile(ApplicationHelperTools.ProcessPath(_config.InternalTemplatePath));
            _ui.DoLayout(_ziele);
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        private TrainingszielConfig[] GetTrainingszielConfig()
        {
            return _ziele.Trainingsziele;
        }

        internal static TrainingszielConfig GetTrainingsziel(string id)
        {
            // Returns null when no catalogue entry has this id; ModuleData's XML export checks for
            // that.
            return
                Instance._ziele.Trainingsziele.FirstOrDefault(ziel => ziel.Id == id);
        } 

        /// <summary>
        /// Returns null when the customer has no module data, when no ModuleData dataset exists, or
        /// when the first such dataset is empty. Only the first matching dataset is ever read,
        /// because the loop returns on its first pass.
        /// </summary>
        private TrainingszielDaten GetTrainingsziele(string customerId)
        {
            List<ModuleDataSet> data = Controller.GetModuleData(customerId);

            if (data == null)
            {
                return null;
            }

            var ziele = data.Where(dataset => dataset.DataType == typeof (ModuleData));

            foreach (ModuleDataSet dataset in ziele)
            {
                if (dataset.DataSet == null || dataset.DataSet.Count == 0)
                {
                    return null;
                }

                string prim = "";
                string sec = "";
                // Holds the id of the last primary entry seen, or stays empty when no entry is
                // primary.
                string primid = "";

                foreach (ModuleData data3 in dataset.DataSet.Cast<ModuleData>())
                {
                    if (data3.Primary)
                    {
                        primid = data3.Id;
                        CreateZielString(data3, ref prim);

                        // An entry flagged both primary and secondary is counted only as primary.
                        continue;
                    }
                    if (data3.Secundary)
                    {
                        CreateZielString(data3, ref sec);
                    }
                }
                if (prim != string.Empty)
                {
                    // Drops the trailing ", " left by CreateZielString, e.g. "Kraft, Ausdauer, "
                    // becomes "Kraft, Ausdauer".
                    prim = prim.Substring(0, prim.Length - 2);
                }
                if (sec != string.Empty)
                {
                    sec = sec.Substring(0, sec.Length - 2);
                }

                return new TrainingszielDaten(primid, prim, sec);
            }
            return null;
        }

        /// <summary>
        /// Appends one segment per catalogue entry with the data's id, so an id missing from the
        /// catalogue adds nothing and a duplicated id adds its segment twice. A non-empty
        /// EditedName replaces the catalogue name, and visible extra text goes in parentheses with
        /// the unit, e.g. name Kraft, text 3 and unit kg give "Kraft (3 kg), ".
        /// </summary>
        private void CreateZielString(ModuleData data, ref string content)
        {
            foreach (TrainingszielConfig configitem in _ziele.Trainingsziele.Where(ziel => ziel.Id == data.Id))
            {
                if (!string.IsNullOrEmpty(data.EditedName))
                {
                    content += data.EditedName;
                }
                else
                {
                    content += configitem.Name;
                }

                if (configitem.TextField.Visible && data.AdditionalText != string.Empty)
                {
                    content += " (" + data.AdditionalText;
                    if (configitem.TextField.Unit != string.Empty)
                    {
                        content += " " + configitem.TextField.Unit;
                    }
                    content += ")";
                }
                content += ", ";
            }
        }
    }
}
