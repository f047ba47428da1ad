/*
 * Looks up articles for a unit of work by passing each query to a repository created from it; both
 * methods pass their argument through unchanged and return whatever sequence the repository gives.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.BackOffice;
using EvmeVio.BL.Services;
using EvmeVio.Entities.BackOffice;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services.BackOffice
{
    public class MCArticleEntityService : MCChangeLoggedEntityService<IMCArticleRepository, MCArticle>
    {
        public MCArticleEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        /// <summary>
        /// Matching on the article number is left entirely to the repository; nothing is filtered
        /// or deduplicated here.
        /// </summary>
        public IEnumerable<MCArticle> GetByArticleNo(IUnitOfWork unitOfWork, string articleNo)
        {
            return CreateRepository(unitOfWork).GetByArticleNo(articleNo);
        }

        public IEnumerable<MCArticle> GetByQuery(IUnitOfWork unitOfWork, string query)
        {
            return CreateRepository(unitOfWork).GetByQuery(query);
        }
    }
}
