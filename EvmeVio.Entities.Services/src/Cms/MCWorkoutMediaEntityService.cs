/*
 * Lists the media attached to a workout element by passing the element id to a repository created
 * from the unit of work on each call.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Cms;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services.Cms
{
    public class MCWorkoutMediaEntityService : MCEntityService<IMCWorkoutMediaRepository, MCWorkoutMedia>
    {
        public MCWorkoutMediaEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        /// <summary>
        /// The sequence is returned as the repository gives it, with no sorting or filtering here.
        /// </summary>
        public IEnumerable<MCWorkoutMedia> GetByWorkoutElementId(IUnitOfWork unitOfWork, string workoutElementId)
        {
            return CreateRepository(unitOfWork).GetByWorkoutElementId(workoutElementId);
        }
    }
}
