/*
 * Describes a schedulable job with a settable Guid id, an error, and callbacks for before and
 * after it runs.
 */
using System;

namespace EvmeVio.Components.Scheduler
{
	public interface IJob
	{
		Guid Id { get; set; }

		System.Exception Error { get; }

		void Execute(JobContext context);

		Action<JobExecutionEventArgs> BeforeExecute { get; }

		Action<JobExecutionEventArgs> AfterExecute { get; }

		string Title { get; }

		string Result { get; set; }
	}
}
