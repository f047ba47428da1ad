namespace com.evmevio.applicationframework.Domain
{
    /// <summary>
    /// Marker for domain services.
    /// </summary>
    public interface IService
    {
    }
}
