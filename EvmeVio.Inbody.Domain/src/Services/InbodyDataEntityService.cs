/*
 * Adds measurement-specific operations on top of the generic CRUD entity service. Each method
 * builds a repository bound to the caller's unit of work and delegates to the matching query, so
 * reads and deletions go through that same unit of work.
 */
using System;
using System.Collections.Generic;
using com.evmevio.applicationframework.Domain;
using com.evmevio.applicationframework.Mapping;
using com.evmevio.applicationframework.Persistence;
using com.evmevio.applicationframework.Processing;
using EvmeVio.Inbody.Domain.Entities;
using EvmeVio.Inbody.Domain.Repositories;

namespace EvmeVio.Inbody.Domain.Services
{
    public class InbodyDataEntityService : GenericCrudEntityService<IInbodyDataRepository, InbodyDataEntity, String>
    {
        public InbodyDataEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        /// <summary>
        /// Deletes every row sharing the measurement id, one Delete per entity; no matches means
        /// nothing is removed. SetInBodyData calls this before saving, so a repeated upload
        /// replaces its rows instead of adding to them.
        /// </summary>
        public void DeleteByMeasureId(IUnitOfWork unitOfWork, String measureId)
        {
            var repository = this.CreateRepository(unitOfWork);
            foreach (var inbodyDataEntity in repository.GetByMeasureId(measureId))
            {
                repository.Delete(inbodyDataEntity);
            }
        }

        public IEnumerable<InbodyDataEntity> GetByUser(IUnitOfWork unitOfWork, String userId)
        {
            var repository = this.CreateRepository(unitOfWork);
            return repository.GetByUser(userId);
        }

        /// <summary>
        /// Returns null when the user has no measurements.
        /// </summary>
        public InbodyDataEntity GetLatestByUser(IUnitOfWork unitOfWork, String userId)
        {
            var repository = this.CreateRepository(unitOfWork);
            return repository.GetByLatestByUser(userId);
        }
    }
}
