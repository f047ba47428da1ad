// Plain stand-in for the DotNetBrowser embedded browser (not served): the data folder and the
// network hooks of a browser.
using System.Collections.Generic;

namespace DotNetBrowser
{
    public class BrowserContextParams
    {
        public BrowserContextParams(string dataDir)
        {
            DataDir = dataDir;
        }

        public string DataDir { get; }
    }

    public class BrowserContext
    {
        public BrowserContext(BrowserContextParams parameters)
        {
            Parameters = parameters;
        }

        public BrowserContextParams Parameters { get; }

        public NetworkService NetworkService { get; } = new NetworkService();
    }

    public class NetworkService
    {
        public NetworkDelegate NetworkDelegate { get; set; } = new DefaultNetworkDelegate();
    }

    public interface NetworkDelegate
    {
        void OnBeforeSendHeaders(BeforeSendHeadersParams parameters);
    }

    /// <summary>
    /// Leaves the headers of a request as they are.
    /// </summary>
    public class DefaultNetworkDelegate : NetworkDelegate
    {
        public virtual void OnBeforeSendHeaders(BeforeSendHeadersParams parameters)
        {
        }
    }

    public class BeforeSendHeadersParams
    {
        public BeforeSendHeadersParams(string url)
        {
            Url = url;
        }

        public string Url { get; }

        public HttpHeaders Headers { get; } = new HttpHeaders();
    }

    public class HttpHeaders
    {
        private readonly Dictionary<string, string> _headers = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

        public void SetHeader(string name, string value)
        {
            _headers[name] = value;
        }

        public string GetHeader(string name)
        {
            return _headers.TryGetValue(name, out var value) ? value : null;
        }
    }
}
