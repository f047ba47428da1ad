// Stand-in for Microsoft.Owin (not served): the request keys of the OWIN environment.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Owin
{
    public interface IOwinRequest
    {
        string Method { get; }

        PathString PathBase { get; }

        PathString Path { get; set; }

        QueryString QueryString { get; set; }

        IHeaderDictionary Headers { get; }

        Stream Body { get; }
    }

    public class OwinRequest : IOwinRequest
    {
        private readonly IDictionary<string, object> _environment;

        public OwinRequest(IDictionary<string, object> environment)
        {
            _environment = environment;
        }

        public string Method => Get<string>("owin.RequestMethod");

        public PathString PathBase => new PathString(Get<string>("owin.RequestPathBase"));

        public PathString Path
        {
            get => new PathString(Get<string>("owin.RequestPath"));
            set => _environment["owin.RequestPath"] = value.Value;
        }

        public QueryString QueryString
        {
            get => new QueryString(Get<string>("owin.RequestQueryString"));
            set => _environment["owin.RequestQueryString"] = value.Value;
        }

        public IHeaderDictionary Headers => new HeaderDictionary(Get<IDictionary<string, string[]>>("owin.RequestHeaders"));

        public Stream Body => Get<Stream>("owin.RequestBody");

        private T Get<T>(string key)
        {
            return _environment.TryGetValue(key, out var value) ? (T) value : default(T);
        }
    }
}
