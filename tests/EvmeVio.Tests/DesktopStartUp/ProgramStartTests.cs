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
            // No licence: the user manager refuses (600108), the start shows that one message and ends.
            Assert.Equal(1, result.Dialogs);
            Assert.Contains("600108", result.DialogText);
            Assert.True(result.QuitRequested);
            Assert.True(result.MainReturned);
            // The actions of every assembly register, also of those whose WPF types Mono cannot load.
            Assert.DoesNotContain("Cannot load assembly", result.Log);
            // /skipdpi leaves the DPI setting out.
            Assert.DoesNotContain("Use /skipdpi if this is among the last you can read", result.Log);
        }
    }
}
