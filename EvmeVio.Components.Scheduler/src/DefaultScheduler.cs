/*
 * Defines the event-argument types that carry a job or its JobContext. JobContext holds a job's
 * name, instance, parameters, application context and result, and each of these can be set after
 * construction.
 */
using log4net;
using EvmeVio.ApplicationFramework;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace EvmeVio.Components.Scheduler
{
	public class JobExecutionEventArgs : EventArgs
	{
		public JobExecutionEventArgs(JobContext context)
		{
			JobContext = context;
		}

		public JobContext JobContext { get; }
	}

	public class ScheduledJobEventArgs : EventArgs
	{
		public ScheduledJobEventArgs(IJob job)
		{
			Job = job;
		}

		public IJob Job { get; }
	}

	public class JobContext
	{
		public string Name { get; set; }

		/// <summary>
		/// Typed as object, unlike the string Result on IJob.
		/// </summary>
		public object Result { set; get; }
		public IJob Instance { get; set; }

		public IApplicationContext ApplicationContext { get; set; }
		public IDictionary<string, object> Parameters { get; set; }
	}
}
