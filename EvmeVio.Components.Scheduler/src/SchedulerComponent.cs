/*
 * Wires an IScheduler resolved from the container into the component, reports each job added to or
 * removed from Jobs to the communication hub sink, and passes one-time job requests straight to
 * the scheduler.
 */
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Components;
using System;
using System.Collections.Generic;
using EvmeVio.Dtos;
using System.ComponentModel;
using Autofac;

namespace EvmeVio.Components.Scheduler
{
	public class SchedulerComponent : AbstractComponent, IJobScheduler
	{
		protected IScheduler Scheduler { get; private set; }


		protected override string GetDisplayName()
		{
			return "Scheduler";
		}

		/// <summary>
		/// Jobs is created and its handlers attached before the null check, so it exists even when
		/// this method throws.
		/// </summary>
		protected override void InitializeComponent()
		{
			Scheduler = Context.Container.Resolve<IScheduler>();

			Jobs = new DefaultJobHolder();
			Jobs.JobAdded += (object sender, ScheduledJobEventArgs args) => {
				Context.CommunicationHub.Sink.TaskAdded( 		new TaskDetail() { Id = args.Job.Id, Title = args.Job.Title, Error = args.Job.Error });
			};

			Jobs.JobRemoved += (object sender, ScheduledJobEventArgs args) => {
				Context.CommunicationHub.Sink.TaskFinished(	new TaskDetail() { Id = args.Job.Id, Title = args.Job.Title, Error = args.Job.Error, Result = args.Job.Result });
			};


		  if(Scheduler == null) {
		    throw new Exception("Cannot resolve IScheduler");
			}

			Scheduler.Initialize(Context);
		}

		protected override void RegisterDisposables(IApplicationDisposer disposer)
		{
			// The disposer takes ownership of the resolved scheduler and disposes it with the
			// application.
			disposer.AddDisposable(Scheduler);
		}

		/// <summary>
		/// Removal notifications also carry the job's Result; add notifications send only Id, Title
		/// and Error.
		/// </summary>
		public IJobHolder Jobs { get; private set; }

		/// <summary>
		/// Both overloads call Scheduler directly, so they need InitializeComponent to have run
		/// first.
		/// </summary>
		public Guid ExecuteOnce<TJob>(string jobName) where TJob : IJob
		{
			return Scheduler.ExecuteOnce<TJob>(jobName);
		}

		public Guid ExecuteOnce<TJob>(string jobName, IDictionary<string, object> parameters) where TJob : IJob
		{
			return Scheduler.ExecuteOnce<TJob>(jobName, parameters);
		}



	}
}
