/*
 * Plain holder for one activity's status, type and title, its integer progress and its last update
 * as text.
 */
namespace EvmeVio.Dtos
{
    public class ActivityDetails
    {
        public string Status { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public int Progress { get; set; }
        public string LastUpdate { get; set; }
    }
}
