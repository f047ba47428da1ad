using EvmeVio.ApplicationFramework.Database;
using EvmeVio.Entities;

namespace EvmeVio.BL.Repositories.NHibernate
{
    /// <summary>
    ///     Repository Implementation for the FileInfo entity.
    /// </summary>
    public class MCFileInfoRepository : MCRepository<MCFileInfo>, IMCFileInfoRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCFileInfoRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
