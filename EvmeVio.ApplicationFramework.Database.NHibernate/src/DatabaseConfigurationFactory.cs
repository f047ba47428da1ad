/*
 * Finds every concrete, non-generic IDatabaseConfiguration type that can be loaded in the current
 * app domain and creates an instance of each. It keeps only the enabled instances and sorts them
 * by descending Priority, all once in the constructor. GetFirstPriorityConfiguration then returns
 * the head of that list, or logs a warning and returns null when no enabled configuration exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Extensions;
using log4net;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    public class DatabaseConfigurationFactory
    {
        private readonly ILog _logger;
        private readonly List<IDatabaseConfiguration> _configurations;

        public DatabaseConfigurationFactory()
        {
            _logger = LogManager.GetLogger(GetType());
            _configurations = new List<IDatabaseConfiguration>();

            Initialize();
        }

        private void Initialize()
        {
            AppDomain.CurrentDomain.GetLoadableTypes<IDatabaseConfiguration>().Where(config => !config.IsInterface && !config.IsAbstract && !config.IsGenericType).ToList()
                .ForEach(delegate(Type config)
                    {
                        _logger.Debug(
                            String.Format(
                                "Found database configuration [{0}]",
                                config.FullName));

                        // Activator.CreateInstance needs a public parameterless constructor, so a
                        // configuration type without one makes the whole constructor throw.
                        var instance = (IDatabaseConfiguration)Activator.CreateInstance(config);

                        if (instance.Enabled)
                            _configurations.Add(instance);
                    });

            _configurations.Sort(delegate(IDatabaseConfiguration a, IDatabaseConfiguration b)
                {
                    // Comparing b to a gives descending order: priorities 5, 10 and 1 end up as
                    // 10, 5, 1. List.Sort is unstable, so the order of equal priorities is not
                    // defined.
                    return b.Priority.CompareTo(a.Priority);
                });
        }

        public IDatabaseConfiguration GetFirstPriorityConfiguration()
        {
            var first = _configurations.FirstOrDefault();

            if (first == null)
            {
                _logger.Warn(
                    "No database configuration found. Please specify by implementing IDatabaseConfiguration.");
                return null;
            }

            _logger.Debug(
                String.Format("First priority configuration: [{0}]",
                              first.GetType().FullName));

            return first;
        }
    }
}
