using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using EvmeVio.License.API;
using EvmeVio.Service.Api;
using EvmeVio.Service.Api.LicenseService;
using Xunit;

namespace EvmeVio.Tests.LicenceService
{
    // The key the code decrypts licence files with is blanked (all zero) and DES refuses it as a
    // weak key, so no licence file passes the parser here; the tests make no licence.
    [Collection("LicenceService")]
    public class UpdateLoopTests
    {
        [Fact]
        public void UpdateLoopVisitsARegisteredInstanceAndLeavesItsLicenceAsItWas()
        {
            var dir = Path.Combine(Path.GetTempPath(), "evmevio-loop-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var licence = Path.Combine(dir, "license.lic");
            // Eight arbitrary bytes. They must still be there unchanged after the loop has visited
            // the instance.
            var content = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            File.WriteAllBytes(licence, content);
            ServiceTools.RegisterInstance(dir);
            using (var server = new RefusingLicenceServer())
            {
                ApiConfiguration.BaseUrl = server.Url;
                var logger = new RecordingLogger();
                var service = new EvmeVioLicenseService(logger);
                service.Start();
                // The loop has reached this instance once an error is logged from inside
                // LicenseFileParser.
                Assert.True(SpinWait.SpinUntil(() => logger.Errors.Any(e => e.StackTrace.Contains("LicenseFileParser")), 15000));
                service.ShutDown();

                Assert.Contains("evmevio Licence-Service has been started", logger.Lines);
                Assert.Equal(content, File.ReadAllBytes(licence));
                Assert.False(File.Exists(Path.Combine(dir, "authcookie.dat")));
                // The parser fails before any request, so the server is never called.
                Assert.Empty(server.Paths);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ParserRefusesADownloadedLicence()
        {
            // Sixteen zero bytes are enough, because the constructor throws before it looks at the
            // content.
            Assert.Throws<CryptographicException>(() => new LicenseFileParser(new byte[16]));
        }

        /// <summary>
        /// The service's loop thread writes while the test thread reads. The locks and the array
        /// copies keep each read consistent.
        /// </summary>
        private class RecordingLogger : ILogger
        {
            private readonly List<string> _lines = new List<string>();
            private readonly List<Exception> _errors = new List<Exception>();

            public string[] Lines { get { lock (_lines) return _lines.ToArray(); } }
            public Exception[] Errors { get { lock (_errors) return _errors.ToArray(); } }

            public void Log(string text) { lock (_lines) _lines.Add(text); }
            public void Error(Exception error) { lock (_errors) _errors.Add(error); }
        }
    }
}
