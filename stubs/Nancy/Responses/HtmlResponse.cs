// Stand-in for Nancy (not served): an HTML response, empty unless contents are given.
using System;
using System.IO;

namespace Nancy.Responses
{
    public class HtmlResponse : Response
    {
        public HtmlResponse(HttpStatusCode statusCode = HttpStatusCode.OK, Action<Stream> contents = null)
        {
            StatusCode = statusCode;
            ContentType = "text/html";
            Contents = contents ?? (stream => { });
        }
    }
}
