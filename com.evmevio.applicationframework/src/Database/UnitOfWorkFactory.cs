using System;
using System.Linq;
using com.evmevio.applicationframework.Extensions;
using com.evmevio.applicationframework.Processing;
using FluentNHibernate.Cfg;
using log4net;
using NHibernate;

namespace com.evmevio.applicationframework.Database
{
    /// <summary>
    /// Builds the session factory once, from the enabled IDatabaseConfiguration with the highest
    /// priority and every IDatabaseMapping among the loaded types.
    /// </summary>
    public class UnitOfWorkFactory : IUnitOfWorkFactory
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(UnitOfWorkFactory));
        private readonly ISessionFactory _sessionFactory;

        public UnitOfWorkFactory(IApplicationContext context)
        {
            var configuration = GetFirstPriorityConfiguration();
            _logger.Info($"Using database configuration [{configuration.GetType().FullName}]");

            _sessionFactory = Fluently.Configure()
                .Database(configuration.ConfigureDatabase(context))
                .ExposeConfiguration(cfg => configuration.Expose(context, cfg))
                .Mappings(AddMappings)
                .BuildSessionFactory();
        }

        public IUnitOfWork Create()
        {
            // Each unit of work gets its own session, while the session factory is built once and
            // shared.
            return new UnitOfWork(_sessionFactory.OpenSession());
        }

        public void Dispose()
        {
            _sessionFactory.Dispose();
        }

        /// <summary>
        /// Disabled configurations are still constructed, because Enabled and Priority are read
        /// from instances. OrderByDescending is stable, so among equal priorities the first type
        /// found wins.
        /// </summary>
        private static IDatabaseConfiguration GetFirstPriorityConfiguration()
        {
            // Each configuration type needs a public parameterless constructor.
            var configuration = AppDomain.CurrentDomain.GetLoadableTypes<IDatabaseConfiguration>()
                .Where(t => !t.IsInterface && !t.IsAbstract && !t.IsGenericType)
                .Select(t => (IDatabaseConfiguration) Activator.CreateInstance(t))
                .Where(c => c.Enabled)
                .OrderByDescending(c => c.Priority)
                .FirstOrDefault();

            if (configuration == null)
            {
                throw new Exception("No database configuration found. Please implement IDatabaseConfiguration.");
            }

            return configuration;
        }

        private void AddMappings(MappingConfiguration mappings)
        {
            // Abstract and generic mapping bases are skipped. Every other IDatabaseMapping type is
            // added, so a mapping takes effect just by being loaded.
            AppDomain.CurrentDomain.GetLoadableTypes<IDatabaseMapping>()
                .Where(t => !t.IsInterface && !t.IsAbstract && !t.IsGenericType)
                .ToList()
                .ForEach(map =>
                {
                    _logger.Debug($"Adding FluentMap [{map.FullName}]");
                    mappings.FluentMappings.Add(map);
                });
        }
    }
}
