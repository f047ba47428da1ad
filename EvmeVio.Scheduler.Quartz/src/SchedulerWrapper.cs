/*
 * Puts a Quartz scheduler behind the application's scheduler interface and also acts as its job
 * listener. Initialize must run before ExecuteOnce. It gets the default Quartz scheduler, stores
 * the application context under "appContext" so JobWrapper can resolve jobs, registers this object
 * as a listener and starts the scheduler. ExecuteOnce wraps TJob in a JobWrapper with a new Guid
 * and a trigger that fires at once. Dispose shuts the scheduler down and waits for jobs that are
 * running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Common.Logging;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Ioc;
using EvmeVio.Components.Scheduler;
using Quartz;
using Quartz.Impl;

namespace EvmeVio.Scheduler.Quartz
{
	[Injectable(IsSingleton = true)]
	public class SchedulerWrapper : Components.Scheduler.IScheduler, IDisposable, IJobListener
	{
		private IApplicationContext _applicationContext;
		private global::Quartz.IScheduler _scheduler;
		public Task JobToBeExecuted(IJobExecutionContext context, CancellationToken cancellationToken = new CancellationToken())
		{
			return Task.CompletedTask;
		}
		public Task JobExecutionVetoed(IJobExecutionContext context, CancellationToken cancellationToken = new CancellationToken())
		{
			return Task.CompletedTask;
		}
		/// <summary>
		/// Only logs. The job and its exception are written out when Quartz reports a failure, and
		/// the other listener callbacks do nothing.
		/// </summary>
		public Task JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException, CancellationToken cancellationToken = new CancellationToken())
		{
			return Task.Run(() =>
			{
				if (jobException != null)
				{
					LogManager.GetLogger(GetType()).Warn($"Job execution failed {context.JobInstance.GetType().FullName}");
					LogManager.GetLogger(GetType()).Error(jobException);
				}
			}, cancellationToken);
		}
		public string Name => "evmevio JobListener";
		public Guid ExecuteOnce<TJob>(string jobName) where TJob : Components.Scheduler.IJob
		{
			return ExecuteOnce<TJob>(jobName, null);
		}

		public Guid ExecuteOnce<TJob>(string jobName, IDictionary<string, object> parameters) where TJob : Components.Scheduler.IJob
		{
			var jobId = Guid.NewGuid();

			// jobName is the job key and also names the trigger, so "report" gives the trigger
			// "trigger_report".
			var job = JobBuilder.Create<JobWrapper<TJob>>().WithIdentity(jobName).UsingJobData("Id", jobId.ToString()).Build();
			if (parameters != null)
			{
				// Parameters are added after "Id", so a parameter named "Id" replaces the
				// generated value that JobWrapper parses.
				job.JobDataMap.PutAll(parameters);
			}
			var trigger = TriggerBuilder.Create().WithIdentity("trigger_" + jobName).StartNow().Build();

			_scheduler.ScheduleJob(job, trigger);
			LogManager.GetLogger(GetType()).Info($"Jobs has been scheduled: {jobId}:{typeof(TJob).FullName}");
			return jobId;
		}
		public IList<Components.Scheduler.IJob> RunningJobs { get; } = new List<Components.Scheduler.IJob>();
		public void Initialize(IApplicationContext applicationContext)
		{
			_applicationContext = applicationContext;
			// Blocks on the asynchronous factory call until the scheduler exists.
			_scheduler = StdSchedulerFactory.GetDefaultScheduler().Result;
			_scheduler.Context.Add("appContext", applicationContext);
			_scheduler.ListenerManager.AddJobListener(this);
			_scheduler.Start();
		}
		public void Dispose()
		{
			_scheduler.Shutdown(true).GetAwaiter().GetResult();
		}
	}
}
