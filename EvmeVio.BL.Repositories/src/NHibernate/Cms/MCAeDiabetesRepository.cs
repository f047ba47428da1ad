/*
 * Repository for MCAeDiabetes entities; it adds no queries and takes all data access from
 * MCRepository, built on the given unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.Entities.Cms;


namespace EvmeVio.BL.Repositories.NHibernate.Cms
{

    public class MCAeDiabetesRepository : MCRepository<MCAeDiabetes>, IMCAeDiabetesRepository, IMCEntityRepository<MCAeDiabetes>
    {
        public MCAeDiabetesRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
