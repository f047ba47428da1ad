/*
 * Pairs an exercise with the list action applied to it; both are set once in the constructor and
 * exposed only through read-only properties.
 */
using System;
using EvmeVio.Application.Workout.Exercises;

namespace EvmeVio.GUI.Workout.Exercises
{
    public class ExerciseListEventArgs
    {
        private ExerciseInfo _exercise;
        private ExerciseListActions _action;

        public ExerciseListEventArgs(ExerciseListActions action, ExerciseInfo exercise)
        {
            _exercise = exercise;
            _action = action;
        }

        public ExerciseInfo Exercise { get { return _exercise; } }
        public ExerciseListActions Action { get { return _action; } }
    }
}
