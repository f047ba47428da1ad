using System.Data.Common;
using Mono.Data.Sqlite;
using NHibernate.Driver;

namespace EvmeVio.ApplicationFramework.Database.NHibernate.MonoSQLite
{
    /// <summary>
    /// NHibernate driver over Mono's own SQLite provider (Mono.Data.Sqlite on the system
    /// libsqlite3), used when the program runs on Mono.
    /// </summary>
    public class MonoSQLiteDriver : DriverBase
    {
        public override DbConnection CreateConnection()
        {
            return new SqliteConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqliteCommand();
        }

        public override bool UseNamedPrefixInSql => true;

        public override bool UseNamedPrefixInParameter => true;

        public override string NamedPrefix => "@";

        /// <summary>
        /// One SQLite connection reads one result set at a time.
        /// </summary>
        public override bool SupportsMultipleOpenReaders => false;
    }
}
