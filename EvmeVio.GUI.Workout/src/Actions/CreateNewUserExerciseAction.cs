/*
 * Creates a user exercise in a given pool through a modal editor dialog. OnExecute runs
 * synchronously. On OK it marks the editor's image, thumb and panorama as changed, saves the
 * exercise through the workout factory and adds it to the in-memory pool.
 */
using EvmeVio.Application.Actions;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Workout.Configuration;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Actions
{
    public class CreateNewUserExerciseAction : BaseAction
    {
        public const string ID = "CreateNewUserExercise";

        public override string Id
        {
            get { return ID; }
        }

        public override IAction CreateInstance()
        {
            return new CreateNewUserExerciseAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            // The first parameter must be the target ExercisePool.
            ExercisePool exercisePool = (ExercisePool) parameter[0];

            ExerciseEditor dlg = new ExerciseEditor();
            // CheckData is passed as the dialog's validation callback. The dialog size is 600 by
            // 550.
            if (EvmeVioUI.Instance.ShowDialog(dlg, dlg.CheckData, Localization.Application.Workout_UserExerciseNew, 600, 550, true) == System.Windows.Forms.DialogResult.OK)
            {
                ExerciseInfo exerciseInfo = dlg.ExerciseInfo;
                var image = dlg.Image;
                var thumb = dlg.Thumb;
                var panorama = dlg.Panorama;

                WorkoutManager.Instance.Factory.SetChangedUserImage(exerciseInfo, image, thumb, panorama);
                WorkoutManager.Instance.Factory.SaveExercise(exercisePool, exerciseInfo, image, thumb, panorama);
                exercisePool.AddExercise(exerciseInfo);
            }
            // Reports success after both OK and cancel, so the result does not show whether an
            // exercise was added.
            OnActionFinished(new ActionEventArgs(true));
            return null;
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs(true));
        }
    }
}
