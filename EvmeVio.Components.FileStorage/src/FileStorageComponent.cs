/*
 * Exposes file storage as an application component that passes every read, save and delete to a
 * local file system store. That store is only created in InitializeComponent, so the framework
 * must initialize the component before any file call.
 */
using System.IO;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Components;
using EvmeVio.Components.FileStorage.LocalFileSystem;

namespace EvmeVio.Components.FileStorage
{
    public class FileStorageComponent 
        : AbstractComponent, 
        IFileStorage
    {
        private IFileStorage _fileStorage;

        protected override string GetDisplayName()
        {
            return "FileStorage";
        }

        protected override void InitializeComponent()
        {
            this._fileStorage = new LocalFileSystemStorage();
        }

        /// <summary>
        /// Nothing is registered for disposal, because the local store keeps only a path between
        /// calls.
        /// </summary>
        protected override void RegisterDisposables(
            IApplicationDisposer disposer)
        {
        }       

        public Stream GetFile(string bucketName, string id)
        {
            return this._fileStorage.GetFile(bucketName, id);
        }

        public void SaveFile(string bucketName, string id, Stream stream)
        {
            this._fileStorage.SaveFile(bucketName, id, stream);
        }

        public void DeleteFile(string bucketName, string id)
        {
            this._fileStorage.DeleteFile(bucketName, id);
        }
    }
}
