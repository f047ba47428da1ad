// Stand-in for Microsoft.Owin (not served): typed views of one OWIN environment dictionary.
using System.Collections.Generic;

namespace Microsoft.Owin
{
    public interface IOwinContext
    {
        IDictionary<string, object> Environment { get; }

        IOwinRequest Request { get; }

        IOwinResponse Response { get; }
    }

    public class OwinContext : IOwinContext
    {
        public OwinContext(IDictionary<string, object> environment)
        {
            // Null is accepted here; Microsoft.Owin's OwinContext throws.
            Environment = environment;
            Request = new OwinRequest(environment);
            Response = new OwinResponse(environment);
        }

        public IDictionary<string, object> Environment { get; }

        public IOwinRequest Request { get; }

        public IOwinResponse Response { get; }
    }
}
