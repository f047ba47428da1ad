/*
 * Serves MCGroup entities through the generic base service and adds one query that returns the
 * groups for a location, delegated to the repository.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Evaluation;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services.Evaluation
{
    public class MCGroupEntityService : MCEntityService<IMCGroupRepository, MCGroup>
    {
        public MCGroupEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        /// <summary>
        /// Gets all groups that are associated with the provided location.
        /// </summary>
        /// <param name="unitOfWork"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public IEnumerable<MCGroup> GetByLocation(IUnitOfWork unitOfWork, string location)
        {
            // The location argument is passed as the id to the repository's GetByLocationId, so
            // callers must supply a location id rather than a location object or name; a
            // repository is created for the unit of work on each call.
            return CreateRepository(unitOfWork).GetByLocationId(location);
        }
    }
}
