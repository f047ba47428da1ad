using System;
using System.IO;
using Xunit;

namespace EvmeVio.Tests.DesktopCore
{
    public class DesktopStartTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-desktopcore-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void StartCreatesSqliteDatabaseAndStopsAtTheLicenceCheck()
        {
            // A setting given both in settings.ini and as a start argument.
            Directory.CreateDirectory(_dataFolder);
            File.WriteAllText(Path.Combine(_dataFolder, "settings.ini"), "pingDisabled=true\r\n[data]\r\ncommonApplicationData=" + _dataFolder + "\r\n");
            var result = DesktopStart.Run(_dataFolder, "/pingDisabled");

            Assert.True(File.Exists(Path.Combine(_dataFolder, "data", "evmevio.db")));
            Assert.True(result.DatalayerUp);
            Assert.Equal("stored", result.StoredValue);
            Assert.Equal("HTTP/1.1 200 OK Content-type: text/html", result.WaitPageAnswer);
            // Stopped with the program, the web server no longer takes connections on its port.
            Assert.True(result.WebServerPortClosedAfterStop);
            // No licence file: the user manager refuses (600108) and the start quits.
            Assert.Equal("UsermanagerException", result.ErrorType);
            Assert.Equal(600108, result.ErrorCode);
            Assert.True(result.QuitRequested);
        }
    }
}
