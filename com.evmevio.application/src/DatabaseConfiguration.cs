/*
 * Database setup driven by the "applicationHost" configuration section. The "database" key picks a
 * provider, and "database.connectionString" supplies the connection string after
 * environment-variable expansion. "database.schema" decides whether Expose creates or updates the
 * schema. It reports the lowest possible int as its priority and is always enabled.
 */
using System;
using com.evmevio.applicationframework;
using com.evmevio.applicationframework.Configuration;
using com.evmevio.applicationframework.Database;
using com.evmevio.applicationframework.Database.Mono;
using com.evmevio.applicationframework.Extensions;
using FluentNHibernate.Cfg.Db;
using log4net;
using Configuration = NHibernate.Cfg.Configuration;
using NHibernate.Tool.hbm2ddl;

namespace com.evmevio.application
{
    public enum DatabaseProvider
    {
        SQLite,
        MySQL,
        MicrosoftSQL,
        PostgreSQL,
        Oracle9,
        Oracle10
    }

    public enum SchemaExpose
    {
        Create,
        Update
    }

    public class DatabaseConfiguration : IDatabaseConfiguration
    {
        readonly ILog Logger = LogManager.GetLogger(typeof(DatabaseConfiguration));

        public DatabaseConfiguration()
        {
            Logger.Debug("Using default database configuration");
        }

        public int Priority => Int32.MinValue;

        public bool Enabled => true;

        public IPersistenceConfigurer ConfigureDatabase(IApplicationContext context)
        {
            var dbProvider = context.GetConfiguration()["applicationHost", "database"];

            var environmentList = Environment.GetEnvironmentVariables();

            // A %NAME% variable in the string is replaced by its value. Unknown variables stay as
            // written.
            var connectionString = Environment.ExpandEnvironmentVariables(context.GetConfiguration()["applicationHost", "database.connectionString"]);

            Logger.Info("Try to resolve database provider: " + dbProvider);

            // Parsing ignores case, so "sqlite" matches SQLite. An unknown name throws
            // ArgumentException, and a null value throws ArgumentNullException.
            var provider = Enum.Parse(typeof(DatabaseProvider), dbProvider, true);

            Logger.Info($"Creating database client for {provider}");

            switch (provider)
            {
                case DatabaseProvider.Oracle9:
                    return OracleClientConfiguration.Oracle9.ConnectionString(connectionString);
                case DatabaseProvider.Oracle10:
                    return OracleClientConfiguration.Oracle10.ConnectionString(connectionString);
                case DatabaseProvider.MySQL:
                    return MySQLConfiguration.Standard.ConnectionString(connectionString);
                case DatabaseProvider.MicrosoftSQL:
                    return MsSqlCeConfiguration.Standard.ConnectionString(connectionString);
                case DatabaseProvider.PostgreSQL:
                    return PostgreSQLConfiguration.Standard.ConnectionString(connectionString);
                default:
                    // Reached for SQLite, and for numeric strings that parse to no named member.
                    // On Mono the framework's Mono-specific SQLite configuration replaces the
                    // standard one.
                    if (!AppDomain.CurrentDomain.IsMonoCLR())
                    {
                        return SQLiteConfiguration.Standard.ConnectionString(connectionString);
                    }
                    else
                    {
                        return MonoSqliteConfiguration.Standard.ConnectionString(connectionString);
                    }
            }
        }

        public void Expose(IApplicationContext context, Configuration configuration)
        {
            // Also parsed ignoring case. "create" drops and recreates the schema with
            // SchemaExport, and anything else that parses runs SchemaUpdate. Both execute against
            // the database and send the script to the debug log.
            var exposeMode = context.GetConfiguration()["applicationHost", "database.schema"];

            var schema = Enum.Parse(typeof(SchemaExpose), exposeMode, true);

            switch (schema)
            {
                case SchemaExpose.Create:
                    new SchemaExport(configuration).Create(log => Logger.Debug(log), true);
                    break;

                default:
                    new SchemaUpdate(configuration).Execute(log => Logger.Debug(log), true);
                    break;
            }
        }
    }
}
