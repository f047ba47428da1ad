using FluentNHibernate.Cfg.Db;
using NHibernate.Dialect;
using NHibernate.Driver;

namespace com.evmevio.applicationframework.Database.Mono
{
    /// <summary>
    /// SQLite through Mono's own ADO.NET provider (Mono.Data.Sqlite over the system libsqlite3).
    /// </summary>
    public class MonoSqliteConfiguration : PersistenceConfiguration<MonoSqliteConfiguration>
    {
        public static MonoSqliteConfiguration Standard => new MonoSqliteConfiguration();

        public MonoSqliteConfiguration()
        {
            Driver<MonoSqliteDriver>();
            Dialect<SQLiteDialect>();
            // query.substitutions turns HQL true and false into 1 and 0, since SQLite has no
            // boolean type.
            Raw("query.substitutions", "true=1;false=0");
        }
    }

    /// <summary>
    /// NHibernate driver loading Mono.Data.Sqlite's connection and command types.
    /// </summary>
    public class MonoSqliteDriver : ReflectionBasedDriver
    {
        public MonoSqliteDriver()
            : base("Mono.Data.Sqlite",
                typeof(global::Mono.Data.Sqlite.SqliteConnection).Assembly.FullName,
                "Mono.Data.Sqlite.SqliteConnection",
                "Mono.Data.Sqlite.SqliteCommand")
        {
        }

        public override bool UseNamedPrefixInSql => true;

        public override bool UseNamedPrefixInParameter => true;

        public override string NamedPrefix => "@";

        /// <summary>
        /// False makes NHibernate read results fully into memory before it opens another reader on
        /// the same connection.
        /// </summary>
        public override bool SupportsMultipleOpenReaders => false;
    }
}
