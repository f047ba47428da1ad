/*
 * Runs a private MySQL server as a child process and drives its companion tools. Construction
 * writes the server's ini file under the database path. StartServer launches the server binary
 * with that file and the configured port, then blocks until the server reports it is ready or ten
 * seconds pass. StopServer asks mysqladmin to shut the server down, and DumpDatabase streams
 * mysqldump output line by line into a file through MySqlDumper.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace EvmeVio.Application.Database.MySqlConnection
{
    internal class MySQLServerManager
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MySQLDataConnector));
        private readonly MySQLConfiguration _config;
        private readonly MySQLDataConnector _connector;
        private readonly string _iniFile;
        private MySqlDumper _dumper;
        private Process _serverprocess;
        private ManualResetEvent _waitEvent;

        internal MySQLServerManager(MySQLDataConnector connector, MySQLConfiguration config)
        {
            _connector = connector;
            _config = config;
            _iniFile = CheckIniFileAndCreateIfNotExists();
        }

        internal bool IsRunning { get; private set; }

        internal void StartServer()
        {
            try
            {
                _waitEvent = new ManualResetEvent(false);
                _serverprocess = new Process();
                // The command line gives the server its ini file and port; --console makes it
                // write its log to the streams redirected below.
                var prcslStart = new ProcessStartInfo(_config.InternalServerBin,
                    " --defaults-file=\"" + _iniFile + "\" --port=" + _config.InternalServerPort + " --console");
                prcslStart.RedirectStandardOutput = true;
                prcslStart.RedirectStandardError = true;
                prcslStart.UseShellExecute = false;
                prcslStart.CreateNoWindow = true;
                _serverprocess.StartInfo = prcslStart;
                _serverprocess.EnableRaisingEvents = true;
                _serverprocess.ErrorDataReceived += ServerprocessErrorDataReceived;


                var mysart = new MySqlConfigurationManager(_connector, _serverprocess);
                EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("common", mysart);
                _serverprocess.Start();

                // Both streams are read asynchronously so the child never blocks on a full pipe;
                // only the error stream has a handler.
                _serverprocess.BeginOutputReadLine();
                _serverprocess.BeginErrorReadLine();
                // The wait result is not checked, so IsRunning becomes true once the ready line
                // arrives or after 10000 ms, whichever comes first.
                _waitEvent.WaitOne(10000);
                IsRunning = true;
            }
            catch (Exception ex)
            {
                // Failures are reported as warning 200201 and not rethrown, which leaves IsRunning
                // false.
                EvmeVioApplication.Warn(200201, "datalayer", ex);
            }
        }

        private void ServerprocessErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            // The server announces readiness on its error stream. The text is compared in lower
            // case, and lines that arrive after IsRunning is set are ignored.
            if (!IsRunning && e.Data != null && e.Data.ToLower().Contains("ready for connections."))
            {
                _waitEvent.Set();
                Logger.Info(e.Data);
            }
        }

        private string CheckIniFileAndCreateIfNotExists()
        {
            // Takes the folder above the binary's folder: for server\bin\mysqld.exe it yields
            // server, which is passed to the ini writer.
            var executablepath = Directory.GetParent(Path.GetDirectoryName(_config.InternalServerBin)).ToString();
            var inidir = Path.Combine(ApplicationHelperTools.ProcessPath(_config.DatabasePath), "my.ini");


            try
            {
                IniFileCreator.CreateFile(_config, inidir, executablepath);
            }
            catch (Exception ex)
            {
                // The error is shown to the user and rethrown, so the manager is not constructed.
                MessageBox.Show(ex.ToString());
                throw;
            }
            return inidir;
        }

        internal void StopServer()
        {
            var process = new ProcessStartInfo
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                FileName = Path.Combine(new FileInfo(_config.InternalServerBin).DirectoryName, "mysqladmin.exe"),
                Arguments = " --defaults-file=\"" + _iniFile + "\" --port=" + _config.InternalServerPort + " --user=root shutdown"
            };
            var shutdownproc = new Process();
            try
            {
                shutdownproc.StartInfo = process;
                shutdownproc.Start();
                // Waits at most 5 seconds for the shutdown tool, then releases the server Process
                // object whether or not the server has exited.
                shutdownproc.WaitForExit(5000);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            _serverprocess.Close();
        }

        internal void DumpDatabase(string filename, string dbName)
        {
            // The _dumper field must be set before output arrives, because
            // ProcessOutputDataReceived writes through it. The using block flushes and closes the
            // file once the dump ends.
            using (var writer = _dumper = new MySqlDumper(filename))
            {
                var process = new ProcessStartInfo
                {
                    FileName = Path.Combine(new FileInfo(_config.InternalServerBin).DirectoryName, "mysqldump.exe"),
                    Arguments =
                        " --defaults-file=\"" + _iniFile + "\" --port=" + _config.InternalServerPort +
                        " --hex-blob --user=root \"" + dbName + "\""
                };
                var proc = new Process();
                Logger.Info("SQLDUMP: " + proc);
                proc.StartInfo = process;
                proc.EnableRaisingEvents = true;
                proc.OutputDataReceived += ProcessOutputDataReceived;
                proc.ErrorDataReceived += (sender, e) => { if (e.Data != null) Logger.Error(e.Data); };
                // These settings change the StartInfo object already assigned to proc, so they
                // still take effect at Start.
                process.RedirectStandardOutput = true;
                process.RedirectStandardError = true;
                process.UseShellExecute = false;
                process.CreateNoWindow = true;

                proc.Start();
                proc.BeginOutputReadLine();
                proc.BeginErrorReadLine();
                proc.WaitForExit();
            }
        }

        private void ProcessOutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null)
            {
                _dumper.Write(e.Data);
            }
        }
    }
}
