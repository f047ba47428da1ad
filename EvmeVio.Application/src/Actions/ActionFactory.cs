/*
 * Finds the concrete IAction types in the assemblies loaded into the current AppDomain, creates
 * one instance of each and keeps it in a dictionary keyed by its Id. LoadActions fills the
 * dictionary, and GetAction hands out what Clone returns for a stored instance. A running count is
 * passed into TryCreateAction and handed back on each call. Failures while scanning or creating
 * are logged or reported through EvmeVioApplication.Warn and do not stop loading.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using log4net;

namespace EvmeVio.Application.Actions
{
    internal class ActionFactory
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ActionFactory));
        /// <summary>
        /// Keys use the default string comparer, so "Print" and "print" would be two different
        /// actions.
        /// </summary>
        private readonly Dictionary<string, IAction> _actions;

        internal ActionFactory()
        {
            _actions = new Dictionary<string, IAction>();
        }

        internal IAction GetAction(string id)
        {
            // An unknown id raises warning 400202 carrying the id and yields null.
            if (!_actions.ContainsKey(id))
            {
                EvmeVioApplication.Warn(400202, "actionmanager", id);
                return null;
            }
            // The "as" cast gives null if Clone returns something that is not an IAction.
            return (_actions[id].Clone() as IAction);
        }

        internal void LoadActions()
        {
            // Clearing first lets a repeated load run without the earlier Ids making Add throw.
            _actions.Clear();
            var type = typeof(IAction);
            var count = 0;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                try
                {
                    // Interfaces and abstract classes are excluded because they cannot be
                    // instantiated; IAction itself is assignable to IAction, so the IsInterface
                    // test is needed.
                    var types = new List<Type>(assembly.GetTypes()).FindAll(p => type.IsAssignableFrom(p) && !p.IsInterface && !p.IsAbstract);
                    types.ForEach(tp => count = TryCreateAction(tp, count));
                }
                catch (ReflectionTypeLoadException e)
                {
                    // Types that cannot load (Mono lacks WPF) are left out; the actions among the rest still register.
                    foreach (var tp in e.Types)
                    {
                        // e.Types holds null for each type that failed to load, so nulls are
                        // skipped and the loadable types are still tried.
                        try { if (tp != null && type.IsAssignableFrom(tp) && !tp.IsInterface && !tp.IsAbstract) count = TryCreateAction(tp, count); }
                        catch (TypeLoadException) { }
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("Cannot load assembly " + assembly.FullName, e);
                }
            }
            if (Logger.IsInfoEnabled)
                Logger.Info(count + " registered actions have been loaded");
        }

        /// <summary>
        /// Returns count + 1 when an instance was created, or count unchanged if anything threw,
        /// e.g. 3 becomes 4 or stays 3.
        /// </summary>
        private int TryCreateAction(Type t, int count)
        {
            try
            {
                var type = t;
                if (type == null)
                    return count;
                var action = type.TryCreateInstance() as IAction;
                RegisterAction(action);
                ++count;
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled)
                    Logger.Error("cannot load register action", ex);
                EvmeVioApplication.Warn(400201, "actionmanager", ex.Message);
            }
            return count;
        }

        public void RegisterAction(IAction action)
        {
            if (action != null)
            {
                // Add throws on a duplicate Id; during LoadActions TryCreateAction catches it, so
                // the first instance found keeps the Id.
                _actions.Add(action.Id, action);
                if (!Logger.IsDebugEnabled)
                    return;
                Logger.Debug("Action " + action.Id + " has been loaded");
            }
            else
            {
                if (!Logger.IsDebugEnabled)
                    return;
                Logger.Debug("Action is null");
            }
        }
    }
}
