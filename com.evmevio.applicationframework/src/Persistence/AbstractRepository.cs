/*
 * Base for repositories that keeps the unit of work it was created with;
 * ActivatorRepositoryFactory only instantiates types derived from it.
 */
using com.evmevio.applicationframework.Processing;

namespace com.evmevio.applicationframework.Persistence
{
    public abstract class AbstractRepository : IRepository
    {
        protected AbstractRepository(IUnitOfWork unitOfWork)
        {
            UnitOfwork = unitOfWork;
        }

        protected IUnitOfWork UnitOfwork { get; }
    }
}
