/*
 * Reads workout element parameter records for a unit of work: single-record lookups go to a
 * repository created per call, and the tag search runs over every record from GetAll.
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
    public class MCWorkoutElementParamsEntityService : MCEntityService<IMCWorkoutElementParamsRepository, MCWorkoutElementParams>
    {
        public MCWorkoutElementParamsEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public MCWorkoutElementParams GetByWorkoutElement(IUnitOfWork unitOfWork, string workoutElementId)
        {
            return CreateRepository(unitOfWork).GetByWorkoutElement(workoutElementId);
        }

        public MCWorkoutElementParams GetByNameGroupId(IUnitOfWork unitOfWork, string groupId)
        {
            return CreateRepository(unitOfWork).GetByNameGroupId(groupId);
        }

        public MCWorkoutElementParams GetByInternalNumber(IUnitOfWork unitOfWork, int number)
        {
            return CreateRepository(unitOfWork).GetByInternalNumber(number);
        }

        public IEnumerable<MCWorkoutElementParams> GetByTags(IUnitOfWork unitOfWork, string[] tags)
        {
            // A record matches only if its Tags string is not blank and every requested tag is a
            // case-insensitive prefix of some comma-separated token, so Tags "Legs,Core" matches
            // ["co", "le"] but not ["arms"]; spaces after commas stay in the tokens, and an empty
            // tags array matches every record with non-blank Tags.
            return GetAll(unitOfWork).Where(entity => string.IsNullOrWhiteSpace(entity.Tags) == false && tags.All(tag => entity.Tags.Split(",".ToCharArray()).Select(str => str.ToLowerInvariant()).Any(token => token.StartsWith(tag.ToLowerInvariant()))));
        }
    }
}
