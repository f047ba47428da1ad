/*
 * Registers the blood pressure module with the broker. It builds one ModuleUI, loads a
 * configuration shared by all instances from XML, publishes a risk-factor watcher, and subscribes
 * to "tallanex" interface data, which it forwards to that UI. Configuration stays null until
 * Configure runs, and until then the UI and report data skip validation and warnings.
 */
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using System.Collections.Generic;

namespace EvmeVio.Modules.RequiredModules.Blutdruck
{
	public class Module : AbstractStatisticsModule
	{
		/// <summary>
		/// Static, so every Module instance shares one watcher and one configuration; the last
		/// Configure call wins.
		/// </summary>
		private static Risikofaktoren.RiscFactorWatcher _riscFactorWatcher = new Risikofaktoren.RiscFactorWatcher();
		
		private static Configuration _config = null;
		private ModuleUI _ui;

		public Module()
		{
			// The UI is built once, and CreateUserInterface hands back this same instance, so
			// incoming TallaNex data reaches the panel the framework shows.
			_ui = new ModuleUI(this);
		}

		internal static Configuration Configuration
		{
			get
			{
				return _config;
			}
		}

		internal static Risikofaktoren.RiscFactorWatcher RiscFactorWatcher
		{
			get { return _riscFactorWatcher; }
		}

		protected override List<ModuleDependency> CreateDependencies()
		{
			return null;
		}

		protected override void RegisterWatchers( IModuleBroker broker )
		{
			broker.AddModuleDataWatcher( ID, "riscfactor", _riscFactorWatcher );
		}

		public override void RegisterToWatchers( IModuleBroker broker )
		{
			broker.RegisterToDataWatcher( "interfaces", "tallanex", new DataChangedEventHandler( OnTallanexDataReceived ) );
		}

		private void OnTallanexDataReceived( object sender, DataChangeEventArgs args )
		{
			// Only TallaNex measurement events are forwarded to the UI; other event arguments
			// are ignored.
			EvmeVio.Application.Interfaces.TallaNex.HealthCareManager.TallaNexMeasurementEventArgs eventArgs = args as EvmeVio.Application.Interfaces.TallaNex.HealthCareManager.TallaNexMeasurementEventArgs;
			if( eventArgs != null )
			{
				_ui.SetTallaNexData( eventArgs );
			}
		}

		protected override void Configure( XmlNode config )
		{
			// A node that does not deserialize yields null, which disables range checks and
			// warnings in ModuleUI.
			_config = Configuration.FromXml( config );
		}

		protected override IModuleUI CreateUserInterface()
		{
			return this._ui;
		}

		public override long ActivationCode
		{
			get
			{
				return 8482;
			}
		}

		public override bool Required
		{
			get
			{
				return false;
			}
		}
	}
}
