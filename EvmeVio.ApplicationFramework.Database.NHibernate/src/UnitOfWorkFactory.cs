/*
 * Builds one NHibernate session factory when constructed, then opens a new session wrapped in a
 * UnitOfWork for every Create call. The constructor picks the highest-priority enabled database
 * configuration and builds the factory with Fluent NHibernate from every concrete IDatabaseMapping
 * type it finds. It then runs the JSON seeder, which calls Create on this still-constructing
 * factory, so _sessionFactory must be assigned before seeding. Without any configuration it falls
 * back to an SQLite file in the temp folder and updates that schema. Dispose closes the session
 * factory.
 */
using EvmeVio.ApplicationFramework.Extensions;
using System;
using System.Linq;
using log4net;
using FluentNHibernate.Cfg.Db;
using EvmeVio.ApplicationFramework.Database.NHibernate.MonoSQLite;
using FluentNHibernate.Cfg;
using NHibernate;
using NHibernate.Event;
using NHibernate.Tool.hbm2ddl;
using System.IO;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    public class UnitOfWorkFactory : IUnitOfWorkFactory, IDisposable
    {
        private readonly ILog _logger;
        private readonly IDatabaseConfiguration _configuration;

        private readonly ISessionFactory _sessionFactory;

        public UnitOfWorkFactory()
        {
            _logger = LogManager.GetLogger(GetType());
            // Null when no enabled configuration exists; ConfigureDatabase and ConfigureExpose
            // test for that to choose the defaults.
            _configuration = new DatabaseConfigurationFactory().GetFirstPriorityConfiguration();

            _sessionFactory = CreateSessionFactory();
            CreateSeeder().Seed();
        }

        public virtual IUnitOfWork Create()
        {
            var session = _sessionFactory.OpenSession();
            return new UnitOfWork(session);
        }

        public void Dispose()
        {
            _sessionFactory.Dispose();
        }

        private ISessionFactory CreateSessionFactory()
        {
            try
            {
                // Fluent NHibernate calls back into ConfigureDatabase, ConfigureExpose and
                // CreateMappings while it builds the configuration.
                return Fluently.Configure()
                    .Database(ConfigureDatabase)
                    .ExposeConfiguration(ConfigureExpose)
                    .Mappings(CreateMappings)
                    .BuildSessionFactory();
            }
            catch (Exception ex)
            {
                // Every failure while building, including one thrown by a configuration's own
                // callbacks, reaches callers as a SessionFactoryException that wraps the original.
                _logger.Warn("Cannot build session factory", ex);
                throw new SessionFactoryException(
                    "Cannot create session factory. Please check your mappings (all properties must be declared as virtual) and your database configuration. See InnerException for more details", ex);
            }
        }

        private void ConfigureExpose(global::NHibernate.Cfg.Configuration configuration)
        {
            if (_configuration == null)
            {
                _logger.Warn(
                    "No database configuration found. Creating schema as default");

                // SchemaUpdate adds missing tables and columns without dropping existing ones,
                // passes each DDL statement to the debug log and, with true, applies it to the
                // database.
                new SchemaUpdate(configuration)
                    .Execute(log => _logger.Debug(log), true);
                return;
            }

            _configuration.Expose(configuration);
        }

        private IPersistenceConfigurer ConfigureDatabase()
        {
            if (_configuration != null)
                return _configuration.ConfigureDatabase();

            _logger.Warn(
                "No database configuration found. Using SQLite in memory database as default");

            // The fallback database is the file default.db in the user's temp folder, so its data
            // outlives the process.
            var path = Path.Combine(Path.GetTempPath(), "default.db");

            // Chooses the MonoSQLite configuration when running on Mono and the standard SQLite
            // configuration otherwise.
            return AppDomain.CurrentDomain.IsMonoCLR()
                ? (IPersistenceConfigurer)MonoSQLiteConfiguration.Standard.UsingFile(path)
                : SQLiteConfiguration.Standard.UsingFile(path);
        }

        private void CreateMappings(MappingConfiguration mappings)
        {
            _logger.Debug("Try register FluentMaps");

            // Excludes generic definitions, so DatabaseMapping<T> itself is skipped and only
            // closed, concrete subclasses are registered; a map that fails to add is logged and
            // left out.
            AppDomain.CurrentDomain.GetLoadableTypes<IDatabaseMapping>().Where(map => !map.IsInterface && !map.IsAbstract && !map.IsGenericType).ToList()
                .ForEach(delegate(Type map)
                    {
                        _logger.Debug(
                            String.Format("Adding FluentMap [{0}]",
                                          map.FullName));

                        try
                        {
                            mappings.FluentMappings.Add(map);
                        }
                        catch (Exception ex)
                        {
                            _logger.Error("Cannot add map");
                            _logger.Error(ex);
                        }
                    });
        }

        protected virtual void AddCustomMappings(MappingConfiguration mappings)
        {
        }

        private IDatabaseSeeder CreateSeeder()
        {
            // Hands over this factory, so each seed file gets its own unit of work from Create.
            return new JsonFileDatabaseSeeder(this);
        }
    }
}
