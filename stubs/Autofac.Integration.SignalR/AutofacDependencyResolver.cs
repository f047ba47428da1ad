// Stand-in for Autofac's SignalR integration (not served): services registered in the Autofac
// scope come first; the default resolver answers the rest.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNet.SignalR;

namespace Autofac.Integration.SignalR
{
    public class AutofacDependencyResolver : DefaultDependencyResolver
    {
        private readonly ILifetimeScope _lifetimeScope;

        public AutofacDependencyResolver(ILifetimeScope lifetimeScope)
        {
            _lifetimeScope = lifetimeScope;
        }

        public override object GetService(Type serviceType)
        {
            return _lifetimeScope.ResolveOptional(serviceType) ?? base.GetService(serviceType);
        }

        public override IEnumerable<object> GetServices(Type serviceType)
        {
            var services = (IEnumerable) _lifetimeScope.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));
            return services.Cast<object>().Concat(base.GetServices(serviceType)).ToList();
        }
    }
}
