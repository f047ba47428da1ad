/*
 * Looks up the scheduler component from an application context, returned as an IJobScheduler.
 */
using EvmeVio.ApplicationFramework;

namespace EvmeVio.Components.Scheduler
{
	public static class ApplicationContextExtensions
	{
		public static IJobScheduler GetScheduler(this IApplicationContext context)
		{
			return context.GetComponent<SchedulerComponent>();
		}
	}
}
