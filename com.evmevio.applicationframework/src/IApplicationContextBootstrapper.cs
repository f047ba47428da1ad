/*
 * Contract for the single call that sets up an application context.
 */
namespace com.evmevio.applicationframework
{
    public interface IApplicationContextBootstrapper
    {
        void Bootstrap();
    }
}
