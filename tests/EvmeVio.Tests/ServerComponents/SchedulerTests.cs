/*
 * Starts the scheduler component in a ComponentHost and runs one-off jobs through it. A
 * communication target collects the "TaskFinished" messages and sets an event, so each test waits
 * up to 30 s for the job to end, then checks what was reported and that no job is left running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using EvmeVio.ApplicationFramework.Communication.Targets;
using EvmeVio.ApplicationFramework.Ioc;
using EvmeVio.Components.Scheduler;
using EvmeVio.Dtos;
using EvmeVio.Scheduler.Quartz;
using Xunit;

namespace EvmeVio.Tests.ServerComponents
{
    public class SchedulerTests
    {
        private class FinishedTasks : ICommunicationTarget
        {
            /// <summary>
            /// Filled by Receive as finish messages arrive; tests read it only after Done is set.
            /// </summary>
            public readonly List<TaskDetail> Finished = new List<TaskDetail>();
            public readonly ManualResetEvent Done = new ManualResetEvent(false);

            public void Receive(string message, object[] args)
            {
                if (message != "TaskFinished")
                    return;
                // The entry is added before Done is set, so a test that wakes from WaitOne finds
                // it in Finished.
                Finished.Add((TaskDetail)args[0]);
                Done.Set();
            }
        }

        [Injectable]
        public class GreetingJob : IJob
        {
            public Guid Id { get; set; }
            public Exception Error => null;
            public Action<JobExecutionEventArgs> BeforeExecute => null;
            public Action<JobExecutionEventArgs> AfterExecute => null;
            public string Title => "greeting";
            public string Result { get; set; }

            public void Execute(JobContext context)
            {
                // The "name" parameter is the dictionary passed to ExecuteOnce; with "Anna" the
                // result is "hello Anna", which the first test reads from the reported TaskDetail.
                Result = "hello " + context.Parameters["name"];
            }
        }

        [Injectable]
        public class FailingJob : GreetingJob, IJob
        {
            /// <summary>
            /// The new method hides GreetingJob.Execute, and listing IJob again re-implements the
            /// interface, so calls through IJob reach this throwing version.
            /// </summary>
            public new void Execute(JobContext context) => throw new InvalidOperationException("failed");
        }

        [Fact]
        public void AJobRunsOnceThroughQuartzAndIsReportedFinished()
        {
            using (var host = new ComponentHost(typeof(SchedulerWrapper), typeof(GreetingJob)))
            {
                var tasks = new FinishedTasks();
                host.Context.CommunicationHub.AddTarget(tasks);
                host.Start<SchedulerComponent>();

                var id = host.Context.GetScheduler().ExecuteOnce<GreetingJob>("greeting", new Dictionary<string, object> { ["name"] = "Anna" });

                Assert.True(tasks.Done.WaitOne(TimeSpan.FromSeconds(30)));
                // The id ExecuteOnce gave back must be the id of the finished task.
                Assert.Equal(id, tasks.Finished[0].Id);
                Assert.Equal("hello Anna", tasks.Finished[0].Result);
                Assert.Empty(host.Context.GetScheduler().Jobs.RunningJobs);
            }
        }

        [Fact]
        public void AJobThatThrowsIsReportedFinishedAndNoLongerRunning()
        {
            using (var host = new ComponentHost(typeof(SchedulerWrapper), typeof(FailingJob)))
            {
                var tasks = new FinishedTasks();
                host.Context.CommunicationHub.AddTarget(tasks);
                host.Start<SchedulerComponent>();

                host.Context.GetScheduler().ExecuteOnce<FailingJob>("failing");

                Assert.True(tasks.Done.WaitOne(TimeSpan.FromSeconds(30)));
                Assert.Empty(host.Context.GetScheduler().Jobs.RunningJobs);
            }
        }
    }
}
