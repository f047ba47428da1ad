/*
 * Serves MCConfiguration entities through the generic base service and adds a lookup of one
 * configuration by its configuration id.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Common;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Common;

namespace EvmeVio.Entities.Services.Common
{
    public class MCConfigurationEntityService : MCEntityService<IMCConfigurationRepository, MCConfiguration>
    {
        public MCConfigurationEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public MCConfiguration GetByConfigurationId(IUnitOfWork unitOfWork, string configurationId)
        {
            // A repository is created for the given unit of work on every call; whatever it
            // returns for an unknown id is passed back as is.
            return CreateRepository(unitOfWork).GetByConfigurationId(configurationId);
        }
    }
}
