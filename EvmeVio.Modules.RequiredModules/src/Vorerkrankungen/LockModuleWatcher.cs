/*
 * Raises DataChanged with a MedicalLockModuleEventArgs holding a module id, lock type and lock
 * flag; callers must be in this assembly.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen
{
	public class LockModuleWatcher : IModuleDataWatcher
	{
		public event DataChangedEventHandler DataChanged;


		internal void OnDataChange(string id, LockTypes locktype, bool lockModule)
		{
			DataChanged?.Invoke(this, new MedicalLockModuleEventArgs(id, locktype, lockModule));
		}
	}
}
