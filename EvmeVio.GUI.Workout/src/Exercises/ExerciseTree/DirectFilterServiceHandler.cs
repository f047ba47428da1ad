using System.Collections.Generic;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    /// <summary>
    /// Filter service handler delegate.
    /// </summary>
    public delegate List<string> DirectFilterServiceHandler(Customer customer);
}
