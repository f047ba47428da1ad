/*
 * Collects callbacks for a deferred outcome and runs them when the owning code reports a success,
 * a failure or progress through the internal On methods. Registrations and outcome changes share
 * the lock on _sync. _finished records that an outcome exists, and _failed tells which outcome it
 * is. Each report also feeds the always callbacks, so they see every success, failure and progress
 * value.
 */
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
        /// Keeps its callback in a separate list that only OnThen runs; OnDone does not run it.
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
        /// chained; duplicates are kept and run once per registration. Done, fail and always
        /// callbacks registered after the promise is done or failed run at once with its outcome.
        /// </summary>
        public IPromise<TSuccess, TFail, TProgress> Done(Action<TSuccess> callback)
        {
            lock (_sync)
            {
                if (!_finished)
                {
                    _done.Add(callback);
                    return this;
                }
            }
            // This runs outside the lock on the caller's thread. On a failed promise the callback
            // is dropped without being called.
            if (!_failed)
                callback(_success);
            return this;
        }

        public IPromise<TSuccess, TFail, TProgress> Fail(Action<TFail> callback)
        {
            lock (_sync)
            {
                if (!_finished)
                {
                    _fail.Add(callback);
                    return this;
                }
            }
            // This mirrors Done: a promise that finished successfully drops the callback without
            // calling it.
            if (_failed)
                callback(_failure);
            return this;
        }

        public IPromise<TSuccess, TFail, TProgress> Progress(Action<TProgress> callback)
        {
            // Progress values are not stored, so a callback added after a report never sees the
            // earlier values.
            lock (_sync)
                _progress.Add(callback);
            return this;
        }

        public IPromise<TSuccess, TFail, TProgress> Always(Action<TSuccess, TFail, TProgress> callback)
        {
            lock (_sync)
            {
                if (!_finished)
                {
                    _always.Add(callback);
                    return this;
                }
            }
            // A late callback receives both stored fields. On a successful promise _failure is
            // still default (null), and on a failed one _success is still default.
            callback(_success, _failure, default(TProgress));
            return this;
        }

        public IPromise<TSuccess, TFail, TProgress> Then(Action<TSuccess> callback)
        {
            _then.Add(callback);
            return this;
        }

        internal void OnDone(TSuccess success)
        {
            lock (_sync)
            {
                // The value is stored before _finished is set, inside the same lock. A
                // registration that sees _finished therefore also sees the stored value.
                _success = success;
                _finished = true;
            }
            // Runs the callbacks collected before _finished was set. Callbacks registered later
            // run directly inside Done instead.
            _done.ForEach(d => d(success));
            OnAlways(success, default(TFail), default(TProgress));
        }

        internal void OnFail(TFail fail)
        {
            lock (_sync)
            {
                _failure = fail;
                _failed = true;
                _finished = true;
            }
            _fail.ForEach(d => d(fail));
            OnAlways(default(TSuccess), fail, default(TProgress));
        }

        internal void OnProgress(TProgress progress)
        {
            // This walks a snapshot taken under the lock, so a callback that registers another
            // progress callback does not change the list being iterated.
            Copy(_progress).ForEach(d => d(progress));
            OnAlways(default(TSuccess), default(TFail), progress);
        }

        internal void OnAlways(TSuccess success, TFail fail, TProgress progress)
        {
            Copy(_always).ForEach(d => d(success, fail, progress));
        }

        /// <summary>
        /// Returns a new list holding the same delegates, copied while the lock is held.
        /// </summary>
        private List<T> Copy<T>(List<T> callbacks)
        {
            lock (_sync)
                return new List<T>(callbacks);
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
        readonly object _sync = new object();
        /// <summary>
        /// Set to true by OnDone or OnFail and never reset, so later registrations take the
        /// immediate-call path.
        /// </summary>
        bool _finished;
        bool _failed;
        /// <summary>
        /// Both outcome fields keep their default values until OnDone or OnFail assigns one of
        /// them.
        /// </summary>
        TSuccess _success;
        TFail _failure;
    }
}
