/*
 * Supplies the JWT signing key as the UTF-8 bytes of a fixed string, registered for injection.
 */
using System.Text;
using com.evmevio.applicationframework;
using com.evmevio.applicationframework.Processing.Authentication;

namespace com.evmevio.application
{
    [Injectable]
    public class DefaultKeyProvider : IJwtKeyProvider
    {
        public object GetKey()
        {
            return Encoding.UTF8.GetBytes("<jwt-signing-key>");

        }
    }
}
