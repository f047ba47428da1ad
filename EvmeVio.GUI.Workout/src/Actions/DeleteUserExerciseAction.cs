/*
 * Asks the user to confirm deleting a user exercise. On Yes, it removes the exercise from storage
 * through the workout factory and then from the in-memory pool. The action always finishes
 * reporting success, whether or not anything was deleted.
 */
using System;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.Localization;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Workout.Configuration.UserPool;

namespace EvmeVio.GUI.Workout.Actions
{
    public class DeleteUserExerciseAction : BaseAction
    {
        public const string ID = "DeleteUserExercise";


        public override string Id
        {
            get
            {
                return ID;
            }
        }

        public override IAction CreateInstance()
        {
            return new DeleteUserExerciseAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            // Callers pass the exercise first and its pool second; a value of another type in
            // either slot makes the cast throw.
            ExerciseInfo info = (ExerciseInfo)parameter[0];
            ExercisePool pool = (ExercisePool)parameter[1];

            if (info != null && pool != null && EvmeVioUI.Instance.ShowQuestion(String.Format(Localization.Application.Workout_UserExerciseDeleteQuestion, info.Name)) == DialogResult.Yes)
            {
                // The stored copy is deleted through the factory first, so the pool loses the
                // entry only if that call returns without throwing.
                WorkoutManager.Instance.Factory.DeleteUserExercise(pool, info);
                pool.DeleteExercise(info);    
            }

            

            // Reached on Yes, No and null input alike, so the result does not tell the caller
            // whether a deletion happened.
            OnActionFinished(new ActionEventArgs(true));
            return null;
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs(true));
        }


    }
}
