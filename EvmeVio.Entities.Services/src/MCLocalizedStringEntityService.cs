using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Exceptions;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Services.Evaluation;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services
{
    /// <summary>
    /// Entity service for localized strings, which are grouped by a language group id.
    /// </summary>
    public class MCLocalizedStringEntityService : MCEntityService<IMCLocalizedStringRepository, MCLocalizedString>
    {
        public MCLocalizedStringEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        /// <summary>
        /// Deletes one entity at a time through a single repository, so every delete runs in the
        /// same unit of work. An unknown group id deletes nothing.
        /// </summary>
        public void DeleteByGroupId(IUnitOfWork unitOfWork, string groupId)
        {
            var repo = CreateRepository(unitOfWork);

            // The loop enumerates the repository result while deleting; whether that result is
            // materialized first depends on the repository.
            foreach (var toDelete in repo.GetByGroupId(groupId))
            {
                repo.Delete(toDelete);
            }
        }

        public IEnumerable<MCLocalizedString> GetByGroupId(IUnitOfWork unitOfWork, string id)
        {
            return CreateRepository(unitOfWork).GetByGroupId(id);
        }

        /// <summary>
        /// Gets the localized string based on the language group id and the key.
        /// </summary>
        /// <param name="unitOfWork"></param>
        /// <param name="id">The language group id (prefix of all keys).</param>
        /// <param name="key">The key name without the group id.</param>
        /// <returns>May return <c>null</c> if no localized string was found.</returns>
        public MCLocalizedString GetByGroupIdAndKey(IUnitOfWork unitOfWork, string id, string key)
        {
            return CreateRepository(unitOfWork).GetByGroupIdAndKey(id, key);
        }

        /// <summary>
        /// Returns localized strings matching the given search text.
        /// </summary>
        public IEnumerable<MCLocalizedString> GetBySearch(IUnitOfWork unitOfWork, string search)
        {
            return CreateRepository(unitOfWork).GetBySearch(search);
        }
    }
}
