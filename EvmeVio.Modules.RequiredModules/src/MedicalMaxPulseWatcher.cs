/*
 * Carries a module, an integer value and a facharzt flag as event data, and MedicalMaxPulseWatcher
 * raises them to DataChanged subscribers through OnDataChange, which only code in this assembly
 * can call.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.RequiredModules
{
	public class MedicalMaxPulseChangeArgs : DataChangeEventArgs
	{
		private IModule _module;
		private int _value;
		private bool _facharzt;

		public MedicalMaxPulseChangeArgs(IModule sender, int value, bool facharzt)
		{
			_module = sender;
			_value = value;
			_facharzt = facharzt;
		}

		public IModule Sender => _module;
		public int Value => _value;
		public bool Facharztangabe => _facharzt;
	}
	public class MedicalMaxPulseWatcher : IModuleDataWatcher
	{
		public event DataChangedEventHandler DataChanged;

		internal void OnDataChange(IModule sender, int value, bool facharzt)
		{
			// The watcher, not the module, is the event sender; the module travels in the args.
			DataChanged?.Invoke(this, new MedicalMaxPulseChangeArgs(sender, value, facharzt));
		}
	}
}
