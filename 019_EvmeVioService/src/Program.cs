using System.ServiceProcess;

namespace EvmeVio.Service
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // Hands the process to the service control manager; this call returns only after the
            // service stops.
            ServiceBase.Run(new ServiceBase[] { new EvmeVioService() });
        }
    }
}
