/*
 * Holds a job id, its description and an integer progress value.
 */
namespace EvmeVio.Dtos
{
    public class ActivityStatusInformation
    {
        public string JobId { get; set; }
        public string Description { get; set; }
        public int Progress { get; set; }
    }

}
