namespace com.evmevio.applicationframework
{
    /// <summary>
    /// Base of every data transfer object carrying the id of its entity.
    /// </summary>
    public abstract class Dto<TId> : IDto
    {
        public virtual TId Id { get; set; }
    }
}
