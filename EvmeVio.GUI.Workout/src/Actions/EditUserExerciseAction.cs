/*
 * Opens a modal ExerciseEditor for a user exercise in a catalogue. When the user confirms with OK,
 * it records the edited images and saves the exercise through the workout factory. The action
 * finishes reporting success whether the dialog was confirmed, cancelled or never shown.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.Localization;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Workout.Configuration;
using EvmeVio.GUI.Workout.Configuration.UserPool;

namespace EvmeVio.GUI.Workout.Actions
{
    public class EditUserExerciseAction : BaseAction
    {
        public const string ID = "EditUserExercise";


        public override string Id
        {
            get
            {
                return ID;
            }
        }

        public override IAction CreateInstance()
        {

            return new EditUserExerciseAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            ExercisePool pool = (ExercisePool)parameter[0];
            // The list item is read with as, so a missing or mistyped item only skips the editor,
            // while the pool cast throws on a wrong type.
            UserpoolListItem edititem = parameter[1] as UserpoolListItem;

            if (edititem != null)
            {
                // The editor starts with the item's exercise and its category.
                ExerciseEditor dlg = new ExerciseEditor {ExerciseInfo = edititem.Info, Category = edititem.Category};

                // Only an OK result leads to saving; any other result leaves the stored exercise
                // untouched.
                if (EvmeVioUI.Instance.ShowDialog(dlg, dlg.CheckData, Localization.Application.Workout_UserExerciseEdit, 600, 550, true)
                    == DialogResult.OK)
                {
                    ExerciseInfo newinfo = dlg.ExerciseInfo;
                    Image pictureImage = dlg.Image;
                    Image thumb = dlg.Thumb;
                    Image pano = dlg.Panorama;
                    // The changed images are registered with the factory before SaveExercise
                    // receives the same info and images.
                    WorkoutManager.Instance.Factory.SetChangedUserImage(newinfo, pictureImage, thumb, pano);
                    WorkoutManager.Instance.Factory.SaveExercise(pool, newinfo, pictureImage, thumb, pano);
                }
            }
           
            OnActionFinished(new ActionEventArgs(true));
            return null;
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs(true));
        }


    }
}
