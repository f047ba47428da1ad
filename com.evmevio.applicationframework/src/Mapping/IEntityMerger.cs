/*
 * Combines a stored entity with an incoming one into the entity to persist;
 * GenericCrudEntityService uses it in Update and Save.
 */
using com.evmevio.applicationframework.Domain;

namespace com.evmevio.applicationframework.Mapping
{
    public interface IEntityMerger
    {
        TEntity MergeEntities<TEntity, TId>(TEntity oldEntity, TEntity newEntity) where TEntity : Entity<TId>;
    }
}
