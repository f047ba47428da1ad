using System;
using System.IO;
using System.Linq;
using EvmeVio.Components.Licensing;
using EvmeVio.License.API;
using EvmeVio.Tests.LicenceService;
using Xunit;

namespace EvmeVio.Tests.ServerComponents
{
    /// <summary>
    /// The licensing component over a storage held in memory (the database storage of the
    /// server is another part); no valid licence exists here, so every answer is a refusal.
    /// </summary>
    public class LicensingTests
    {
        /// <summary>
        /// Keeps the licence in a field, so the test can see what the component saved or deleted.
        /// </summary>
        public class MemoryLicensingComponent : LicensingComponent
        {
            public byte[] Stored;

            /// <summary>
            /// Each access creates a new Storage, but all of them read and write the owner's Stored
            /// field, so the state lives on the component.
            /// </summary>
            protected override ILicenseStorage LicenseStorage => new Storage(this);

            private class Storage : ILicenseStorage
            {
                private readonly MemoryLicensingComponent _owner;
                public Storage(MemoryLicensingComponent owner) { _owner = owner; }
                public byte[] GetLicense() => _owner.Stored;
                public void SaveLicense(byte[] license) { _owner.Stored = license; }
                public void DeleteLicense() { _owner.Stored = null; }
            }
        }

        private static string CreateDataPath()
        {
            var path = Path.Combine(Path.GetTempPath(), "licensing-" + Guid.NewGuid());
            Directory.CreateDirectory(path);
            return path;
        }

        [Fact]
        public void WithoutLicenceTheServerIsAskedAndItsRefusalStopsTheStart()
        {
            // ApiConfiguration.BaseUrl is static. It is saved here and restored in finally, so
            // later tests see the earlier value.
            var baseUrl = ApiConfiguration.BaseUrl;
            var dataPath = CreateDataPath();
            using (var server = new RefusingLicenceServer())
            using (var host = new ComponentHost(typeof(MemoryLicensingComponent)))
            {
                try
                {
                    // Start reads these settings, so they are set before it.
                    host.Context.Settings["application", "datapath"] = dataPath;
                    host.Context.Settings["application", "licensekey"] = "4711";
                    host.Context.Settings["application", "licenseserverurl"] = server.Url;

                    var refused = Assert.ThrowsAny<Exception>(() => host.Start<MemoryLicensingComponent>());

                    Assert.Equal("license data not found", refused.Message);
                    Assert.NotEmpty(server.Paths);
                    // A refusal leaves the storage empty.
                    Assert.Null(host.Context.GetComponent<MemoryLicensingComponent>().Stored);
                    // A refused authentication leaves no auth cookie behind.
                    Assert.False(File.Exists(Path.Combine(dataPath, "authcookie.dat")));
                }
                finally
                {
                    ApiConfiguration.BaseUrl = baseUrl;
                    Directory.Delete(dataPath, true);
                }
            }
        }

        [Fact]
        public void ALicenceFileInTheDataFolderIsStoredAndAnsweredFromWithoutTheServer()
        {
            var baseUrl = ApiConfiguration.BaseUrl;
            var dataPath = CreateDataPath();
            // Bytes 0 to 63: a file the parser cannot read as a licence.
            var licenceFile = Enumerable.Range(0, 64).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(Path.Combine(dataPath, "license.lic"), licenceFile);
            using (var server = new RefusingLicenceServer())
            using (var host = new ComponentHost(typeof(MemoryLicensingComponent)))
            {
                try
                {
                    host.Context.Settings["application", "datapath"] = dataPath;
                    // No licence key is set in this test.
                    host.Context.Settings["application", "licenseserverurl"] = server.Url;
                    var component = host.Context.GetComponent<MemoryLicensingComponent>();
                    // Start fails here too. The test then calls UpdateLicense directly.
                    Assert.ThrowsAny<Exception>(() => component.Start(host.Context));

                    component.UpdateLicense();

                    Assert.Equal(licenceFile, component.Stored);
                    // The stored copy is not a licence this product can read, so it is refused.
                    Assert.ThrowsAny<Exception>(() => component.GetLicense());
                    Assert.Empty(server.Paths);
                }
                finally
                {
                    ApiConfiguration.BaseUrl = baseUrl;
                    Directory.Delete(dataPath, true);
                }
            }
        }
    }
}
