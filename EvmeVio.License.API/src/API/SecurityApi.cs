/*
 * Reports a user count for a database to the server and raises an ApiException for any reply whose
 * code is not "API_200".
 */
using System.Net;
using System.Text;
using EvmeVio.License.API.Authentication;
using EvmeVio.License.API.Exceptions;
using EvmeVio.License.API.Web;

namespace EvmeVio.License.API.API
{
    public class SecurityApi
    {
        private readonly Auth _auth;

        public SecurityApi(Auth auth)
        {
            _auth = auth;
        }

        public void SendCurrentUserCount(int count, string databaseId)
        {
            var request = new EvmeVio.License.API.Web.WebRequest(_auth, "security/usercount");
            // The body is plain text "count;databaseId", so 5 and "db1" give "5;db1".
            var bytes = Encoding.UTF8.GetBytes(count + ";" + databaseId);
            request.InputStream.Write(bytes, 0, bytes.Length);
            var response = request.GetJsonResponse<Response>();
            
            // A successful HTTP call can still fail here, since a null Code or any other code
            // throws.
            if(response.Code!="API_200")
                throw new ApiException(WebExceptionStatus.UnknownError, response);
        }
    }
}
