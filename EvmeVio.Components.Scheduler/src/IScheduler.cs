/*
 * Describes a disposable scheduler that runs one-off typed jobs, with optional parameters, and
 * receives the application context through Initialize.
 */
using EvmeVio.ApplicationFramework;
using System;
using System.Collections.Generic;

namespace EvmeVio.Components.Scheduler
{
  public interface IScheduler : IDisposable
	{
		Guid ExecuteOnce<TJob>(string jobName) where TJob : IJob;

		Guid ExecuteOnce<TJob>(string jobName, IDictionary<string, object> parameters) where TJob : IJob;

		void Initialize(IApplicationContext applicationContext);
	}
}
