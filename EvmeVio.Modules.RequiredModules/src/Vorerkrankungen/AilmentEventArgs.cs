/*
 * Event data for an ailment being added or removed: it pairs the requested Action with the ailment
 * data object and the ailment itself, all fixed at construction and exposed read-only.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Dataobjects;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen
{
	public class AilmentEventArgs : DataChangeEventArgs
	{
		private AilmentDO _ailmentDo;
		private Ailment _ailment;
		private Action _action;

		public enum Action
		{
			Add,
			Remove
		}

		public AilmentEventArgs(Action action, AilmentDO ailemtDo, Ailment ailment)
		{
			_ailment = ailment;
			_ailmentDo = ailemtDo;
			_action = action;
		}

		public AilmentDO AilmentDo
		{
			get { return _ailmentDo; }
		}

		public Ailment Ailment
		{
			get { return _ailment; }
		}

		public Action RequiredAction
		{
			get { return _action; }
		}
	}
}
