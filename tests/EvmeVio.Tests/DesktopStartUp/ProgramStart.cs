// Starts the desktop program (EvmeVio.StartUp.exe) as its own process, as the README's start command does, and acts
// as the user at its dialogs with xdotool: notes the window texts and clicks each dialog's Ok. The lines the start
// logs (log/EvmeVio.StartUp.log in the working folder) are kept for the tests of its rules.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace EvmeVio.Tests.DesktopStartUp
{
    public class ProgramStartResult
    {
        public int ExitCode;
        public List<string> Texts = new List<string>();
        public HashSet<string> Dialogs = new HashSet<string>();
        public string Log;
    }

    public static class ProgramStart
    {
        public static ProgramStartResult Run(string dataFolder, params string[] arguments)
        {
            var result = new ProgramStartResult();
            var programFolder = AppDomain.CurrentDomain.BaseDirectory;
            var logFile = Path.Combine(programFolder, "log", "EvmeVio.StartUp.log");
            var logStart = File.Exists(logFile) ? new FileInfo(logFile).Length : 0;
            var start = new ProcessStartInfo("mono", "EvmeVio.StartUp.exe /iniPath=" + dataFolder + " " + string.Join(" ", arguments))
            {
                WorkingDirectory = programFolder,
                UseShellExecute = false
            };
            using (var program = Process.Start(start))
            {
                while (!program.WaitForExit(500) && result.Dialogs.Count < 5)
                {
                    foreach (var ok in XDoTool("search --onlyvisible --name ^Ok$").Where(result.Dialogs.Add))
                    {
                        result.Texts.AddRange(XDoTool("search --onlyvisible --name .").SelectMany(w => XDoTool("getwindowname " + w)));
                        XDoTool("mousemove --window " + ok + " 10 10 click 1");
                    }
                }
                result.ExitCode = program.WaitForExit(30000) ? program.ExitCode : -1;
            }
            using (var reader = new StreamReader(new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                reader.BaseStream.Seek(logStart, SeekOrigin.Begin);
                result.Log = reader.ReadToEnd();
            }
            return result;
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
