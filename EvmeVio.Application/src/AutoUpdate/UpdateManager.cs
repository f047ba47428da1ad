/*
 * Handles self-update in two stages through static state. CheckForUpdate asks the configured
 * update service for a version string and returns it when it differs from the running version, or
 * 0.0.0 when it does not or when anything fails. UpdateAutoUpdater downloads the updater
 * executable into the common user path in the background. It forwards progress to one callback and
 * finally passes the file path, or null on failure, to the other. RunUpdate writes update.ini next
 * to that downloaded file, starts the updater with the ini path, and asks the application to quit.
 * RunUpdate depends on _filename set by UpdateAutoUpdater, so the download must run first.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using log4net;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json;

#endregion

namespace EvmeVio.Application.AutoUpdate
{
    public static class UpdateManager
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof (UpdateManager));

        public delegate void AutoUpdaterLoadedEventHandler(string filename);
        public delegate void AutoUpdateProcessEventHandler(long receivedBytes, long totalBytes, int percent);

        /// <summary>
        /// Kept in static fields for the asynchronous WebClient events; each call to
        /// UpdateAutoUpdater replaces the previous handlers.
        /// </summary>
        private static AutoUpdaterLoadedEventHandler _finishedEventHandler;
        private static AutoUpdateProcessEventHandler _processEventHandler;
        public static string VersionOfAvailableUpdate = string.Empty;


        private static string[] _startupParameter;
        /// <summary>
        /// Set by UpdateAutoUpdater and read by the completion event and by RunUpdate to find the
        /// directory for update.ini.
        /// </summary>
        private static string _filename;
        /// <summary>
        /// gets the actual auto updater and starts it.
        /// </summary>
        public static void UpdateAutoUpdater(AutoUpdaterLoadedEventHandler finishedEventHandler, AutoUpdateProcessEventHandler processEventHandler)
        {
            _finishedEventHandler = finishedEventHandler;
            _processEventHandler = processEventHandler;

            _filename = Path.Combine(ApplicationHelperTools.ProcessPath("$COMMON_USER_PATH"), "EvmeVio.AutoUpdate.exe");

            // An older copy is deleted before downloading so that a finished download never leaves
            // a stale file in its place.
            if (File.Exists(_filename))
            {
                File.Delete(_filename);
            }

            try
            {

                WebClient client = new WebClient();

                client.DownloadFileCompleted += client_DownloadFileCompleted;
                client.DownloadProgressChanged += client_DownloadProgressChanged;
                // The service URL from configuration gets the query "?update=updater". A malformed
                // URL throws here and is handled by the catch below.
                var uri = new Uri(EvmeVioApplication.Instance.Configuration.CommonConfig.UpdateConfig.Service + "?update=updater");
                client.DownloadFileAsync(uri, _filename);
            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
                // A failure that happens before the download starts is reported at once, on the
                // calling thread, by passing null to the handler.
                finishedEventHandler(null);
            }
        }

        private static void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (_processEventHandler != null)
            {
                _processEventHandler(e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage);
            }
        }

        private static void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                logger.Error(e.Error.ToString());
            }
            if (_finishedEventHandler != null)
            {
                // The handler gets the file path only if there was no error and the download was
                // not cancelled; otherwise it gets null.
                _finishedEventHandler(e.Error == null && !e.Cancelled ? _filename : null);
            }
        }

        /// <summary>
        /// runs the actual Auto Updater, to update to a new version and start the new version
        /// </summary>
        /// <param name="oldVersion"></param>
        /// <param name="newVersion"></param>
        public static void RunUpdate(Version oldVersion, Version newVersion, string filename)
        {
            // Without an application instance or configuration there is no service URL to pass on,
            // so nothing is written or started.
            if (EvmeVioApplication.Instance == null ||
                EvmeVioApplication.Instance.Configuration == null)
            {
                return;
            }

            _startupParameter = RestartParameters();

            if(logger != null)
                if (logger.IsInfoEnabled)
                    logger.Info("Running update " + oldVersion + " => " + newVersion);

            int pid = Process.GetCurrentProcess().Id;

            // Building the FileInfo needs _filename, which is null until UpdateAutoUpdater has
            // run.
            var filepath = Path.Combine(new FileInfo(_filename).DirectoryName, "update.ini");

            if (File.Exists(filepath))
            {
                File.Delete(filepath);
            }

            // Writes plain key=value lines for the updater. The license values come from the
            // current license when a user manager exists, and otherwise from fixed fallbacks.
            using (StreamWriter writer = new StreamWriter(filepath))
            {
                writer.WriteLine("updateService=" + EvmeVioApplication.Instance.Configuration.CommonConfig.UpdateConfig.Service);
                writer.WriteLine("processId=" + pid);
                writer.WriteLine("newVersion=" + newVersion);
                writer.WriteLine("currentVersion=" + oldVersion);
                if (EvmeVioApplication.Instance.UserManager != null)
                {
                    writer.WriteLine("licenseType=" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().UpdaterCompatibleLicenseType);
                    writer.WriteLine("licenseUserType=" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LicenseUserType.ToString());
                    writer.WriteLine("versionType=" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType.ToString());
                    writer.WriteLine("licenseId=" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ID);
                    writer.WriteLine("licenseName=" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().Name);
                    writer.WriteLine("licenseSerial=" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().Serial);
                }
                else
                {
                    writer.WriteLine("licenseType=" +
                        GetLicenseTypeFromDLLSearch(System.Windows.Forms.Application.ExecutablePath));
                    writer.WriteLine("licenseUserType=MultiUser");
                    writer.WriteLine("versionType=Basic");
                    // A missing license id, name or serial is written as a single space instead of
                    // an empty value.
                    writer.WriteLine("licenseId= ");
                    writer.WriteLine("licenseName= ");
                    writer.WriteLine("licenseSerial= ");
                }
                writer.WriteLine("startUp=" + System.Windows.Forms.Application.ExecutablePath);
                // Each restart argument is followed by a space; for example, arguments -a and x=1
                // give "parameter=-a x~~~~1 ".
                writer.Write("parameter=");
                if (_startupParameter != null)
                {
                    foreach (var parameter in _startupParameter)
                    {
                        writer.Write(parameter + " ");
                    }
                }
                writer.WriteLine();
            }

            // The ini path is wrapped in quotes so that it reaches the updater as one argument
            // even if it contains spaces. The application is told to quit right after starting the
            // updater.
            Process.Start(filename, "\"" + filepath + "\"");

            EvmeVioApplication.SendQuitSignal();
        }

        /// <summary>
        /// Drops command-line arguments up to and including the first one equal to args[0], which
        /// is the executable itself, and keeps the rest.
        /// </summary>
        private static string[] RestartParameters()
        {
            var parameters = new System.Collections.Generic.List<string>();
            var passNext = true;
            var args = System.Environment.GetCommandLineArgs();
            if (args != null)
            {
                foreach (var arg in args)
                {
                    if (passNext)
                    {
                        if (arg == args[0])
                        {
                            passNext = false;
                        }
                    }
                    else
                    {
                        // Every '=' in an argument becomes "~~~~", so the parameter line of
                        // update.ini has no '=' other than the one after its key.
                        parameters.Add(arg.Replace("=", "~~~~"));
                    }
                }
            }
            return parameters.ToArray();
        }

        /// <summary>
        /// Interessant, wenn kein license manager verfügbar ... damit unterscheiden wir unsere verschiednenen Versionen
        /// </summary>
        /// <param name="executablePath"></param>
        /// <returns></returns>
        private static string GetLicenseTypeFromDLLSearch(string executablePath)
        {
            // GetDirectoryName can return null; the empty-string fallback then makes each check
            // relative to the working directory.
            var directory = Path.GetDirectoryName(executablePath) ?? string.Empty;
            // The first DLL found decides the result. If none is found, the result is the same as
            // for the first check.
            if (File.Exists(Path.Combine(directory, "EvmeVio.Licenses.PRS.dll")))
            {
                return "physio-reha-sport";
            }
            if (File.Exists(Path.Combine(directory, "EvmeVio.Licenses.PersonalTraining.dll")))
            {
                return "personal training & firmenfitness";
            }
            if (File.Exists(Path.Combine(directory, "EvmeVio.Licenses.FitnessWellness.dll")))
            {
                return "fitness & wellness";
            }
            if (File.Exists(Path.Combine(directory, "EvmeVio.Licenses.BGM.dll")))
            {
                return "firmenfitness und BGF";
            }
            return "physio-reha-sport";
        }

        /// <summary>
        /// gets version number of the update file.
        /// </summary>
        /// <returns></returns>
        public static Version CheckForUpdate()
        {
            if (logger.IsInfoEnabled)
            {
                logger.Info("Start looking for Updates");
            }
            // get current version
            Version current = ApplicationHelperTools.GetVersion();

            // The query "?update=0" asks the service for a version; only the first line of its
            // response is read.
            WebRequest request = WebRequest.Create(EvmeVioApplication.Instance.Configuration.CommonConfig.UpdateConfig.Service +
                                                   "?update=0");

            // Timeout comes from configuration and is applied to the synchronous GetResponse call.
            request.Timeout = EvmeVioApplication.Instance.Configuration.CommonConfig.UpdateConfig.TimeOut;

            WebResponse response = null;
            try
            {
                response = request.GetResponse();

                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    string version = sr.ReadLine();
                    if (version == null && logger.IsWarnEnabled)
                    {
                        logger.Warn("UpdateService: Version string is NULL");
                    }
                    // A null line makes the Version constructor throw; the exception is logged
                    // below and the method returns 0.0.0.
                    Version result = new Version(version);

                    if (result.Major == current.Major &&
                        result.Minor == current.Minor &&
                        result.Build == current.Build)
                    {
                        if(logger.IsInfoEnabled)
                            logger.Info("No updates available");
                        return new Version(0, 0, 0);
                    }
                    return new Version(version);
                }
            }
            catch (Exception ex)
            {
                if(logger.IsWarnEnabled)
                    logger.Warn(ex.Message);
                logger.Error(ex);
            }
            finally
            {
                // The response is closed on every path, including after an exception.
                if (response != null)
                {
                    response.Close();
                }
            }
            if(logger.IsInfoEnabled)
                logger.Info("No updates available");
            return new Version( 0, 0, 0 );
        }
    }
}
