/*
 * Carry the editor's outcome and the edited workout back to the action that started it. The
 * extended form also carries start and end dates for a copied workout, and CreateWorkoutActions
 * forwards it unchanged from Finish.
 */
using System;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls.Actions;

namespace EvmeVio.GUI.Workout.Actions
{
    public class CreateWorkoutContentActionEventArgs : ActionEventArgs
    {
        public CreateWorkoutContentActionEventArgs(ActionFormResult result, Application.Workout.Workout workout)
        {
            Result = result;
            Workout = workout;
        }

        public ActionFormResult Result { get; }
        public Application.Workout.Workout Workout { get; }
    }

    public class ExtendedCreateWorkoutContentActionEventArgs : CreateWorkoutContentActionEventArgs
    {
        /// <summary>
        /// Today, or the workout's start date when today is past the old end.
        /// </summary>
        public DateTime NewStartDate;
        /// <summary>
        /// The end date the workout had before editing.
        /// </summary>
        public DateTime NewEndDate;
        public ExtendedCreateWorkoutContentActionEventArgs(ActionFormResult result, Application.Workout.Workout workout, DateTime newStartDate, DateTime newEndDate) : base(result, workout)
        {
            NewStartDate = newStartDate;
            NewEndDate = newEndDate;
        }
    }
}
