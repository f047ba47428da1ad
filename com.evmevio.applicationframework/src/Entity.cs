namespace com.evmevio.applicationframework
{
    /// <summary>
    /// Base of every persisted entity; services and repositories set and read its Id.
    /// </summary>
    public abstract class Entity<TId> : IEntity
    {
        public virtual TId Id { get; set; }
    }
}
