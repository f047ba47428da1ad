/*
 * Publishes value changes as DataChanged events: code in this assembly calls OnDataChange with an
 * id, a value and left and right values, which are wrapped in event arguments whose properties are
 * read-only from outside.
 */
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.FunctionalMovementScreen
{
	public class DataChangedWatcher : IModuleDataWatcher
	{
		public event DataChangedEventHandler DataChanged;

		internal void OnDataChange(string id, int value, int left, int right)
		{
			// With no subscribers the event is null, so raising it without this check would throw.
			if (DataChanged != null)
			{
				DataChanged(this, new FMSDataChangedEventArgs(id, value, left, right));
			}
		}
	}

	public class FMSDataChangedEventArgs : DataChangeEventArgs
	{
		public FMSDataChangedEventArgs(string id, int value, int left, int right)
		{
			ModuleId = id;
			Value = value;
			Left = left;
			Right = right;
		}
		public string ModuleId
		{
			get;
			private set;
		}
		public int Value
		{
			get;
			private set;
		}
		public int Left
		{
			get;
			private set;
		}
		public int Right
		{
			get;
			private set;
		}

	}
}
