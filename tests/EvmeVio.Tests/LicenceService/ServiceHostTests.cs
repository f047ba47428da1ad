using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using EvmeVio.Service;
using Xunit;

namespace EvmeVio.Tests.LicenceService
{
    /// <summary>
    /// Tests in this collection run one at a time, because they change the process-wide
    /// MONO_EVENTLOG_TYPE variable and the static ApiConfiguration.BaseUrl.
    /// </summary>
    [Collection("LicenceService")]
    public class ServiceHostTests
    {
        private const string Started = "evmevio Licence-Service has been started";
        private const string Stopped = "evmevio Licence-Service has been stopped";

        [Fact]
        public void MonoServiceDeliversStartPauseContinueAndStop()
        {
            var dir = Path.Combine(Path.GetTempPath(), "evmevio-host-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            // --no-daemon keeps mono-service in the foreground, so host.Id is the process that
            // gets the signals. The lock file sits in the test folder so runs don't collide, and
            // -d points at the bin folder holding EvmeVio.Service.exe.
            var start = new ProcessStartInfo("mono-service", "--no-daemon -l:" + Path.Combine(dir, "service.lock") + " -d:" + bin + " EvmeVio.Service.exe")
            {
                UseShellExecute = false
            };
            // The child process writes its event log into dir, which is where InformationEntries
            // reads it.
            start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + dir;
            using (var host = Process.Start(start))
            {
                try
                {
                    // Each signal is sent only after the previous entry is logged, so it reaches a
                    // service that has finished its last step.
                    WaitForEntries(dir, 1);
                    // USR1 is the mono-service pause signal.
                    Signal("USR1", host.Id);
                    WaitForEntries(dir, 2);
                    // USR2 is the mono-service continue signal.
                    Signal("USR2", host.Id);
                    WaitForEntries(dir, 3);
                    Signal("TERM", host.Id);
                    Assert.True(host.WaitForExit(15000));
                }
                finally
                {
                    // Kills a host that did not exit, so a failed assertion doesn't leave it
                    // running.
                    if (!host.HasExited)
                        host.Kill();
                }
            }
            // Pause logs the stopped text and continue logs the started text, so start, pause,
            // continue and stop give four entries.
            Assert.Equal(new[] { Started, Stopped, Started, Stopped }, InformationEntries(dir));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ShutdownEndsTheUpdateLoopForGood()
        {
            var dir = Path.Combine(Path.GetTempPath(), "evmevio-shutdown-" + Guid.NewGuid().ToString("N"));
            var previous = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
            // This process's own event log now goes to dir. The previous value is restored in
            // finally.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
            try
            {
                var service = new ControlledService();
                service.Start();
                service.Shutdown();
                // Starting again after shutdown must fail. The disposed update loop logs an
                // ObjectDisposedException as an error instead of running again.
                service.Start();
                using (var log = new EventLog("Application"))
                {
                    var entries = log.Entries.Cast<EventLogEntry>().ToList();
                    Assert.Equal(Started, entries.First().Message);
                    Assert.Contains(entries, e => e.EntryType == EventLogEntryType.Error && e.Message.Contains("ObjectDisposedException"));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", previous);
                Directory.Delete(dir, true);
            }
        }

        private static void Signal(string signal, int pid)
        {
            using (var kill = Process.Start("kill", "-" + signal + " " + pid))
                kill.WaitForExit();
        }

        private static void WaitForEntries(string dir, int count)
        {
            Assert.True(SpinWait.SpinUntil(() => InformationEntries(dir).Length >= count, 20000));
        }

        // Reads the event log that Mono keeps in files under dir (MONO_EVENTLOG_TYPE=local:dir).
        private static string[] InformationEntries(string dir)
        {
            // The variable is switched for every read, so each call reads the log under the given
            // dir.
            var previous = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
            try
            {
                using (var log = new EventLog("Application"))
                {
                    return log.Entries.Cast<EventLogEntry>()
                        .Where(e => e.EntryType == EventLogEntryType.Information)
                        .Select(e => e.Message.Trim()).ToArray();
                }
            }
            catch (Exception)
            {
                // The log may not exist before the first entry. An empty array keeps
                // WaitForEntries polling.
                return new string[0];
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", previous);
            }
        }

        private class ControlledService : EvmeVioService
        {
            public void Start() => OnStart(new string[0]);
            public void Shutdown() => OnShutdown();
        }
    }
}
