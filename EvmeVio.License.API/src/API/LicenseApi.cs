/*
 * Fetches the license and image files with one shared Auth; each call posts an empty body and
 * Base64-decodes the text reply into bytes.
 */
using System;
using EvmeVio.License.API.Authentication;
using EvmeVio.License.API.Web;

namespace EvmeVio.License.API.API
{
    public class LicenseApi
    {
        private readonly Auth _auth;

        public LicenseApi(Auth auth)
        {
            _auth = auth;
        }

        public byte[] RetreieveLicenseFile()
        {
            var webrequest = new WebRequest(_auth, "license/retrieve");
            // A reply that is not valid Base64 throws FormatException.
            return Convert.FromBase64String(webrequest.GetResponse());
        }

        public byte[] RetrieveImageFile()
        {
            var webrequest = new WebRequest(_auth, "license/image");
            return Convert.FromBase64String(webrequest.GetResponse());
        }
    }
}
