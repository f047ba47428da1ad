using System.Collections.Generic;
using System.Xml;

using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.Endurance.ClueMedical
{
    /// <summary>
    /// Has no dependencies, watchers or configuration; it only supplies its user interface.
    /// </summary>
    public class Module : AbstractStatisticsModule
    {
        private ModuleUI _ui = null;

        /// <summary>
        /// The user interface is built once here, and CreateUserInterface returns this same
        /// instance every time.
        /// </summary>
        public Module()
        {
            _ui = new ModuleUI();
        }

        #region implemented abstract members of AbstractModule
        /// <summary>
        /// Fill in a unique activation code for your module.
        /// </summary>
        /// <value>a unique number</value>
        public override long ActivationCode
        {
            // Must stay unique among modules, since it identifies this module for activation.
            get { return 8482L; }
        }
        /// <summary>
        /// Whether your module is required or whether it can be deselected.
        /// </summary>
        public override bool Required
        {
            get { return false; }
        }
        /// <summary>
        /// Create the module dependencies here
        /// </summary>
        /// <returns></returns>
        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }
        /// <summary>
        /// Register your module to the broker's watchers
        /// </summary>
        /// <param name="broker"></param>
        protected override void RegisterWatchers(IModuleBroker broker)
        {
        }
        /// <summary>
        /// Register to new modules appearing later on into the IModuleWatcher
        /// </summary>
        /// <param name="broker">the ModuleBroker to register to</param>
        public override void RegisterToWatchers(IModuleBroker broker)
        {
        }
        /// <summary>
        /// Configure your Module or Data Provider with the xml section of your modules element in the layout file
        /// </summary>
        /// <param name="config">The xml configuration</param>
        protected override void Configure(XmlNode config)
        {
        }
        /// <summary>
        /// Create your module's user interface
        /// </summary>
        /// <returns>Your user interface</returns>
        protected override IModuleUI CreateUserInterface()
        {
            return this._ui;
        }
        #endregion
    }
}
