namespace EvmeVio.ApplicationFramework.Services
{
    /// <summary>
    /// Puts the values of an incoming record onto the stored one and returns the record to write.
    /// </summary>
    public interface IEntityMerger
    {
        TEntity MergeEntities<TEntity, TId>(TEntity oldEntity, TEntity newEntity) where TEntity : GenericEntity<TId>;
    }
}
