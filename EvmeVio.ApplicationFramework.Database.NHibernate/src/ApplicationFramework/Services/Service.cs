using EvmeVio.ApplicationFramework.Ioc;

namespace EvmeVio.ApplicationFramework.Services
{
    /// <summary>
    /// Base of the services; each one is registered in the container.
    /// </summary>
    [Injectable]
    public abstract class Service
    {
    }
}
