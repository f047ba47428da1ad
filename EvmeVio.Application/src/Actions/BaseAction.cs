/*
 * Base class for actions with fixed entry points. Execute registers the action as current with
 * ActionManager and then runs OnExecute. Abort pops the current entry and then runs OnAbort. Clone
 * delegates to CreateInstance.
 */
using System;

namespace EvmeVio.Application.Actions
{
    public abstract class BaseAction : IAction, ICloneable, IDisposable
    {
        public abstract string Id { get; }

        public event ActionFinishedEventHandler ActionFinished;

        public object Execute(params object[] parameter)
        {
            ((ActionManager)EvmeVioApplication.Instance.Actions).PushCurrentAction(this);
            // The push comes first, so the action is already current while OnExecute runs; the
            // cast needs Actions to be an ActionManager or it throws InvalidCastException.
            return OnExecute(parameter);
        }

        public void Abort()
        {
            ((ActionManager)EvmeVioApplication.Instance.Actions).PopCurrentAction();
            OnAbort();
        }

        public virtual void Dispose()
        {
        }

        public object Clone()
        {
            return CreateInstance();
        }

        public abstract IAction CreateInstance();

        protected abstract object OnExecute(params object[] parameter);

        protected abstract void OnAbort();

        /// <summary>
        /// ActionFinished fires only when a subclass calls this method, and nothing happens if it
        /// has no subscribers.
        /// </summary>
        protected virtual void OnActionFinished(ActionEventArgs args)
        {
            if (ActionFinished == null)
                return;
            ActionFinished(this, args);
        }
    }
}
