// Stand-in for Microsoft.Owin.Hosting (not served): where WebApp.Start listens.
using System.Collections.Generic;

namespace Microsoft.Owin.Hosting
{
    public class StartOptions
    {
        /// <summary>
        /// HttpListener prefixes such as "http://*:9999/" or "http://localhost:8080/".
        /// </summary>
        public IList<string> Urls { get; } = new List<string>();

        /// <summary>
        /// Host settings such as "hostname"; they are handed to the application as properties.
        /// </summary>
        public IDictionary<string, string> Settings { get; } = new Dictionary<string, string>();
    }
}
