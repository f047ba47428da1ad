// Stand-in for Nancy (not served): options of the Nancy OWIN middleware.
using System;
using Nancy.Bootstrapper;

namespace Nancy.Owin
{
    public class NancyOptions
    {
        public INancyBootstrapper Bootstrapper { get; set; }

        /// <summary>
        /// When it returns true for a handled request, the request goes on to the next middleware
        /// instead of being answered by Nancy.
        /// </summary>
        public Func<NancyContext, bool> PerformPassThrough { get; set; }
    }
}
