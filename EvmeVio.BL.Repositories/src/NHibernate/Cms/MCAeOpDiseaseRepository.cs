/*
 * Repository for MCAeOpDisease entities; it adds no queries and takes all data access from
 * MCRepository, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.Entities.Cms;


namespace EvmeVio.BL.Repositories.NHibernate.Cms
{

    public class MCAeOpDiseaseRepository : MCRepository<MCAeOpDisease>, IMCAeOpDiseaseRepository, IMCEntityRepository<MCAeOpDisease>
    {
        public MCAeOpDiseaseRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
