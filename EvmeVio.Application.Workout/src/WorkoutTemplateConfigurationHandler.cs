/*
 * Supplies the settings page for workout templates. The control type is read by name from the
 * workout configuration and created once in the constructor; CreateControl hands out that same
 * instance, and refreshing does nothing.
 */
using System;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Database;


namespace EvmeVio.Application.Workout
{
    public class WorkoutTemplateConfigurationHandler : IUserConfigurable
    {
        private readonly UserConfigurationControl _control;
        internal WorkoutTemplateConfigurationHandler()
        {
            var type=Type.GetType(WorkoutManager.Configuration.WorkoutTemplateConfigControl);
            // The as cast leaves _control null when the created object is not a
            // UserConfigurationControl.
            _control = type.TryCreateInstance() as UserConfigurationControl;
        }

        #region Implementation of IUserConfigurable

        public UserConfigurationControl CreateControl()
        {
            return _control;
        }

        public void RefreshConfiguration(string config)
        {
            
        }

        public string DisplayName
        {
            get { return Localization.Application.UserConfig_WorkoutTemplatesHeadline; }
        }

        public string Id
        {
            get { return "workouttemplateconfiguration"; }
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }

        #endregion
    }
}
