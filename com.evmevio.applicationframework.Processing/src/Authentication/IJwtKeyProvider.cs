/*
 * Supplies the key object used to sign and check tokens.
 */
namespace com.evmevio.applicationframework.Processing.Authentication
{
    public interface IJwtKeyProvider
    {
        object GetKey();
    }
}
