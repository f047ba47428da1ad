namespace EvmeVio.ApplicationFramework.Database
{
    /// <summary>
    /// Hands out the repository of the requested type for a unit of work.
    /// </summary>
    public interface IRepositoryFactory
    {
        TRepository Create<TRepository>(IUnitOfWork unitOfWork) where TRepository : IRepository;
    }
}
