/*
 * Sets the storage contract: files are addressed by bucket name plus id and moved as streams.
 */
using System.IO;

namespace EvmeVio.Components.FileStorage
{
    public interface IFileStorage
    {
        Stream GetFile(string bucketName, string id);
        void SaveFile(string bucketName, string id, Stream stream);
        void DeleteFile(string bucketName, string id);
    }
}
