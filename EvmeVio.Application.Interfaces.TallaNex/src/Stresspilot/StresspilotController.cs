/*
 * Connects the application's Customer to the Stress Pilot launch, using the program path from the
 * current StresspilotUserConfig. UpdateConfig replaces that config and switches the
 * "Herzratenvariabilitaet" module on or off depending on whether the program file exists.
 * IsAvailable checks the file again on every read.
 */
using System;
using System.IO;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.TallaNex.Stresspilot
{
    internal class StresspilotController
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StresspilotCommunication));
        /// <summary>
        /// Starts with the default config, so IsAvailable and StartMeasuring work before any
        /// UpdateConfig call.
        /// </summary>
        private StresspilotUserConfig _config = new StresspilotUserConfig();

        public bool IsAvailable
        {
            get { return File.Exists(GetStresspilotExe()); }
        }

        /// <summary>
        /// Any exception from writing the file, starting the process or parsing is logged and
        /// turned into null. Callers get null both on failure and when the reports are missing.
        /// </summary>
        public HRVResult StartMeasuring(Customer customer)
        {
            try
            {
                return StresspilotCommunication.StartMeasuring(
                    CreateStresspilotCustomer(customer), 
                    GetStresspilotOutputPath(), 
                    GetStresspilotExe());
            }
            catch (Exception error)
            {
                Logger.Error(error);
            }

            return null;
        }

        /// <summary>
        /// The module is enabled only when the config is non-null, its path is non-null and that
        /// file exists; every other case disables it.
        /// </summary>
        internal void UpdateConfig(StresspilotUserConfig config)
        {
            _config = config;
            
            if(_config == null || 
                config.StresspilotExe == null ||
                !File.Exists(config.StresspilotExe) )
            {
                EvmeVioApplication.Instance.Modules.DisableModule("Herzratenvariabilitaet");
            }
            else 
            {
                EvmeVioApplication.Instance.Modules.EnableModule("Herzratenvariabilitaet");
            }
        }

        private String GetStresspilotExe()
        {
            return _config.StresspilotExe;
        }

        /// <summary>
        /// Gender code 1 maps to Female and every other value maps to Male.
        /// </summary>
        private static StressPilotCustomer CreateStresspilotCustomer(Customer customer)
        {
            return new StressPilotCustomer(customer.GivenName, customer.Name, 
                customer.Birthday, (customer.Gender == 1 ? StressPilotCustomer.GenderType.Female : StressPilotCustomer.GenderType.Male));
        }

        /// <summary>
        /// Builds the path from the $COMMON_USER_PATH token plus "temp" through ProcessPath, and
        /// creates the folder if it is missing, because the user file is written there before
        /// launch.
        /// </summary>
        private static String GetStresspilotOutputPath()
        {
            var path = ApplicationHelperTools.ProcessPath(Path.Combine("$COMMON_USER_PATH", "temp"));

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        internal void Dispose()
        {
        }
    }
}
