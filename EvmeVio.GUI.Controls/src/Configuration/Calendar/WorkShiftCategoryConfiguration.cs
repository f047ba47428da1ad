using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    /// <summary>
    /// The WorkShiftCategoryConfiguration is a class that is used to configure the client to have dedicated Work Shift Categories.
    /// </summary>
    public class WorkShiftCategoryConfiguration : IUserConfigurable
    {
        #region Methods

        public UserConfigurationControl CreateControl()
        {
            return new WorkShiftCategoryConfigurationControl();
        }

        /// <summary>
        /// The config argument is not used; the whole calendar configuration is reloaded instead.
        /// </summary>
        public void RefreshConfiguration(string config)
        {
            //This should be reloaded in some way but it is operated differently...
            EvmeVioApplication.Instance.CalendarManager.LoadConfiguration();
        }

        #endregion Methods

        #region Properties

        public string DisplayName { get { return Localization.Application.UserConfig_WorkShiftsHeadline; } }

        /// <summary>
        /// Fixed key of this entry in the user configuration; changing it detaches settings already
        /// stored under it.
        /// </summary>
        public string Id { get { return "WorkShiftCategories"; } }

        /// <summary>
        /// If the local version of the file is preffered, even if there is a server version. 
        /// </summary>
        public bool PrefereLocalConfig => false;

        #endregion
    }
}
