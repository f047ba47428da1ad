/*
 * Contract for a cloneable, disposable action identified by Id; finish handlers receive the
 * IAction itself as sender.
 */
using System;

namespace EvmeVio.Application.Actions
{
    public delegate void ActionFinishedEventHandler(IAction sender, ActionEventArgs args);
    public interface IAction : ICloneable, IDisposable
    {
        string Id { get; }

        event ActionFinishedEventHandler ActionFinished;

        void Abort();
        object Execute(params object[] parameter);
    }
}
