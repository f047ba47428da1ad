/*
 * Contract for workout views that are initialized from a customer, a Check and event data, and
 * that collect their values into a WorkoutEventData.
 */
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout.Scheduling;

namespace EvmeVio.GUI.Workout.Scheduling
{
    public interface IWorkoutDataView
    {
        void CollectData(WorkoutEventData data);
        void Initialize(Customer customer, Check check, WorkoutEventData eventData);
    }
}
