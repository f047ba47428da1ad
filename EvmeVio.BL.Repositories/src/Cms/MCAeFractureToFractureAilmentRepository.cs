/*
 * Persists MCAeFractureToFractureAilment rows through MCRepository; Create assigns a new GUID
 * DomainId when none is set, the current mandator or "0000", and version 1.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    public class MCAeFractureToFractureAilmentRepository : MCRepository<MCAeFractureToFractureAilment>, IMCAeFractureToFractureAilmentRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeFractureToFractureAilmentRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
