using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    /// <summary>
    /// Registers the appointment category page in the organisation configuration. The categories are
    /// stored as user configuration "AppointmentCategories", which the calendar manager reads when it
    /// loads its configuration.
    /// </summary>
    public class AppointmentCategoryConfiguration : IUserConfigurable
    {
        public UserConfigurationControl CreateControl()
        {
            return new AppointmentCategoryConfigurationControl();
        }

        /// <summary>
        /// The config argument is not used; the whole calendar configuration is reloaded instead.
        /// </summary>
        public void RefreshConfiguration(string config)
        {
            EvmeVioApplication.Instance.CalendarManager.LoadConfiguration();
        }

        public string DisplayName { get { return Localization.Application.Calendar_EditAppointmentCategory; } }

        public string Id { get { return "AppointmentCategories"; } }

        public bool PrefereLocalConfig => false;
    }
}
