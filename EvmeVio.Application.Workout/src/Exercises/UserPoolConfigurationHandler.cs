/*
 * Supplies the user-pool settings page. The constructor creates the control by reflection from the
 * type name in the workout configuration. CreateControl hands out that same instance on every
 * call, and RefreshConfiguration ignores its input.
 */
using System;

using EvmeVio.Application.Configuration;
using EvmeVio.Localization;

namespace EvmeVio.Application.Workout.Exercises
{
  public class UserPoolConfigurationHandler : IUserConfigurable
  {
    readonly UserConfigurationControl _control;
    ExerciseFactory _factory;
    internal UserPoolConfigurationHandler(ExerciseFactory factory)
    {
      _factory = factory;
      var t = Type.GetType(WorkoutManager.Configuration.UserPoolConfigControl);
      // The `as` cast yields null if the created object is not a UserConfigurationControl, and
      // CreateControl then returns null.
      _control = t.TryCreateInstance() as UserConfigurationControl;
    }
    #region IUserConfigurable implementation
    public UserConfigurationControl CreateControl()
    {
      return _control;
    }
    public void RefreshConfiguration(string config)
    {
    }
    public string DisplayName
    {
      get { return EvmeVio.Localization.Application.UserConfig_UserExerciseConfigHeadline; }
    }
    public string Id
    {
      get { return "userpoolconfiguration"; }
    }
    public bool PrefereLocalConfig
    {
      get { return false; }
    }
    #endregion
  }
}
