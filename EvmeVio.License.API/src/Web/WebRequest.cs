/*
 * Wraps one HTTP call to an API endpoint: the constructor sets the URL, method and auth header,
 * callers may write a body into InputStream, and GetResponse sends it and reads the reply as text.
 * Bodies are buffered in memory so ContentLength can be set before sending. A WebException becomes
 * an ApiException carrying the error body.
 */
using System.Net;
using System.IO;
using EvmeVio.License.API.Authentication;
using Newtonsoft.Json;
using EvmeVio.License.API.Exceptions;

namespace EvmeVio.License.API.Web
{
    public class WebRequest
    {
        private readonly HttpWebRequest _httpWebRequest;
        private MemoryStream _memoryStream;

        public WebRequest(Auth auth, string url, string method = "POST")
        {
            _httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(ApiConfiguration.BuildUrl(url));
            _httpWebRequest.Method = method;
            // Builds the token here, so its timestamp and hardware values come from construction
            // time, not send time.
            _httpWebRequest.Headers.Add("mc-auth-key", auth.ToAuthString());
            _httpWebRequest.Accept = "application/json, text/plain";
        }

        public Stream InputStream
        {
            // Creates the stream lazily, so a body is sent whenever this getter was ever read,
            // even if nothing was written.
            get { return _memoryStream ?? (_memoryStream = new MemoryStream()); }
        }

        public string GetResponse()
        {
            try
            {
                if (_memoryStream != null)
                {
                    var bytes = _memoryStream.ToArray();
                    _httpWebRequest.ContentLength = bytes.Length;
                    var httpStream = _httpWebRequest.GetRequestStream();
                    httpStream.Write(bytes, 0, bytes.Length);
                    httpStream.Flush();
                }
                else
                {
                    _httpWebRequest.ContentLength = 0;
                }

                var stream = _httpWebRequest.GetResponse().GetResponseStream();
                // This ApiException is not a WebException, so it passes through the catch below
                // unchanged.
                if (stream == null)
                    throw new ApiException(WebExceptionStatus.ProtocolError, new Response { Code = "API_500", Message = "No response" });

                using (var response = new StreamReader(stream))
                {
                    return response.ReadToEnd();
                }
            }
            catch (WebException webException)
            {
                string error = null;
                if (webException.Response != null)
                {
                    var responseStream = webException.Response.GetResponseStream();
                    if (responseStream != null)
                    {
                        using (var response = new StreamReader(responseStream))
                        {
                            error = response.ReadToEnd();
                        }
                    }
                }
                // The ApiException tries to parse the body as a Response, and error stays null
                // when the server sent none.
                throw new ApiException(webException.Status, error);
            }
        }

        public TReturn GetJsonResponse<TReturn>()
        {
            // Json.NET throws if the reply text is not JSON matching TReturn.
            return JsonConvert.DeserializeObject<TReturn>(GetResponse());
        }
    }

}
