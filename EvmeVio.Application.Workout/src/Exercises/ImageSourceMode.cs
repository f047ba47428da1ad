/*
 * Lists the sources an exercise image can be loaded from.
 */
namespace EvmeVio.Application.Workout.Exercises
{
  internal enum ImageSourceMode
  {
    Undefined = -1,
    ExercisePoolFile = 0,
    FileBasedUserPool = 1,
    DatabaseStoredUserPool = 2
  }
}
