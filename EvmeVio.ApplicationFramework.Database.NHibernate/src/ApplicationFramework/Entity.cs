namespace EvmeVio.ApplicationFramework
{
    /// <summary>
    /// Base of every stored record; mappers and mapping rules are constrained to it.
    /// </summary>
    public abstract class Entity
    {
    }

    /// <summary>
    /// A record with a key of type TId. The key is virtual so NHibernate proxies can load it.
    /// </summary>
    public abstract class GenericEntity<TId> : Entity
    {
        public virtual TId Id { get; set; }
    }
}
