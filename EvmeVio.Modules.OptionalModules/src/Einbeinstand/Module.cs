#region Usings

using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using System.Xml;

#endregion

namespace EvmeVio.Modules.OptionalModules.Einbeinstand
{
    /// <summary>
    /// Module
    /// </summary>
    public class Module : AbstractStatisticsModule
    {
        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="Module"/> class.
        /// </summary>
        public Module()
        {
            // The UI is created once here and the same instance is returned by every
            // CreateUserInterface call.
            this._ui = new ModuleUI(this);
        }

        #endregion

        #region IModule overrides

        /// <summary>
        /// Gets the activationcode for this <see cref="IModule"/>, every <see cref="IModule"/> has an unique activationcode.
        /// You can activate a module if the given activationcode is valid.
        /// </summary>
        public override long ActivationCode
        {
            // Fixed code that identifies this module for activation.
            get { return 8482; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is required.
        /// </summary>
        public override bool Required
        {
            get { return false; }
        }

        #endregion

        #region AbstractModule overrides

        /// <summary>
        /// Creates the dependency definition
        /// </summary>
        protected override System.Collections.Generic.List<ModuleDependency> CreateDependencies()
        {
            // No dependencies on other modules.
            return null;
        }

        /// <summary>
        /// Registers the watcher this <see cref="IModule"/> wants to register to. This method is called after the <see cref="IModuleUI"/> is loaded.
        /// </summary>
        /// <param name="broker">The broker.</param>
        protected override void RegisterWatchers(IModuleBroker broker)
        {
        }

        /// <summary>
        /// Registers to watchers.
        /// </summary>
        /// <param name="broker">The broker.</param>
        public override void RegisterToWatchers(IModuleBroker broker)
        {
        }

        /// <summary>
        /// Configures this <see cref="IModule" /> instance.
        /// </summary>
        /// <param name="config">The XmlNode which holds the configuration settings.</param>
        protected override void Configure(XmlNode config)
        {
        }
        #endregion

        #region AbstractStatisticsModule overrides

        /// <summary>
        /// Creates the user interface.
        /// </summary>
        protected override IModuleUI CreateUserInterface()
        {
            return this._ui;
        }
        #endregion

        #region Control Definition

        /// <summary>
        /// User Interface Definition
        /// </summary>
        private readonly ModuleUI _ui;

        #endregion
    }
}
