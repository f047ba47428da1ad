// Plain stand-in for the Sellazo caller program. It is started with one token
// "<folder><separator>_evmevio_<exchange file name>_evmevio_<module>_" and answers as the measuring
// program does: after the measurement the result XML appears beside the exchange file, named like it
// with "_result.xml" in place of the extension. The measured values are the file SELLAZO_STANDIN_RESULT
// names (for the module given; e.g. a DataCompressor document for "dravono"); with a PDF named by
// SELLAZO_STANDIN_REPORT the report is copied beside it too. Without a result file nothing is written,
// as when the user closes the program without measuring.
using System;
using System.IO;
using System.Threading;

namespace SellazoCaller
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: SellazoCaller <folder>/_evmevio_<file>_evmevio_<module>_");
                return 1;
            }

            var parts = args[0].Split(new[] { "_evmevio_" }, StringSplitOptions.None);
            if (parts.Length != 3)
            {
                Console.Error.WriteLine("SellazoCaller: unexpected argument " + args[0]);
                return 1;
            }

            var folder = parts[0].TrimEnd('/', '\\');
            var exchangeFile = Path.Combine(folder, parts[1]);
            var module = parts[2].TrimEnd('_');
            if (!File.Exists(exchangeFile))
            {
                Console.Error.WriteLine("SellazoCaller: no exchange file " + exchangeFile);
                return 2;
            }

            var result = Environment.GetEnvironmentVariable("SELLAZO_STANDIN_RESULT");
            if (string.IsNullOrEmpty(result) || !File.Exists(result))
            {
                Console.Error.WriteLine("SellazoCaller: no measurement for module " + module);
                return 0;
            }

            // The measuring takes a moment: the caller attaches its watcher after starting us.
            Thread.Sleep(1500);
            var baseName = Path.Combine(folder, Path.GetFileNameWithoutExtension(exchangeFile));
            var report = Environment.GetEnvironmentVariable("SELLAZO_STANDIN_REPORT");
            if (!string.IsNullOrEmpty(report) && File.Exists(report))
            {
                File.Copy(report, baseName + "_report.pdf", true);
            }

            // The caller watches for created *.xml files (and waits a second before reading).
            File.Copy(result, baseName + "_result.xml", true);
            return 0;
        }
    }
}
