/*
 * Provides the configuration entry for the SQLite database, with the fixed id SQLiteDatabase and a
 * settings control that is loaded by type name from the GUI controls assembly.
 */
using System.Windows.Forms;
using EvmeVio.Application.Configuration;

namespace EvmeVio.Application.Database.SQLite
{
    public class SQLiteConfigurationManager : IUserConfigurable
    {
        private UserConfigurationControl _control;
        /// <summary>
        /// Static, so all instances share it and each construction replaces it.
        /// </summary>
        private static SQLiteDataConnector _connector;

        public SQLiteConfigurationManager(SQLiteDataConnector connector)
        {
            _connector = connector;
            // Created once per instance; if the created object is not a UserConfigurationControl,
            // the as cast gives null and CreateControl returns null.
            _control = TypeExtensions.TryCreateInstance(System.Type.GetType("EvmeVio.GUI.Controls.Configuration.SQLiteConfigControl, EvmeVio.GUI.Controls")) as UserConfigurationControl;
        }

        #region IUserConfigurable Members

        public string DisplayName
        {
            get { return EvmeVio.Localization.Application.UserConfig_SQLiteInfoDisplayName; }
        }

        public string Id
        {
            get { return "SQLiteDatabase"; }
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }

        public UserConfigurationControl CreateControl()
        {
            // Returns the same control instance on every call.
            return _control;
        }

        public void RefreshConfiguration(string config)
        {
        }

        #endregion
    }
}
