/*
 * Asks the user to confirm, then deletes a user exercise pool through the workout factory. The
 * pool is passed as one string holding its id and name joined by '&'. The action reports finished
 * whether the user confirms or declines.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Actions
{
    public class DeleteExercisePoolAction:BaseAction
    {
        public const string ID = "DeleteExercisePool";
        public override string Id => ID;

        public override IAction CreateInstance()
        {
            return new DeleteExercisePoolAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            // For "id&name" the id is the first part and the name the second; any text after a
            // further '&' is not shown in the question.
            var sParam = parameter[0].ToString().Split("&".ToCharArray());
            var poolId = sParam[0];
            var poolName = sParam[1];
            if (EvmeVioUI.Instance.ShowQuestion(String.Format(Localization.Application.Workout_UserExerciseCatalogDeleteQuestion, poolName)) == DialogResult.Yes)
            {
                DeletePool(poolId);
            }
            // Raised even when the user answers no, so the caller always gets a finish event.
            OnActionFinished(new ActionEventArgs());
            return null;
        }

        private static void DeletePool(string id)
        {
            WorkoutManager.Instance.Factory.DeleteUserPool(id);
        }

        protected override void OnAbort()
        {
            // An abort also ends the action with plain, empty arguments.
            OnActionFinished(new ActionEventArgs());
        }
    }
}
