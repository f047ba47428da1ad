/*
 * Serves MCUser entities through the generic base service and adds one query for the active users.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Common;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Common;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services.Common
{
    public class MCUserEntityService : MCEntityService<IMCUserRepository, MCUser>
    {
        public MCUserEntityService(
            IRepositoryFactory repositoryFactory, 
            IEntityMerger entityMerger
            ) : 
            base(repositoryFactory, entityMerger)
        {
        }

        public IEnumerable<MCUser> GetAllActive(IUnitOfWork unitOfWork)
        {
            // Which users count as active is decided inside the repository's GetAllActive; this
            // method only obtains a repository for the unit of work and returns its result.
            return CreateRepository(unitOfWork).GetAllActive();
        }
    }
}
