/*
 * Plugs a simple test into the statistics module framework with no dependencies or watchers. It
 * builds its UI from XML configuration and exposes stored data for printing. The ModuleUI is
 * created once in the constructor, initialized by Configure and handed out unchanged by
 * CreateUserInterface.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using System.Xml;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Modules.OptionalModules.SimpleTest
{
    public class Module : AbstractStatisticsModule, IUserDefinedModule
    {
        private readonly ModuleUI _ui;

        public Module()
        {
            _ui = new ModuleUI();
        }

        public override long ActivationCode
        {
            get
            {
                return 8480;
            }
        }

        public override bool Required
        {
            get
            {
                return false;
            }
        }

        public UserModuleContentConfiguration Configuration
        {
            get;
            set;
        }

        /// <summary>
        /// Takes the first of the customer's data sets whose DataType is ModuleData and returns its
        /// first entry. A missing, null or empty set gives null, and so does an entry that is not a
        /// ModuleData.
        /// </summary>
        public AbstractModuleData GetPrintModuleData( string customerId )
        {
            ModuleDataSet dataSet = Controller.GetModuleData( customerId ).FirstOrDefault( d => d.DataType == typeof( ModuleData ) );

            if ( dataSet == null || dataSet.DataSet == null || dataSet.DataSet.Count == 0 ) return null;

            return dataSet.DataSet[0] as ModuleData;
        }

        public override void RegisterToWatchers( IModuleBroker broker )
        {
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers( IModuleBroker broker )
        {
        }

        protected override void Configure( XmlNode config )
        {
            // Without XML, the UI gets a default ModuleUIConfiguration and the Configuration
            // property is left untouched.
            if ( config == null )
            {
                _ui.InitializeUi( this, new ModuleUIConfiguration() );
                return;
            }

            // With XML, the parsed configuration is kept on the module and its UIConfiguration
            // part drives the UI.
            Configuration = UserModuleContentConfiguration.CreateConfiguration( config );
            _ui.InitializeUi( this, Configuration.UIConfiguration );
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }
    }
}
