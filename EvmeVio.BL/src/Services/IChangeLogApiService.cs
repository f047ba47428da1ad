/*
 * Extends the DTO API contract for change-logged DTOs. It adds create, update and soft delete
 * variants that take a concurrency token, a soft delete without one, and queries for DTOs changed
 * overall or since a given time.
 */
using System;
using System.Collections.Generic;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Dtos;
using EvmeVio.BL.Entities;

namespace EvmeVio.BL.Services
{
    public interface IChangeLogApiService<TDto> : IApiService<TDto> where TDto: MCChangeLoggedDto
    {
        TDto CreateWithConcurrencyToken(IUnitOfWork unitOfWork, string token, TDto dto);
        TDto UpdateWithConcurrencyToken(IUnitOfWork unitOfWork, string token, string id, TDto dto);
        TDto SoftDelete(IUnitOfWork unitOfWork, string id);
        TDto SoftDeleteWithConcurrencyToken(IUnitOfWork unitOfWork, string token, string id);
        IEnumerable<TDto> GetChanged(IUnitOfWork unitOfWork);
        IEnumerable<TDto> GetChanged(IUnitOfWork unitOfWork, DateTime since);
    }
}
