/*
 * Serves MCConcurrencyToken entities through the generic base service and adds two queries, by
 * type and by type plus a start date; each obtains its own repository for the caller's unit of
 * work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Services.Evaluation;
using System;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services
{
    public class MCConcurrencyTokenEntityService : MCEntityService<IMCConcurrencyTokenRepository, MCConcurrencyToken>
    {
        public MCConcurrencyTokenEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public IEnumerable<MCConcurrencyToken> GetByType(IUnitOfWork unitOfWork, string type)
        {
            // Returns the repository's tokens for the type unchanged, with no filtering here.
            return CreateRepository(unitOfWork).GetByType(type);
        }

        public IEnumerable<MCConcurrencyToken> GetByTypeAndDate(IUnitOfWork unitOfWork, string type, DateTime since)
        {
            // The since value goes to the repository's GetByTypeAndDate as given; how it bounds
            // the results is decided there.
            return CreateRepository(unitOfWork).GetByTypeAndDate(type, since);
        }
    }
}
