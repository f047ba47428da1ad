namespace com.evmevio.applicationframework
{
    /// <summary>
    /// Marker for persisted entities; the mapper maps DTOs to and from it.
    /// </summary>
    public interface IEntity
    {
    }
}
