// Plain stand-in for the SignalR server (not served): the process-wide hub pipeline.
using Microsoft.AspNet.SignalR.Hubs;

namespace Microsoft.AspNet.SignalR
{
    public static class GlobalHost
    {
        public static IHubPipeline HubPipeline { get; } = new HubPipeline();
    }
}
