namespace com.evmevio.applicationframework
{
    /// <summary>
    /// Marker for data transfer objects sent over the API; the mapper maps it to and from entities.
    /// </summary>
    public interface IDto
    {
    }
}
