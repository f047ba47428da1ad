/*
 * Runs the license refresh on a timer, one second after Start and then every ten minutes. Each
 * pass reads all registered instances and runs a LicenseUpdater for each. If none is registered,
 * the shared application-data folder is used as a single default instance. The _isFirst flag
 * forces the first pass after each Start to refresh regardless of the license file's date, and is
 * cleared once a pass completes. Errors for one instance, or for a whole pass, are logged and do
 * not stop the timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using EvmeVio.License.API.API;
using EvmeVio.License.API.Authentication;
using EvmeVio.License.API.Exceptions;
using EvmeVio.Service.Api;

namespace EvmeVio.Service.Api.LicenseService
{
    public class EvmeVioLicenseService
    {
        private readonly ILogger _logger;
        private readonly DataRepository _repository;
        private readonly Timer _timer;
        private bool _isFirst = true;


        public EvmeVioLicenseService(ILogger logger)
        {
            _timer = new Timer(state =>
            {
                Run();
            });
            _logger = logger;
            // Opens the repository without creating the database, so a machine where nothing has
            // registered yields an empty list instead of a new file.
            _repository = new DataRepository(false);
            _repository.Logger = _logger;
        }

        public void Start()
        {
            _isFirst = true;
            _timer.Change(TimeSpan.FromSeconds(1), TimeSpan.FromMinutes(10));
            _logger.Log("evmevio Licence-Service has been started");
        }

        public void Stop()
        {
            // -1 is Timeout.Infinite for both due time and period, so callbacks stop until Start
            // is called again.
            _timer.Change(-1, -1);
            _logger.Log("evmevio Licence-Service has been stopped");
        }

        public void ShutDown()
        {
            var waitHandle = new ManualResetEvent(false);
            // Dispose signals the handle after callbacks already running have finished; the wait
            // is capped at ten seconds.
            _timer.Dispose(waitHandle);
            waitHandle.WaitOne(TimeSpan.FromSeconds(10));
        }

        private void Run()
        {
            try
            {
                var repo = _repository.GetAllInstances();
                // Converted to a list when needed so that Add below works.
                var list = repo as IList<InstanceData> ?? repo.ToList();
                if (list?.Count == 0)
                {
                    // The default instance has an empty id and process id -1, and is not written
                    // to the repository.
                    list.Add(new InstanceData(Guid.Empty, -1, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "evmevio"), Environment.UserDomainName + "/" + Environment.UserName, DateTime.MinValue));
                }
                foreach (var instance in list)
                {
                    try
                    {
                        var updater = new LicenseUpdater(instance, _logger);
                        updater.Run(_isFirst);
                    }
                    catch (Exception e)
                    {
                        _logger.Error(e);
                    }
                }
                // Reached only when the repository read succeeded, so a failed read keeps the next
                // pass forced as well.
                _isFirst = false;
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }
    }
}
