/*
 * Runs a function on a new thread and reports its outcome through a Promise returned at once:
 * values the function passes to its progress callback go to OnProgress, its return value to
 * OnDone, and any exception to OnFail. The thread is started before the promise is returned, so it
 * may already be settled when the caller receives it.
 */
using System;
using System.Threading;

namespace EvmeVio.OAuth.Deferred
{
    public class DefferedHelper
    {
        public static Promise<TSuccess, TFail, TProgress> When<TSuccess, TFail, TProgress>(Func<TSuccess> when) where TFail : Exception
        {
            // Wraps a function that reports no progress by ignoring the callback it is given.
            return When<TSuccess, TFail, TProgress>(x => when());
        }

        public static Promise<TSuccess, TFail, TProgress> When<TSuccess, TFail, TProgress>(Func<Action<TProgress>, TSuccess> when) where TFail : Exception 
        {
            var promise = new Promise<TSuccess, TFail, TProgress>();
            StartPromise(when, promise);
            return promise;
        }

        private static void StartPromise<TSuccess, TFail, TProgress>(Func<Action<TProgress>, TSuccess> when, Promise<TSuccess, TFail, TProgress> promise) where TFail : Exception
        {
            var thread = new Thread(() =>
            {
                try
                {
                    var result = when(progress =>
                    {
                        promise.OnProgress(progress);
                    });
                    promise.OnDone(result);
                }
                catch (Exception ex)
                {
                    // An exception that is not a TFail becomes null here, so OnFail then receives
                    // null.
                    promise.OnFail(ex as TFail);
                }
            });
            thread.Start();
        }
    }
}
