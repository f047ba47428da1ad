/*
 * Keeps an ordered log of add and remove actions on ailments until Reset clears it.
 */
namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.Dataobjects
{
    using System.Collections.Generic;

    public class TempStoreAction
    {
        public enum Action
        {
            Add,Remove
        }
        private AilmentDO _ailment;
        private Action _actionType;

        public TempStoreAction(Action action, AilmentDO ailment)
        {
            _ailment = ailment;
            _actionType = action;
        }

        public Action ActionType
        {
            get { return _actionType; }
        }

        public AilmentDO Ailment
        {
            get { return _ailment; }
        }
    }

    public class Tempstore
    {
        private List<TempStoreAction> _list = new List<TempStoreAction>();

        public TempStoreAction[] Action
        {
            // Returns a copy, so actions added later do not appear in an array already handed out.
            get { return _list.ToArray(); }
        }

        public void AddAction(TempStoreAction action)
        {
            // There is no duplicate check, so the same ailment can be logged several times, and
            // insertion order is kept.
            _list.Add(action);
        }

        public void Reset()
        {
            _list.Clear();
        }
    }
}
