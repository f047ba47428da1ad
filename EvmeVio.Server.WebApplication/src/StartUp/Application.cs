/*
 * Hosts the Nancy web application in an OWIN self-host for the lifetime of this object.
 * Construction starts the server, using settings built from an embedded default config plus the
 * command-line arguments. Dispose stops it again. If startup fails, the error is logged and
 * _webApp stays null, so a later Dispose only logs that the server is not running.
 */
namespace EvmeVio.Server.WebApplication.StartUp
{
    using System;
    using System.Linq;
    using ApplicationFramework.Configuration;
    using Microsoft.Owin.Hosting;
    using log4net;

    /// <summary>OWIN-Self-Hosted application.</summary>
    public class Application : IDisposable
    {
        #region fields 

        /// <summary>Application logger.</summary>
        private readonly log4net.ILog _logger;

        /// <summary>The web app.</summary>
        private IDisposable _webApp;

        #endregion

        #region interfaces 

        /// <summary>Initializes a new instance of the <see cref="Application" /> class.</summary>
        public Application() : this(new string[0])
        {
        }

        /// <summary>Constructor.</summary>
        public Application(string[] args)
        {
            _logger = LogManager.GetLogger(GetType());
            // The server starts inside the constructor, so creating an Application is enough to
            // begin listening.
            Start(args);
        }


        /// <summary>
        ///     Release web application
        /// </summary>
        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        ///     Start web application
        /// </summary>
        private void Start(string[] args)
        {
            // The embedded default config is opened as a resource stream and passed to
            // Options.Create together with args, which produces the settings used below.
            using (var defaultSettings = GetType().Assembly.GetManifestResourceStream(@"EvmeVio.Server.WebApplication.Config.default.config"))
            {
                var settings = Options.Create(defaultSettings, args);

                var startOptions = new StartOptions();
                startOptions.Settings.Add("hostname", settings["server", "hostname"]);
                var serverPort = settings["server", "port"];

                var serverHosts = settings["server", "listen"].Split(",".ToCharArray())
                    .Select(h => h.Trim());
                foreach (var serverHost in serverHosts)
                {
                    var url = $"http://{serverHost}:{serverPort}";
                    startOptions.Urls.Add(url);
                }

                try
                {
                    // Startup is the OWIN configuration class; the returned handle is kept so that
                    // Stop can dispose it.
                    _webApp = WebApp.Start<Startup>(startOptions);
                    _logger.Info("Server has been started");
                }
                catch (Exception ex)
                {
                    // The exception is logged rather than rethrown, so the constructor still
                    // returns even when the server failed to start.
                    _logger.Fatal("Cannot start server!");
                    _logger.Error(ex);
                }
            }
        }

        /// <summary>
        ///     Stop web application
        /// </summary>
        private void Stop()
        {
            if (_webApp != null)
            {
                _webApp.Dispose();
                // Clearing the field makes a second Dispose only log "Server not running" instead
                // of disposing the handle twice.
                _webApp = null;
                _logger.Info("Server stopped");
            }
            else
                _logger.Info("Server not running");
        }

        #endregion
    }
}
