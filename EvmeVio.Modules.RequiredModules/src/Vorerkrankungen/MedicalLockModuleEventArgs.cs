/*
 * Event data naming a module id, a lock type and whether to lock; the private setters leave the
 * values fixed once the constructor has set them.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen
{
	public class MedicalLockModuleEventArgs : DataChangeEventArgs
	{
		public MedicalLockModuleEventArgs(string id, LockTypes locktype, bool lockModule)
		{
			ModuleId = id;
			LockType = locktype;
			LockModule = lockModule;
		}

		public string ModuleId { get; private set; }
		public LockTypes LockType { get; private set; }
		public bool LockModule { get; private set; }
	}

}
