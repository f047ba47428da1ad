// Plain stand-in for the SignalR server (not served): where hub services are looked up; this one
// knows only its own hub pipeline.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNet.SignalR.Hubs;

namespace Microsoft.AspNet.SignalR
{
    public interface IDependencyResolver
    {
        object GetService(Type serviceType);

        IEnumerable<object> GetServices(Type serviceType);
    }

    public class DefaultDependencyResolver : IDependencyResolver
    {
        private readonly IHubPipeline _hubPipeline = new HubPipeline();

        public virtual object GetService(Type serviceType)
        {
            return serviceType == typeof(IHubPipeline) ? _hubPipeline : null;
        }

        public virtual IEnumerable<object> GetServices(Type serviceType)
        {
            return Enumerable.Empty<object>();
        }
    }

    public static class DependencyResolverExtensions
    {
        public static T Resolve<T>(this IDependencyResolver resolver)
        {
            return (T) resolver.GetService(typeof(T));
        }
    }
}
