/*
 * Helpers for applications that use the license service: check whether the Windows service is
 * running, register the calling process's data path in the instance repository, and report a
 * customer count. Registration keeps a per-user cookie file in the data path holding the
 * instance's Guid. It updates the repository row for that Guid; if the cookie is missing or cannot
 * be used, it inserts a row and rewrites the cookie.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Security.AccessControl;
using System.ServiceProcess;
using System.Text;
using EvmeVio.License.API;
using EvmeVio.License.API.API;
using EvmeVio.License.API.Authentication;
using EvmeVio.License.API.Exceptions;
using EvmeVio.Service.Api.LicenseService;
using EvmeVio.Localization;

namespace EvmeVio.Service.Api
{
    public static class ServiceTools
    {
        public const string ServiceName = "EvmeVioService";

        /// <summary>
        /// True only when a service with exactly this name exists and is Running; stopped or paused
        /// gives false.
        /// </summary>
        public static bool IsEvmeVioServiceAvailable()
        {
            ServiceController sc = ServiceController.GetServices()
                .FirstOrDefault(serviceController => serviceController.ServiceName.Equals(ServiceName));
            if (sc == null)
                return false;

            return sc.Status == ServiceControllerStatus.Running;
        }

        public static void RegisterInstance(string datapath)
        {
            if (!Directory.Exists(datapath))
                Directory.CreateDirectory(datapath);
            // The default constructor creates the database file when missing, while the timer
            // service only reads.
            var repository = new DataRepository();
            var processId = Process.GetCurrentProcess().Id;
            // Domain and user are joined with an underscore because the value is part of the
            // cookie file name.
            var user = Environment.UserDomainName + "_" + Environment.UserName;
            var cookieFile = Path.Combine(datapath, "InstanceCookie_" + user + ".dat");
            if (!File.Exists(cookieFile))
            {
                CreateNewCookie(datapath, repository, processId, cookieFile, user);
                return;
            }
            try
            {
                // Cookie text that is not a Guid makes the Guid constructor throw; the error is
                // logged and a new cookie is written.
                UpdateCookie(datapath, cookieFile, repository, processId, user);
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(typeof(ServiceTools)).Error(e.Message, e);
                CreateNewCookie(datapath, repository, processId, cookieFile, user);
            }
        }

        private static void UpdateCookie(string datapath, string file, DataRepository repository, int processId, string user)
        {
            using (var reader = new StreamReader(file, Encoding.UTF8))
            {
                var id = new Guid(reader.ReadToEnd());
                repository.UpdateInstance(id, processId, datapath, user);
            }
        }

        /// <summary>
        /// InsertNewInstance returns the stored id when the path is already registered, so the
        /// cookie is rewritten to point at that existing row.
        /// </summary>
        private static void CreateNewCookie(string datapath, DataRepository repository, int processId, string file, string user)
        {
            var id = repository.InsertNewInstance(processId, datapath, user);
            using (var writer = new StreamWriter(file, false, Encoding.UTF8))
            {
                writer.Write(id.ToString());
            }
        }

        public static void SendCurrentCustomerCount(string licenseId, IEnumerable<byte> serial, string databaseId, int customersCreated, string dataPath)
        {
            // Authenticate throws when every attempt fails with API errors; a null auth skips the
            // report.
            Auth auth = Authentication.Authenticate(licenseId, serial, dataPath);
            if (auth == null) return;

            SecurityApi api = new SecurityApi(auth);
            api?.SendCurrentUserCount(customersCreated, databaseId);
        }
    }
}
