using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using EvmeVio.License.API;
using EvmeVio.License.API.Exceptions;
using EvmeVio.Service.Api;
using EvmeVio.Service.Api.LicenseService;
using Xunit;

namespace EvmeVio.Tests.LicenceService
{
    /// <summary>
    /// Shares the collection with the other licence service tests, because these also change
    /// ApiConfiguration.BaseUrl and the instance repository.
    /// </summary>
    [Collection("LicenceService")]
    public class ServiceToolsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder, and
        /// Dispose removes it.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "evmevio-api-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir))
                Directory.Delete(_dir, true);
        }

        [Fact]
        public void RegisterInstanceWritesTheInstanceIdToItsCookie()
        {
            // The folder is not created first. After registration it must hold exactly one
            // InstanceCookie_*.dat, because Cookie uses Single.
            ServiceTools.RegisterInstance(_dir);

            var id = new Guid(File.ReadAllText(Cookie()));
            var row = new DataRepository(false).GetAllInstances().Single(i => i.DataPath == _dir);
            Assert.Equal(id, row.Id);
            Assert.Equal(Process.GetCurrentProcess().Id, row.ProcessId);
        }

        [Fact]
        public void RegisterInstanceReplacesAnUnreadableCookieWithTheKnownId()
        {
            ServiceTools.RegisterInstance(_dir);
            var id = new Guid(File.ReadAllText(Cookie()));
            // Corrupts the cookie. The next registration must restore the id from the repository
            // row and must not add a second row.
            File.WriteAllText(Cookie(), "not an id");

            ServiceTools.RegisterInstance(_dir);

            Assert.Equal(id, new Guid(File.ReadAllText(Cookie())));
            Assert.Single(new DataRepository(false).GetAllInstances(), i => i.DataPath == _dir);
        }

        [Fact]
        public void RepositoryKeepsOneRowPerDataPath()
        {
            var repository = new DataRepository();
            var other = _dir + "-other";
            var id = repository.InsertNewInstance(1, _dir, "user");

            Assert.Equal(id, repository.InsertNewInstance(2, _dir, "user"));
            // An unknown id with a new path adds a row, which is why two rows are expected.
            repository.UpdateInstance(Guid.NewGuid(), 3, other, "user");

            var rows = repository.GetAllInstances().Where(i => i.DataPath == _dir || i.DataPath == other).ToList();
            Assert.Equal(2, rows.Count);
            Assert.Equal(2, rows.Single(i => i.DataPath == _dir).ProcessId);
        }

        [Fact]
        public void CustomerCountIsNotSentWhenTheLicenceServerRefuses()
        {
            Directory.CreateDirectory(_dir);
            using (var server = new RefusingLicenceServer())
            {
                ApiConfiguration.BaseUrl = server.Url;

                var error = Assert.ThrowsAny<Exception>(() =>
                    ServiceTools.SendCurrentCustomerCount("4711", new byte[] { 1, 2, 3 }, "db", 12, _dir));

                // The thrown exception also enumerates the ApiExceptions, one for each refused
                // authentication.
                var refusals = Assert.IsAssignableFrom<IEnumerable<ApiException>>(error);
                Assert.All(refusals, r => Assert.Equal("API_403", r.Response.Code));
                // Two authentication attempts, and no customer count request after them.
                Assert.Equal(new[] { "auth/auth", "auth/auth" }, server.Paths);
                // A refused authentication leaves no auth cookie behind.
                Assert.False(File.Exists(Path.Combine(_dir, "authcookie.dat")));
            }
        }

        private string Cookie()
        {
            return Directory.GetFiles(_dir, "InstanceCookie_*.dat").Single();
        }
    }
}
