/*
 * Element count and its share in percent for one pool item.
 */
namespace EvmeVio.Dtos.Cms
{
	public class WorkoutPoolItemStatistics
	{
		public double ElementPercent { get; set; }
		public int ElementCount { get; set; }
	}
}
