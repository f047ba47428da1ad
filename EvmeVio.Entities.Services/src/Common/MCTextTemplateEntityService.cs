/*
 * Serves MCTextTemplate entities through the generic base service and adds one query that selects
 * templates by language and group.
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
    public class MCTextTemplateEntityService : MCEntityService<IMCTextTemplateRepository, MCTextTemplate>
    {
        public MCTextTemplateEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public IEnumerable<MCTextTemplate> GetByLanguageAndGroup(IUnitOfWork unitOfWork, string language, string group)
        {
            // Language and group are forwarded in the same order to the repository obtained for
            // this unit of work, and its sequence is returned unchanged.
            return CreateRepository(unitOfWork).GetByLanguageAndGroup(language, group);
        }
    }
}
