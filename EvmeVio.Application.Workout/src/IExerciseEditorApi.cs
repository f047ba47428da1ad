/*
 * Declares a single upload of an exercise's info together with its thumbnail, image and panorama.
 */
using System.Drawing;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Exercises.UserPools;

namespace EvmeVio.Application.Workout
{
	public interface IExerciseEditorApi
	{
		void UploadExerciseInfo(ExerciseInfo exercise, Image thumb, Image image, Image pano);
	}
}
