/*
 * Provides a module that lets the user pick one of the configured templates and publishes the
 * workout template id linked to the stored choice. The constructor creates the UI and links it
 * back to this module. Configure parses the XML and passes the same Configuration object to the
 * UI, so both resolve ids against one template list. The broker service reads a customer's first
 * stored data object, looks up its SelectedId among the templates and returns that template's
 * WorkoutTemplateId.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Workout;
using System.Xml;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.OptionalModules.Betreuungsschema
{
    public class Module : AbstractModule
    {
        #region Members

        private readonly ModuleUI _ui;
        private Configuration _configuration = new Configuration();

        #endregion

        #region Ctor

        public Module()
        {
            _ui = new ModuleUI { Module = this };
        }

        #endregion

        public override long ActivationCode
        {
            get { return 8499; }
        }

        public override bool Required
        {
            get { return false; }
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            // The service name is the module ID followed by ".selectedWorkoutTemplateId". Callers
            // pass a customer id and get back a workout template id, or an empty string.
            broker.AddModuleService(ID + ".selectedWorkoutTemplateId", new GetBetreuungsschemaDelegate(GetSelectedWorkoutTemplateId));
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
        }

        protected override void Configure(XmlNode config)
        {
            // This replaces the default Configuration, whose Templates list is unset. The UI then
            // receives the same instance, and the template buttons it builds on load come from
            // this list.
            _configuration = Configuration.FromXml(config);
            _ui.Configure(_configuration);
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        #region Controlleractions

        /// <summary>
        /// Only the first data set and its first data object are consulted. Every miss returns
        /// string.Empty rather than null: no data sets, an empty data set, an object that is not
        /// ModuleData, or an id matching no template. For example, if SelectedId is "b" and
        /// templates "a" and "b" are configured, the method returns template "b"'s
        /// WorkoutTemplateId.
        /// </summary>
        private string GetSelectedWorkoutTemplateId(string customerId)
        {
            List<ModuleDataSet> dataSets = Controller.GetModuleData(customerId);
            if (dataSets == null || dataSets.Count == 0)
            {
                return string.Empty;
            }

            ModuleDataSet singleDataSet = dataSets[0];
            if (singleDataSet.DataSet == null || singleDataSet.DataSet.Count == 0)
            {
                return string.Empty;
            }

            ModuleData dataObject = singleDataSet.DataSet[0] as ModuleData;
            if (dataObject != null)
            {
                string selectedId = dataObject.SelectedId;
                // If two templates share an id, FirstOrDefault picks the one listed first in the
                // configuration.
                Template template = _configuration.Templates.Where(t => t.Id == selectedId).FirstOrDefault();
                if (template != null)
                {
                    return template.WorkoutTemplateId;
                }
            }
            return string.Empty;
        }

        #endregion
    }
}
