using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.Endurance.Lungenspirometrie
{
	/// <summary>
	/// Lungenspirometrie Module
	/// </summary>
	public class Module : AbstractStatisticsModule 
	{
		private ModuleUI _ui;
		/// <summary>
		/// Static and shared by all instances, so the last Configure call wins. It stays null until
		/// then, and the calculator returns -1 meanwhile.
		/// </summary>
		private static Configuration _config;
		
		/// <summary>
		/// Konstruktor, erstellt das Userinterface
		/// </summary>
		public Module()
		{
			// Built in the constructor so that RegisterToWatchers can bind the UI handler before
			// CreateUserInterface runs.
			_ui = new ModuleUI(this);
		}

		internal static Configuration Configuration
		{
			get { return _config; }
		}

		/// <summary>
		/// Nötige Module
		/// </summary>
		/// <returns></returns>
		protected override List<ModuleDependency> CreateDependencies()
		{
			List<ModuleDependency> dependencies = new List<ModuleDependency>();
			// Needs the Koerperdaten module, which supplies the height, age and gender for the
			// norm value.
			dependencies.Add(new ModuleDependency("Koerperdaten", 2));
			return dependencies;
		}

		protected override void RegisterWatchers(IModuleBroker broker)
		{
		}

		/// <summary>
		/// Regestriert sich an den Module die benötigt werden
		/// </summary>
		public override void RegisterToWatchers(IModuleBroker broker)
		{
			// Body data changes go straight to the UI, the only receiver shown here.
			broker.RegisterToDataWatcher("Koerperdaten", "default", new DataChangedEventHandler(_ui.SetKoerperdaten));
		}


		/// <summary>
		/// Konfiguriert das Modul von außen.
		/// </summary>
		/// <param name="config"></param>
		protected override void Configure(XmlNode config)
		{
			_config =  EvmeVio.Modules.Endurance.Lungenspirometrie.Configuration.FromXml(config);
		}

		/// <summary>
		/// Erstellt das Userinterface
		/// </summary>
		/// <returns>Module User Interface</returns>
		protected override IModuleUI CreateUserInterface()
		{
			return _ui;
		}

		/// <summary>
		/// Der Aktivierungscode
		/// </summary>
		public override long ActivationCode
		{
			get { return 0x00002122; }
		}

		/// <summary>
		/// Das Modul ist nicht nötig
		/// </summary>
		public override bool Required
		{
			get { return false; }
		}
	}
}
