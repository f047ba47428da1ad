/*
 * Extends element usage with per-pool figures: elements in pool, average usage, rating and the
 * pool itself.
 */
namespace EvmeVio.Dtos.Cms
{
	public class WorkoutPoolUsage : WorkoutElementUsage
	{
		public int ElementsInPoolCount { get; set; }
		public double AverageElementUsage { get; set; }
		public double Rating { get; set; }
		public WorkoutPool Pool { get; set; }
	}
}
