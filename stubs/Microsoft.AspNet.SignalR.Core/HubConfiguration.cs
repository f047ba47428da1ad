// Plain stand-in for the SignalR server (not served): options given to MapSignalR.
namespace Microsoft.AspNet.SignalR
{
    public class HubConfiguration
    {
        public bool EnableDetailedErrors { get; set; }

        public IDependencyResolver Resolver { get; set; } = new DefaultDependencyResolver();
    }
}
