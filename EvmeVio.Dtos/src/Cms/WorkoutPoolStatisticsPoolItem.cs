/*
 * Pairs a WorkoutPool with its element count for statistics.
 */
namespace EvmeVio.Dtos.Cms
{
	public class WorkoutPoolStatisticsPoolItem
	{
		public WorkoutPool Pool { get; set; }
		public int ElementCount { get; set; }
	}
}
