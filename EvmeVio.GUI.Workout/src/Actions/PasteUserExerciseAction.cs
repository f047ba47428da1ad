/*
 * Pastes a copied exercise into a user catalogue. The exercise info is cloned and given a fresh
 * id, its images are registered and saved through the workout factory, and the clone is added to
 * the pool. The action always finishes with success.
 */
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
using EvmeVio.GUI.Workout.Configuration.UserPool;

namespace EvmeVio.GUI.Workout.Actions
{
    public class PasteUserExerciseAction : BaseAction
    {
        public const string ID = "PasteUserExercise";

        public override string Id
        {
            get { return ID; }
        }

        public override IAction CreateInstance()
        {
            return new PasteUserExerciseAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            var pool = (ExercisePool)parameter[0];
            var info = (ExerciseInfo)parameter[1];
            // Parameters are the pool, the exercise, the picture and the thumbnail, with an
            // optional panorama fifth; with four parameters, pano stays null.
            var pictureImage = (Image)parameter[2];
            var thumb = (Image)parameter[3];
            Image pano = null;
            if (parameter.Length > 4)
            {
                pano = (Image)parameter[4];
            }

            ExerciseInfo addinfo = info.Clone();
            // The new id keeps the pasted copy apart from the source exercise, which may sit in
            // the same pool.
            addinfo.Id = ApplicationHelperTools.CreateId();
            WorkoutManager.Instance.Factory.SetChangedUserImage(addinfo, pictureImage, thumb, pano);
            WorkoutManager.Instance.Factory.SaveExercise(pool, addinfo, pictureImage, thumb, pano);
            // The clone is added to the in-memory pool only after SaveExercise returns.
            pool.AddExercise(addinfo);

            OnActionFinished(new ActionEventArgs(true));
            return null;
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs(true));
        }
    }
}
