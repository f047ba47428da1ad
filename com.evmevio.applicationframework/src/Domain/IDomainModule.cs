/*
 * Contract for a named module that is started with the application context.
 */
namespace com.evmevio.applicationframework.Domain
{
    public interface IDomainModule
    {
        string DisplayName {
            get;
        }

        void Start(IApplicationContext context);
    }
}
