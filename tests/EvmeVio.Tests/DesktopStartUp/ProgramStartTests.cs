using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace EvmeVio.Tests.DesktopStartUp
{
    // Starts the desktop program (EvmeVio.StartUp.exe) as its own process, as the README's start command does, and
    // acts as the user at its dialogs with xdotool: notes the window texts and clicks each dialog's Ok.
    public class ProgramStartTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-desktopstartup-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void StartWithoutLicenceCreatesTheDatabaseAndEndsAtTheLicenceMessage()
        {
            var programFolder = AppDomain.CurrentDomain.BaseDirectory;
            var logFile = Path.Combine(programFolder, "log", "EvmeVio.StartUp.log");
            var logStart = File.Exists(logFile) ? new FileInfo(logFile).Length : 0;
            var start = new ProcessStartInfo("mono", "EvmeVio.StartUp.exe /iniPath=" + _dataFolder + " /skipdpi")
            {
                WorkingDirectory = programFolder,
                UseShellExecute = false
            };
            var texts = new List<string>();
            var answered = new HashSet<string>();
            using (var program = Process.Start(start))
            {
                while (!program.WaitForExit(500) && answered.Count < 5)
                {
                    foreach (var ok in XDoTool("search --onlyvisible --name ^Ok$").Where(answered.Add))
                    {
                        texts.AddRange(XDoTool("search --onlyvisible --name .").SelectMany(w => XDoTool("getwindowname " + w)));
                        XDoTool("mousemove --window " + ok + " 10 10 click 1");
                    }
                }
                Assert.True(program.WaitForExit(30000));
                // The start ends cleanly after the message is closed (no second error from the splash's closing).
                Assert.Equal(0, program.ExitCode);
            }

            Assert.True(File.Exists(Path.Combine(_dataFolder, "data", "evmevio.db")));
            // No licence: the user manager refuses (600108), the start shows that one message and ends.
            Assert.Single(answered);
            Assert.Contains(texts, t => t.Contains("usermanager error 600108"));
            string log;
            using (var reader = new StreamReader(new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                reader.BaseStream.Seek(logStart, SeekOrigin.Begin);
                log = reader.ReadToEnd();
            }
            // The actions of every assembly register, also of those whose WPF types Mono cannot load.
            Assert.DoesNotContain("Cannot load assembly", log);
            // /skipdpi leaves the DPI setting out.
            Assert.DoesNotContain("Use /skipdpi if this is among the last you can read", log);
        }

        private static string[] XDoTool(string arguments)
        {
            using (var tool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var output = tool.StandardOutput.ReadToEnd();
                tool.WaitForExit();
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
    }
}
