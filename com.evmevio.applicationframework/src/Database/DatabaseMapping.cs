using FluentNHibernate.Mapping;

namespace com.evmevio.applicationframework.Database
{
    /// <summary>
    /// Marks the fluent maps the unit of work factory adds to the session factory.
    /// </summary>
    public interface IDatabaseMapping
    {
    }

    /// <summary>
    /// Maps the Id of Entity&lt;TId&gt; as the identifier; derived maps add the other columns.
    /// </summary>
    public class DatabaseMapping<TEntity, TId> : ClassMap<TEntity>, IDatabaseMapping
        where TEntity : Entity<TId>
    {
        public DatabaseMapping()
        {
            Id(m => m.Id);
        }
    }
}
