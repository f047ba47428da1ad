/*
 * Gives workout element tags the base entity service behavior over its repository and adds no
 * members of its own; every operation comes from MCEntityService.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Cms;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCWorkoutElementTagEntityService : MCEntityService<IMCWorkoutelementTagRepository, MCWorkoutElementTag>
    {
        public MCWorkoutElementTagEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }
    }
}
