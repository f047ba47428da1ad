/*
 * Marks a proxy method as an API call by holding the relative URL, the HTTP verb and, optionally,
 * which parameter becomes the request body; RestSharpHelper reads these values to build each
 * request.
 */
using System;

namespace EvmeVio.Components.APIWrapper
{
    public class ApiCallAttribute : Attribute
    {
        public ApiCallAttribute(string url) : this(url, "GET") { }

        public ApiCallAttribute(string url, string httpMethod)
        {
            this.Url = url;
            // This value is parsed case-sensitively with Enum.Parse into RestSharp's Method, so it
            // must match a member name such as GET or POST exactly.
            this.HttpMethod = httpMethod;
        }

        public ApiCallAttribute(string url, string httpMethod, string bodyArgumentName) : this(url, httpMethod)
        {
            this.BodyArgumentName = bodyArgumentName;
        }

        public string Url { get; }
        public string HttpMethod { get; }
        public string BodyArgumentName { get; }
    }
}
