/*
 * Connects the check-in settings to the application's user configuration system under the id
 * "CheckIn". The settings editor's GUI type is looked up by name when constructed and instantiated
 * on demand. Changed XML is parsed and handed to CheckInManager.RefreshConfiguration, while
 * GetConfiguration reads the stored XML and falls back to a default CheckInConfigurationSet so
 * callers never get null.
 */
using System;
using EvmeVio.Application.Configuration;
using EvmeVio.Localization;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class CheckInUserConfiguration : IUserConfigurable
    {
        /// <summary>
        /// Null when the GUI assembly or type cannot be resolved, since Type.GetType returns null
        /// in that case.
        /// </summary>
        private readonly Type _guiType;

        public CheckInUserConfiguration()
        {
            this._guiType = System.Type.GetType("EvmeVio.GUI.Controls.Configuration.CheckIn.CheckInConfiguration,EvmeVio.GUI.Controls");
        }

        public UserConfigurationControl CreateControl()
        {
            // Returns null when the GUI type was not found.
            return (UserConfigurationControl)this._guiType?.TryCreateInstance();
        }

        public void RefreshConfiguration(string xml)
        {
            var config = CheckInConfigurationSet.FromXml(xml);
            EvmeVioApplication.Instance.CRM.CheckIn.RefreshConfiguration(config);
        }

        public string DisplayName => EvmeVio.Localization.Application.UserConfig_CheckInDisplayName;
        public string Id => "CheckIn";
        public bool PrefereLocalConfig => false;

        public static CheckInConfigurationSet GetConfiguration()
        {
            CheckInConfigurationSet result = null;
            var xmlResult = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("CheckIn");
            if (xmlResult != null)
            {
                result = CheckInConfigurationSet.FromXml(xmlResult);
            }

            // Used both when nothing is stored and when FromXml yields null.
            return result ?? new CheckInConfigurationSet();
        }
    }
}
