// Stand-in for Nancy (not served): one HTTP request as the modules see it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;

namespace Nancy
{
    public class Request
    {
        public Request(string method, string path, string query, IDictionary<string, IEnumerable<string>> headers, Stream body)
        {
            Method = method;
            Path = string.IsNullOrEmpty(path) ? "/" : path;
            Headers = new RequestHeaders(headers);
            Body = new RequestStream(body);
            Query = Parse(query);
            Form = new DynamicDictionary();
            Files = new List<HttpFile>();
            if (Headers.ContentType.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
            {
                var reader = new StreamReader(Body, Encoding.UTF8);
                Form = Parse(reader.ReadToEnd());
                Body.Position = 0;
            }
            else if (Headers.ContentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
            {
                MultipartFormData.Parse(Headers.ContentType, Body, (IList<HttpFile>) Files, (DynamicDictionary) Form);
            }
        }

        public string Method { get; }

        /// <summary>
        /// The unescaped path, e.g. "/inbodyapi/getuserinfo".
        /// </summary>
        public string Path { get; }

        public RequestHeaders Headers { get; }

        public RequestStream Body { get; }

        public dynamic Query { get; }

        public dynamic Form { get; }

        /// <summary>
        /// The files of a multipart/form-data body.
        /// </summary>
        public IEnumerable<HttpFile> Files { get; }

        private static DynamicDictionary Parse(string text)
        {
            var result = new DynamicDictionary();
            var values = HttpUtility.ParseQueryString(text ?? string.Empty);
            foreach (var key in values.AllKeys)
            {
                if (key != null)
                {
                    result[key] = values[key];
                }
            }

            return result;
        }
    }
}
