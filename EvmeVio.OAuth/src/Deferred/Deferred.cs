using System.Collections.Generic;
using System;

namespace EvmeVio.OAuth.Deferred
{
    /// <summary>
    /// I represents a simple API for resolving Promises.
    /// </summary>
    public interface IPromise<TSuccess, TFail, TProgress> where TFail : Exception
    {
        /// <summary>
        /// Resolved callbacks
        /// </summary>
        IPromise<TSuccess, TFail, TProgress> Done(Action<TSuccess> callback);

        /// <summary>
        /// Failed callbacks
        /// </summary>
        IPromise<TSuccess, TFail, TProgress> Fail(Action<TFail> callback);

        /// <summary>
        /// Notification callbacks
        /// </summary>
        IPromise<TSuccess, TFail, TProgress> Progress(Action<TProgress> callback);

        /// <summary>
        /// Callbacks that are called if IPromise resolved ALWAYS
        /// </summary>
        IPromise<TSuccess, TFail, TProgress> Always(Action<TSuccess, TFail, TProgress> callback);

        /// <summary>
        /// Registers callbacks for the separate then list; OnDone does not run them, only OnThen
        /// does, and OnThen never calls the always callbacks.
        /// </summary>
        IPromise<TSuccess, TFail, TProgress> Then(Action<TSuccess> callback);
    }

    /// <summary>
    /// Promise that should be invoked on success, fail or progress.
    /// </summary>
    public class Promise<TSuccess, TFail, TProgress> : IPromise<TSuccess, TFail, TProgress> where TFail : Exception
    {
        /// <summary>
        /// Each registration method appends to its own list and returns this, so calls can be
        /// chained; duplicates are kept and run once per registration.
        /// </summary>
        public IPromise<TSuccess, TFail, TProgress> Done(Action<TSuccess> callback)
        {
            _done.Add(callback);
            return this;
        }

        public IPromise<TSuccess, TFail, TProgress> Fail(Action<TFail> callback)
        {
            _fail.Add(callback);
            return this;
        }

        public IPromise<TSuccess, TFail, TProgress> Progress(Action<TProgress> callback)
        {
            _progress.Add(callback);
            return this;
        }

        public IPromise<TSuccess, TFail, TProgress> Always(Action<TSuccess, TFail, TProgress> callback)
        {
            _always.Add(callback);
            return this;
        }

        public IPromise<TSuccess, TFail, TProgress> Then(Action<TSuccess> callback)
        {
            _then.Add(callback);
            return this;
        }

        /// <summary>
        /// Done callbacks run in registration order, then always callbacks get the value with
        /// default fail and progress, so an always callback tells outcomes apart only by which
        /// argument is non-default.
        /// </summary>
        internal void OnDone(TSuccess success)
        {
            _done.ForEach(d => d(success));
            OnAlways(success, default(TFail), default(TProgress));
        }

        internal void OnFail(TFail fail)
        {
            _fail.ForEach(d => d(fail));
            OnAlways(default(TSuccess), fail, default(TProgress));
        }

        /// <summary>
        /// Always callbacks also fire on every progress report, not just on completion, so they may
        /// run many times before done or fail.
        /// </summary>
        internal void OnProgress(TProgress progress)
        {
            _progress.ForEach(d => d(progress));
            OnAlways(default(TSuccess), default(TFail), progress);
        }

        /// <summary>
        /// An exception thrown by a callback stops the remaining callbacks in that list and skips
        /// the always callbacks.
        /// </summary>
        internal void OnAlways(TSuccess success, TFail fail, TProgress progress)
        {
            _always.ForEach(d => d(success, fail, progress));
        }

        internal void OnThen(TSuccess success)
        {
            _then.ForEach(d => d(success));
        }

        readonly List<Action<TSuccess>> _done = new List<Action<TSuccess>>();
        readonly List<Action<TFail>> _fail = new List<Action<TFail>>();
        readonly List<Action<TProgress>> _progress = new List<Action<TProgress>>();
        readonly List<Action<TSuccess, TFail, TProgress>> _always = new List<Action<TSuccess, TFail, TProgress>>();
        readonly List<Action<TSuccess>> _then = new List<Action<TSuccess>>();
    }
}
