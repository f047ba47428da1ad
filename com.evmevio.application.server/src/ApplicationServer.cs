/*
 * Hosts an OWIN web application. Create reads StartUpOptions from the applicationServer config
 * section, lets the caller's delegate adjust them, then builds the server, which starts at once
 * when AutoStart is set. Start listens on every configured URL and keeps the host handle, which
 * Stop and Dispose release.
 */
using System;
using System.Configuration;
using System.Linq;
using log4net;
using Microsoft.Owin.Hosting;
using Owin;

namespace com.evmevio.application.server
{
    public class ApplicationServer : IDisposable
    {
        protected static ILog Logger = LogManager.GetLogger("root");

        private IDisposable _application;
        private StartUpOptions _options;

        /// <summary>
        /// Instances come only from here; a null delegate leaves the loaded options as they are.
        /// </summary>
        public static ApplicationServer Create(ConfigureServer configureServerDelegate)
        {
            var options = GetDefaultOptions();

            if (configureServerDelegate != null)
            {
                configureServerDelegate(options);
            }

            return new ApplicationServer(options);
        }

        /// <summary>
        /// Never throws: a missing section or any read or parse failure is logged and yields a
        /// fresh default instance.
        /// </summary>
        private static StartUpOptions GetDefaultOptions()
        {
            try
            {
                var options = (StartUpOptions) ConfigurationManager.GetSection("applicationServer");

                if (options == null)
                {
                    Logger.Warn("no default configuration found in app.config");
                    return StartUpOptions.Default;
                }

                return options;
            }
            catch (Exception e)
            {
                Logger.Warn("Cannot read default options from app.config");
                Logger.Error(e);
            }

            return StartUpOptions.Default;
        }

        private ApplicationServer(StartUpOptions options)
        {
            _options = options ?? StartUpOptions.Default;

            // With AutoStart false the caller must call Start itself.
            if (options.AutoStart)
            {
                Start();
            }
        }

        public void Start()
        {
            try
            {
                var startup = new ApplicationHost(_options);

                var serverOptions = new StartOptions();
                // Each configured URL becomes a listen address; a null Urls array throws here and
                // is caught below, so the server does not start.
                _options.Urls.ToList().ForEach(url => serverOptions.Urls.Add(url));

                _application = WebApp.Start(serverOptions, startup.Configuration);
                Logger.Info("ApplicationServer has been started");
            }
            catch (Exception e)
            {
                // A failed start is only logged, so no exception reaches the caller.
                Logger.Fatal("Cannot start ApplicationServer!");
                Logger.Error(e);
            }
        }

        public void Stop()
        {
            if (_application != null)
            {
                _application.Dispose();
                // Clearing the handle makes a second Stop or Dispose a logged no-op.
                _application = null;

                Logger.Info("ApplicationServer stopped");
            }
            else
            {
                Logger.Info("Server not running");
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
