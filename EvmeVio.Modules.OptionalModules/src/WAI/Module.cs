using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.OptionalModules.WAI
{
	/// <summary>
	/// Klasse, die das Modul WAI implementiert
	/// </summary>
	public class Module : AbstractStatisticsModule
	{
		private readonly ModuleUI _ui;

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="Module">WAI Modul</see> Klasse 
		/// </summary>
		public Module()
		{
			// The UI receives the module so it can reach it; it is created once and returned by
			// CreateUserInterface each time.
			_ui = new ModuleUI(this);
		}

		/// <summary>
		/// Wird aufgerufen, um die benötigten Module mitzuteilen
		/// </summary>
		protected override List<ModuleDependency> CreateDependencies()
		{
			// Requires the WAIAnamnese module at level 2; the module cannot load without it.
			return new List<ModuleDependency> { new ModuleDependency("WAIAnamnese", 2)};
		}

		/// <summary>
		/// Registiert das Module bei den entsprechenden Watchern
		/// </summary>
		protected override void RegisterWatchers(IModuleBroker broker)
		{
		
		}

		/// <summary>
		///  Diese Methode wird aufgerufen, damit das Modul die Notifikationsevents des Datenwatchers bekommen kann.
		/// </summary>
		public override void RegisterToWatchers(IModuleBroker broker)
		{
			// Points arrive from the "riscfactor" watcher of the Risikofaktoren module; this
			// module registers no watchers of its own.
			DataChangedEventHandler dataReceiver = _ui.SetPoints;
			broker.RegisterToDataWatcher("Risikofaktoren", "riscfactor", dataReceiver);
		}

		/// <summary>
		/// Erstellt die Nutzerinterfaceinstanz
		/// </summary>
		/// <returns>Nutzerinterfaceinstanz</returns>
		protected override IModuleUI CreateUserInterface()
		{
			return _ui;
		}

		/// <summary>
		/// Liefert den Aktivierungscode des Moduls
		/// </summary>
		public override long ActivationCode
		{
			// Activation code used by the framework to enable this optional module; it must differ
			// from other modules' codes.
			get { return 8480; }
		}

		/// <summary>
		/// Liefert einen Wert, ob das Modul ein pflicht Modul ist. 
		/// Wenn ja, kann es nicht deaktiviert werden.
		/// </summary>
		public override bool Required
		{
			get { return false; }
		}

		/// <summary>
		/// Modul wird konfiguriert
		/// </summary>
		protected override void Configure(XmlNode config)
		{
		}
	}
}
