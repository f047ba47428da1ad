/*
 * Adapts the application's own job type to Quartz. On each Quartz run it takes the application
 * context stored under "appContext" in the scheduler context and resolves a new TType from its
 * container. It then sets the job's Id from the job data map, builds a JobContext and runs the job
 * between the before and after hooks. The job sits in the scheduler's Jobs list only while it
 * runs.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Common.Logging;
using EvmeVio.ApplicationFramework;
using EvmeVio.Components.Scheduler;
using Quartz;

namespace EvmeVio.Scheduler.Quartz
{
	public class JobWrapper<TType> : global::Quartz.IJob where TType : Components.Scheduler.IJob
	{
		/// <summary>
		/// Set by Execute and read by both hooks, which return early while it is null.
		/// </summary>
		private TType _job;

		protected virtual void OnBeforeExecute(JobContext context)
		{
			if (_job == null)
			{
				return;
			}
			LogManager.GetLogger(GetType()).Info($"Running job: {_job.Id}:{_job.GetType().FullName}");
			_job.BeforeExecute?.Invoke(new JobExecutionEventArgs(context));
		}

		protected virtual void OnAfterExecute(JobContext context)
		{
			if (_job == null)
			{
				return;
			}
			_job.AfterExecute?.Invoke(new JobExecutionEventArgs(context));
		}
		
		Task global::Quartz.IJob.Execute(IJobExecutionContext context)
		{
			return Task.Run(() =>
			{
				var appContext = (IApplicationContext) context.Scheduler.Context["appContext"];
				var scheduler = appContext.GetScheduler();

				_job = appContext.Container.Resolve<TType>();
				if (_job == null)
				{
					LogManager.GetLogger(GetType()).Warn($"Cannot resolve job type {typeof(TType).FullName}");
					return;
				}

				// Guid.Parse throws when the "Id" entry is not a Guid string; ExecuteOnce writes
				// that entry.
				_job.Id = Guid.Parse(context.JobDetail.JobDataMap["Id"].ToString());
				// When WrappedMap is null, Parameters gets an empty dictionary so jobs never see
				// null.
				var jobContext = new JobContext
				{
					Name = context.JobDetail.Key.Name,
					Result = context.Result,
					Instance = _job,
					ApplicationContext = appContext,
					Parameters = context.JobDetail.JobDataMap.WrappedMap ?? new System.Collections.Generic.Dictionary<string, object>()
				};

				OnBeforeExecute(jobContext);
				try
				{
					// RemoveJob and the after hook run in finally, so a job that throws leaves the
					// jobs list too.
					scheduler.Jobs.AddJob(_job);
					_job.Execute(jobContext);
				}
				finally
				{
					scheduler.Jobs.RemoveJob(_job);
					OnAfterExecute(jobContext);
				}
			});
		}
	}
}
