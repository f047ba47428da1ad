/*
 * Describes starting one-off jobs of a given type by name, returning a Guid, and exposes the job
 * holder.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Components.Scheduler
{
	public interface IJobScheduler
	{
		IJobHolder Jobs { get; }

		Guid ExecuteOnce<TJob>(string jobName) where TJob : IJob;

		Guid ExecuteOnce<TJob>(string jobName, IDictionary<string, object> parameters) where TJob : IJob;
	}
}
