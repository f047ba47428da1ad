// Each test host (one process per area, see tests/run) keeps the user's configuration and data (XDG config
// and data home: ~/.config/evmevio, the settings' user.config) in folders of its own, so that no test writes
// the user's own settings and no run sees what an earlier one stored. The application domains the tests make
// share the process and so the folders.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace EvmeVio.Tests
{
    internal static class TestHostHome
    {
        [ModuleInitializer]
        internal static void Set()
        {
            string hosts = Path.Combine(Path.GetTempPath(), "evmevio-testhosts");
            string home = Path.Combine(hosts, Process.GetCurrentProcess().Id.ToString());
            if (Environment.GetEnvironmentVariable("XDG_CONFIG_HOME") == Path.Combine(home, "config"))
                return;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
            // The folders of test hosts that have ended go.
            foreach (var folder in Directory.Exists(hosts) ? Directory.GetDirectories(hosts) : new string[0])
            {
                try { Process.GetProcessById(int.Parse(Path.GetFileName(folder))); }
                catch (ArgumentException)
                {
                    try { Directory.Delete(folder, true); } catch (IOException) { }
                }
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    // The attribute C# compiles a module initializer from; .NET Framework 4.8 does not define it.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
