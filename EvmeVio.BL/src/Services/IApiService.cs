/*
 * DTO-level contract for API services, covering create, read, update, delete, queries and counts
 * over MCDto-derived types. Each call takes the IUnitOfWork it runs in. Ids are strings here,
 * unlike the int keys of the entity layer.
 */
using System.Collections.Generic;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Dtos;

namespace EvmeVio.BL.Services
{
    public interface IApiService<TDto> where TDto: MCDto
    {
        IEnumerable<TDto> GetAll(IUnitOfWork unitOfWork);
        IEnumerable<TDto> GetByQuery(IUnitOfWork unitOfWork, dynamic query);
        TDto GetById(IUnitOfWork unitOfWork, string id);
        TDto Update(IUnitOfWork untOfWork, string id, TDto dto);
        TDto Create(IUnitOfWork untOfWork, TDto dto);
        void Delete(IUnitOfWork unitOfWork, string id);
        void Delete(IUnitOfWork unitOfWork, TDto dto);

        int GetCountAll(IUnitOfWork unitOfWork);
        int GetCountByQuery(IUnitOfWork unitOfWork, dynamic query);
    }
    
}
