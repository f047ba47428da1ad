/*
 * Repository for MCAeOrthopedicDisease entities; it defines no queries of its own and uses the
 * MCRepository operations, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.Entities.Cms;


namespace EvmeVio.BL.Repositories.NHibernate.Cms
{

    public class MCAeOrthopedicDiseaseRepository : MCRepository<MCAeOrthopedicDisease>, IMCAeOrthopedicDiseaseRepository, IMCEntityRepository<MCAeOrthopedicDisease>
    {
        public MCAeOrthopedicDiseaseRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
