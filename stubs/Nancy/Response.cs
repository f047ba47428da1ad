// Stand-in for Nancy (not served): status, headers and a body writer.
using System;
using System.Collections.Generic;
using System.IO;

namespace Nancy
{
    /// <summary>
    /// Has no Cookies, unlike Nancy's Response.
    /// </summary>
    public class Response
    {
        public Response()
        {
            StatusCode = HttpStatusCode.OK;
            ContentType = "text/html";
            Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Contents = stream => { };
        }

        public HttpStatusCode StatusCode { get; set; }

        public string ContentType { get; set; }

        public IDictionary<string, string> Headers { get; set; }

        public Action<Stream> Contents { get; set; }
    }

    public static class ResponseExtensions
    {
        public static Response WithHeader(this Response response, string header, string value)
        {
            response.Headers[header] = value;
            return response;
        }
    }
}
