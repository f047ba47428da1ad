/*
 * Gives callers access to the registered actions and tracks the ones currently running. Its
 * ActionFactory loads every action during construction. BaseAction.Execute pushes onto the stack
 * and BaseAction.Abort pops from it.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Application.Actions
{
    internal class ActionManager : IActionManager
    {
        private readonly EvmeVioApplication _app;
        private readonly Stack<IAction> _currentActions = new Stack<IAction>();
        private readonly ActionFactory _factory;

        internal ActionManager(EvmeVioApplication app)
        {
            _app = app;
            _factory = new ActionFactory();
            Initialize();
        }

        internal void PushCurrentAction(IAction action)
        {
            _currentActions.Push(action);
        }

        internal IAction PopCurrentAction()
        {
            if (_currentActions.Count > 0)
                return _currentActions.Pop();
            return null;
        }

        public IAction GetAction(string id)
        {
            try
            {
                // Without a valid user, or if checking the user throws, a warning is raised and
                // null is returned before the factory is asked.
                if (!_app.UserManager.IsValid)
                {
                    EvmeVioApplication.Warn(400210, "actionmanager", new object[0]);
                    return null;
                }
            }
            catch (Exception ex)
            {
                EvmeVioApplication.Warn(400211, "actionmanager", ex, ex.Message);
                return null;
            }
            return _factory.GetAction(id);
        }

        public void RegisterAction(IAction action)
        {
            _factory.RegisterAction(action);
        }

        public void AbortCurrentAction()
        {
            // The loop ends only because each Abort removes the top entry, as BaseAction.Abort
            // does by popping.
            while (_currentActions.Count > 0)
                _currentActions.Peek().Abort();
            _currentActions.Clear();
        }

        private void Initialize()
        {
            _factory.LoadActions();
        }
    }
}
