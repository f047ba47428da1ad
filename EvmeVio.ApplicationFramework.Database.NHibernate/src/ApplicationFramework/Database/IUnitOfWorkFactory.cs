namespace EvmeVio.ApplicationFramework.Database
{
    public interface IUnitOfWorkFactory
    {
        IUnitOfWork Create();
    }
}
