/*
 * Contract for creating proxy objects of any class that has a parameterless constructor.
 */
namespace EvmeVio.Components.APIWrapper
{
    public interface IApiWrapper
    {
        TProxyType CreateApiProxy<TProxyType>() where TProxyType : class, new();
    }
}
