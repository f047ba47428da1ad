/*
 * Starts, stops or restarts a Windows service by name through ServiceController and waits until it
 * reaches the wanted status within a timeout given in milliseconds. Each method returns true on
 * success and false after logging any exception, including a wait that runs out of time, so
 * callers never see the exception.
 */
using System;
using System.ServiceProcess;

namespace EvmeVio.Application.Tools
{
    public static class ServiceManager
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(ServiceManager));
        #region public static bool StartService(string serviceName, int timeoutMilliseconds)
        public static bool StartService(string serviceName, int timeoutMilliseconds)
        {
            var service = new ServiceController(serviceName);
            try
            {
                // A service that is already running counts as success without calling Start. The
                // Status read sits inside the try, so an exception from it, as for an unknown
                // service name, also ends in false.
                if (service.Status == ServiceControllerStatus.Running) return true;
                var timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch (Exception ex1)
            {
                Logger.Error(ex1);
                return false;
            }
            return true;
        }
        #endregion

        #region public static bool StopService(string serviceName, int timeoutMilliseconds)
        public static bool StopService(string serviceName, int timeoutMilliseconds)
        {
            var service = new ServiceController(serviceName);
            try
            {
                // An already stopped service returns true at once, the same way StartService
                // handles a running one.
                if (service.Status == ServiceControllerStatus.Stopped) return true;
                var timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
            }
            catch (Exception ex1)
            {
                Logger.Error(ex1);
                return false;
            }
            return true;
        }
        #endregion

        #region public static bool RestartService(string serviceName, int timeoutMilliseconds)
        public static bool RestartService(string serviceName, int timeoutMilliseconds)
        {
            var service = new ServiceController(serviceName);
            try
            {
                int millisec1 = Environment.TickCount;
                var timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                // Stop is called with no status check first, so an exception from it, as for a
                // service that is not running, is logged and gives false before Start is tried.
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);

                // count the rest of the timeout
                int millisec2 = Environment.TickCount;
                // Start gets only what is left of the one overall budget. With 30000 ms given and
                // the stop taking 12000 ms, the wait for Running is 18000 ms.
                timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds - (millisec2 - millisec1));

                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch (Exception ex1)
            {
                Logger.Error(ex1);
                return false;
            }
            return true;
        }
        #endregion
    }
}
