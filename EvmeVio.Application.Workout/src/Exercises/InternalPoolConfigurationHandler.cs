/*
 * Exposes the configuration entry for the internal exercises, whose settings control is created
 * once from a type name in the workout configuration and handed out on every CreateControl call.
 */
using EvmeVio.Application.Configuration;
using EvmeVio.Localization;

namespace EvmeVio.Application.Workout.Exercises
{
    /// <summary>
    ///     Configuration object, the internal exercises <see cref="UserConfigurationHandler" />
    /// </summary>
    public class InternalPoolConfigurationHandler : IUserConfigurable
    {
        private readonly UserConfigurationControl _control;
        private ExerciseFactory _factory;

        internal InternalPoolConfigurationHandler(ExerciseFactory factory)
        {
            _factory = factory;
            var type = System.Type.GetType(WorkoutManager.Configuration.InternalPoolConfigControl);
            // The as cast leaves the control null when the created object is not a
            // UserConfigurationControl.
            _control = type.TryCreateInstance() as UserConfigurationControl;
        }

        #region IUserConfigurable Members

        public UserConfigurationControl CreateControl()
        {
            return _control;
        }

        /// <summary>
        /// Nothing is done with the configuration string here.
        /// </summary>
        public void RefreshConfiguration(string config)
        {
        }

        public string DisplayName
        {
            get { return Localization.Application.UserConfig_EvmeVioExercisesConfigHeadline; }
        }

        public string Id
        {
            get { return "internalpoolconfiguration"; }
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }

        #endregion
    }
}
