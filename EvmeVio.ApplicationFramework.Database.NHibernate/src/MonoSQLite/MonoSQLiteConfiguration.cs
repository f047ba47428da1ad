using System.Data;
using FluentNHibernate.Cfg.Db;
using NHibernate.Dialect;

namespace EvmeVio.ApplicationFramework.Database.NHibernate.MonoSQLite
{
    /// <summary>
    /// Fluent database setup for SQLite through MonoSQLiteDriver, the Mono counterpart of
    /// SQLiteConfiguration.
    /// </summary>
    public class MonoSQLiteConfiguration : PersistenceConfiguration<MonoSQLiteConfiguration>
    {
        public static MonoSQLiteConfiguration Standard => new MonoSQLiteConfiguration();

        public MonoSQLiteConfiguration()
        {
            Driver<MonoSQLiteDriver>();
            Dialect<MonoSQLiteDialect>();
            // SQLite has no boolean literals.
            Raw("query.substitutions", "true=1;false=0");
        }

        /// <summary>
        /// A database file, created when it does not exist.
        /// </summary>
        public MonoSQLiteConfiguration UsingFile(string fileName)
        {
            return ConnectionString(c => c.Is($"Data Source={fileName};Version=3;"));
        }
    }

    /// <summary>
    /// SQLiteDialect with doubles in DOUBLE columns: Mono.Data.Sqlite reads a REAL column as
    /// System.Single.
    /// </summary>
    public class MonoSQLiteDialect : SQLiteDialect
    {
        protected override void RegisterColumnTypes()
        {
            base.RegisterColumnTypes();
            RegisterColumnType(DbType.Double, "DOUBLE");
        }
    }
}
