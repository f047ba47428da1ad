/*
 * Tells NHibernate which database to use and keeps its schema in step with the mappings.
 * ConfigureDatabase picks the persistence configurer from ApplicationConfiguration.Instance, so
 * CreateFromArgs must have run first. Expose then runs a schema update on the built configuration.
 */
using System;
using FluentNHibernate.Cfg.Db;
using log4net;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.ApplicationFramework.Database.NHibernate.MonoSQLite;
using EvmeVio.ApplicationFramework.Extensions;
using EvmeVio.Windows.Application.Configuration;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;

namespace EvmeVio.Windows.Application.Database
{
    public class EvmeVioDatabaseConfiguration : IDatabaseConfiguration
    {
        private static readonly ILog Logger = LogManager.GetLogger("Database.Configuration");

        public int Priority
        {
            get { return 0; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public IPersistenceConfigurer ConfigureDatabase()
        {
            switch (ApplicationConfiguration.Instance.DatabaseType)
            {
                case DatabaseType.MySql:
                    return MySQLConfiguration.Standard.ConnectionString(ApplicationConfiguration.Instance.DatabaseConnectionString);
                case DatabaseType.MsSql:
                    return MsSqlConfiguration.MsSql2012.ConnectionString(ApplicationConfiguration.Instance.DatabaseConnectionString);
                // SqLite and any unlisted value use SQLite, with the Mono driver when running on
                // the Mono runtime.
                case DatabaseType.SqLite:
                default:
                    return AppDomain.CurrentDomain.IsMonoCLR()
                               ? (IPersistenceConfigurer)MonoSQLiteConfiguration.Standard.ConnectionString(ApplicationConfiguration.Instance.DatabaseConnectionString)
                               : SQLiteConfiguration.Standard.ConnectionString(ApplicationConfiguration.Instance.DatabaseConnectionString);
            }
        }

        public void Expose(NHibernate.Cfg.Configuration configuration)
        {
            // The DDL script lines go to the debug log, and passing true applies the update to the
            // database.
            new SchemaUpdate(configuration).Execute(log => { Logger.Debug(log); }, true);
        }
    }
}
