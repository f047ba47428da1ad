/*
 * Builds an Auth key from a serial or a studio id and exchanges it at "auth/auth" for a new Auth
 * whose key is the server's raw reply text.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.License.API.Authentication;
using EvmeVio.License.API.Web;

namespace EvmeVio.License.API.API
{
    public class AuthAPI
    {
        private readonly Auth _auth;

        public AuthAPI(IEnumerable<byte> serial)
            : this(new Auth("serial;" + string.Join(":", serial.Select(b => b.ToString("X2")).ToArray())))
        {
        }

        public AuthAPI(string studioId) : this(new Auth(string.Format("license;{0}", studioId)))
        {
        }

        public AuthAPI(Auth auth)
        {
            _auth = auth;
        }

        public Auth Authenticate()
        {
            var webrequest = new WebRequest(_auth, "auth/auth");
            return new Auth(webrequest.GetResponse());
        }
    }
}
