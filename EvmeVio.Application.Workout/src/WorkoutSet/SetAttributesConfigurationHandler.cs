/*
 * Exposes the workout control settings as a user configuration page whose control type is named in
 * the workout configuration.
 */
using EvmeVio.Application.Configuration;
using EvmeVio.Localization;

namespace EvmeVio.Application.Workout.WorkoutSet
{
    public class SetAttributesConfigurationHandler : IUserConfigurable
    {
        #region IUserConfigureable Members

        /// <summary>
        /// Resolves the type name from WorkoutManager.Configuration.AttributeSetsConfigControl and
        /// tries to create it. The "as" cast yields null if the created object is not a
        /// UserConfigurationControl.
        /// </summary>
        public UserConfigurationControl CreateControl()
        {
            return EvmeVio.Application.TypeExtensions.TryCreateInstance(System.Type.GetType(WorkoutManager.Configuration.AttributeSetsConfigControl)) as UserConfigurationControl;
        }

        /// <summary>
        /// Ignores the passed configuration string.
        /// </summary>
        public void RefreshConfiguration(string config)
        {
        }

        public string DisplayName
        {
            get { return EvmeVio.Localization.Application.UserConfig_WorkoutControllingConfigHeadline; }
        }

        /// <summary>
        /// Fixed identifier for this configuration entry, separate from the localized DisplayName.
        /// </summary>
        public string Id
        {
            get { return "Trainingssteuerung"; }
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }

        #endregion
    }
}
