/*
 * Plugs the FBA rating into the module framework as an optional statistics module with no
 * dependencies, watchers or configuration. One ModuleUI is built in the constructor and returned
 * by CreateUserInterface, so every call hands back that same instance.
 */
using System.Xml;
using System.Collections.Generic;

using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Application;

namespace EvmeVio.Modules.OptionalModules.FBA
{
    public class Module : AbstractStatisticsModule
    {
        private ModuleUI _ui;

        public Module()
        {
            _ui = new ModuleUI();
        }

        /// <summary>
        /// The no-dependency case is reported as null, not as an empty list.
        /// </summary>
        protected override List<ModuleDependency> CreateDependencies()
        {
            //No Dependency
            return null;
        }

        /// <summary>
        /// Intentionally empty: the module neither watches other modules nor registers itself with
        /// watchers.
        /// </summary>
        protected override void RegisterWatchers(IModuleBroker broker)
        {
 
        }


        public override void RegisterToWatchers(IModuleBroker broker)
        {
           
        }

        /// <summary>
        /// No settings are read from the XML configuration node.
        /// </summary>
        protected override void Configure(XmlNode config)
        {
       			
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
    }
}
