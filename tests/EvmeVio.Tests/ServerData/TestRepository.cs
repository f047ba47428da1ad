using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Database.NHibernate;

namespace EvmeVio.Tests.ServerData
{
    /// <summary>
    /// The data layer's generic repository made concrete (the program's own repositories come with
    /// EvmeVio.BL.Repositories).
    /// </summary>
    public class TestRepository<TEntity> : GenericEntityRepository<TEntity, int> where TEntity : GenericEntity<int>
    {
        public TestRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
