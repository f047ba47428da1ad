/*
 * Presents the MySQL database as a user configuration page whose control is loaded by type name
 * from the GUI assembly at runtime. When it is built with a server process, the process's output
 * and error lines are forwarded to that control through IMySqlConfigUIInterface. If no control was
 * created, error lines are logged and written to the console instead, while output lines are
 * dropped.
 */
using System;
using System.Diagnostics;


using log4net;
using EvmeVio.Application.Configuration;

namespace EvmeVio.Application.Database.MySqlConnection
{
    public class MySqlConfigurationManager : IUserConfigurable
    {
        private readonly UserConfigurationControl _control;
        private MySQLDataConnector _connector;
        public Process _serverprocess;
        internal MySqlConfigurationManager(MySQLDataConnector connector, Process serverProcess)
        {
            this._connector = connector;
            _serverprocess = serverProcess;
            // Type.GetType with a name qualified by its assembly returns null when that type
            // cannot be found.
            Type controlType = Type.GetType("EvmeVio.GUI.Controls.Configuration.MySqlServerConfigControl, EvmeVio.GUI.Controls");
            this._control = controlType.TryCreateInstance() as UserConfigurationControl;
            // These events fire only after asynchronous reading of the process's output and error
            // streams has begun.
            _serverprocess.OutputDataReceived += _serverprocess_OutputDataReceived;
            _serverprocess.ErrorDataReceived += _serverprocess_ErrorDataReceived;
        }

        /// <summary>
        /// With no process, no handlers are attached, so this manager only supplies the page.
        /// </summary>
        internal MySqlConfigurationManager(MySQLDataConnector connector)
        {
            this._connector = connector;
            _serverprocess = null;
            Type controlType = Type.GetType("EvmeVio.GUI.Controls.Configuration.MySqlServerConfigControl, EvmeVio.GUI.Controls");
            this._control = controlType.TryCreateInstance() as UserConfigurationControl;
        }

        void _serverprocess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if(_control == null)
            {
                LogManager.GetLogger(GetType()).Error(e);
                Console.WriteLine(e);
            }
            else
                ((IMySqlConfigUIInterface)_control).AppendError(e.Data);
        }

        /// <summary>
        /// Unlike the error handler, this one drops the output when there is no panel.
        /// </summary>
        void _serverprocess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (_control != null)
                ((IMySqlConfigUIInterface)_control).AppendOutput(e.Data);
        }

        /// <summary>
        /// Returns the same control instance every time, after refreshing its text.
        /// </summary>
        public UserConfigurationControl CreateControl()
        {
            ((IMySqlConfigUIInterface)_control).RefreshText();
            return _control;
        }

        public void RefreshConfiguration(string config)
        {
            // refreshing not needed for local server config
        }

        public string DisplayName
        {
            get
            {
                return 
                    Localization.Application.UserConfig_MySQLInfoDisplayName;
            }
        }

        public string Id
        {
            get
            {
                // This fixed string identifies the page among the configurables.
                return "MySQLDatabase";
            }
        }

        public bool PrefereLocalConfig
        {
            get
            {
                return false;
            }
        }
    }
}
