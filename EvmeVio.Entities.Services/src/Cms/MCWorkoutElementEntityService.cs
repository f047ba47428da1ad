/*
 * Reads workout elements for a unit of work in two ways: some methods filter the base class's
 * non-deleted set, while the finished and pool queries go straight to a repository created per
 * call.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Cms;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCWorkoutElementEntityService : MCChangeLoggedEntityService<IMCWorkoutElementRepository, MCWorkoutElement>
    {
        public MCWorkoutElementEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public IEnumerable<MCWorkoutElement> GetNonDeletedByWorkoutId(IUnitOfWork unitOfWork, string workoutId)
        {
            // The RelatedWorkoutPool filter is applied to the GetNonDeleted result, so deleted
            // elements are already excluded and the comparison is an exact string match.
            return GetNonDeleted(unitOfWork).Where(element => element.RelatedWorkoutPool == workoutId);
        }

        public MCWorkoutElement GetByInternalNumber(IUnitOfWork unitOfWork, int number)
        {
            // Returns the first non-deleted element whose InternalNumber equals number, or null
            // when none matches; with duplicates, which one wins depends on the order
            // GetNonDeleted yields.
            return GetNonDeleted(unitOfWork).FirstOrDefault(entity => entity.InternalNumber == number);
        }

        public IEnumerable<MCWorkoutElement> GetFinished(IUnitOfWork unitOfWork)
        {
            return CreateRepository(unitOfWork).GetFinished();
        }

        public IEnumerable<MCWorkoutElement> GetByPoolId(IUnitOfWork unitOfWork, string poolDomainId)
        {
            return CreateRepository(unitOfWork).GetByPoolId(poolDomainId);
        }

        public IEnumerable<MCWorkoutElement> GetFininshedByPoolId(IUnitOfWork unitOfWork, string poolDomainId)
        {
            return CreateRepository(unitOfWork).GetFinishedByPoolId(poolDomainId);
        }

        public IEnumerable<MCWorkoutElement> GetAllByPoolId(IUnitOfWork unitOfWork, string poolDomainId)
        {
            return CreateRepository(unitOfWork).GetAllByPoolId(poolDomainId);
        }
    }
}
