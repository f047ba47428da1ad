/*
 * Adds a text search on top of the generic CRUD service for users. It builds a repository on the
 * caller's unit of work and returns users whose Name or Id contains the query anywhere, already
 * fully loaded into a list.
 */
using System;
using System.Collections.Generic;
using com.evmevio.applicationframework.Domain;
using com.evmevio.applicationframework.Persistence;
using com.evmevio.applicationframework.Processing;
using EvmeVio.Inbody.Domain.Entities;
using EvmeVio.Inbody.Domain.Repositories;

namespace EvmeVio.Inbody.Domain.Services
{
    public class InbodyUserEntityService : GenericCrudEntityService<IInbodyUserRepository, InbodyUserEntity, String>
    {
        public InbodyUserEntityService(IRepositoryFactory repositoryFactory, com.evmevio.applicationframework.Mapping.IEntityMerger entityMerger ) : base(repositoryFactory, entityMerger)
        {

        }

        public IEnumerable<InbodyUserEntity> Search(IUnitOfWork unitOfWork, String query)
        {
            var repository = CreateRepository(unitOfWork);
            return repository.GetByQuery(query);
        }
    }
}
