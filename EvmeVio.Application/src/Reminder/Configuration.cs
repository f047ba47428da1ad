/*
 * Holds the reminder settings in one static ReminderConfig that every instance shares, and exposes
 * them to the user-configuration framework. GetConfiguration loads the stored XML under the same
 * key returned as Id, or generates defaults, and caches the result. RefreshConfiguration replaces
 * the settings from new XML and pushes the change to the reminder subsystem. Every assignment goes
 * through the Config setter, so the application's tasksEnabled flag always follows IsActive.
 */
using System;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;

namespace EvmeVio.Application.Reminder
{
    public class Configuration : IUserConfigurable
    {
        private readonly Type _guiType;
        private static ReminderConfig _config;

        protected static ReminderConfig Config
        {
            get { return _config; }
            set
            {
                _config = value;
                // A null config counts as inactive, so tasksEnabled becomes false.
                EvmeVioApplication.Instance["tasksEnabled"] = value != null && value.IsActive;
            }
        }

        public Configuration()
        {
            // Type.GetType returns null when the control assembly cannot be resolved, and
            // CreateControl then yields null through the null-conditional call.
            _guiType = Type.GetType("EvmeVio.GUI.Controls.Reminder.ReminderUserConfigurationControl,EvmeVio.GUI.Controls");
        }

        public UserConfigurationControl CreateControl()
        {
            return (UserConfigurationControl)_guiType?.TryCreateInstance();
        }

        public void RefreshConfiguration(string xml)
        {
            var config = ReminderConfig.FromXml(xml);
            Config = config ?? new ReminderConfig();
            EvmeVioApplication.Instance.Reminder.RefreshConfiguration(config);
            var application = (EvmeVioApplication)EvmeVioApplication.Instance;
            
            application.ChangeShowReminderApplication(Config.IsActive);
            // The flag passed is true on the master machine, or whenever team sync is off.
            EvmeVioApplication.Instance.Reminder.CreateReminderCache(Config.IsMaster || !Config.TeamSyncEnabled);
        }

        public string DisplayName => EvmeVio.Localization.Application.ReminderConfiguration_DisplayName;
        public string Id => "ReminderList";
        public static ReminderConfig GetConfiguration(bool reload = false)
        {
            // Without reload the cached instance is returned, so the stored XML is read only once
            // until a reload is requested.
            if (!reload && Config != null)

            { return Config;}
            ReminderConfig config = null;
            var configString  = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("ReminderList");
            if (configString != null)
            {
                config = ReminderConfig.FromXml(configString);
            }
            if (config == null)
            {
                config = ReminderConfig.GenerateNew<ReminderConfig>();
            }
            Config = config;
            return Config;
                    
        }
        public bool PrefereLocalConfig => false;
    }
}
