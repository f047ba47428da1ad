/*
 * Repository for MCAeHeartDisease entities; it defines no queries of its own and uses the
 * MCRepository operations, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.Entities.Cms;


namespace EvmeVio.BL.Repositories.NHibernate.Cms
{

    public class MCAeHeartDiseaseRepository : MCRepository<MCAeHeartDisease>, IMCAeHeartDiseaseRepository, IMCEntityRepository<MCAeHeartDisease>
    {
        public MCAeHeartDiseaseRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
