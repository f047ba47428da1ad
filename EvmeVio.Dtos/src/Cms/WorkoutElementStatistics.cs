/*
 * Counts over a set of workout elements: a total plus one count for each WorkoutElement flag.
 */
namespace EvmeVio.Dtos.Cms
{
	public class WorkoutElementStatistics
	{
		public int CompleteCount { get; set; }
		public int IsFinishedCount { get; set; }
		public int HasPanoramaCount { get; set; }
		public int HasVideoCount { get; set; }
		public int HasDescriptionCount { get; set; }
	}
}
