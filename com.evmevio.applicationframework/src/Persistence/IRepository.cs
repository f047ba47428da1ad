namespace com.evmevio.applicationframework.Persistence
{
    /// <summary>
    /// Marker for repositories; the repository factories hand out and cache types implementing it.
    /// </summary>
    public interface IRepository
    {
    }
}
