/*
 * Holds the PEM-encoded RSA public key that Activation.Decrypt passes to Cryptography when it
 * reads online activation codes.
 */
namespace EvmeVio.Application.Activation
{
    internal static class ActivationConfig
    {
        internal static readonly string PublicK =
            @"-----BEGIN PUBLIC KEY-----
MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQCr2dAUfG8boZrSvmuayQ2oqMti
NSEzwBlbAvl7rq7XsaLOfkBOSxs4+RWBKI2g7HsX+35W9LqizbpYf0hEIrnZXqcD
nb/8z2dJUnWdoL0TZ+L0A5bFnPe2n9Ron9VWQKSG4IdTpjbiBOf6YcLdKT1GNiQh
6zxCs5AUOa6E6/wcKQIDAQAB
-----END PUBLIC KEY-----";

        internal static readonly string privateK = "";
    }


}
