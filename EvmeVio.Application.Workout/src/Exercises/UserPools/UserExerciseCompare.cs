/*
 * Treats two user exercises as equal when their ExerciseId strings match, and hashes on that id
 * alone, so equal items share a hash.
 */
using System.Collections.Generic;

namespace EvmeVio.Application.Workout.Exercises.UserPools
{
  public class UserExerciseCompare : IEqualityComparer<UserExercise>
  {
    #region Implementation of IEqualityComparer<in UserExercise>

    public bool Equals(UserExercise x, UserExercise y)
    {
      return x.ExerciseId == y.ExerciseId;
    }

    public int GetHashCode(UserExercise obj)
    {
      return obj.ExerciseId.GetHashCode();
    }
    #endregion
  }
}
