using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace EvmeVio.Application.Extensions
{
    /// <summary>
    /// List of extented functions that can be applied to a Control
    /// </summary>
    public static class ControlExtensions
    {
        #region Class memers

        /// <summary>
        /// One pending action queue per control; every access to it goes through Lock except the
        /// reads in ThreadMethod.
        /// </summary>
        private static readonly Dictionary<Control, Queue<QueueAction>> ControlQueue = new Dictionary<Control, Queue<QueueAction>>();

        /// <summary>
        /// This class wraps a Thread and indicates whether this thread is doing something.
        /// </summary>
        private class ThreadWrapper
        {
            public Thread Thread { get; set; }
            public bool IsBusy { get; set; }
        }

        /// <summary>
        /// An action queued for a control, together with its parameters and a counter of failed invokes.
        /// </summary>
        private class QueueAction
        {
            public Delegate Action { get; set; }
            public object[] Params { get; set; }
            //in case action return false we count it and do 10 tryes
            public int Count { get; set; }
        }

        private static readonly Dictionary<Control, List<Exception>> Exceptions = new Dictionary<Control, List<Exception>>();
        /// <summary>
        /// One worker thread per control; an entry exists only while that control's queue is being
        /// worked through.
        /// </summary>
        private static volatile Dictionary<Control, ThreadWrapper> _thread = new Dictionary<Control, ThreadWrapper>();
        private static readonly object Lock = new object();
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ControlExtensions));

        #endregion  // Class members

        #region Public api

        #region Control

        public static void InvokeSafe(this Control control, Action action)
        {
            InvokeSafe(control, action, new object[] { });
        }

        public static void InvokeSafe(this Control control,
            Delegate @delegate)
        {
            InvokeSafe(control, @delegate, new object[] { });
        }

        /// <summary>
        /// Update the gui SingleThreaded and safe during use
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="delegate">The delegate.</param>
        /// <param name="params">The pars.</param>
        /// <exception cref="System.ArgumentNullException">
        /// control
        /// or
        /// delegate
        /// </exception>
        /// <exception cref="EvmeVio.Application.Extensions.InvokeException">caused by innerexception if exist</exception>
        public static void InvokeSafe(this Control control, Delegate @delegate, params object[] @params)
        {
            if(control == null)
                throw new ArgumentNullException(nameof(control));

            if(@delegate == null)
                throw new ArgumentNullException(nameof(@delegate));

            lock(Lock)
            {
                RunThread(control, @delegate, @params);
            }

            //waiting until all action are processed
            bool pending;

            do
            {
                lock(Lock)
                {
                    // The queue is copied under the lock so the check does not enumerate it while
                    // the worker changes it.
                    pending = ControlQueue.ToDictionary(
                            c => c.Key,
                            c => c.Value.ToList())
                        .Any(c => c.Key == control &&
                            c.Value.Any(a => a.Action == @delegate));
                }

                // Pumping messages here lets the worker's Invoke reach the UI thread when the
                // caller is itself on the UI thread; without it that Invoke would wait on a
                // blocked UI thread.
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(1);
            }
            while(pending);

            if(Exceptions.ContainsKey(control))
            {
                lock(Lock)
                {
                    // Only one stored exception is taken per call; any others stay for later calls
                    // on the same control.
                    var exception = Exceptions[control].FirstOrDefault();

                    Exceptions[control].Remove(exception);

                    if(Exceptions[control].Count == 0)
                        Exceptions.Remove(control);

                    if(exception != null)
                    {
                        Logger.Warn(exception.ToString());

                        // Failures whose message mentions a background worker are only logged and
                        // not thrown to the caller.
                        if(!exception.Message.ToLower().Contains("backgroundworker"))
                            throw new InvokeException(exception);
                    }
                }
            }
        }

        #endregion  // Control

        #endregion  // Public api

        #region Private methods

        /// <summary>
        /// Enqueues the action for the control and starts the worker thread of the control if none is running.
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="action"></param>
        /// <param name="pars"></param>
        private static void RunThread(Control ctl, Delegate action, object[] pars)
        {
            lock(Lock)
            {
                if(!ControlQueue.ContainsKey(ctl))
                    ControlQueue.Add(ctl, new Queue<QueueAction>());

                ControlQueue[ctl].Enqueue(new QueueAction { Action = action, Count = 0, Params = pars });
            }

            // check the thread and restart it as needed
            if(!_thread.ContainsKey(ctl))
            {
                var tmp = new ThreadWrapper();
                // The lambda captures tmp so the worker gets its own wrapper.
                tmp.Thread = new Thread(() => { ThreadMethod(tmp, ctl); });
                _thread.Add(ctl, tmp);

                tmp.Thread.Start();
            }
        }

        /// <summary>
        /// Invokes a queued action on the control's UI thread. Returns false if the invoke failed.
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="action"></param>
        private static bool SingleThreadMethod(Control ctl, QueueAction action)
        {
            // Null action, delegate or control counts as done so it is dropped from the queue.
            if(action == null)
                return true;

            if(action.Action == null)
                return true;

            if(ctl == null)
                return true;

            try
            {
                ctl.Invoke(action.Action, action.Params);
            }
            catch(InvalidOperationException e)
            {
                // An InvalidOperationException (for instance no window handle yet) is counted;
                // only after ten counted failures is it kept for InvokeSafe to rethrow.
                action.Count++;

                if(action.Count >= 10)
                {
                    lock(Lock)
                    {
                        if(!Exceptions.ContainsKey(ctl))
                            Exceptions.Add(ctl, new List<Exception>());

                        if(Exceptions[ctl] == null)
                            Exceptions[ctl] = new List<Exception>();

                        Exceptions[ctl].Add(e);
                    }
                }

                return false;
            }
            catch(NullReferenceException e)
            {
                Logger?.Error(e);

                action.Count++;

                return false;
            }
            catch(Exception e)
            {
                Logger?.Error(e);

                // Any other exception is kept for InvokeSafe to rethrow and the action is dropped.
                lock(Lock)
                {
                    if(!Exceptions.ContainsKey(ctl))
                        Exceptions.Add(ctl, new List<Exception>());

                    if(Exceptions[ctl] == null)
                        Exceptions[ctl] = new List<Exception>();

                    Exceptions[ctl].Add(e);
                }

                return true;
            }

            return true;
        }

        /// <summary>
        /// This method runs on its own thread and works through the action queue of the control; each action
        /// is executed on the control's UI thread via Invoke. It ends as soon as the queue of the control is empty.
        /// </summary>
        /// <param name="wrapper"></param>
        /// <param name="ctl"></param>
        private static void ThreadMethod(ThreadWrapper wrapper, Control ctl)
        {
            while(true)
            {
                while(ControlQueue.ContainsKey(ctl) && ControlQueue[ctl].Count > 0)
                {
                    var actionQueue = ControlQueue[ctl];

                    while(actionQueue?.Count > 0)
                    {
                        var action = actionQueue.Peek();

                        // A failed action is appended again only while its failure count is
                        // below 10, so it gets at most ten failed attempts before being dropped.
                        if(!SingleThreadMethod(ctl, action) && action?.Count < 10)
                        {
                            lock(Lock)
                            {
                                //we readd the action for failed invokes
                                actionQueue.Enqueue(action);
                            }
                        }

                        lock(Lock)
                        {
                            // The head is dequeued after any requeue, so a retried action moves
                            // from the front to the back of the queue.
                            actionQueue.Dequeue();
                        }

                        // Short pause only while the dequeued action is still queued for retry.
                        if(actionQueue.Contains(action))
                            Thread.Sleep(10);
                    }
                }

                lock(Lock)
                {
                    // Rechecked under the lock: actions added after the inner loop finished
                    // restart the loop instead of being left without a worker.
                    if(ControlQueue[ctl]?.Count > 0)
                        continue;

                    ControlQueue.Remove(ctl);
                    _thread.Remove(ctl);
                }

                break;
            }
        }

        #endregion // Private methods
    }

    /// <summary>
    /// contains the InnerException
    /// got outputed by SafeInvoke
    /// </summary>
    public class InvokeException : Exception
    {
        /// <summary>
        /// Hides Exception.InnerException; the base property stays null because the base
        /// constructor gets only the message.
        /// </summary>
        public Exception InnerException { get; set; }

        public InvokeException(Exception innerException) : base("Error while safe invoke!")
        {
            InnerException = innerException;
        }

        public override string ToString()
        {
            var result = new StringBuilder();

            result.Append("INVOKEEXCEPTION: ");
            result.AppendLine(base.ToString());
            result.Append("INNEREXCEPTION: ");
            result.AppendLine(InnerException.ToString());

            return result.ToString();
        }
    }
}
