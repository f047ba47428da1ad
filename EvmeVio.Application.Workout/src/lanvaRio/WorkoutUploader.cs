/*
 * Provides a shared WorkoutUploader that is created the first time it is requested. The class has
 * no other members beyond an empty public constructor.
 */
namespace EvmeVio.Application.Workout.lanvaRio
{
    public class WorkoutUploader
    {
        private static WorkoutUploader _instance;
        /// <summary>
        /// Creates the instance on its first read and returns that same instance afterwards. The
        /// public constructor can still create separate instances.
        /// </summary>
        public static WorkoutUploader Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WorkoutUploader();
                }

                return _instance;
            }
        }

        public WorkoutUploader( )
        {
        }
    }
}
