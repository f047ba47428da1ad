using System;
using System.IO;
using Xunit;

namespace EvmeVio.Tests.DesktopStartUp
{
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
            var result = ProgramStart.Run(_dataFolder, "/skipdpi");

            Assert.True(File.Exists(Path.Combine(_dataFolder, "data", "evmevio.db")));
            // No licence: the user manager refuses (600108), the start shows that one message and, once it is
            // closed, ends cleanly (no second error from the splash's closing).
            Assert.Single(result.Dialogs);
            Assert.Contains(result.Texts, t => t.Contains("usermanager error 600108"));
            Assert.Equal(0, result.ExitCode);
            // The actions of every assembly register, also of those whose WPF types Mono cannot load.
            Assert.DoesNotContain("Cannot load assembly", result.Log);
            // /skipdpi leaves the DPI setting out.
            Assert.DoesNotContain("Use /skipdpi if this is among the last you can read", result.Log);
        }
    }
}
