namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    /// <summary>
    /// Marks the fluent maps that UnitOfWorkFactory adds to the session factory.
    /// </summary>
    public interface IDatabaseMapping
    {
    }
}
