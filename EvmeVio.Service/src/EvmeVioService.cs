/*
 * Hosts a Windows service that passes its start, stop, pause, continue and shutdown events to one
 * license service, and also acts as that service's logger by writing to the Application event log.
 * The EventLog is built in InitializeComponent before the constructor sets its source. The license
 * service is created last and is given this instance as its logger.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using EvmeVio.Service.Api;
using EvmeVio.Service.Api.LicenseService;

namespace EvmeVio.Service
{
    public class EvmeVioService : ServiceBase, ILogger
    {
        private readonly EvmeVioLicenseService _licenseService;

        private IContainer components;
        private EventLog _logger;

        public EvmeVioService()
        {
            InitializeComponent();

            // Registering an event source needs rights the service account may not have, so any
            // failure here is swallowed and construction goes on.
            try
            {
                if (!EventLog.SourceExists("EvmeVioService"))
                {
                    EventLog.CreateEventSource("EvmeVioService", "Application");
                }
                _logger.Source = "EvmeVioService";
                _logger.Log = "Application";
            }
            catch (Exception)
            {
            }

            // This runs after the logger setup because this instance is handed over as the license
            // service's ILogger.
            _licenseService = new EvmeVioLicenseService(this);
        }

        protected override void OnStart(string[] args)
        {
            StartServices();
        }

        protected override void OnStop()
        {
            StopServices();
        }

        protected override void OnContinue()
        {
            _licenseService.Start();
        }

        protected override void OnPause()
        {
            _licenseService.Stop();
        }

        protected override void OnShutdown()
        {
            _licenseService.ShutDown();
        }

        public void Log(string text)
        {
            _logger.WriteEntry(text, EventLogEntryType.Information);
        }

        public void Error(Exception error)
        {
            _logger.WriteEntry(error.ToString(), EventLogEntryType.Error);
        }

        /// <summary>
        /// Start failures are written as error entries instead of reaching ServiceBase; pause,
        /// continue and shutdown do not catch exceptions this way.
        /// </summary>
        private void StartServices()
        {
            try
            {
                _licenseService.Start();
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        private void StopServices()
        {
            try
            {
                _licenseService.Stop();
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CanPauseAndContinue and CanShutdown make the service control manager call OnPause,
        /// OnContinue and OnShutdown.
        /// </summary>
        private void InitializeComponent()
        {
            _logger = new System.Diagnostics.EventLog();
            ((ISupportInitialize)(_logger)).BeginInit();
            ServiceName = "EvmeVioService";
            CanPauseAndContinue = true;
            CanShutdown = true;
            ((ISupportInitialize)(_logger)).EndInit();
        }
    }
}
