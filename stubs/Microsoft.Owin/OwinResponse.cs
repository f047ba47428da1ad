// Stand-in for Microsoft.Owin (not served): the response keys of the OWIN environment.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Owin
{
    public interface IOwinResponse
    {
        int StatusCode { get; set; }

        IHeaderDictionary Headers { get; }

        Stream Body { get; set; }
    }

    public class OwinResponse : IOwinResponse
    {
        private readonly IDictionary<string, object> _environment;

        public OwinResponse(IDictionary<string, object> environment)
        {
            _environment = environment;
        }

        /// <summary>
        /// 200 until a middleware sets another.
        /// </summary>
        public int StatusCode
        {
            get => _environment.TryGetValue("owin.ResponseStatusCode", out var value) ? (int) value : 200;
            set => _environment["owin.ResponseStatusCode"] = value;
        }

        public IHeaderDictionary Headers => new HeaderDictionary((IDictionary<string, string[]>) _environment["owin.ResponseHeaders"]);

        public Stream Body
        {
            get => (Stream) _environment["owin.ResponseBody"];
            set => _environment["owin.ResponseBody"] = value;
        }
    }
}
