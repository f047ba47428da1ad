/*
 * Stores uploaded files as a metadata record, handled by the inherited API service, plus content
 * in the application's file storage keyed by bucket name and the record's DomainId.
 */
using EvmeVio.Components.FileStorage;
using System.IO;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.Dtos;
using EvmeVio.Entities;
using EvmeVio.Entities.Services;
using FileInfo = EvmeVio.Dtos.FileInfo;

namespace EvmeVio.BL.Services
{
    public class FileService : ApiService<FileInfo, MCFileInfo, MCFileInfoEntityService>
    {
        private readonly IApplicationContext _appContext;

        public FileService(MCFileInfoEntityService entityService, IDtoEntityMapper mapper, IApplicationContext appContext):base(entityService, mapper) 
        {
            _appContext = appContext;
        }

        public Stream GetStream(IUnitOfWork unitOfWork, FileInfo fileInfo)
        {
            // Looks content up by bucket and DomainId, the same key Upload writes under.
            return _appContext.GetFileStorage().GetFile(fileInfo.BucketName, fileInfo.DomainId);
        }

        public FileInfo Upload(IUnitOfWork unitOfWork, FileInfo fileInfo, Stream value)
        {
            // The record is created first because the DomainId of the returned record, not of the
            // argument, names the stored content.
            FileInfo returnFileInfo = Create(unitOfWork, fileInfo);

            _appContext.GetFileStorage().SaveFile(fileInfo.BucketName, returnFileInfo.DomainId, value);

            return returnFileInfo;
        }
    }
}
