// Plain stand-in for the SignalR server (not served): where hub services are looked up; this one
// knows none of its own.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AspNet.SignalR
{
    public interface IDependencyResolver
    {
        object GetService(Type serviceType);

        IEnumerable<object> GetServices(Type serviceType);
    }

    public class DefaultDependencyResolver : IDependencyResolver
    {
        public virtual object GetService(Type serviceType)
        {
            return null;
        }

        public virtual IEnumerable<object> GetServices(Type serviceType)
        {
            return Enumerable.Empty<object>();
        }
    }
}
