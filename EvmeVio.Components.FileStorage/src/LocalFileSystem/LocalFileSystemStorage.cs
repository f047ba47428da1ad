/*
 * Stores each file as a .blob file under a root directory, with one subdirectory per bucket. The
 * root comes from the database.filestoragepath app setting, or a folder in the temp directory when
 * that setting is blank. Every operation turns bucket and id into a path through MapPath, which
 * rejects names that resolve outside the root or bucket and creates the bucket directory when
 * needed. Read and save errors are logged and rethrown; delete errors are only logged.
 */
using System;
using System.IO;
using System.Configuration;
using log4net;

namespace EvmeVio.Components.FileStorage.LocalFileSystem
{
    public class LocalFileSystemStorage : IFileStorage
    {
        private const string DefaultPath = "MCLocalFileStorage";
        private readonly string _path;

        public LocalFileSystemStorage()
        {
            var sharedPath = ConfigurationManager.AppSettings["database.filestoragepath"];
            _path = String.IsNullOrWhiteSpace(sharedPath)
                ? Path.Combine(Path.GetTempPath(), DefaultPath)
                : sharedPath;
            if (!Directory.Exists(_path))
            {
                Directory.CreateDirectory(_path);
            }
        }

        public Stream GetFile(string bucketName, string id)
        {
            try
            {
                // ReadWrite sharing lets other streams keep the file open while this one reads it;
                // the caller owns the returned stream and must dispose it.
                return new BufferedStream(new FileStream(MapPath(bucketName, id), FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            }
            catch (Exception e)
            {
                LogManager.GetLogger(GetType()).Error(e);
                throw new Exception(string.Format("Cannot read file {0}/{1}", bucketName, id));
            }
        }

        public void SaveFile(string bucketName, string id, Stream stream)
        {
            try
            {
                // FileMode.Create overwrites any file already saved under this id, and the copy
                // starts at the source stream's current position.
                using (var fileStream = new FileStream(MapPath(bucketName, id), FileMode.Create, FileAccess.Write))
                {
                    stream.CopyTo(fileStream);
                }
            }
            catch (Exception e)
            {
                LogManager.GetLogger(GetType()).Error(e);
                throw new Exception(string.Format("Cannot save file {0}/{1}.", bucketName, id), e);
            }
        }

        public void DeleteFile(string bucketName, string id)
        {
            try
            {
                File.Delete(MapPath(bucketName, id));
            }
            catch (Exception e)
            {
                LogManager.GetLogger(GetType()).Error(e);
            }
        }

        private string MapPath(string bucketName, string id)
        {
            var basePath = Path.GetFullPath(_path);
            // A null bucket maps to a "default" subdirectory, and GetFullPath resolves segments
            // such as ".." before the containment check.
            var dirPath = Path.GetFullPath(Path.Combine(basePath, bucketName ?? "default"));
            if (!IsWithin(basePath, dirPath))
            {
                throw new ArgumentException(string.Format("Invalid bucket name {0}.", bucketName), "bucketName");
            }
            var filePath = Path.GetFullPath(Path.Combine(dirPath, id + ".blob"));
            // The path is also rejected when it resolves to the bucket directory itself rather
            // than to a file inside it.
            if (!IsWithin(dirPath, filePath) || string.Equals(
                    filePath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
                    dirPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
                    StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(string.Format("Invalid file id {0}.", id), "id");
            }
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            return filePath;
        }

        private static bool IsWithin(string basePath, string candidate)
        {
            // Both paths get one trailing separator so that a sibling does not pass: with root
            // C:\store, "C:\store2\" does not start with "C:\store\". The comparison ignores case.
            var root = basePath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var full = candidate.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
