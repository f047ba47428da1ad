/*
 * Coordinates measurement uploads and reads. Row metadata goes to the database through
 * InbodyDataEntityService, while measurement payloads and generated PDFs go to blob storage
 * through BlobManagementHelper, keyed by a measure id taken from the request's DateTimes. Saving
 * deletes old rows for that id before creating new ones. Reading maps rows to response models and,
 * unless told otherwise, loads the payload back from the blob named by the row's MeasureId. Every
 * id used to build a blob name first passes through RequireFileNamePart.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using com.evmevio.applicationframework;
using com.evmevio.applicationframework.Domain;
using com.evmevio.applicationframework.Mapping;
using com.evmevio.applicationframework.Processing;
using EvmeVio.Inbody.Domain.Entities;
using EvmeVio.Inbody.Domain.Helper;
using EvmeVio.Inbody.Domain.Models;

namespace EvmeVio.Inbody.Domain.Services
{
    public class InbodyDataService : Service
    {
        private readonly IApplicationContext _context;
        private readonly InbodyDataEntityService _dataEntityService;
        private readonly IDtoEntityMapper _mapper;
        private readonly PdfCreatorService _pdfCreator;

        public InbodyDataService(IApplicationContext context, InbodyDataEntityService dataEntityService, PdfCreatorService pdfCreator,IDtoEntityMapper mapper)
        {
            _context = context;
            _dataEntityService = dataEntityService;
            _pdfCreator = pdfCreator;
            _mapper = mapper;
        }

        /// <summary>
        /// Renders the uploaded image as a PDF written straight into a new blob; the response lists
        /// only that blob's file name. No database row is written here.
        /// </summary>
        public SetInbodyDataResponseModel SetInBodyImage(SetInbodyImageRequestModel model)
        {
            var measureId = RequireFileNamePart(model.DateTimes);
            using (var blob = BlobManagementHelper.CreateBlob(_context, measureId + ".doc"))
            {
                _pdfCreator.CreatePdfFromInbodyImageRequest(model, blob.Stream);
                var result = CreateSetInbodyDataResponse(measureId);
                result.FileNames = new [] {blob.Filename};
                return result;
            }
        }

        public Stream GetPdf(String id)
        {
            return BlobManagementHelper.ReadBlob(_context, RequireFileNamePart(id) + ".doc");
        }

        /// <summary>
        /// Throws on any value that contains a character invalid in file names, such as a path
        /// separator, so a non-null id stays a single file name part. Null is returned unchanged.
        /// </summary>
        private static String RequireFileNamePart(String value)
        {
            if (value != null && value.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new ArgumentException("Invalid measure id: " + value);
            }
            return value;
        }

        public GetInbodyDataResponseModel GetById(IUnitOfWork unitOfWork, String id)
        {
            var measureEntity = _dataEntityService.GetById(unitOfWork, id);
            if (measureEntity == null)
            {
                return null;
            }
            return CreateInBodyDataResponseModelFromEntity(measureEntity);
        }

        public IEnumerable<GetInbodyDataResponseModel> GetByUser(IUnitOfWork unitOfWork, String userId)
        {
            // Sorted newest SendToServer first and materialised with ToList, so every blob read
            // happens before this method returns.
            return _dataEntityService.GetByUser(unitOfWork, userId).OrderByDescending(entity => entity.SendToServer).Select(entity => CreateInBodyDataResponseModelFromEntity(entity)).ToList();
        }

        /// <summary>
        /// loadData false skips the blob read and leaves MeasureData null, giving a result with
        /// metadata only.
        /// </summary>
        public GetInbodyDataResponseModel GetLatestByUser(IUnitOfWork unitOfWork, String userId, bool loadData)
        {
            var measureEntity = _dataEntityService.GetLatestByUser(unitOfWork, userId);
            if (measureEntity == null)
            {
                return null;
            }
            return CreateInBodyDataResponseModelFromEntity(measureEntity, loadData);
        }

        private GetInbodyDataResponseModel CreateInBodyDataResponseModelFromEntity(InbodyDataEntity entity, bool loadData = true)
        {
            var result = _mapper.Map<GetInbodyDataResponseModel>(entity);
            if (loadData)
            {
                result.MeasureData = BlobManagementHelper.GetDataFromBlob(_context, RequireFileNamePart(result.MeasureId));
            }
            return result;
        }

        /// <summary>
        /// The order matters: the delete runs first, then ToArray below enumerates SaveMeasureData.
        /// Because that method is an iterator, no rows or blobs exist until that enumeration runs.
        /// </summary>
        public SetInbodyDataResponseModel SetInBodyData(IUnitOfWork unitOfWork, SetInbodyDataRequestModel model)
        {
            var measureId = RequireFileNamePart(model.DateTimes);
            _dataEntityService.DeleteByMeasureId(unitOfWork, measureId);
            var fileNames = SaveMeasureData(unitOfWork, model, measureId);
            var result = CreateSetInbodyDataResponse(measureId);
            // ToArray is what drives SaveMeasureData; without an enumeration nothing would be
            // saved.
            result.FileNames = fileNames.ToArray();
            return result;
        }

        private static SetInbodyDataResponseModel CreateSetInbodyDataResponse(String measureId)
        {
            return new SetInbodyDataResponseModel {MeasureId = measureId, IsResult = "true", ErrorMsg = ""};
        }

        /// <summary>
        /// For each data record, this creates one new row with a fresh GUID id and the shared
        /// measure id, then writes that record's blob and yields the blob's name. DateTimes must be
        /// exactly 14 digits in yyyyMMddHHmmss form. A parse failure throws partway through the
        /// loop, and records handled before it are already created. SendToServer uses local time.
        /// </summary>
        private IEnumerable<String> SaveMeasureData(IUnitOfWork unitOfWork, SetInbodyDataRequestModel model, String measureId)
        {
            foreach (var data in model.InBodyData)
            {
                var entity = new InbodyDataEntity()
                {
                    MeasureId = measureId,
                    InBodyUserId = model.Id,
                    MeasureTimestamp = DateTime.ParseExact(data.DateTimes, "yyyyMMddHHmmss", CultureInfo.InvariantCulture),
                    SendToServer = DateTime.Now
                };
                _dataEntityService.Create(unitOfWork, entity, Guid.NewGuid().ToString());
                yield return BlobManagementHelper.SaveDataBlob(_context, measureId, data);
            }
        }
    }
}
