/*
 * Usage figures for one workout element in a pool: trainings count, element usage count and a
 * percentage, all set by the caller.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	public class WorkoutElementUsage : MCDto
	{
		public int TrainingsCount { get; set; }
		public int ElementUsageCount { get; set; }
		public double ElementUsagePercent { get; set; }
		public string RelatedWorkoutElement { get; set; }
		public string RelatedWorkoutPool { get; set; }
	}
}
