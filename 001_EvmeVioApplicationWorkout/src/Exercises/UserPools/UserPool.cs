using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Workout.Exercises.UserPools
{
  /// <summary>
  /// Database record of a user-defined exercise pool; ExerciseUserPoolId matches the pool id column
  /// in UserExercises.
  /// </summary>
  [DataTable("UserExercisePools")]
  public class UserPool : Database.AbstractDataObject
  {
    [DataField("ExerciseUserPoolId", true, DataFieldTypes.FixString, 36)]
    public string ExercisePoolId;
    [DataField("ExerciseUserPoolName", true, DataFieldTypes.FixString, 200)]
    public string ExercisePoolName;
    [DataField("ExerciseUserPoolOwner", true, DataFieldTypes.FixString, 50)]
    public string ExercisePoolOwner;
    [DataField("ExerciseUserPoolOwnerName", false, DataFieldTypes.FixString, 50)]
    public string ExercisePoolOwnerName;
    [DataField("ExerciseUserPoolDescription", false, DataFieldTypes.FixString, 200)]
    public string ExercisePoolDescription;
  }
}
