using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.OptionalModules.Umfangsmessung;
using EvmeVio.Application.Statistics;
using EvmeVio.Modules.RequiredModules.Koerperdaten;

namespace EvmeVio.Modules.OptionalModules.WHtR
{
	/// <summary>
	/// Bindeglied zwischen Framework und WHtR Modul
	/// </summary>
	public class Module : AbstractStatisticsModule
	{
		/// <summary>
		/// Static because Calculator reads it through the static Configuration property; the last
		/// configured instance overwrites it for all.
		/// </summary>
		private static Configuration _config;
		private readonly ModuleUI _ui;

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="Module">WHtR Modul</see> Klasse 
		/// </summary>
		public Module()
		{
			_ui = new ModuleUI();
		}

		/// <summary>
		///  Configuration des WHtR's
		/// </summary>
		internal static Configuration Configuration
		{
			get
			{
				return _config;
			}
		}

		/// <summary>
		/// Wird aufgerufen, um die benötigten Module mitzuteilen
		/// </summary>
		protected override List<ModuleDependency> CreateDependencies()
		{
			// Both modules supply the inputs; without them neither height nor waist ever arrives.
			return new List<ModuleDependency>
					   {
						   new ModuleDependency("Umfangsmessung", 2),
						   new ModuleDependency("Koerperdaten", 2)
					   };
		}

		/// <summary>
		/// Liefert den Aktivierungscode des Moduls
		/// </summary>
		public override long ActivationCode
		{
			get { return 8482; }
		}

		/// <summary>
		/// Liefert einen Wert, ob das Modul ein pflicht Modul ist. 
		/// Wenn dem so ist, kann es nicht deaktiviert werden.
		/// </summary>
		public override bool Required
		{
			get { return false; }
		}

		/// <summary>
		/// Registriert das Modul bei den Watchern: Körperdaten und Umfangsmessung
		/// Wird aufgerufen, damit das Modul wegen Änderungen des Kundens und Bearbeitungsstatus benachrichtigt werden kann.
		/// </summary>
		public override void RegisterToWatchers(IModuleBroker broker)
		{
			// Height changes come from the "default" watcher and waist changes from
			// "waistWatcher"; each handler updates one input and the UI fetches the other one if
			// it is still unknown.
			broker.RegisterToDataWatcher("Koerperdaten", "default",
				ProcessKoerperdatenChange);
			broker.RegisterToDataWatcher("Umfangsmessung", "waistWatcher",
				ProcessWaistDataChange);
		}

		/// <summary>
		/// Verarbeitet die Änderung der Taillendaten
		/// </summary>
		/// <param name="sender">DataWatcher, der eine Änderung meldet</param>
		/// <param name="args">Eigenschaften der Änderung</param>
		private void ProcessWaistDataChange(object sender, DataChangeEventArgs args)
		{
			// The type is compared exactly, so subclasses of the event args are ignored rather
			// than cast.
			if (args != null && args.GetType() == typeof(WaistDataChangedEventArgs))
			{
				_ui.Taille = ((WaistDataChangedEventArgs)args).Circumference;
			}
		}

		/// <summary>
		/// Verarbeitet die Änderung der Körperdaten
		/// </summary>
		/// <param name="sender">DataWatcher, der eine Änderung meldet</param>
		/// <param name="args">Eigenschaften der Änderung</param>
		private void ProcessKoerperdatenChange(object sender, DataChangeEventArgs args)
		{
			// Exact type match, as for the waist handler; other argument types leave the height
			// unchanged.
			if (args != null && args.GetType() == typeof(KoerperdatenChangedEventArgs))
			{
				_ui.Groesse = ((KoerperdatenChangedEventArgs)args).Size;
			}
		}

		/// <summary>
		/// Registriert keine Watcher
		/// </summary>
		protected override void RegisterWatchers(IModuleBroker broker)
		{
		}

		/// <summary>
		/// Modul wird konfiguriert
		/// </summary>
		protected override void Configure(XmlNode config)
		{
			// Replaces the shared configuration, so ratings computed afterwards use the new bands.
			_config = Configuration.FromXml(config);
		}

		/// <summary>
		/// Erstellt die Nutzerinterfaceinstanz
		/// </summary>
		/// <returns>Nutzerinterfaceinstanz</returns>
		protected override IModuleUI CreateUserInterface()
		{
			return _ui;
		}
	}
}
