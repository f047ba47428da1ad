/*
 * Repository for MCAeFractureAilment entities; it defines no queries of its own and uses the
 * MCRepository operations, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.Entities.Cms;


namespace EvmeVio.BL.Repositories.NHibernate.Cms
{

    public class MCAeFractureAilmentRepository : MCRepository<MCAeFractureAilment>, IMCAeFractureAilmentRepository, IMCEntityRepository<MCAeFractureAilment>
    {
        public MCAeFractureAilmentRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
