/*
 * Serves MCContraindication entities through the generic base service and adds a single lookup by
 * workout element id that goes straight to the repository.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Cms;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCContraindicationEntityService : MCEntityService<IMCContraindicationRepository, MCContraindication>
    {
        public MCContraindicationEntityService(
            IRepositoryFactory repositoryFactory,
            IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }

        public IEnumerable<MCContraindication> GetByWorkoutElementId(IUnitOfWork unitOfWork, string id)
        {
            // Each call asks the base for a repository on the caller's unit of work and returns
            // that repository's result unchanged, with no filtering or checks here.
            return CreateRepository(unitOfWork).GetByWorkoutElementId(id);
        }
    }
}
