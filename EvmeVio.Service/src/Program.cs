using System.Configuration;
using System.ServiceProcess;
using EvmeVio.License.API;

namespace EvmeVio.Service
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // The licence server address comes from the setting LicenseServerUrl where one is given.
            var licenseServerUrl = ConfigurationManager.AppSettings["LicenseServerUrl"];
            if (!string.IsNullOrEmpty(licenseServerUrl))
                ApiConfiguration.BaseUrl = licenseServerUrl;

            // Hands the process to the service control manager; this call returns only after the
            // service stops.
            ServiceBase.Run(new ServiceBase[] { new EvmeVioService() });
        }
    }
}
