namespace EvmeVio.ApplicationFramework.Database
{
    /// <summary>
    /// A repository works inside the unit of work it is built with.
    /// </summary>
    public abstract class AbstractRepository : IRepository
    {
        protected AbstractRepository(IUnitOfWork unitOfWork)
        {
            UnitOfwork = unitOfWork;
        }

        protected IUnitOfWork UnitOfwork { get; }
    }
}
