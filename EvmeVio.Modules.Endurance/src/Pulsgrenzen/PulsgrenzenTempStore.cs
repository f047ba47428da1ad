using EvmeVio.Application.Broker;
using EvmeVio.Modules.RequiredModules;

namespace EvmeVio.Modules.Endurance.Pulsgrenzen
{
	/// <summary>
	/// Dieser speichert einige Werte zwischen.
	/// </summary>
	internal class PulsgrenzenTempStore
	{		
		/// <summary>
		/// Holds the last values received from other modules until they are needed.
		/// </summary>
		internal PulsgrenzenSet ReceivedPulsgrenzen;
		internal MedicalMaxPulseChangeArgs Vorerkrankungen;
		internal MedicalMaxPulseChangeArgs Medikamente;
	}

	/// <summary>
	/// Watcher für die Pulsgrenzen des Endurance Moduls
	/// </summary>
	public class PulsgrenzenWatcher : IModuleDataWatcher
	{
		public event DataChangedEventHandler DataChanged;

		internal void OnDataChange(PulsgrenzenSet pulsgrenzen)
		{
			// Without subscribers the change is dropped. Handlers receive the same set instance,
			// not a copy.
			if(DataChanged != null) DataChanged(this, new PulsgrenzenChangedEventArgs(pulsgrenzen));
		}
	}

	/// <summary>
	/// Eventargumente für geänderte Pulsgrenzen.
	/// </summary>
	public class PulsgrenzenChangedEventArgs : DataChangeEventArgs
	{
		/// <summary>
		/// The initializer is always replaced by the constructor argument, so Pulsgrenzen can be
		/// null when null is passed.
		/// </summary>
		private PulsgrenzenSet _pulsgrenzen = new PulsgrenzenSet();

		/// <summary>
		/// Setzt den Konstruktor der Eventargumente
		/// </summary>
		/// <param name="pulsgrenzen">die neuen Pulsgrenzen</param>
		public PulsgrenzenChangedEventArgs(PulsgrenzenSet pulsgrenzen)
		{
			_pulsgrenzen = pulsgrenzen;
		}

		/// <summary>
		/// Die Pulsgrenzen
		/// </summary>
		public PulsgrenzenSet Pulsgrenzen
		{
			get 
			{
				return _pulsgrenzen;
			}
		}
	}
}
