/*
 * Raises DataChanged with AilmentEventArgs built from the given action, data object and ailment;
 * only code in this assembly can trigger it, and nothing happens without subscribers.
 */
using EvmeVio.Application.Broker;

using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Dataobjects;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen
{
	public class AilmentWatcher : IModuleDataWatcher
	{
		public event DataChangedEventHandler DataChanged;

		internal void OnDataChange(AilmentEventArgs.Action action, AilmentDO ailmentDo, Ailment ailment)
		{
			DataChanged?.Invoke(this, new AilmentEventArgs(action, ailmentDo, ailment));
		}
	}
}
