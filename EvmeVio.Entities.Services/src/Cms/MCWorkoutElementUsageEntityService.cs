/*
 * Reads workout element usage records for a unit of work, creating a repository per call and
 * passing the element or pool id through unchanged.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Cms;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCWorkoutElementUsageEntityService : MCEntityService<IMCWorkoutElementUsageRepository, MCWorkoutElementUsage>
    {
        public MCWorkoutElementUsageEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        /// <summary>
        /// Returns a single usage record per element id, while the pool lookup returns a sequence;
        /// a miss here gives whatever the repository returns for no match.
        /// </summary>
        public MCWorkoutElementUsage GetByWorkoutElementId(IUnitOfWork unitOfWork, string workoutElementId)
        {
            return CreateRepository(unitOfWork).GetByRelatedWorkoutElement(workoutElementId);
        }

        public IEnumerable<MCWorkoutElementUsage> GetByWorkoutPoolId(IUnitOfWork unitOfWork, string workoutPoolId)
        {
            return CreateRepository(unitOfWork).GetByRelatedWorkoutPool(workoutPoolId);
        }
    }
}
