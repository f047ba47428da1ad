/*
 * Keeps an in-memory list of jobs and logs each add or remove. It raises JobAdded or JobRemoved
 * after the list has changed, so handlers already see the updated RunningJobs.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.Components.Scheduler
{
	public class DefaultJobHolder : IJobHolder
	{
		private readonly IList<IJob> _jobs;

		public event EventHandler<ScheduledJobEventArgs> JobAdded;

		public event EventHandler<ScheduledJobEventArgs> JobRemoved;

		public DefaultJobHolder()
		{
			_jobs = new List<IJob>();
		}

		public void AddJob(IJob job)
		{
			// Duplicates are not checked, so the same job can be listed twice.
			_jobs.Add(job);
			LogManager.GetLogger(GetType()).Info($"Job has been started: { job.GetType().FullName }");
			JobAdded?.Invoke(this, new ScheduledJobEventArgs(job));
		}

		public void RemoveJob(IJob job)
		{
			// The log entry and JobRemoved still follow when the job was not in the list.
			_jobs.Remove(job);
			LogManager.GetLogger(GetType()).Info($"Job has been finished: { job.GetType().FullName }");
			JobRemoved?.Invoke(this, new ScheduledJobEventArgs(job));
		}

		/// <summary>
		/// Hands out the live list rather than a copy.
		/// </summary>
		public IEnumerable<IJob> RunningJobs { get { return _jobs; } }

		public IJob GetById(Guid id)
		{
			// Returns null when no job has this id, and returns the first match if ids repeat.
			return RunningJobs.FirstOrDefault(j => j.Id == id);
		}
	}
}
