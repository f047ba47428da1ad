/*
 * Persists MCAeOpLocalizationToOpDisease entities using MCRepository unchanged.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    /// <summary>
    /// GetByDomainId(Guid) converts the GUID to its string form and searches DomainId with it; the
    /// first match is returned.
    /// </summary>
    public class MCAeOpLocalizationToOpDiseaseRepository : MCRepository<MCAeOpLocalizationToOpDisease>, IMCAeOpLocalizationToOpDiseaseRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeOpLocalizationToOpDiseaseRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
