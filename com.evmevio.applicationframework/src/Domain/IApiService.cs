/*
 * Declares the DTO-level service, which adds query-based lookups and counts. Every method runs in
 * the unit of work it is given, and the shape of the untyped query object is left to
 * implementations.
 */
using System.Collections.Generic;
using com.evmevio.applicationframework.Processing;

namespace com.evmevio.applicationframework.Domain
{
    public interface IApiService <TDto, TId> where TDto : Dto<TId>
    {
        IEnumerable<TDto> GetAll(IUnitOfWork unitOfWork);
        IEnumerable<TDto> GetByQuery(IUnitOfWork unitOfWork, object query);
        TDto GetById(IUnitOfWork unitOfWork, TId id);
        TDto Update(IUnitOfWork untOfWork, TId id, TDto dto);
        TDto Create(IUnitOfWork untOfWork, TDto dto);
        void Delete(IUnitOfWork unitOfWork, TId id);
        void Delete(IUnitOfWork unitOfWork, TDto dto);
        int GetCountAll(IUnitOfWork unitOfWork);
        int GetCountByQuery(IUnitOfWork unitOfWork, object query);
    }
}
