/*
 * Gives input processing its customer, user, studio and check, and looks up data devices by name.
 */
using EvmeVio.Application.DataExchange;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Modules
{
	public interface IModuleInputProcessAccess
	{
		Customer Customer { get; }
		User User { get; }
		Studio Studio { get; }
		Check Check { get; }

		IDataDevice GetDataDevice(string name);
	}
}
