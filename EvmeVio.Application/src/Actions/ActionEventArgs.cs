/*
 * Event data for ActionFinished: a success flag fixed at construction, true when no value is
 * given, plus a Result object that stays settable afterwards.
 */
using System;

namespace EvmeVio.Application.Actions
{
    public class ActionEventArgs : EventArgs
    {
        private readonly bool _succsess = true;

        public ActionEventArgs()
        {
        }

        public ActionEventArgs(bool success)
        {
            _succsess = success;
        }

        public ActionEventArgs(bool success, object result)
        {
            _succsess = success;
            Result = result;
        }

        public object Result { get; set; }

        public bool Success => _succsess;
    }
}
