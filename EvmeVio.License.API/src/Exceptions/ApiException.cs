/*
 * Carries a failed call's status and, when available, the server's parsed Response.
 */
using System;
using System.Net;
using System.IO;
using EvmeVio.License.API.Web;
using Newtonsoft.Json;


namespace EvmeVio.License.API.Exceptions
{
    public class ApiException : Exception
    {
        public Response Response { get; private set; }

        /// <summary>
        /// The message keeps the raw text, while Response stays null when the text is null or not
        /// valid JSON, because parse errors are swallowed.
        /// </summary>
        public ApiException(WebExceptionStatus status, string response)
            : base(status + ": " + response)
        {
            if (response != null)
            {
                try
                {
                    Response = new JsonSerializer().Deserialize<Response>(new JsonTextReader(new StringReader(response)));
                }
                catch (Exception)
                {
                }
            }
        }

        public ApiException(WebExceptionStatus status, Response response)
            : base(status + ":" + response)
        {
            Response = response;
        }

        public override string ToString()
        {
            // A null Response adds nothing after the line break, so the output is the message plus
            // an empty line.
            return Message + Environment.NewLine + Response;
        }

    }
}
