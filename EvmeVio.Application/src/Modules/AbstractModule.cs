/*
 * Base class for pluggable modules: subclasses supply dependencies, XML configuration, broker
 * watchers, a UI and an activation code, and Initialize assembles the rest around them. Initialize
 * runs in a fixed order. It stores Info and ID, asks for the dependencies, applies the
 * configuration, creates the optional config element and registers watchers with the broker
 * singleton. Only then does it build the data controller, the module controller (which receives a
 * newly created UI) and the print controller. Any exception in that chain is logged, a warning is
 * raised and false is returned. Dispose forwards only to the data controller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using System.Xml;
using System.Drawing;

namespace EvmeVio.Application.Modules
{
    public abstract class AbstractModule : IModule, IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AbstractModule));
        /// <summary>
        /// Created empty in the constructor and exposed by reference through DependenciesFrom;
        /// nothing in this class adds to it, so any entries come from callers.
        /// </summary>
        private readonly List<ModuleDependency> _dependenciesFrom;
        private IUserConfigurable m_ConfigElement;
        private IModuleController m_Controller;
        private ModuleDataController m_DataController;
        /// <summary>
        /// Null until Initialize fills it from CreateDependencies.
        /// </summary>
        private List<ModuleDependency> m_DependenciesTo;
        private ModulePrintController m_PrintController;

        protected AbstractModule()
        {
            _dependenciesFrom = new List<ModuleDependency>();
        }

        public abstract void RegisterToWatchers(IModuleBroker broker);
        protected abstract List<ModuleDependency> CreateDependencies();
        protected abstract void RegisterWatchers(IModuleBroker broker);
        protected abstract void Configure(XmlNode config);
        protected abstract IModuleUI CreateUserInterface();
        
        public abstract long ActivationCode { get; }
        public abstract bool Required { get; }

        public virtual System.Drawing.Image Icon
        {
            get
            {
                return null; 
            }
        }

        public AbstractModuleData CreateDataObject(Type type)
        {
            // The `as` cast yields null when the created object is not an AbstractModuleData.
            return type.TryCreateInstance() as AbstractModuleData;
        }

        public AbstractModuleData CreateDataObject()
        {
            // Uses only the first registered data type. m_DataController is assigned in
            // Initialize, so calling this earlier throws a NullReferenceException.
            if (this.m_DataController.DataModuleTypes.Length > 0)
                return this.CreateDataObject(this.m_DataController.DataModuleTypes[0]);
            return null;
        }

        public virtual IUserConfigurable CreateUserConfigElement()
        {
            return null;
        }

        /// <summary>
        /// Overridable factory; the default ignores the data controller, info and id and passes
        /// only the module itself.
        /// </summary>
        protected virtual ModulePrintController CreatePrintController(ModuleDataController controller, ModuleInfo info, string id)
        {
            return new ModulePrintController(this);
        }

        protected virtual IModuleController CreateModuleController(IModuleUI ui, ModuleDataController controller, ModuleInfo info, string id, IUserConfigurable configElement)
        {
            return new ModuleController(ui, controller, info, id, configElement);
        }

        /// <summary>
        /// Configure runs before CreateUserConfigElement and RegisterWatchers, so those hooks can
        /// rely on configuration state. The data controller must exist before the module and print
        /// controllers are built, because both receive it.
        /// </summary>
        public virtual bool Initialize(string id, ModuleInfo info, XmlNode configuration, Type[] dataObjectTypes)
        {
            try
            {
                this.Info = info;
                this.ID = id;
                this.m_DependenciesTo = CreateDependencies();
                this.Configure(configuration);
                this.m_ConfigElement = CreateUserConfigElement();
                // Watchers are registered with the shared broker instance, not with a broker
                // passed in by the caller.
                RegisterWatchers(ModuleBroker.Instance);
                // The data controller queues registration of the types on the thread pool, so
                // registration may still be running when Initialize returns.
                this.m_DataController = new ModuleDataController(this, dataObjectTypes);
                this.m_Controller = CreateModuleController(this.CreateUserInterface(), this.m_DataController, this.Info, this.ID, this.m_ConfigElement);
                this.m_PrintController = CreatePrintController(this.m_DataController, this.Info, this.ID);
            }
            catch (Exception e)
            {
                // Fields assigned before the failing step keep their values. For example, if
                // Configure throws, DependenciesTo is already set but Controller and
                // DataController stay null.
                Logger.Error(e);
                EvmeVioApplication.Warn(300403, "modulemanager", this.ID);
                return false;
            }

            return true;
        }

        public virtual bool AvoidUse { get { return false; } }

        public bool InUse { get; set; }

        public string ID { get; private set; }

        public ModuleInfo Info { get; private set; }

        public bool IsActive { get; set; }

        public virtual bool AutoActivate
        {
            get { return false; }
        }

        public List<ModuleDependency> DependenciesFrom
        {
            get { return _dependenciesFrom; }
        }

        public List<ModuleDependency> DependenciesTo
        {
            get { return m_DependenciesTo; }
        }

        public IModulePrintController PrintController
        {
            get
            {
                return m_PrintController;
            }
        }

        public IModuleController Controller
        {
            get
            {
                return m_Controller;
            }
        }

        public IModuleDataController DataController
        {
            get
            {
                return m_DataController;
            }
        }

        public ModuleDescriptionStatisticsConfig[] Statistics { get; set; }

        public void Dispose()
        {
            // Only the data controller's pools are cleared; the module and print controllers are
            // left as they are.
            this.m_DataController.Dispose();
        }
    }
}
