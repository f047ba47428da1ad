/*
 * Stores MCAeOpType entities through MCRepository alone; reads are limited by mandator, and writes
 * record timestamps, user names and a version number.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.NHibernate;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    public class MCAeOpTypeRepository : MCRepository<MCAeOpType>, IMCAeOpTypeRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCAeOpTypeRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
