/*
 * Supplies the SQLite database setup: picks a Mono-specific or standard configurer by runtime and,
 * per the database expose setting, creates or updates the schema of an NHibernate configuration.
 */
using FluentNHibernate.Cfg.Db;
using log4net;
using EvmeVio.ApplicationFramework.Configuration;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.ApplicationFramework.Database.NHibernate.MonoSQLite;
using EvmeVio.ApplicationFramework.Extensions;
using NHibernate.Tool.hbm2ddl;
using System;

namespace EvmeVio.ApplicationFramework.NHibernate
{
    public class DefaultDatabaseConfiguration : IDatabaseConfiguration
    {
        /// <summary>
        /// int.MinValue: no other integer priority can be lower.
        /// </summary>
        public int Priority => int.MinValue;

        public bool Enabled => true;

        private static readonly ILog Logger = LogManager.GetLogger("Database.Configuration");

        public IPersistenceConfigurer ConfigureDatabase()
        {
            // Both branches read the same connection string app setting; only the configurer type
            // differs.
            if (AppDomain.CurrentDomain.IsMonoCLR())
            {
                return MonoSQLiteConfiguration.Standard.ConnectionString(builder =>
                {
                    builder.FromAppSetting("database.sqlite.connectionstring");
                });
            }
            else
            {
                return SQLiteConfiguration.Standard.ConnectionString(builder =>
                {
                    builder.FromAppSetting("database.sqlite.connectionstring");
                });
            }
        }

        public void Expose(global::NHibernate.Cfg.Configuration configuration)
        {
            // Missing setting means update; lowercasing makes matching case-insensitive, and other
            // values skip schema changes.
            var exposeType = (Options.Settings["database", "expose"] ?? "update").ToLowerInvariant();
            switch (exposeType)
            {
                case "create":
                    var exporter = new SchemaExport(configuration);
                    // The second argument true runs the DDL against the database, with each script
                    // line logged at debug; the update branch does the same.
                    exporter.Create(log => Logger.Debug(log), true);
                    break;
                case "update":
                    var updater = new SchemaUpdate(configuration);
                    updater.Execute(log => Logger.Debug(log), true);
                    break;
            }
        }
    }
}
