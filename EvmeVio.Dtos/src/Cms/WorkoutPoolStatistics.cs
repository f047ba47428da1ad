/*
 * A pool count and one entry per pool; Pools is null until assigned.
 */
using System.Collections.Generic;

namespace EvmeVio.Dtos.Cms
{
	public class WorkoutPoolStatistics
	{
		public int PoolCount { get; set; }

		public IEnumerable<WorkoutPoolStatisticsPoolItem> Pools { get; set; }
	}
}
