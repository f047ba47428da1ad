using System.IO;
using System.Text;
using EvmeVio.Components.FileStorage;
using Xunit;

namespace EvmeVio.Tests.ServerComponents
{
    public class FileStorageTests
    {
        [Fact]
        public void SavedFileIsReadBackFromTheLocalFileSystem()
        {
            using (var host = new ComponentHost(typeof(FileStorageComponent)))
            {
                host.Start<FileStorageComponent>();
                var storage = host.Context.GetFileStorage();
                var id = System.Guid.NewGuid().ToString();

                storage.SaveFile("tests", id, new MemoryStream(Encoding.UTF8.GetBytes("stored text")));

                // Files are kept under the temp folder, as MCLocalFileStorage/<folder>/<id>.blob.
                Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), "MCLocalFileStorage", "tests", id + ".blob")));
                using (var reader = new StreamReader(storage.GetFile("tests", id)))
                    Assert.Equal("stored text", reader.ReadToEnd());
                // Deletes the blob so runs leave nothing behind.
                storage.DeleteFile("tests", id);
            }
        }

        [Fact]
        public void IdsLeavingTheStorageFolderAreRefused()
        {
            using (var host = new ComponentHost(typeof(FileStorageComponent)))
            {
                host.Start<FileStorageComponent>();
                var storage = host.Context.GetFileStorage();

                // SaveFile wraps the ArgumentException from its path check in another exception.
                var saving = Assert.ThrowsAny<System.Exception>(() => storage.SaveFile("tests", "../../outside", new MemoryStream(new byte[1])));
                Assert.IsType<System.ArgumentException>(saving.InnerException);
                var reading = Assert.ThrowsAny<System.Exception>(() => storage.GetFile("..", "x"));
                // The read error names the requested folder and id, joined by a slash.
                Assert.Equal("Cannot read file ../x", reading.Message);
                // Nothing was written outside the storage folder.
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "outside.blob")));
            }
        }
    }
}
