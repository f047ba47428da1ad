/*
 * Describes a store of running jobs that can be looked up by Guid and raises events on add and
 * remove.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Components.Scheduler
{
	public interface IJobHolder
	{
		void AddJob(IJob job);

		void RemoveJob(IJob job);

		IEnumerable<IJob> RunningJobs { get; }

		IJob GetById(Guid id);

		event EventHandler<ScheduledJobEventArgs> JobAdded;

		event EventHandler<ScheduledJobEventArgs> JobRemoved;
	}
}
