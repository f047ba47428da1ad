/*
 * Holds an activity's title, name and integer length, with no logic.
 */
namespace EvmeVio.Dtos
{
    public class ActivitySummary
    {
        public string Title { get; set; }
        public string Name { get; set; }
        public int Length { get; set; }
    }
}
