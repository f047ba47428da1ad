using EvmeVio.Application.Configuration;
using EvmeVio.Localization;
using System;

namespace EvmeVio.Application.Workout
{
    public class WorkoutCategoryConfigurationHandler : IUserConfigurable
    {
        #region IUserConfigurable Member

        public string DisplayName
        {
            get
            {
                return Localization.Application.CategoryConfiguration_Headline;
            }
        }

        public string Id
        {
            get
            {
                return "UserDefinedCategories";
            }
        }

        public UserConfigurationControl CreateControl()
        {
            // The control type is resolved by name from a separate assembly at runtime, so a null
            // result means the type or assembly could not be loaded or created.
            return TypeExtensions.TryCreateInstance(Type.GetType("EvmeVio.GUI.Workout.Configuration.UserDefinedCategoriesConfiguration,EvmeVio.GUI.Workout")) as UserConfigurationControl;
        }

        public void RefreshConfiguration(string config)
        {
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }

        #endregion
    }
}
