// Check module tables on MariaDB: a server of the test's own (data folder, socket and a free port on
// 127.0.0.1), the program started with the MySQL data connector in userSettings.config as the settings
// wizard writes it, the modules' data types registered as the desktop registers them when it loads the modules.
// NO_NULL_COLLATION_IDS: MySql.Data 8.0.31 cannot read the NULL collation ids of MariaDB 10.10 and later.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.CheckModules
{
    public class MariaDbTablesTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-mariadb-" + Guid.NewGuid().ToString("N"));
        private Process _server;

        public void Dispose()
        {
            if (_server != null && !_server.HasExited) { _server.Kill(); _server.WaitForExit(); }
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void CheckModuleTablesAreCreatedOnMariaDb()
        {
            string db = Path.Combine(_dataFolder, "mariadb");
            Directory.CreateDirectory(db);
            Directory.CreateDirectory(Path.Combine(_dataFolder, "configuration"));
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _server = Process.Start(new ProcessStartInfo("/usr/sbin/mariadbd", "--no-defaults --user=root --skip-grant-tables --old-mode=UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS --datadir=" + db
                + " --socket=" + db + "/mariadb.sock --log-error=" + db + "/error.log --bind-address=127.0.0.1 --port=" + port) { UseShellExecute = false });
            for (int i = 0; i < 300 && !File.Exists(db + "/mariadb.sock"); i++) Thread.Sleep(100);
            File.WriteAllText(Path.Combine(_dataFolder, "configuration", "userSettings.config"),
                "<settings><datalayerSettings type=\"EvmeVio.Application.Database.MySqlConnection.MySQLDataConnector, EvmeVio.Application\"><configuration><mysqlDataConnector>"
                + "<connectionString>Database=evmevio;Data Source=127.0.0.1;Port=" + port + ";User Id=root;</connectionString><internalServer start=\"false\" />"
                + "</mysqlDataConnector></configuration></datalayerSettings></settings>");

            var tables = DesktopStart.CreateDomain<MariaDbTablesRun>().Tables(_dataFolder,
                "Medikamente", "Sichtbefund", "Wandsitzen", "RumpfbeugeTest", "Unterarmstuetz", "LiegestuetzTest", "SitUpTest", "RudernImHang");

            Assert.Subset(new HashSet<string>(tables), new HashSet<string> { "Medikamente", "SBBack", "SBFeet", "Wandsitzen", "RumpfbeugeTest", "Unterarmstuetz", "LiegestuetzTest", "SitUpTest", "RudernImHang" });
        }
    }

    public class MariaDbTablesRun : MarshalByRefObject
    {
        public string[] Tables(string dataFolder, params string[] modules)
        {
            using (var run = new CheckSession(dataFolder))
            {
                // Each data object type of the modules' description files registered as their data controllers
                // register them. A table that fails is shown in a message box; closed as a person closes it, its
                // error is returned (the program's exceptions do not cross domains).
                var tables = new List<string>();
                var closer = new System.Windows.Forms.Timer { Interval = 1000, Enabled = true };
                closer.Tick += (s, e) => { foreach (var box in System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().ToArray()) box.Close(); };
                foreach (var id in modules)
                    foreach (var type in XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules", id + ".module.xml")).Descendants("dataObjectType"))
                        try { run.Application.Datalayer.RegisterDataObjectType(run.Session, Type.GetType(type.Value, true)); }
                        catch (Exception e) { tables.Add(e.Message); }
                closer.Dispose();
                var connection = run.Application.Datalayer.Connector.OpenNewConnection();
                var command = connection.CreateCommand();
                command.CommandText = "SHOW TABLES";
                using (var reader = command.ExecuteReader())
                    while (reader.Read()) tables.Add(reader.GetString(0));
                connection.Close();
                return tables.ToArray();
            }
        }
    }
}
