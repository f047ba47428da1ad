/*
 * Repository for MCAeMuscleToBone, with no members of its own.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    /// <summary>
    /// The unit of work passed in supplies the mandator and current user that the inherited
    /// operations use.
    /// </summary>
    public class MCAeMuscleToBoneRepository : MCRepository<MCAeMuscleToBone>, IMCAeMuscleToBoneRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeMuscleToBoneRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
