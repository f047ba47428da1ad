/*
 * Event data naming the list element that a remove, move, copy, paste or focus event concerns.
 */
namespace EvmeVio.GUI.Workout.Exercises.ExerciseList
{
    public class ListElementEventArgs
    {
        private readonly IListElement _element;

        public ListElementEventArgs(IListElement element)
        {
            _element = element;
        }

        public IListElement Element => _element;
    }
}
