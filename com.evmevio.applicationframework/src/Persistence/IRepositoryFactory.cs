/*
 * Produces a repository of the requested type that is bound to the given unit of work.
 */
using com.evmevio.applicationframework.Processing;

namespace com.evmevio.applicationframework.Persistence
{
    public interface IRepositoryFactory
    {
        TRepository Create<TRepository>(IUnitOfWork unitOfWork) where TRepository : IRepository;
    }
}
