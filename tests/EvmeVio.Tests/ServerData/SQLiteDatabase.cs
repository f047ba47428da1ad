using System;
using System.Configuration;
using System.IO;
using EvmeVio.ApplicationFramework.Configuration;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.ApplicationFramework.NHibernate;
using EvmeVio.Entities.Mappings.NHibernate.BackOffice;
using Xunit;

namespace EvmeVio.Tests.ServerData
{
    /// <summary>
    /// A fresh SQLite file that the data layer's own configuration opens: the connection string as
    /// the app setting database.sqlite.connectionstring, the schema created by database.expose.
    /// </summary>
    public class SQLiteDatabase : IDisposable
    {
        public const string Collection = "ServerData SQLite database";

        public SQLiteDatabase()
        {
            // The connection string is the app setting database.sqlite.connectionstring of the test
            // project's App.config (Mono reads app settings once, so they are not written here).
            var connectionString = ConfigurationManager.AppSettings["database.sqlite.connectionstring"];
            File = Path.GetFullPath(connectionString.Split(';')[0].Substring("Data Source=".Length));
            System.IO.File.Delete(File);

            Options.Settings["database", "expose"] = "create";

            // The factory finds configurations and maps among the loaded assemblies.
            _ = typeof(DefaultDatabaseConfiguration).Assembly;
            _ = typeof(MCInvoiceMapping).Assembly;

            Factory = new UnitOfWorkFactory();
        }

        public string File { get; }

        public UnitOfWorkFactory Factory { get; }

        public void Dispose()
        {
            Factory.Dispose();
            System.IO.File.Delete(File);
            Options.Settings["database", "expose"] = null;
        }
    }

    /// <summary>
    /// The test classes share one database, so the app setting is written once.
    /// </summary>
    [CollectionDefinition(SQLiteDatabase.Collection)]
    public class SQLiteDatabaseCollection : ICollectionFixture<SQLiteDatabase>
    {
    }
}
