/*
 * Maps a stored exercise pool to table columns, with each field's attribute giving the column
 * name, the required flag, the type and the length.
 */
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
    /// <summary>
    /// Length 36 matches the ExerciseUserPoolId column in UserExercises, so the same id fits both
    /// tables.
    /// </summary>
    [DataField("ExerciseUserPoolId", true, DataFieldTypes.VarChar, 36)]
    public string ExercisePoolId;
    [DataField("ExerciseUserPoolName", true, DataFieldTypes.VarChar, 200)]
    public string ExercisePoolName;
    [DataField("ExerciseUserPoolOwner", true, DataFieldTypes.VarChar, 50)]
    public string ExercisePoolOwner;
    /// <summary>
    /// Unlike ExerciseOwnerName in UserExercises, the owner name is optional here.
    /// </summary>
    [DataField("ExerciseUserPoolOwnerName", false, DataFieldTypes.VarChar, 50)]
    public string ExercisePoolOwnerName;
    [DataField("ExerciseUserPoolDescription", false, DataFieldTypes.VarChar, 200)]
    public string ExercisePoolDescription;
  }
}
