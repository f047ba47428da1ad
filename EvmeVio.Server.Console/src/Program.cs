/*
 * Sets up log4net from the file named by the "log4net" app setting, then keeps an Application
 * running until Enter is pressed.
 */
namespace EvmeVio.Server.Console
{
    using System;
    using System.Configuration;
    using System.IO;
    using WebApplication.StartUp;

    internal class Program
    {
        private static void Main(string[] args)
        {
            log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(ConfigurationManager.AppSettings["log4net"]));
            using (new Application(args))
            {
                Console.WriteLine("Started");
                Console.ReadLine();
            }

            // The using block has already disposed the Application here, so "Stopped" prints after
            // shutdown.
            Console.WriteLine("Stopped");
            Console.ReadLine();
        }
    }
}
